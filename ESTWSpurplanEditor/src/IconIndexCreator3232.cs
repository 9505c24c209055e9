/*
 * Maps an element ID from the loaded ESTW data to a fixed integer index, with one public method
 * per kind of element. Each method follows the same path: it returns 51 when the id is null, when
 * Form1.EstwExist is false or when the array it reads on the static Form1.m_estwRoot is null.
 * Otherwise it scans that array for an element whose ID equals the id and returns a constant
 * chosen by the element's Type, a flag on the element, or the caller's extra arguments. When
 * nothing matches, 51 is returned as well, so callers cannot tell a missing ESTW from an unknown
 * or unmapped id. The class keeps no state of its own, and every call reads Form1 afresh, so
 * results follow whatever root is loaded at call time.
 */
using System;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Has no fields, so any instance gives the same results and calls need no particular order.
    /// Each method does a plain linear scan over one array, so its cost grows with the number of
    /// elements in that array.
    /// </summary>
    public class IconIndexCreator3232
    {
        /// <summary>
        /// Returns 83 for any id found in AllHWDLLs and 51 otherwise; the element's type plays no
        /// part, and the first element whose ID equals strId ends the scan.
        /// </summary>
        public int CreateIndexFromHwdllid(string strId)
        {
            // Without this guard, a null strId would match any element whose ID is also null,
            // because string == treats two nulls as equal.
            if (strId == null)
                return 51;

            // EstwExist is tested before m_estwRoot is read, so with no ESTW loaded the root is
            // never dereferenced.
            if (!Form1.EstwExist)
                return 51;
            // A null array and an empty array both end in 51; an empty one simply gets there
            // through a loop that finds nothing.
            if (Form1.m_estwRoot.AllHWDLLs == null)
                return 51;
            
            foreach (ESTWRootHWDLL hwdll in Form1.m_estwRoot.AllHWDLLs)
            {
                // String == compares by value, ordinal and case-sensitive, so "a1" does not match
                // "A1".
                if (hwdll.ID == strId)
                {
                    return 83;
                }
            }

            // Reached for an unknown id; the value is the same one the guards return, which is why
            // 51 marks every kind of miss in this class.
            return 51;
        }
        /// <summary>
        /// Chooses the index by the command's Type: ZP1 gives 58, ZG1_EIN/ZG1_AUS give 54/55 and
        /// ZG2_EIN/ZG2_AUS give 56/57. Sound1 to Sound10 run consecutively from 59, so SoundN gives
        /// 58 + N; for example, Sound7 gives 65.
        /// </summary>
        public int CreateIndexFromLokKommandoId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllLOKKommando == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllLOKKommando.Length; i++)
            {
                // A match whose Type is none of the listed values does not return. The loop goes
                // on, so a later element with the same ID can still supply an index, and if none
                // does, the result is 51.
                if (Form1.m_estwRoot.AllLOKKommando[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZP1)
                    {
                        return 58;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG1_EIN)
                    {
                        return 54;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG1_AUS)
                    {
                        return 55;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG2_EIN)
                    {
                        return 56;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG2_AUS)
                    {
                        return 57;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound1)
                    {
                        return 59;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound2)
                    {
                        return 60;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound3)
                    {
                        return 61;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound4)
                    {
                        return 62;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound5)
                    {
                        return 63;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound6)
                    {
                        return 64;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound7)
                    {
                        return 65;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound8)
                    {
                        return 66;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound9)
                    {
                        return 67;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound10)
                    {
                        return 68;
                    }

                }
            }

            // Also reached when every element with this ID has a Type outside the chain above.
            return 51;
        }

        /// <summary>
        /// Reads AllSchaltmittel and returns 69 for an Umschalter and 70 for an Impulsausgabe; an
        /// unknown id gives 51.
        /// </summary>
        public int CreateIndexFromSchaltmittelId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllSchaltmittel == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllSchaltmittel.Length; i++)
            {
                if (Form1.m_estwRoot.AllSchaltmittel[i].ID == id)
                {
                    // Only these two types produce a value; a matching element of any other type
                    // leaves the loop running toward the 51 fallback.
                    if (Form1.m_estwRoot.AllSchaltmittel[i].Type == ESTWRootSchaltmittelType.Umschalter)
                    {
                        return 69;
                    }
                    else if (Form1.m_estwRoot.AllSchaltmittel[i].Type == ESTWRootSchaltmittelType.Impulsausgabe)
                    {
                        return 70;
                    }
                }
            }

            return 51;
        }

        /// <summary>
        /// Classifies a screen by the first character of its own ID, not by a Type field. That
        /// character is compared with the first character of ToString() of the MonitorbildTyp
        /// values, which for an enum member is its name. With the names shown, an ID starting with
        /// B gives 89 and one starting with L gives 88. For example, "L3" fails the first test ('L'
        /// is not 'B') and returns 88.
        /// </summary>
        public int CreateIndexFromMonitorbildId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllMonitorbilder == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllMonitorbilder.Length; i++)
            {
                if (Form1.m_estwRoot.AllMonitorbilder[i].ID == id)
                {
                    // Only the first character counts and the test is case-sensitive: "B7" and
                    // "Bx" both give 89, while "b7" matches neither branch. Renaming either member
                    // so that it starts with another letter changes which IDs match.
                    if (Form1.m_estwRoot.AllMonitorbilder[i].ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Bereichsuebersicht.ToString().Substring(0, 1))
                    {
                        return 89;
                    }
                    else if (Form1.m_estwRoot.AllMonitorbilder[i].ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Lupenbild.ToString().Substring(0, 1))
                    {
                        return 88;
                    }
                }
            }

            return 51;
        }
        /// <summary>
        /// Returns 84 for any id found in AllLOKPorts; no type distinction is made.
        /// </summary>
        public int CreateIndexFromLokPortsId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllLOKPorts == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllLOKPorts.Length; i++)
            {
                if (Form1.m_estwRoot.AllLOKPorts[i].ID == id)
                {
                    return 84;
                }
            }

            return 51;
        }
        /// <summary>
        /// Returns 82 for any id found in AllHWPorts; no type distinction is made.
        /// </summary>
        public int CreateIndexFromHwPortsId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllHWPorts == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllHWPorts.Length; i++)
            {
                if (Form1.m_estwRoot.AllHWPorts[i].ID == id)
                {
                    return 82;
                }
            }

            return 51;
        }
        /// <summary>
        /// Returns 43 for any id found in AllRelaisBlockgruppen.
        /// </summary>
        public int CreateIndexFromRelaisBlockgruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllRelaisBlockgruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllRelaisBlockgruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllRelaisBlockgruppen[i].ID == id)
                {
                    return 43;
                }
            }

            return 51;
        }
        /// <summary>
        /// Unlike the other methods, the scanned collection holds plain strings, so a match only
        /// confirms that the id exists. The index then depends on the caller's fahrstr object and
        /// the bRestaufloesung flag. A fahrstr of an unlisted type, or null, passes none of the is
        /// tests. Because fahrstr and the flag do not change between iterations, further equal
        /// strings give the same outcome, and the method ends at 51.
        /// </summary>
        public int CreateIndexFromTeilaufloesungId(string id, object fahrstr, bool bRestaufloesung)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllTeilaufloesungen == null)
                return 51;
            
            // Each entry is compared as a string; there is no ID property to read here.
            foreach (string str in Form1.m_estwRoot.AllTeilaufloesungen)
            {
                if (str == id)
                {
                    // An is test also succeeds for derived types, and the branches are tried in
                    // this order, so the first listed type that the object is, or derives from,
                    // decides the pair.
                    if (fahrstr is ESTWRootRangierstrasse)
                    {
                        // True selects the first value of each pair (46, 80, 48 and 78 for the
                        // four route types), and false selects the value one higher. For example,
                        // an ESTWRootZugstrasse with bRestaufloesung false gives 49.
                        if (bRestaufloesung)
                        {
                            return 46;
                        }
                        else
                        {
                            return 47;
                        }
                    }
                    else if (fahrstr is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        if (bRestaufloesung)
                        {
                            return 80;
                        }
                        else
                        {
                            return 81;
                        }
                    }
                    else if (fahrstr is ESTWRootZugstrasse)
                    {
                        if (bRestaufloesung)
                        {
                            return 48;
                        }
                        else
                        {
                            return 49;
                        }
                    }
                    else if (fahrstr is ESTWRootBlockabschnitt)
                    {
                        if (bRestaufloesung)
                        {
                            return 78;
                        }
                        else
                        {
                            return 79;
                        }
                    }
                }
            }

            return 51;
        }
        /// <summary>
        /// Maps Weiche to 1, Kreuzung to 2, Kreuzungsweiche to 3, Drehscheibe to 4, Dreiwegeweiche
        /// to 5, Schiebebuehne to 6 and Gleissperre to 7. The branches are not in numeric order, so
        /// check each type/value pair when editing. An unlisted type keeps the scan going.
        /// </summary>
        public int CreateIndexFromWeichenGruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllWeichengruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllWeichengruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllWeichengruppen[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllWeichengruppen[i].Type == ESTWRootWeichengruppeType.Weiche)
                    {
                        return 1;
                    }
                    else if (Form1.m_estwRoot.AllWeichengruppen[i].Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                    {
                        return 3;
                    }
                    else if (Form1.m_estwRoot.AllWeichengruppen[i].Type == ESTWRootWeichengruppeType.Kreuzung)
                    {
                        return 2;
                    }
                    else if (Form1.m_estwRoot.AllWeichengruppen[i].Type == ESTWRootWeichengruppeType.Drehscheibe)
                    {
                        return 4;
                    }
                    else if (Form1.m_estwRoot.AllWeichengruppen[i].Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                    {
                        return 5;
                    }
                    else if (Form1.m_estwRoot.AllWeichengruppen[i].Type == ESTWRootWeichengruppeType.Gleissperre)
                    {
                        return 7;
                    }
                    else if (Form1.m_estwRoot.AllWeichengruppen[i].Type == ESTWRootWeichengruppeType.Schiebebuehne)
                    {
                        return 6;
                    }
                }
            }

            return 51;
        }
        /// <summary>
        /// Reads the same AllSchaltmittel array and gives the same values as
        /// CreateIndexFromSchaltmittelId (Umschalter 69, Impulsausgabe 70, otherwise 51). A change
        /// to one of the two methods does not carry over to the other.
        /// </summary>
        public int CreateIndexFromSchaltmittelStellenGruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllSchaltmittel == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllSchaltmittel.Length; i++)
            {
                if (Form1.m_estwRoot.AllSchaltmittel[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllSchaltmittel[i].Type == ESTWRootSchaltmittelType.Umschalter)
                    {
                        return 69;
                    }
                    else if (Form1.m_estwRoot.AllSchaltmittel[i].Type == ESTWRootSchaltmittelType.Impulsausgabe)
                    {
                        return 70;
                    }
                }
            }

            return 51;
        }
        /// <summary>
        /// Returns 42 for any id found in AllRichtungswechselGruppen.
        /// </summary>
        public int CreateIndexFromRichtungswechselgruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllRichtungswechselGruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllRichtungswechselGruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllRichtungswechselGruppen[i].ID == id)
                {
                    return 42;
                }
            }

            return 51;
        }
        /// <summary>
        /// Gives the same value as CreateIndexFromLokKommandoId for every command type, through its
        /// own copy of the chain, so a change to one does not reach the other.
        /// </summary>
        public int CreateIndexFromLokKommandoAusfuehrenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllLOKKommando == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllLOKKommando.Length; i++)
            {
                if (Form1.m_estwRoot.AllLOKKommando[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZP1)
                    {
                        return 58;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG1_EIN)
                    {
                        return 54;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG1_AUS)
                    {
                        return 55;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG2_EIN)
                    {
                        return 56;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.ZG2_AUS)
                    {
                        return 57;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound1)
                    {
                        return 59;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound2)
                    {
                        return 60;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound3)
                    {
                        return 61;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound4)
                    {
                        return 62;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound5)
                    {
                        return 63;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound6)
                    {
                        return 64;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound7)
                    {
                        return 65;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound8)
                    {
                        return 66;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound9)
                    {
                        return 67;
                    }
                    else if (Form1.m_estwRoot.AllLOKKommando[i].Type == ESTWRootLOKkommandoType.Sound10)
                    {
                        return 68;
                    }

                }
            }


            return 51;
        }
        /// <summary>
        /// Achszaehlung gives 27 and Dauerueberwachung gives 12; a matching group of any other type
        /// keeps the scan going.
        /// </summary>
        public int CreateIndexFromGleisfreimeldegruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllGleisfreimeldegruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllGleisfreimeldegruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllGleisfreimeldegruppen[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllGleisfreimeldegruppen[i].Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
                    {
                        return 27;
                    }
                    else if (Form1.m_estwRoot.AllGleisfreimeldegruppen[i].Type == ESTWRootGleisfreimeldegruppeType.Dauerueberwachung)
                    {
                        return 12;
                    }
                }
            }

            return 51;
        }
        /// <summary>
        /// Returns 28 for any id found in AllZNGruppen.
        /// </summary>
        public int CreateIndexFromZnGruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllZNGruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllZNGruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllZNGruppen[i].ID == id)
                {
                    return 28;
                }
            }


            return 51;
        }
        /// <summary>
        /// Returns 29 for any id found in AllPrellbockGruppen.
        /// </summary>
        public int CreateIndexFromPrellbockgruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllPrellbockGruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllPrellbockGruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllPrellbockGruppen[i].ID == id)
                {
                    return 29;
                }
            }


            return 51;
        }
        /// <summary>
        /// Reads AllGleiskontakte and returns 30 for any matching id.
        /// </summary>
        public int CreateIndexFromGleiskontaktgruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllGleiskontakte == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllGleiskontakte.Length; i++)
            {
                if (Form1.m_estwRoot.AllGleiskontakte[i].ID == id)
                {
                    return 30;
                }
            }


            return 51;
        }
        /// <summary>
        /// Returns 0 on a match, so 0 is a valid result here and must not be read as "not found"; a
        /// miss is still 51.
        /// </summary>
        public int CreateIndexFromGleisgruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllGleisgruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllGleisgruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllGleisgruppen[i].ID == id)
                {
                    return 0;
                }
            }


            return 51;
        }
        /// <summary>
        /// Zugstrasse gives 31, Rangierstrasse 32, Fahrstrasse_DWeg 33, Stellwerksuebergang 34,
        /// Fahrstrasse_Deckungssignal 36, Fahrstrasse_Elok_Schutz 37 and
        /// Fahrstrasse_Mittelweichenstart 38. The value 35 is the one CreateIndexFromErlaubnisId
        /// returns.
        /// </summary>
        public int CreateIndexFromFahrstrassenelementId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllFahrstrassengruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllFahrstrassengruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllFahrstrassengruppen[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Rangierstrasse)
                    {
                        return 32;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Zugstrasse)
                    {
                        return 31;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
                    {
                        return 33;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                    {
                        return 34;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)
                    {
                        return 36;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz)
                    {
                        return 37;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
                    {
                        return 38;
                    }

                }
            }


            return 51;
        }
        /// <summary>
        /// Reads the same AllFahrstrassengruppen as CreateIndexFromFahrstrassenelementId but uses a
        /// coarser set of values. Rangierstrasse gives 99. Zugstrasse, Stellwerksuebergang,
        /// Fahrstrasse_Elok_Schutz and Fahrstrasse_Mittelweichenstart all give 100.
        /// Fahrstrasse_DWeg and Fahrstrasse_Deckungssignal give 51, the same value as a miss.
        /// </summary>
        public int CreateIndexFromMonitorbildFahrstrassenelementId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllFahrstrassengruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllFahrstrassengruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllFahrstrassengruppen[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Rangierstrasse)
                    {
                        return 99;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Zugstrasse)
                    {
                        return 100;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
                    {
                        // Returning 51 here ends the scan at once, whereas an unlisted type lets
                        // the loop go on to later elements with the same ID.
                        return 51;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                    {
                        return 100;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)
                    {
                        return 51;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz)
                    {
                        return 100;
                    }
                    else if (Form1.m_estwRoot.AllFahrstrassengruppen[i].Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
                    {
                        return 100;
                    }

                }
            }


            return 51;
        }
        /// <summary>
        /// Strecke_SBZugstrassengruppe gives 40 and Strecke_ZBZugstrassengruppe gives 39; other
        /// types keep the scan going.
        /// </summary>
        public int CreateIndexFromStreckengruppenId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllStreckengruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllStreckengruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllStreckengruppen[i].ID == id)
                {
                    if (Form1.m_estwRoot.AllStreckengruppen[i].Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
                    {
                        return 40;

                    }
                    else if (Form1.m_estwRoot.AllStreckengruppen[i].Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe)
                    {
                        return 39;

                    }
                }
            }


            return 51;
        }
        /// <summary>
        /// Returns 41 for any id found in AllBahnuebergangsgruppen.
        /// </summary>
        public int CreateIndexFromBahnuebergangId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllBahnuebergangsgruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllBahnuebergangsgruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllBahnuebergangsgruppen[i].ID == id)
                {
                    return 41;
                }
            }


            return 51;
        }
        /// <summary>
        /// Returns 35 for any id found in AllErlaubnisgruppen.
        /// </summary>
        public int CreateIndexFromErlaubnisId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllErlaubnisgruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllErlaubnisgruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllErlaubnisgruppen[i].ID == id)
                {
                    return 35;
                }
            }


            return 51;
        }
        /// <summary>
        /// Selects an index from a signal group's Type and, for some groups, from its
        /// IsSelbstblocksignal and IsZentralblocksignal flags. Most types map to values from 8 to
        /// 26, while KSVorsignal gives 97, BUEUeberwachungssignal 101, Richtungsanzeiger 102,
        /// Richtungsvoranzeiger 103, HLSignal 104 and HLVorsignal 105. A matching group that fits
        /// no branch leaves the loop running.
        /// </summary>
        public int CreateIndexFromSignalId(string id)
        {
            if (id == null)
                return 51;
            
            if (!Form1.EstwExist)
                return 51;
            
            if (Form1.m_estwRoot.AllSignalgruppen == null)
                return 51;
            
            for (int i = 0; i < Form1.m_estwRoot.AllSignalgruppen.Length; i++)
            {
                if (Form1.m_estwRoot.AllSignalgruppen[i].ID == id)
                {
                    // The branches are tried top to bottom, and the first true one returns. The
                    // two flag checks sit between the type checks, so their position decides which
                    // groups they can affect.
                    if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Hauptsignal)
                    {
                        return 10;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Hauptsperrsignal)
                    {
                        return 9;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.HLSignal)
                    {
                        return 104;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.HLVorsignal)
                    {
                        return 105;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Lichtsperrsignal)
                    {
                        return 11;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.KSsignal)
                    {
                        return 8;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.KSVorsignal)
                    {
                        return 97;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Vorsignal_alleinstehend)
                    {
                        return 13;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast)
                    {
                        return 14;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].IsSelbstblocksignal)
                    {
                        // Reached only when Type is none of the nine types tested above, so a
                        // flagged Hauptsignal still gives 10. A group with both flags set gets 15,
                        // never 23.
                        return 15;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].IsZentralblocksignal)
                    {
                        // Reached only when IsSelbstblocksignal is false and Type is none of the
                        // first nine types; if this flag is also false, the remaining type checks
                        // follow.
                        return 23;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Abdruecksignal)
                    {
                        return 16;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Abfahrauftragsanzeiger)
                    {
                        return 17;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Ersatzsignal)
                    {
                        return 18;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                    {
                        return 19;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger)
                    {
                        return 20;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Gleiswechselanzeiger)
                    {
                        return 21;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Vorsichtsignal)
                    {
                        return 22;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Wartezeichen)
                    {
                        return 24;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Zugdeckungssignal)
                    {
                        return 25;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer)
                    {
                        return 26;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.BUEUeberwachungssignal)
                    {
                        return 101;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Richtungsanzeiger)
                    {
                        return 102;
                    }
                    else if (Form1.m_estwRoot.AllSignalgruppen[i].Type == ESTWRootSignalgruppeType.Richtungsvoranzeiger)
                    {
                        return 103;
                    }
                }
            }


            // Also reached when a matching signal group has an unlisted Type and neither flag set.
            return 51;
        }
    }
}
