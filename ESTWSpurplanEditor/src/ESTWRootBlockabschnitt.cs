using System;
using System.Diagnostics;
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Text.RegularExpressions;
using System.ComponentModel;

// 
// Dieser Quellcode wurde automatisch generiert von xsd, Version=4.7.3081.0.
// 

namespace ESTWSpurplanEditor
{
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnitt : IFahrstrasse, IValidate, IUniqueID, IUniqueName, IUniqueStellbefehl, IZugnummerWeiterschaltung
    {
        private string startField;

        private string zielField;

        private ESTWRootBlockabschnittTeilaufloesung[] fahrwegaufloesungField;

        private object[] fahrwegField;

        private object[] flankenschutzField;

        private ESTWRootBlockabschnittAnrueckabschnitt anrueckabschnittField;

        private ESTWRootBlockabschnittZNWeiterschaltung zNWeiterschaltungField;

        private string[] lupenbilderField;

        private string bereichsuebersichtField;

        private string idField;

        private string nameField;

        private string stellbefehlField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Start
        {
            get
            {
                return this.startField;
            }
            set
            {
                this.startField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Ziel
        {
            get
            {
                return this.zielField;
            }
            set
            {
                this.zielField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Teilaufloesung", IsNullable=false)]
        public ESTWRootBlockabschnittTeilaufloesung[] Fahrwegaufloesung
        {
            get
            {
                return this.fahrwegaufloesungField;
            }
            set
            {
                this.fahrwegaufloesungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Bahnuebergang", typeof(ESTWRootBlockabschnittBahnuebergang), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Erlaubnis", typeof(ESTWRootBlockabschnittErlaubnis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FWSignal", typeof(ESTWRootBlockabschnittFWSignal), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Fahrstrassenelement", typeof(ESTWRootBlockabschnittFahrstrassenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Gleis", typeof(ESTWRootBlockabschnittGleis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Kontakt", typeof(ESTWRootBlockabschnittKontakt), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("LOKKommandoAusfuehren", typeof(ESTWRootBlockabschnittLOKKommandoAusfuehren), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Richtungswechsel", typeof(ESTWRootBlockabschnittRichtungswechsel), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("RueckblockSpiegelung", typeof(ESTWRootBlockabschnittRueckblockSpiegelung), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("SchaltmittelStellen", typeof(ESTWRootBlockabschnittSchaltmittelStellen), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Streckengruppenelement", typeof(ESTWRootBlockabschnittStreckengruppenelement), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("VorblockSpiegelung", typeof(ESTWRootBlockabschnittVorblockSpiegelung), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Weichenelement", typeof(ESTWRootBlockabschnittWeichenelement), IsNullable=false)]
        public object[] Fahrweg
        {
            get
            {
                return this.fahrwegField;
            }
            set
            {
                this.fahrwegField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("FSErlaubnis", typeof(ESTWRootBlockabschnittFSErlaubnis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSExt_FlankenschutzAnforderung", typeof(ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSGleis", typeof(ESTWRootBlockabschnittFSGleis), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSSignalHalt", typeof(ESTWRootBlockabschnittFSSignalHalt), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSUmkehr", typeof(ESTWRootBlockabschnittFSUmkehr), IsNullable=false)]
        [System.Xml.Serialization.XmlArrayItemAttribute("FSWeichenelement", typeof(ESTWRootBlockabschnittFSWeichenelement), IsNullable=false)]
        public object[] Flankenschutz
        {
            get
            {
                return this.flankenschutzField;
            }
            set
            {
                this.flankenschutzField = value;
            }
        }

        /// <remarks/>
        public ESTWRootBlockabschnittAnrueckabschnitt Anrueckabschnitt
        {
            get
            {
                return this.anrueckabschnittField;
            }
            set
            {
                this.anrueckabschnittField = value;
            }
        }

        /// <remarks/>
        public ESTWRootBlockabschnittZNWeiterschaltung ZNWeiterschaltung
        {
            get
            {
                return this.zNWeiterschaltungField;
            }
            set
            {
                this.zNWeiterschaltungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayItemAttribute("Lupenbild", DataType="IDREF", IsNullable=false)]
        public string[] Lupenbilder
        {
            get
            {
                return this.lupenbilderField;
            }
            set
            {
                this.lupenbilderField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="IDREF")]
        public string Bereichsuebersicht
        {
            get
            {
                return this.bereichsuebersichtField;
            }
            set
            {
                this.bereichsuebersichtField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Name
        {
            get
            {
                return this.nameField;
            }
            set
            {
                this.nameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public string Stellbefehl
        {
            get
            {
                return this.stellbefehlField;
            }
            set
            {
                this.stellbefehlField = value;
            }
        }


        #region Allgemeine Methoden

        /// <summary>
        /// Überprüft ESTW Element auf Gültigkeit.
        /// </summary>
        /// <param name="enclosingObject">Das umgebende ESTW Element.</param>
        /// <returns>true wenn ESTW Element gültig ist, sonst false.</returns>
        /// <remarks>
        /// Das Element repräsentiert ein <ESTWRootBlockabschnitt /> im ESTW-XML.
        /// </remarks> 
        public bool IsValid(object enclosingObject)
        {
            if ( Fahrweg == null )
                return false;
            
            if (Fahrweg.Length == 0)
                return false;

            if (this.Fahrwegaufloesung == null)
            {
                return false;
            }

            if (Fahrwegaufloesung.Length == 0)
            {
                return false;
            }

            if (Bereichsuebersicht == null)
            {
                return false;
            }

            if (Lupenbilder == null)
            {
                return false;
            }

            if (Lupenbilder.Length == 0)
            {
                return false;
            }

            if (Start == null)
            {
                return false;
            }

            if (Start.Length == 0)
            {
                return false;
            }

            if (!IsValidStart(Start))
            {
                return false;
            }

            if (Ziel == null)
            {
                return false;
            }

            if (Ziel.Length == 0)
            {
                return false;
            }

            if (!IsValidZiel(Ziel))
            {
                return false;
            }

            if (ZNWeiterschaltung != null)
            {
                if (!IsValidZnWeiterschaltung())
                {
                    return false;
                }
            }

            if (Stellbefehl == null)
            {
                return false;
            }

            if (Stellbefehl.Length == 0)
            {
                return false;
            }

            if (Stellbefehl != Stellbefehl.ToUpper())
                return false;

            if (!IsUniqueStellbefehl(Stellbefehl))
            {
                return false;
            }

            if (!m_ValidateStellbefehl.IsMatch(Stellbefehl))
            {
                return false;
            }

            if (this.ID == null)
            {
                return false;
            }

            if (this.ID.Length == 0)
            {
                return false;
            }

            if (!IsUniqueID())
            {
                return false;
            }

            if (Name == null)
            {
                return false;
            }

            if (Name.Length == 0)
            {
                return false;
            }

            if (!IsUniqueName(Name))
            {
                return false;
            }

            if (Anrueckabschnitt != null)
            {
                if (!this.IsValidAnrueckabschnitt(Anrueckabschnitt))
                    return false;
            }

            return true;
        } // IsValid()

        #endregion // Allgemeine Methoden

        #region Methoden abhängig vom enclosingObject

        /// <summary>
        /// Überprüft die Zugnummernweiterschaltung.
        /// </summary>
        /// <returns>true wenn alle Parameter gültig sind, sonst false.</returns>
        /// <remarks>
        /// Wird nur direkt von IsValid() aufgerufen.
        /// </remarks>
        public bool IsValidZnWeiterschaltung()
        {
            bool bValid = true;

            if (ZNWeiterschaltung.Weiterschaltung != null)
            {
                foreach (ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung cWeiterschaltung in ZNWeiterschaltung.Weiterschaltung)
                {
                    if (string.IsNullOrEmpty(cWeiterschaltung.VonGleis))
                    {
                        bValid = false;
                        break;
                    }
                    if (string.IsNullOrEmpty(cWeiterschaltung.NachGleis))
                    {
                        bValid = false;
                        break;
                    }
                }
            }
            return bValid;
        }
        #endregion // Methoden abhängig vom enclosingObject

        #region Prüfung auf Eindeutigkeit

        /// <summary>
        ///	Überprüfung auf Einzigartigkeit des Bezeichners im ESTW.
        ///		(wird nur aus SaveToXml() aufgerufen, daher
        ///		wird OK gegeben, falls bereits genau ein Vorkommen).
        ///	
        ///		Empfehlung an den Entwickler des ESTW-XML:
        ///			Bitte die Eindeutigkeit aller Objekte in einer einzigen Methode
        ///			b.z.w. einem einzigen switch/case zu implementieren !
        ///			(Die XSD kann das auf Grund der Key/KeyRef-Konzeption vermutlich nicht)
        /// </summary>
        /// <param name="strName">Sicherheitsbezeichner.</param>
        /// <returns>true falls eindeutig, sonst false.</returns>
        /// <remarks>
        /// Die Methode stellt sicher, dass strName eindeutig einzuordnen ist.
        /// </remarks>
        public bool IsUniqueName(string strName)
        {
            return Form1.m_estwRoot.IsUniqueName(strName);
        }

        /// <summary>
        /// Überprüfung auf Einzigartigkeit des Stellbefehls im ESTW. 
        /// (wird nur aus SaveToXml() aufgerufen, daher wird OK gegeben, falls bereits genau ein Vorkommen).
        /// 
        /// Empfehlung an den Entwickler des ESTW-XML:
        /// Bitte die Eindeutigkeit aller Objekte in einer einzigen Methode
        /// b.z.w. einem einzigen switch/case zu implementieren !
        /// (Die XSD kann das auf Grund der Key/KeyRef-Konzeption vermutlich nicht)
        /// </summary>
        /// <param name="strStellbefehl">Zu überprüfender Stellbefehl.</param>
        /// <returns>true falls eindeutig , sonst false.</returns>
        /// <remarks>
        /// Die Methode stellt sicher, dass der strStellbefehl eindeutig einzuordnen ist.
        /// </remarks>
        public bool IsUniqueStellbefehl(string strStellbefehl)
        {
            return Form1.m_estwRoot.IsUniqueStellbefehl(strStellbefehl);
        }

        #endregion // Prüfung auf Eindeutigkeit

        #region generische Austauschmethoden

        /// <summary>
        /// Ersetzt die erste Instanz des oldinstance im Flankenschutz durch newinstance.
        /// </summary>
        /// <param name="oldinstance">Alt FSW-Element</param>
        /// <param name="newinstance">Neu FSW-Element</param>
        /// <exception cref="System.ArgumentNullException">Falls oldinstance == null oder newinstance == null.</exception>
        public void ExchangeFsElement(IFlankenschutz oldinstance, IFlankenschutz newinstance)
        {
            if ( oldinstance == null )
                throw new System.ArgumentNullException("oldinstance", "oldinstance must be != null");

            if ( newinstance == null )
                throw new System.ArgumentNullException("newinstance", "newinstance must be != null");

            int	len;

            len = Flankenschutz.Length;
            for (int i = 0; i < len; ++i )
            {
                if (Flankenschutz[i] == oldinstance)
                {
                    Flankenschutz[i] = newinstance;
                    return;
                }

            }
        }

        /// <summary>
        /// Ersetzt die erste Instanz des oldinstance im Fahrweg durch newinstance.
        /// </summary>
        /// <param name="oldinstance">Old FW-Element</param>
        /// <param name="newinstance">New FW-Element</param>
        /// <exception cref="System.ArgumentNullException">Falls oldinstance == null oder newinstance == null.</exception>
        public void ExchangeFahrwegElement(IFahrwegelement oldinstance, IFahrwegelement newinstance)
        {
            if ( oldinstance == null )
                throw new System.ArgumentNullException("oldinstance", "oldinstance must be != null");

            if ( newinstance == null )
                throw new System.ArgumentNullException("newinstance", "newinstance must be != null");

            int	len;

            len = Fahrweg.Length;
            for (int i = 0; i < len; ++i )
            {
                if (Fahrweg[i] == oldinstance)
                {
                    Fahrweg[i] = newinstance;
                    return;
                }
                
            }
        }

        #endregion //generische Austauschmethoden

        #region sonstige Methoden

        private bool IsValidAnrueckabschnitt(ESTWRootBlockabschnittAnrueckabschnitt cAnrueckabschnitt)
        {
            if (cAnrueckabschnitt == null)
                throw new System.ArgumentNullException();

            if (String.IsNullOrEmpty(cAnrueckabschnitt.Item))
                return false;

            if (cAnrueckabschnitt.ItemElementName == ItemChoiceType8.AAKontakt)
            {
                if (!IsValidGleiskontakt(cAnrueckabschnitt.Item))
                    return false;
            }
            else if (cAnrueckabschnitt.ItemElementName == ItemChoiceType8.AAGleisfreimeldung)
            {
                if (!IsValidGfm(cAnrueckabschnitt.Item))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Prüft ob eine Gleisfreimeldungsgruppe im ESTW vorhanden ist.
        /// </summary>
        /// <param name="p">Gleisfreimeldungs-Bezeichner</param>
        /// <returns>true- wenn vorhanden, ansonsten false</returns>
        /// <exception cref="System.ArgumentNullException">Falls p == null</exception>
        private bool IsValidGfm(string p)
        {
            // Eingangsparameter prüfen
            if (p == null)
                	throw new System.ArgumentNullException();

            // Gleisfreimeldungsgruppen-Zugriff
            if (p.Length == 0)
            {
                return false;
            }

            // Gruppe exisitert
            if (Form1.m_estwRoot.FindGfmGruppe(p) < 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Prüft ob ein GC im Global ESTWRootGleiskontaktgruppen vorhanden ist.
        /// </summary>
        /// <param name="p">Gleiskontakt-Bezeichner</param>
        /// <returns>true- wenn vorhanden, ansonsten false</returns>
        /// <exception cref="System.ArgumentNullException">Falls p == null</exception>
        private bool IsValidGleiskontakt(string p)
        {
            // Eingangsparameter prüfen
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }

            // Gleiskontaktgruppen-Zugriff
            if (p.Length == 0)
            {
                return false;
            }

            // Gruppe exisitert
            if (Form1.m_estwRoot.FindGleiskontaktGruppe(p) < 0)
            {
                return false;
            }

            return true;

        } // IsValidGleiskontakt()

        /// <summary>
        /// Gültigkeitsprüfung des Fahrstrassenziels im ESTW.
        /// </summary>
        /// <param name="p">String mit Fahrstrassendefinition.</param>
        /// <returns>true falls es sich um ein gültiges Fahrstrassenziel handelt, sonst false.</returns>
        private bool IsValidZiel(string p)
        {
            //--------------------------------------------------
            // Eingangsparameter prüfen
            //--------------------------------------------------
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }

            //--------------------------------------------------
            // Fahrstrassengruppen-Zugriff
            //--------------------------------------------------
            if (p.Length == 0)
            {
                return false;
            }

            //--------------------------------------------------
            // Gruppe exisitert
            //--------------------------------------------------
            if ((Form1.m_estwRoot.FindFahrstrGruppe(p) < 0) && (Form1.m_estwRoot.FindStreckenGruppe(p) < 0))
            {
                return false;
            }


            //--------------------------------------------------
            // Alle Prüfungen bestanden
            //--------------------------------------------------
            return true;

        }

        /// <summary>
        /// Gültigkeitsprüfung des Fahrstrassenstarts im ESTW.
        /// </summary>
        /// <param name="p">String mit Fahrstrassendefinition.</param>
        /// <returns>true falls es sich um einen gültigen Fahrstrassenstart handelt, sonst false.</returns>
        private bool IsValidStart(string p)
        {
            //--------------------------------------------------
            // Eingangsparameter prüfen
            //--------------------------------------------------
            if (p == null)
            {
                throw new System.ArgumentNullException();
            }

            //--------------------------------------------------
            // Fahrstrassengruppen-Zugriff
            //--------------------------------------------------
            if (p.Length == 0)
            {
                return false;
            }

            //--------------------------------------------------
            // Gruppe exisitert
            //--------------------------------------------------
            if ((Form1.m_estwRoot.FindFahrstrGruppe(p) < 0) && (Form1.m_estwRoot.FindStreckenGruppe(p) < 0))
            {
                return false;
            }

            //--------------------------------------------------
            // Alle Prüfungen bestanden
            //--------------------------------------------------
            return true;

        } // IsValidStart()

        #endregion // sonstige Methoden   

        /// <summary>
        /// Sucht die gegebene Fahrwegaulösung in der aktuellen Liste der definierten Auflösungen und liefert deren Index
        /// </summary>
        /// <param name="strId">ID der gesuchten Fahrwegauflösung</param>
        /// <returns>Index der Auflösung in der Liste, -1 falls nicht gefunden.</returns>
        /// <remarks>
        /// Wird bislang nur aus der GUI für die Auswahl von Auflösungen genutzt.
        /// </remarks>
        public int FindAufloseung(string strId)
        {
            if (Fahrwegaufloesung == null)
                return -1;

            int	len;

            len = Fahrwegaufloesung.Length;
            for (int i = 0; i < len; i++)
            {
                if (Fahrwegaufloesung[i].ID == strId)
                {
                    return i;
                }
            }
            return -1;

        }

        /// <summary>
        /// Stellt die Eindeutigkeit der ID sicher (als Element eines Arrays innerhalb des ESTW).
        /// </summary>
        /// <returns>true - wenn ID einzigartig is, sonst false.</returns>
        public bool IsUniqueID()
        {
            int	len;
            int	occurrenceCount = 0;

            len = Form1.m_estwRoot.AllBlockabschnitte.Length;
            for (int i = 0; i < len; ++i)
            {
                if (Form1.m_estwRoot.AllBlockabschnitte[i].ID == ID)
                    ++occurrenceCount;
            }


            if (occurrenceCount > 1 )
                return false;

            return true;
        } // IsUniqueID()

        #region NM spezifischer Code

        [XmlIgnore]
        public object[] FahrwegaufloesungProperty
        {
            get
            {
                object[] FahrAuflArray = this.Fahrwegaufloesung;
                return FahrAuflArray;
            }

            set
            {
                this.Fahrwegaufloesung = value as ESTWRootBlockabschnittTeilaufloesung[];
            }
        }

        /// <summary>
        /// NM-spezifischer Code.
        /// </summary>
        [XmlIgnore]
        public string RegelDurchrutschweg
        {
            get
            {
                return "";
            }

            set
            {
            }
        }

        /// <summary>
        /// NM-spezifischer Code.
        /// </summary>
        public bool RegelDWegStellbefehlExist(string text)
        {
            return false;
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        [XmlIgnore]
        public string[] MittelweichenTeilfahrstr
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public string AnrueckabschnittProperty
        {
            get
            {
                if (Anrueckabschnitt != null)
                    return Anrueckabschnitt.Item;
                else
                    return null;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    this.Anrueckabschnitt = null;
                }
                else
                {
                    var a = new ESTWRootBlockabschnittAnrueckabschnitt { Item = value };

                    if (value.Substring(0, 1) == "B")
                        a.ItemElementName = ItemChoiceType8.AAGleisfreimeldung;
                    else
                        a.ItemElementName = ItemChoiceType8.AAKontakt;

                    a.Verwendungsrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;

                    this.Anrueckabschnitt = a;
                }
            }
        }
        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        [XmlIgnore]
        public string Umfahrelement
        {
            get
            {
                return null;
            }
            set
            {
            }
        }
        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsZugstrasse()
        {
            return false;
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsRangierstrasse()
        {
            return false;
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsMittelweichenteilfahrstrasse()
        {
            return false;
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsBlockabschnitt()
        {
            return true;
        }

        #endregion // NM spezifischer Code

        /// <summary>
        /// Erstellt eine eindeutige ID für dieses Element und trägt sie in diese Instanz ein.
        /// </summary>
        /// <returns>Id.</returns>
        public string CreateId()
        {
            const string strDefaultId = "BA999";
            const int maxAttemptsCount = 999;
            string id;
            string usedStr = strDefaultId;

            id = strDefaultId;

            for (int nr = 1; nr <= maxAttemptsCount; nr++)
            {
                int	len;
                int	occurrenceCount = 0;

                id = "BA" + nr.ToString("000");

                // Blockabschnitte
                len = Form1.m_estwRoot.AllBlockabschnitte.Length;
                for (int i = 0; i < len; ++i)
                {
                    if (Form1.m_estwRoot.AllBlockabschnitte[i].ID == id)
                        ++occurrenceCount;
                }

                // Standardregel strikte Eindeutigkeit erzwingen nur falls Element in gültige Form instanziert
                if (occurrenceCount == 0)
                {
                    if (ID == null)
                    {
                        ID = id;
                    }
                    usedStr = id;
                    break;
                }
                	
            } // for nr

            return usedStr;
        } // createId()


        /// <summary>
        /// Weist dem Element an der gegebenen Indexposition die übergebenen Werte für Optionen zu.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="strVonGleis"></param>
        /// <param name="strNachGleis"></param>
        public void SetZugnummerWeiterschaltung(int index, string strVonGleis, string strNachGleis)
        {
            if (ZNWeiterschaltung == null || ZNWeiterschaltung.Weiterschaltung == null || index < 0 || index >= ZNWeiterschaltung.Weiterschaltung.Length)
                throw new System.IndexOutOfRangeException();

            ZNWeiterschaltung.Weiterschaltung[index].VonGleis = strVonGleis;
            ZNWeiterschaltung.Weiterschaltung[index].NachGleis = strNachGleis;
        }

        /// <summary>
        /// Liefert das Option am gegebenen Index
        /// </summary>
        /// <param name="index"></param>
        /// <param name="strVonGleis"></param>
        /// <param name="strNachGleis"></param>
        public void GetZugnummerWeiterschaltung(int index, out string strVonGleis, out string strNachGleis)
        {
            if (ZNWeiterschaltung == null || ZNWeiterschaltung.Weiterschaltung == null || index < 0 || index >= ZNWeiterschaltung.Weiterschaltung.Length)
                throw new System.IndexOutOfRangeException();

            strVonGleis = ZNWeiterschaltung.Weiterschaltung[index].VonGleis;
            strNachGleis = ZNWeiterschaltung.Weiterschaltung[index].NachGleis;
        }

        /// <summary>
        /// Liefert die Anzahl der Zugnummerweiterschaltungen
        /// </summary>
        /// <returns></returns>
        public int GetZugnummerWeiterschaltungCount()
        {
            int retval = 0;
            if (ZNWeiterschaltung != null && ZNWeiterschaltung.Weiterschaltung != null && ZNWeiterschaltung.Weiterschaltung.Length > 0)
                retval = ZNWeiterschaltung.Weiterschaltung.Length;
            return retval;
        }

        /// <summary>
        /// Fügt eine Zugnummerweiterschaltung hinzu.
        /// </summary>
        /// <param name="strVonGleis">Id des Abschnittes von dem die ZN-Weiterschaltung erfolgt</param>
        /// <param name="strNachGleis">Id des Abschnittes auf den weitergeschaltet wird</param>
        public void AddZugnummerWeiterschaltung(string strVonGleis, string strNachGleis)
        {
            if (ZNWeiterschaltung == null)
                ZNWeiterschaltung = new ESTWRootBlockabschnittZNWeiterschaltung();

            ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[] pTemp = ZNWeiterschaltung.Weiterschaltung;

            if (pTemp == null)
                pTemp = new ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[0];

            // Effektive Größe des neuen Arrays bestimmen
            int intNewCount = pTemp.Length + 1; 

            // neues Array ableiten
            ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[] newArray = new ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[intNewCount];

            // Bisherige Elemente übernehmen
            int	arrayLen = pTemp.Length;
            for (int i = 0; i < arrayLen; ++i)
            {
                newArray[i] = pTemp[i];
            }

            // Neue Option hinzufügen
            newArray[newArray.Length - 1] = new ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung();
            newArray[newArray.Length - 1].VonGleis = strVonGleis;
            newArray[newArray.Length - 1].NachGleis = strNachGleis;

            // neues Array an den ESTW setzen
            ZNWeiterschaltung.Weiterschaltung = newArray;
        }

        /// <summary>
        /// Entfernt die angegebene Option.
        /// </summary>
        /// <param name="index">Index der zu entfernenden Zugnummerweiterschaltung, sonst IndexOutOfRange-Exception</param>
        public void RemoveZugnummerWeiterschaltung(int index)
        {
            if (ZNWeiterschaltung == null || ZNWeiterschaltung.Weiterschaltung == null || index < 0 || index >= ZNWeiterschaltung.Weiterschaltung.Length)
                throw new System.IndexOutOfRangeException();

            // Original-Array sichern
            ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[] pOldArray
                = ZNWeiterschaltung.Weiterschaltung;

            // Index-Element recyclen
            ZNWeiterschaltung.
                Weiterschaltung[index] = null;

            // Effektive Größe des neuen Arrays bestimmen
            int intNewCount = pOldArray.Length - 1; // -1: Eins wird entfernt

            // neues Array ableiten
            ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[] newArray = new ESTWRootBlockabschnittZNWeiterschaltungWeiterschaltung[intNewCount];

            // verbleibende Elemente übernehmen
            int	oldArrayLen = pOldArray.Length;
            for (int i = 0, j = 0; i < oldArrayLen; ++i)
            {
                if (pOldArray[i] != null)
                    newArray[j++] = pOldArray[i];
            }

            // neues Array an den ESTW setzen
            ZNWeiterschaltung.Weiterschaltung = newArray;
        }

        /// <summary>
        /// Regex bereitstellen
        /// </summary>
        private readonly Regex m_ValidateStellbefehl
            = new Regex(@"^[0-9]{2,2}[0-9A-Za-z]+\.[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Za-z]+$");
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.7.3081.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class ESTWRootBlockabschnittTeilaufloesung : IAufloesung, IValidate, IUniqueID
    {
        private string itemField;

        private ItemChoiceType7 itemElementNameField;

        private string idField;

        private bool restaufloesungField;

        private bool gesamtaufloesungDurchZielBelegungField;

        private bool gesamtaufloesungDurchZielBelegungUndFreifahrenField;

        private string vorliegenderGFMField;

        private string nachfolgenderGFMField;

        private string aufloeseZeitverzoegerungField;

        public ESTWRootBlockabschnittTeilaufloesung()
        {
            this.gesamtaufloesungDurchZielBelegungField = false;
            this.gesamtaufloesungDurchZielBelegungUndFreifahrenField = false;
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("TAGleisfreimeldung", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlElementAttribute("TAKontakt", typeof(string), DataType="IDREF")]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public string Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType7 ItemElementName
        {
            get
            {
                return this.itemElementNameField;
            }
            set
            {
                this.itemElementNameField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="ID")]
        public string ID
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        public bool Restaufloesung
        {
            get
            {
                return this.restaufloesungField;
            }
            set
            {
                this.restaufloesungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GesamtaufloesungDurchZielBelegung
        {
            get
            {
                return this.gesamtaufloesungDurchZielBelegungField;
            }
            set
            {
                this.gesamtaufloesungDurchZielBelegungField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool GesamtaufloesungDurchZielBelegungUndFreifahren
        {
            get
            {
                return this.gesamtaufloesungDurchZielBelegungUndFreifahrenField;
            }
            set
            {
                this.gesamtaufloesungDurchZielBelegungUndFreifahrenField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string VorliegenderGFM
        {
            get
            {
                return this.vorliegenderGFMField;
            }
            set
            {
                this.vorliegenderGFMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="IDREF")]
        public string NachfolgenderGFM
        {
            get
            {
                return this.nachfolgenderGFMField;
            }
            set
            {
                this.nachfolgenderGFMField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute(Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="nonNegativeInteger")]
        public string AufloeseZeitverzoegerung
        {
            get
            {
                return this.aufloeseZeitverzoegerungField;
            }
            set
            {
                this.aufloeseZeitverzoegerungField = value;
            }
        }

        #region Konstruktoren

        /// <summary>
        /// Konstruktor für Blockabschnitt-Auflösungen.
        /// </summary>
        /// <param name="strValue">Auflösungselement.</param>
        /// <param name="idIgnorelist">ID-Liste die zu filtern ist</param>
        /// <remarks>
        /// strValue muss entweder <ESTWRangierstrasseTAGleisfreimeldung /> oder<br></br>
        /// <ESTWRangierstrasseTAKontakt /> enthalten.
        /// </remarks>
        public ESTWRootBlockabschnittTeilaufloesung(bool bGesamtaufloesungDurchZielBelegung, bool bGesamtaufloesungDurchZielBelegungUndFreifahren, 
                                bool bRestaufloesung, string strVorliegenderGfm, string strNachfolgenderGfm, 
                                string strValue, int[] idIgnorelist)
        {
            this.GesamtaufloesungDurchZielBelegung = bGesamtaufloesungDurchZielBelegung;
            this.GesamtaufloesungDurchZielBelegungUndFreifahren = bGesamtaufloesungDurchZielBelegungUndFreifahren;
            this.Restaufloesung = bRestaufloesung;
            this.VorliegenderGFM = strVorliegenderGfm;
            this.NachfolgenderGFM = strNachfolgenderGfm;

            if (!string.IsNullOrEmpty(strValue) && strValue.StartsWith("K"))
            {
                this.ItemElementName = ItemChoiceType7.TAKontakt;
            }
            else if (!string.IsNullOrEmpty(strValue) && strValue.StartsWith("B"))
            {
                this.ItemElementName = ItemChoiceType7.TAGleisfreimeldung;
            }

            this.Item = strValue;

            CreateId(idIgnorelist);

        } // ESTWRootBlockabschnittTeilaufloesung()

        /// <summary>
        /// Copy-Konstruktor.
        /// </summary>
        /// <returns>Verweis auf die kopierte Instanz.</returns>
        public ESTWRootBlockabschnittTeilaufloesung Copy()
        {
            return new ESTWRootBlockabschnittTeilaufloesung(this.GesamtaufloesungDurchZielBelegung, this.GesamtaufloesungDurchZielBelegungUndFreifahren, this.Restaufloesung,
                this.VorliegenderGFM, this.NachfolgenderGFM, this.Item, null) { AufloeseZeitverzoegerung = this.AufloeseZeitverzoegerung };
        }

        #endregion // Konstruktoren

        #region E/A

        /// <summary>
        /// Überprüft ESTW Element auf Gültigkeit.
        /// </summary>
        /// <param name="enclosingObject">Das umgebende ESTW Element.</param>
        /// <exception cref="System.ArgumentNullException">Falls enclosingObject == null.</exception>
        /// <exception cref="System.ArgumentException">Falls enclosingObject kein Blockabschnitt ist.</exception>
        /// <returns>true wenn ESTW-Element gültig ist, sonst false.</returns>
        /// <remarks>
        /// Das Element repräsentiert eine der nachfolgenden Möglichkeiten im ESTW-XML:
        /// <![CDATA[
		/// <TAGleisfreimeldung/>
		/// <TAKontakt/>
        /// ]]>
        /// </remarks> 
        public bool IsValid(object enclosingObject)
        {
            if (enclosingObject == null)
                throw new System.ArgumentNullException();

            if (!(enclosingObject is ESTWRootBlockabschnitt))
                throw new System.ArgumentException();

            //--------------------------------------------------
            // Attribut auf Belegung prüfen
            //--------------------------------------------------
            if (Item == null)
                return false;

            //--------------------------------------------------
            // Falls im Gesamtzusammenhang kein ESTW vorhanden, mit Hinweis verlassen
            //--------------------------------------------------
            if (!Form1.EstwExist)
            {
                return false;
            }

            //--------------------------------------------------
            // ELement auf Belegung prüfen
            //--------------------------------------------------
            if (Item == null)
            {
                return false;
            }

            //--------------------------------------------------
            // Falls item, dann muss gültige Gleisfreimeldungsgruppe in den Globals zu finden sein
            //--------------------------------------------------
            if (ItemElementName == ItemChoiceType7.TAGleisfreimeldung)
            {
                if (Form1.m_estwRoot.FindGfmGruppe(Item) < 0)
                    return false;
            }

            //--------------------------------------------------
            // Falls item, dann muss gültige Gleiskontaktgruppe in den Globals zu finden sein
            //--------------------------------------------------
            if (ItemElementName == ItemChoiceType7.TAKontakt)
            {
                if (Form1.m_estwRoot.FindGleiskontaktGruppe(Item) < 0)
                {
                    return false;
                }
            }

            //--------------------------------------------------
            // Attribut: ID auf Belegung prüfen
            //--------------------------------------------------
            if (ID == null)
            {
                return false;
            }

            //--------------------------------------------------
            // Attribut: ID != ""
            //--------------------------------------------------
            if (ID.Length == 0)
            {
                return false;
            }

            //--------------------------------------------------
            // Attribut: ID eindeutig
            //--------------------------------------------------
            if (!IsUniqueID())
            {
                return false;
            }

            //--------------------------------------------------
            //  VorliegenderGFM ist ein Pflichtfeld, wenn weder gesamtAufloesungDurchZielbelegungUndFreifahren noch gesamtAufloesungDurchZielbelegung gesetzt sind
            //--------------------------------------------------
            if (ItemElementName == ItemChoiceType7.TAGleisfreimeldung && !this.GesamtaufloesungDurchZielBelegung && !this.GesamtaufloesungDurchZielBelegungUndFreifahren && this.VorliegenderGFM == null)
                return false;

            //--------------------------------------------------
            //  NachfolgenderGFM ist ein Pflichtfeld, wenn Restaufloesung nicht gesetzt ist
            //--------------------------------------------------
            if (ItemElementName == ItemChoiceType7.TAGleisfreimeldung && !this.Restaufloesung && this.NachfolgenderGFM == null)
                return false;

            //--------------------------------------------------
            // VorliegenderGFM != null muss in den Globals zu finden sein, falls angegeben
            //--------------------------------------------------
            if (ItemElementName == ItemChoiceType7.TAGleisfreimeldung && !this.GesamtaufloesungDurchZielBelegung && !this.GesamtaufloesungDurchZielBelegungUndFreifahren && Form1.m_estwRoot.FindGfmGruppe(VorliegenderGFM) < 0)
                return false;

            //--------------------------------------------------
            // Attribut: NachfolgenderGFM != null muss in den Globals zu finden sein, falls angegeben
            //--------------------------------------------------
            if (ItemElementName == ItemChoiceType7.TAGleisfreimeldung && !this.Restaufloesung && Form1.m_estwRoot.FindGfmGruppe(NachfolgenderGFM) < 0)
                return false;

            //--------------------------------------------------
            // Verzögerung prüfen
            //--------------------------------------------------
            if (!string.IsNullOrEmpty(AufloeseZeitverzoegerung) 
                && !ESTWRootRangierstrasseTeilaufloesung.IsValidAufloesezeit(AufloeseZeitverzoegerung))
            {
                return false;
            }

            return true;
        } // IsValid()

        /// <summary>
        /// Gültigkeitsprüfung der ID des ESTW.
        /// </summary>
        /// <returns>true falls die ID eindeutig ist, sonst false.</returns>
        public bool IsUniqueID()
        {
            return Form1.m_estwRoot.IsUniqueTeilaufloesungId(idField);
        } // IsUniqueID()

        /// <summary>
        /// Erstellt eine im ESTW eindeutige ID für diese Teilauflösung und trägt sie in diese Instanz ein.
        /// </summary>
        /// <param name="ignorelist">Nummern, die bei der Vergabe übersprungen werden.</param>
        public void CreateId(int[] ignorelist)
        {
            const string strDefaultId = "TA9999";
            const int maxAttemptsCount = 9999;
            string usedStr = strDefaultId;

            for (int nr = 1; nr <= maxAttemptsCount; nr++)
            {
                bool bIgnore = false;

                if (ignorelist != null)
                {
                    int ignoreLen = ignorelist.Length;
                    for (int i = 0; i < ignoreLen; ++i)
                    {
                        if (ignorelist[i] == nr)
                            bIgnore = true;
                    }
                }

                if (bIgnore)
                    continue;

                int len;
                int occurrenceCount = 0;
                string id = "TA" + nr.ToString("0000");

                // Rangierstrassen
                len = Form1.m_estwRoot.AllRangierstrassen.Length;
                for (int i = 0; i < len; ++i)
                {
                    ESTWRootRangierstrasseTeilaufloesung[] aufloesungen = Form1.m_estwRoot.AllRangierstrassen[i].Fahrwegaufloesung;
                    int aufloesungenLen = aufloesungen == null ? 0 : aufloesungen.Length;
                    for (int j = 0; j < aufloesungenLen; ++j)
                    {
                        if (aufloesungen[j].ID == id)
                        {
                            ++occurrenceCount;
                            break;
                        }
                    }
                }

                // Zugstrassen
                if (occurrenceCount == 0)
                {
                    len = Form1.m_estwRoot.AllZugstrassen.Length;
                    for (int i = 0; i < len; ++i)
                    {
                        ESTWRootZugstrasseTeilaufloesung[] aufloesungen = Form1.m_estwRoot.AllZugstrassen[i].Fahrwegaufloesung;
                        int aufloesungenLen = aufloesungen == null ? 0 : aufloesungen.Length;
                        for (int j = 0; j < aufloesungenLen; ++j)
                        {
                            if (aufloesungen[j].ID == id)
                                ++occurrenceCount;
                        }
                    }
                }

                // Blockabschnitte
                if (occurrenceCount == 0)
                {
                    len = Form1.m_estwRoot.AllBlockabschnitte.Length;
                    for (int i = 0; i < len; ++i)
                    {
                        ESTWRootBlockabschnittTeilaufloesung[] aufloesungen = Form1.m_estwRoot.AllBlockabschnitte[i].Fahrwegaufloesung;
                        int aufloesungenLen = aufloesungen == null ? 0 : aufloesungen.Length;
                        for (int j = 0; j < aufloesungenLen; ++j)
                        {
                            if (aufloesungen[j].ID == id)
                                ++occurrenceCount;
                        }
                    }
                }

                // Mittelweichenteilfahrstrassen
                if (occurrenceCount == 0)
                {
                    len = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
                    for (int i = 0; i < len; ++i)
                    {
                        ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] aufloesungen = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung;
                        int aufloesungenLen = aufloesungen == null ? 0 : aufloesungen.Length;
                        for (int j = 0; j < aufloesungenLen; ++j)
                        {
                            if (aufloesungen[j].ID == id)
                                ++occurrenceCount;
                        }
                    }
                }

                if (occurrenceCount == 0)
                {
                    if (ID == null)
                    {
                        ID = id;
                    }
                    usedStr = id;
                    break;
                }
            } // for nr

            ID = usedStr;
        } // CreateId()
        #endregion // E/A

        #region NM spezifischer Code

        /// <summary>
        /// Serialisierungsproperty.
        /// </summary>
        [XmlIgnore]
        public string ItemElementNameProperty
        {
            get
            {
                return this.ItemElementName.ToString();
            }
            set
            {
                this.ItemElementName = (ItemChoiceType7)Enum.Parse(typeof(ItemChoiceType7), value);
            }
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsZugstrasseAufloesung()
        {
            return false;
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsRangierstrasseAufloesung()
        {
            return false;
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsMittelweichenteilfahrstrasseAufloesung()
        {
            return false;
        }

        /// <summary>
        /// Just made it for get compiling the program with the NM
        /// </summary>
        public bool IsBlockabschnittAufloesung()
        {
            return true;
        }
        #endregion // NM spezifischer Code
    }
}
