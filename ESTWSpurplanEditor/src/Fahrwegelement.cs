/*
 * Edits one route element (an IFahrwegelement) of the route whose ID is kept in m_strFahrstrId.
 * SetObjRef stores the element and, for a different object, GetValuesFromObj fills the lists from
 * the shared Form1.m_estwRoot model, selects the stored values and shows only the groups whose
 * Implements checks pass; UpdateObjectTypeSpecificData and FillAllStates handle states, direction
 * and flags. Edits set ValueChanged, which enables Apply. Apply runs SetValuesToObj to parse the
 * "[ID] Name" entries back into the element, and Cancel reloads from it. A drop on the drop label
 * swaps the element in its route, and the goto buttons select an ID in the main form's tree.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class Fahrwegelement : UserControl
    {
        /// <summary>
        /// Matches text made only of the digits 0 to 9, including the empty string. So "120" and ""
        /// pass, while "-5", "7.5" or "12 " fail. ValidatingZahlenfelder applies it to the position
        /// box and the three km/h boxes. It puts no bound on the value, so a very long digit string
        /// also passes.
        /// </summary>
        private readonly Regex m_ValidateZahlen = new Regex(@"^[0-9]*$");
        /// <summary>
        /// The element being edited. GetValuesFromObj reads it into the controls and SetValuesToObj
        /// writes the controls back into it. Two handlers change it at once, before Apply: the
        /// main-list selection and the Schaltmittel check box. It is null until SetObjRef receives
        /// an element, and handlers that use it assume one has been supplied.
        /// </summary>
        private IFahrwegelement m_objRef;
        /// <summary>
        /// ID of the route that owns m_objRef, resolved with Form1.m_estwRoot.GetObjFRomId. It is
        /// used to list that route's Teilauflösung entries. On a drop it also decides which route
        /// kind the replacement element must belong to: Blockabschnitt, Rangierstrasse,
        /// MittelweichenTeilFahrstrasse or Zugstrasse.
        /// </summary>
        private string m_strFahrstrId;
        /// <summary>
        /// Backing field of ValueChanged. It is written only through the property, so the Apply
        /// button's enabled state follows it.
        /// </summary>
        bool m_bValueChanged;
        /// <summary>
        /// Main form, supplied by Init. It is used for UpdateFahrstrassen, SelectTreeView and
        /// labelEditObjectType, and it is handed to the Schaltmittel dialog. GetValuesFromObj
        /// writes to it on every call, so Init must run before the first element is shown.
        /// </summary>
        Form1 m_frmForm1;
        /// <summary>
        /// True only while this control calls m_frmForm1.UpdateFahrstrassen(false). While it is
        /// set, CheckValueChanged returns false. A check reached during that refresh therefore does
        /// not open the "Änderungen übernehmen?" prompt.
        /// </summary>
        bool m_bGuiUpdate = false;

        /// <summary>
        /// Builds the controls. InitializeComponent starts every list and text box with an error
        /// marker and leaves the Apply button disabled. GetValuesFromObj then clears or re-sets
        /// those markers for each element.
        /// </summary>
        public Fahrwegelement()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the main form. Call it once after construction and before SetObjRef receives a
        /// non-null element, because loading an element ends by clearing
        /// m_frmForm1.labelEditObjectType.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// Dirty flag for pending edits. Setting it to true enables the Apply button and setting it
        /// to false disables it, so every handler that records a change only needs to set this
        /// property. GetValuesFromObj and SetValuesToObj reset it to false at their end. That
        /// undoes the true that their own programmatic control updates set through the event
        /// handlers.
        /// </summary>
        public bool ValueChanged
        {
            set
            {
                m_bValueChanged = value;
                if (m_bValueChanged)
                {
                    buttonApply.Enabled = true;
                }
                else
                {
                    buttonApply.Enabled = false;
                }
            }
            get
            {
                return m_bValueChanged;
            }
        }

        /// <summary>
        /// Selects the element to edit and the ID of its route. A non-null element is stored with
        /// the route ID, but the controls are reloaded only when it is a different object than
        /// before. Passing the same object with another route ID updates m_strFahrstrId without
        /// reloading. Passing null clears m_objRef and leaves the controls and the route ID as they
        /// were.
        /// </summary>
        public void SetObjRef(IFahrwegelement obj, string strFahrstrId)
        {
            // Reference comparison, taken before m_objRef is overwritten. Together with the null
            // check below it decides whether GetValuesFromObj runs.
            bool bUpdate = (m_objRef != obj);

            if (obj != null)
            {
                m_objRef = obj;
                m_strFahrstrId = strFahrstrId;
                if (bUpdate)
                {
                    GetValuesFromObj();
                }
            }
            else
            {
                m_objRef = null;
            }
        }

        /// <summary>
        /// Loads m_objRef into the controls. Every list shows its entries as "[ID] Name" and is
        /// searched with FindString on "[ID]". FindString is a case-insensitive prefix match, and
        /// the closing bracket keeps "[W1]" from matching "[W12] ...". Selecting items and setting
        /// texts here fires the controls' own change handlers, which set ValueChanged; the
        /// main-list handler also rewrites m_objRef.Value. With a null element, only the dirty flag
        /// and the main form's type label are reset.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
           
                // setze Fahrwegelement Wert
                listBoxFahrwegElement.Items.Clear();
                // The main list's error marker is cleared before filling. It is set again below
                // when no stored value can be selected.
                errorProvider.SetError(listBoxFahrwegElement, "");
                // Bahnübergang elements of any of the four route kinds. Only these show the BÜ
                // group, offer the Bahnübergangsgruppen as targets, and load the track and the GFM
                // and contact switch-on points. All other elements just hide the group.
                if ((m_objRef is ESTWRootBlockabschnittBahnuebergang)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)
                || (m_objRef is ESTWRootRangierstrasseBahnuebergang)
                || (m_objRef is ESTWRootZugstrasseBahnuebergang))
                {
                    //  BÜ
                    groupBoxBUE.Visible = true;
                    // Groups whose ID is null or empty are skipped. Each other group becomes one
                    // "[ID] Name" entry; for example, ID "B3" with name "Dorf" gives "[B3] Dorf".
                    int iLength = Form1.m_estwRoot.AllBahnuebergangsgruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootBahnuebergangsgruppe obj = Form1.m_estwRoot.AllBahnuebergangsgruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }

                    // BÜ
                    BUEGleis buegleis = BUEGleis.Gleis1;
                    // Both switch-on points start as null and stay null for a type that matches
                    // none of the casts below. The four branches read the same three properties
                    // from the four concrete BÜ types.
                    string strEinschaltpunktGFM = null;
                    string strEinschaltpunktKontakt = null;
                    if (m_objRef is ESTWRootBlockabschnittBahnuebergang)
                    {
                        buegleis = ((ESTWRootBlockabschnittBahnuebergang)m_objRef).BUEgleis;
                        strEinschaltpunktGFM = ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktGFM;
                        strEinschaltpunktKontakt = ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktKontakt;
                    }
                    else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)
                    {
                        buegleis = ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).BUEgleis;
                        strEinschaltpunktGFM = ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktGFM;
                        strEinschaltpunktKontakt = ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt;
                    }
                    else if (m_objRef is ESTWRootRangierstrasseBahnuebergang)
                    {
                        buegleis = ((ESTWRootRangierstrasseBahnuebergang)m_objRef).BUEgleis;
                        strEinschaltpunktGFM = ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktGFM;
                        strEinschaltpunktKontakt = ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt;
                    }
                    else if (m_objRef is ESTWRootZugstrasseBahnuebergang)
                    {
                        buegleis = ((ESTWRootZugstrasseBahnuebergang)m_objRef).BUEgleis;
                        strEinschaltpunktGFM = ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktGFM;
                        strEinschaltpunktKontakt = ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt;
                    }

                    // BÜ Gleis
                    if (buegleis == BUEGleis.Gleis1)
                    {
                        // Gleis1 checks the first button; any other BUEGleis value lands on the
                        // Gleis 2 button below.
                        radioButtonBUEGleis1.Checked = true;
                    }
                    else
                    {
                        radioButtonBUEGleis2.Checked = true;
                    }

                    // Both points null means switch-on with the route: the box is ticked and both
                    // selection groups are disabled. If either point is set, even to an empty
                    // string, the groups are enabled. SetValuesToObj writes both as null when the
                    // box is ticked, which completes this round trip.
                    if ((strEinschaltpunktGFM == null) && (strEinschaltpunktKontakt == null))
                    {
                        checkBoxBUEEINFahrstr.Checked = true;
                        groupBoxEinschaltungGFM.Enabled = false;
                        groupBoxEinschaltungKontakt.Enabled = false;
                    }
                    else
                    {
                        checkBoxBUEEINFahrstr.Checked = false;
                        groupBoxEinschaltungGFM.Enabled = true;
                        groupBoxEinschaltungKontakt.Enabled = true;
                    }

                    // Einschaltung GFM
                    listBoxEinschaltungGFM.Items.Clear();
                    // The GFM switch-on list offers every Gleisfreimeldegruppe with a non-empty ID
                    // and has no "[Keine Verwendung]" entry. An unset point simply leaves the list
                    // without a selection.
                    int iLength3 = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int i = 0; i < iLength3; ++i)
                    {
                        ESTWRootGleisfreimeldegruppe obj = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxEinschaltungGFM.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }

                    if (!string.IsNullOrEmpty(strEinschaltpunktGFM))
                    {
                        // Prefix search on "[ID]". A hit selects the entry, which fires
                        // listBoxEinschaltungGFM_SelectedValueChanged, and enables the jump
                        // button. A stored ID that is no longer listed leaves the list unselected
                        // and the button disabled, without an error marker.
                        int index = listBoxEinschaltungGFM.FindString("[" + strEinschaltpunktGFM + "]");
                        if (index >= 0)
                        {
                            listBoxEinschaltungGFM.SelectedIndex = index;
                            buttonGFMEIN.Enabled = true;
                        }
                        else
                        {
                            buttonGFMEIN.Enabled = false;
                        }
                    }
                    else
                    {
                        buttonGFMEIN.Enabled = false;
                    }

                    // Einschaltung Kontakt
                    listBoxEinschaltungKontakt.Items.Clear();
                    // Same scheme as the GFM list, built from all Gleiskontakte.
                    int iLength4 = Form1.m_estwRoot.AllGleiskontakte.Length;
                    for (int i = 0; i < iLength4; ++i)
                    {
                        ESTWRootGleiskontakt obj = Form1.m_estwRoot.AllGleiskontakte[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxEinschaltungKontakt.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }

                    if (!string.IsNullOrEmpty(strEinschaltpunktKontakt))
                    {
                        int index = listBoxEinschaltungKontakt.FindString("[" + strEinschaltpunktKontakt + "]");
                        if (index >= 0)
                        {
                            listBoxEinschaltungKontakt.SelectedIndex = index;
                            buttonKontaktEIN.Enabled = true;
                        }
                        else
                        {
                            buttonKontaktEIN.Enabled = false;
                        }
                    }
                    else
                    {
                        buttonKontaktEIN.Enabled = false;
                    }
                }
                else
                {
                    groupBoxBUE.Visible = false;
                }

                // From here on, each element family appends its candidates to the main list
                // cleared above. The checks are independent ifs, not else-ifs, so a type named in
                // two blocks gets both candidate sets.
                if ((m_objRef is ESTWRootBlockabschnittErlaubnis)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseErlaubnis)
                || (m_objRef is ESTWRootRangierstrasseErlaubnis)
                || (m_objRef is ESTWRootZugstrasseErlaubnis))
                {
                    //  Erlaubnis
                    int iLength = Form1.m_estwRoot.AllErlaubnisgruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootErlaubnisgruppe obj = Form1.m_estwRoot.AllErlaubnisgruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                if ((m_objRef is ESTWRootBlockabschnittFahrstrassenelement)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement)
                || (m_objRef is ESTWRootRangierstrasseFahrstrassenelement)
                || (m_objRef is ESTWRootZugstrasseFahrstrassenelement))
                {
                    //  Fahrstrassen
                    int iLength = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootFahrstrassengruppe obj = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                if ((m_objRef is ESTWRootBlockabschnittGleis)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseGleis)
                || (m_objRef is ESTWRootRangierstrasseGleis)
                || (m_objRef is ESTWRootZugstrasseGleis))
                {
                    // Gleisgruppenelemente
                    int iLength = Form1.m_estwRoot.AllGleisgruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootGleisgruppe obj = Form1.m_estwRoot.AllGleisgruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                // Kontakt elements choose their target from the Gleiskontakte. This is separate
                // from listBoxKontakt further down, which is filled for every element.
                if ((m_objRef is ESTWRootBlockabschnittKontakt)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseKontakt)
                || (m_objRef is ESTWRootRangierstrasseKontakt)
                || (m_objRef is ESTWRootZugstrasseKontakt))
                {
                    //  Gleiskontaktgruppenelemente
                    int iLength = Form1.m_estwRoot.AllGleiskontakte.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootGleiskontakt obj = Form1.m_estwRoot.AllGleiskontakte[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                if ((m_objRef is ESTWRootBlockabschnittLOKKommandoAusfuehren)
                    || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren)
                    || (m_objRef is ESTWRootRangierstrasseLOKKommandoAusfuehren)
                    || (m_objRef is ESTWRootZugstrasseLOKKommandoAusfuehren))
                {
                    //  LOKKommandoAusführen
                    int iLength = Form1.m_estwRoot.AllLOKKommando.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootLOKkommando obj = Form1.m_estwRoot.AllLOKKommando[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                // Vorblock and Rückblock mirroring elements offer the RelaisBlockgruppen. The two
                // RueckblockSpiegelung types are also named in the Streckengruppe block, so their
                // list shows Relaisblock groups first and Streckengruppen after them. The drop
                // handler likewise builds a RueckblockSpiegelung from either kind of group.
                if ((m_objRef is ESTWRootBlockabschnittVorblockSpiegelung)
                    || (m_objRef is ESTWRootZugstrasseVorblockSpiegelung)
                    || (m_objRef is ESTWRootZugstrasseRueckblockSpiegelung)
                    || (m_objRef is ESTWRootBlockabschnittRueckblockSpiegelung))
                {
                    //  Relaisblockgruppenelemente
                    int iLength = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootRelaisBlockgruppe obj = Form1.m_estwRoot.AllRelaisBlockgruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                if ((m_objRef is ESTWRootBlockabschnittRichtungswechsel)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseRichtungswechsel)
                || (m_objRef is ESTWRootRangierstrasseRichtungswechsel)
                || (m_objRef is ESTWRootZugstrasseRichtungswechsel))
                {
                    //  Richtungswechselgruppenelemente
                    int iLength = Form1.m_estwRoot.AllRichtungswechselGruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootRichtungswechselgruppe obj = Form1.m_estwRoot.AllRichtungswechselGruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                if ((m_objRef is ESTWRootBlockabschnittSchaltmittelStellen)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen)
                || (m_objRef is ESTWRootRangierstrasseSchaltmittelStellen)
                || (m_objRef is ESTWRootZugstrasseSchaltmittelStellen))
                {
                    //  Schaltmittelgruppe
                    int iLength = Form1.m_estwRoot.AllSchaltmittel.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootSchaltmittel obj = Form1.m_estwRoot.AllSchaltmittel[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                // Signal elements offer all Signalgruppen; the km/h part further down checks the
                // chosen group's Type.
                if ((m_objRef is ESTWRootBlockabschnittFWSignal)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseFWSignal)
                || (m_objRef is ESTWRootRangierstrasseFWSignal)
                || (m_objRef is ESTWRootZugstrasseFWSignal))
                {
                    //  Signalgruppenelemente
                    int iLength = Form1.m_estwRoot.AllSignalgruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootSignalgruppe obj = Form1.m_estwRoot.AllSignalgruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                // Streckengruppen with an ID are appended here, after any Relaisblock groups for
                // the two RueckblockSpiegelung types.
                if ((m_objRef is ESTWRootBlockabschnittStreckengruppenelement)
                || (m_objRef is ESTWRootZugstrasseStreckengruppenelement)
                || (m_objRef is ESTWRootRangierstrasseStreckengruppenelement)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement)
                || (m_objRef is ESTWRootZugstrasseRueckblockSpiegelung)
                || (m_objRef is ESTWRootBlockabschnittRueckblockSpiegelung))
                {
                    //  Streckengruppenelemente
                    int iLength = Form1.m_estwRoot.AllStreckengruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootStreckengruppe obj = Form1.m_estwRoot.AllStreckengruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                // Weichenelemente offer the Weichengruppen. SetValuesToObj later looks the chosen
                // ID up with FindWeiche to decide the drive type.
                if ((m_objRef is ESTWRootBlockabschnittWeichenelement)
                || (m_objRef is ESTWRootMittelweichenTeilFahrstrasseWeichenelement)
                || (m_objRef is ESTWRootRangierstrasseWeichenelement)
                || (m_objRef is ESTWRootZugstrasseWeichenelement))
                {
                    //  Weichengruppenelemente
                    int iLength = Form1.m_estwRoot.AllWeichengruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        ESTWRootWeichengruppe obj = Form1.m_estwRoot.AllWeichengruppen[i];
                        if (!string.IsNullOrEmpty(obj.ID))
                        {
                            listBoxFahrwegElement.Items.Add("[" + obj.ID + "] " + obj.Name);
                        }
                    }
                }

                // Selects the stored target ID. The list is marked "Auswahl fehlt" and the goto
                // button is disabled in two cases. One is a missing Value. The other is an ID
                // absent from the list, for example a group without an ID or a type that matched
                // no block, which leaves the list empty.
                if (!string.IsNullOrEmpty(m_objRef.Value))
                {
                    int iIndex = listBoxFahrwegElement.FindString("[" + m_objRef.Value + "]");
                    if (iIndex >= 0)
                    {
                        // The list was just cleared, so this selection fires
                        // listBoxFahrwegElement_SelectedValueChanged. That handler writes the same
                        // ID back into m_objRef.Value, recomputes the km/h box and runs
                        // UpdateObjectTypeSpecificData before this method continues.
                        listBoxFahrwegElement.SelectedIndex = iIndex;
                        buttonGoto.Enabled = true;
                    }
                    else
                    {
                        errorProvider.SetError(listBoxFahrwegElement, "Auswahl fehlt");
                        buttonGoto.Enabled = false;
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxFahrwegElement, "Auswahl fehlt");
                    buttonGoto.Enabled = false;
                }

                // Teilauflösung
                if (m_objRef.ImplementsTeilaufloesung())
                {
                    // Teilauflösung choices are the resolution entries of the owning route, not of
                    // the element. The route is therefore looked up by m_strFahrstrId. The cast
                    // below relies on ImplementsTeilaufloesung being true only for ITeilaufloesung
                    // elements.
                    errorProvider.SetError(listBoxTeilaufloesung, "");
                    listBoxTeilaufloesung.Items.Clear();
                    groupBoxTeilaufloesung.Visible = true;
                    linkLabelTeilaufloesung.Visible = true;
                    ITeilaufloesung objTeilaufloesung = (ITeilaufloesung)m_objRef;
                    string[] strItems = null;

                    // finde die weiteren von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                    object obj = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                    // Each of the four route kinds has its own Teilaufloesung array type with the
                    // same ID and Item members, so the four branches differ only in their types.
                    // strItems stays null in two cases: the route ID resolves to something else,
                    // or the route has no Fahrwegaufloesung.
                    if (obj is ESTWRootBlockabschnitt)
                    {
                        ESTWRootBlockabschnitt objRef = obj as ESTWRootBlockabschnitt;
                        ESTWRootBlockabschnittTeilaufloesung[] teilaufloesungen = objRef.Fahrwegaufloesung;
                        if (teilaufloesungen != null)
                        {
                            int iLength = teilaufloesungen.Length;
                            strItems = new string[iLength];
                            for (int i = 0; i < iLength; ++i)
                            {
                                // The entry text is "[ID] Item"; for example, ID "T2" with Item
                                // "G4" gives "[T2] G4". SetValuesToObj and the goto button cut the
                                // ID out from between the brackets.
                                strItems[i] = "[" + teilaufloesungen[i].ID + "] " + teilaufloesungen[i].Item;
                            }
                        }
                    }
                    else if (obj is ESTWRootRangierstrasse)
                    {
                        ESTWRootRangierstrasse objRef = obj as ESTWRootRangierstrasse;
                        ESTWRootRangierstrasseTeilaufloesung[] teilaufloesungen = objRef.Fahrwegaufloesung;
                        if (teilaufloesungen != null)
                        {
                            int iLength = teilaufloesungen.Length;
                            strItems = new string[iLength];
                            for (int i = 0; i < iLength; ++i)
                            {
                                strItems[i] = "[" + teilaufloesungen[i].ID + "] " + teilaufloesungen[i].Item;
                            }
                        }
                    }
                    else if (obj is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        ESTWRootMittelweichenTeilFahrstrasse objRef = obj as ESTWRootMittelweichenTeilFahrstrasse;
                        ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] teilaufloesungen = objRef.Fahrwegaufloesung;
                        if (teilaufloesungen != null)
                        {
                            int iLength = teilaufloesungen.Length;
                            strItems = new string[iLength];
                            for (int i = 0; i < iLength; ++i)
                            {
                                strItems[i] = "[" + teilaufloesungen[i].ID + "] " + teilaufloesungen[i].Item;
                            }
                        }
                    }
                    else if (obj is ESTWRootZugstrasse)
                    {
                        ESTWRootZugstrasse objRef = obj as ESTWRootZugstrasse;
                        ESTWRootZugstrasseTeilaufloesung[] teilaufloesungen = objRef.Fahrwegaufloesung;
                        if (teilaufloesungen != null)
                        {
                            int iLength = teilaufloesungen.Length;
                            strItems = new string[iLength];
                            for (int i = 0; i < iLength; ++i)
                            {
                                strItems[i] = "[" + teilaufloesungen[i].ID + "] " + teilaufloesungen[i].Item;
                            }
                        }
                    }

                    // With no route entries nothing can be chosen, which is flagged "Auswahl Werte
                    // fehlen". The error provider holds one message per control, so an "Auswahl
                    // fehlt" set below replaces this text.
                    if (strItems != null)
                    {
                        int iLength = strItems.Length;
                        for (int i = 0; i < iLength; ++i)
                        {
                            listBoxTeilaufloesung.Items.Add(strItems[i]);
                        }
                    }
                    else
                    {
                        errorProvider.SetError(listBoxTeilaufloesung, "Auswahl Werte fehlen");
                    }

                    if (!string.IsNullOrEmpty(objTeilaufloesung.Teilaufloesung))
                    {
                        int iIndex = listBoxTeilaufloesung.FindString("[" + objTeilaufloesung.Teilaufloesung + "]");
                        if (iIndex >= 0)
                        {
                            listBoxTeilaufloesung.SelectedIndex = iIndex;
                            buttonGoto4.Enabled = true;
                        }
                        else
                        {
                            errorProvider.SetError(listBoxTeilaufloesung, "Auswahl fehlt");
                            buttonGoto4.Enabled = false;
                        }
                    }
                    else
                    {
                        errorProvider.SetError(listBoxTeilaufloesung, "Auswahl fehlt");
                        buttonGoto4.Enabled = false;
                    }
                }
                else
                {
                    groupBoxTeilaufloesung.Visible = false;
                    linkLabelTeilaufloesung.Visible = false;
                }

                // Becomes true when the Gleisfreimeldung part ends with a valid selection: either
                // a found GFM, or the "[Keine Verwendung]" entry for an element without a GFM.
                // When it is true, the Kontakt block below hides the contact group and puts the
                // contact list on its placeholder.
                bool bShowKontakt = false;

                // Gleisfreimeldung (Liste mit Gleisfreimeldegruppen befüllen)
                listBoxGleisfreimeldung.Items.Clear();
                ESTWRootGleisfreimeldegruppe[] allGFMGruppen = Form1.m_estwRoot.AllGleisfreimeldegruppen;
                // Index 0 is the "[Keine Verwendung]" placeholder and GFM entries start at index
                // 1. That is why selections are tested with > 0 here and in SetValuesToObj. Unlike
                // the main list, groups with an empty ID are not filtered out. The list is filled
                // even for elements without Gleisfreimeldung, so its index can be read for any
                // element.
                listBoxGleisfreimeldung.Items.Add("[Keine Verwendung]");
                if (allGFMGruppen != null)
                {
                    int iLength = allGFMGruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        listBoxGleisfreimeldung.Items.Add("[" + allGFMGruppen[i].ID + "] " + allGFMGruppen[i].Name);
                    }
                }

                if (m_objRef.ImplementsGleisfreimeldung())
                {
                    errorProvider.SetError(listBoxGleisfreimeldung, "");
                    groupBoxGleisfreimeldung.Visible = true;
                    linkLabelGleisfreimeldung.Visible = true;
                    if (!string.IsNullOrEmpty(m_objRef.Gleisfreimeldung))
                    {
                        int iIndex = listBoxGleisfreimeldung.FindString("[" + m_objRef.Gleisfreimeldung + "]");
                        // The test is greater than zero rather than at least zero, so a hit on the
                        // placeholder at index 0 does not count as a chosen GFM.
                        if (iIndex > 0)
                        {
                            listBoxGleisfreimeldung.SelectedIndex = iIndex;
                            buttonGoto2.Enabled = true;
                            bShowKontakt = true;
                        }
                        else
                        {
                            errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
                            buttonGoto2.Enabled = false;
                        }
                    }
                    else
                    {
                        // No stored GFM selects the placeholder without an error. The selection
                        // fires listBoxGleisfreimeldung_SelectedValueChanged, which makes the
                        // contact group visible. The Kontakt block below hides that group again,
                        // both through bShowKontakt and for elements without Kontakt.
                        listBoxGleisfreimeldung.SelectedIndex = 0;
                        bShowKontakt = true;
                        errorProvider.SetError(listBoxGleisfreimeldung, "");
                        buttonGoto2.Enabled = false;
                    }
                }
                else
                {
                    groupBoxGleisfreimeldung.Visible = false;
                    linkLabelGleisfreimeldung.Visible = false;
                }

                // Kontakt (Liste mit Gleiskontaktgruppen befüllen)
                listBoxKontakt.Items.Clear();
                ESTWRootGleiskontakt[] allKAGruppen = Form1.m_estwRoot.AllGleiskontakte;
                // Same layout as the GFM list: index 0 means no contact, and contacts start at
                // index 1.
                listBoxKontakt.Items.Add("[Keine Verwendung]");
                if (allKAGruppen != null)
                {
                    int iLength = allKAGruppen.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        listBoxKontakt.Items.Add("[" + allKAGruppen[i].ID + "] " + allKAGruppen[i].Name);
                    }
                }

                if (m_objRef.ImplementsKontakt())
                {
                    // The contact part is shown only when the GFM part did not end with a valid
                    // selection, or when the element has no GFM part at all.
                    if (!bShowKontakt)
                    {
                        errorProvider.SetError(listBoxKontakt, "");
                        groupBoxKontakt.Visible = true;
                        linkLabelKontakt.Visible = true;
                        if (!string.IsNullOrEmpty(m_objRef.Kontakt))
                        {
                            int iIndex = listBoxKontakt.FindString("[" + m_objRef.Kontakt + "]");
                            if (iIndex > 0)
                            {
                                listBoxKontakt.SelectedIndex = iIndex;
                                // A stored contact hides the GFM group, so only the side in use
                                // stays visible. listBoxKontakt_SelectedValueChanged does the same
                                // for user selections.
                                groupBoxGleisfreimeldung.Visible = false;
                                linkLabelGleisfreimeldung.Visible = false;
                                buttonGoto3.Enabled = true;
                            }
                            else
                            {
                                errorProvider.SetError(listBoxKontakt, "Auswahl fehlt");
                                buttonGoto3.Enabled = false;
                            }
                        }
                        else
                        {
                            // No stored contact selects the placeholder but still marks "Auswahl
                            // fehlt". On the GFM side, the placeholder alone counts as valid.
                            listBoxKontakt.SelectedIndex = 0;
                            errorProvider.SetError(listBoxKontakt, "Auswahl fehlt");
                            buttonGoto3.Enabled = false;
                        }
                    }
                    else
                    {
                        groupBoxKontakt.Visible = false;
                        linkLabelKontakt.Visible = false;
                        // The hidden contact part still gets its placeholder selected.
                        // SetValuesToObj consults the contact list only when no GFM is chosen,
                        // finds index 0 there, and writes no contact.
                        listBoxKontakt.SelectedIndex = 0;
                    }
                }
                else
                {
                    groupBoxKontakt.Visible = false;
                    linkLabelKontakt.Visible = false;
                }


                if (m_objRef.ImplementsFahrwegPosition())
                {
                    groupBoxFahrwegPosition.Visible = true;
                    linkLabelFahrwegPosition.Visible = true;
                    if (!string.IsNullOrEmpty(m_objRef.FahrwegPosition))
                    {
                        errorProvider.SetError(textBoxFahrwegPosition, "");
                        textBoxFahrwegPosition.Text = m_objRef.FahrwegPosition;
                    }
                    else
                    {
                        // Null text shows an empty box. The explicit marker matters when the box
                        // was already empty, because then no TextChanged event fires to set it.
                        textBoxFahrwegPosition.Text = null;
                        errorProvider.SetError(textBoxFahrwegPosition, "Eingabewert fehlt");
                    }
                }
                else
                {
                    groupBoxFahrwegPosition.Visible = false;
                    linkLabelFahrwegPosition.Visible = false;
                }

                if (m_objRef.ImplementsLokGeschwindigkeitSenden())
                {
                    groupBoxLokGeschwindigkeitSenden.Visible = true;
                    // Assigning Checked fires
                    // checkBoxSignalbegriffUnabhaengigKmhSenden_CheckedChanged only if the value
                    // differs. The code below sets the resulting control states itself, so the
                    // outcome does not depend on that event.
                    checkBoxSignalbegriffUnabhaengigKmhSenden.Checked = m_objRef.SignalUnabhaengigLokGeschwindigkeitSenden;

                    // Signal (Liste mit Signalgruppen befüllen)
                    listBoxSignalgruppe.Items.Clear();
                    ESTWRootSignalgruppe[] allSignalGruppen = Form1.m_estwRoot.AllSignalgruppen;
                    listBoxSignalgruppe.Items.Add("[Keine Verwendung]");
                    if (allSignalGruppen != null)
                    {
                        int iLength = allSignalGruppen.Length;
                        for (int i = 0; i < iLength; ++i)
                        {
                            listBoxSignalgruppe.Items.Add("[" + allSignalGruppen[i].ID + "] " + allSignalGruppen[i].Name);
                        }
                    }

                    errorProvider.SetError(listBoxSignalgruppe, "");
                    errorProvider.SetError(textBoxkmhFahrtbegriff, "");
                    errorProvider.SetError(textBoxkmhHaltbegriff, "");
                    // Independent box ticked: the signal list is forced to its placeholder and
                    // disabled, and the Fahrtbegriff box is disabled. Only the Haltbegriff box
                    // stays usable, relabelled to plain "Km/h" and flagged when empty.
                    if (checkBoxSignalbegriffUnabhaengigKmhSenden.Checked)
                    {
                        groupBoxSignalgruppe.Enabled = false;
                        groupBoxKmhHaltbegriff.Enabled = true;
                        groupBoxKmhFahrtbegriff.Enabled = false;
                        listBoxSignalgruppe.SelectedIndex = 0;
                        this.buttonGoto5.Enabled = false;
                        groupBoxKmhHaltbegriff.Text = "Km/h";
                        this.linkLabelKmhHaltbegriff.Text = "Km/h"; 
                        if (string.IsNullOrEmpty(textBoxkmhHaltbegriff.Text))
                        {
                            errorProvider.SetError(textBoxkmhHaltbegriff, "Eingabewert fehlt");
                        }
                    }
                    else
                    {
                        groupBoxKmhHaltbegriff.Text = "Km/h bei Haltbegriff";
                        this.linkLabelKmhHaltbegriff.Text = "Km/h Halt";
                        groupBoxSignalgruppe.Enabled = true;
                        // Signal-dependent mode has three cases. A found signal enables both speed
                        // boxes and the goto button. A stored signal ID missing from the list
                        // still enables both boxes but shows "Auswahl fehlt". No stored signal
                        // selects the placeholder and disables both boxes.
                        if (!string.IsNullOrEmpty(m_objRef.SignalAbhaengigLokGeschwindigkeitSenden))
                        {
                            int iIndex = listBoxSignalgruppe.FindString("[" + m_objRef.SignalAbhaengigLokGeschwindigkeitSenden + "]");
                            if (iIndex > 0)
                            {
                                listBoxSignalgruppe.SelectedIndex = iIndex;
                                this.buttonGoto5.Enabled = true;
                                groupBoxKmhHaltbegriff.Enabled = true;
                                groupBoxKmhFahrtbegriff.Enabled = true;
                            }
                            else
                            {
                                errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
                                this.buttonGoto5.Enabled = false;
                                groupBoxKmhHaltbegriff.Enabled = true;
                                groupBoxKmhFahrtbegriff.Enabled = true;
                            }
                        }
                        else
                        {
                            listBoxSignalgruppe.SelectedIndex = 0;
                            this.buttonGoto5.Enabled = false;
                            groupBoxKmhHaltbegriff.Enabled = false;
                            groupBoxKmhFahrtbegriff.Enabled = false;
                        }

                        // Speeds are loaded after the enable states are decided. Each assignment
                        // fires its TextChanged handler, which checks the text with
                        // m_objRef.IsValidKmh.
                        textBoxkmhFahrtbegriff.Text = m_objRef.GeschwindigkeitBeiFahrtbegriff;
                        textBoxkmhHaltbegriff.Text = m_objRef.GeschwindigkeitBeiHaltbegriff;
                        // With both boxes usable, the missing-value marker appears only when both
                        // are empty; one filled speed is enough.
                        if ((groupBoxKmhHaltbegriff.Enabled) && (groupBoxKmhFahrtbegriff.Enabled))
                        {
                            if ((string.IsNullOrEmpty(textBoxkmhFahrtbegriff.Text))
                            && (string.IsNullOrEmpty(textBoxkmhHaltbegriff.Text)))
                            {
                                errorProvider.SetError(textBoxkmhHaltbegriff, "Eingabewert fehlt");
                                errorProvider.SetError(textBoxkmhFahrtbegriff, "Eingabewert fehlt");
                            }
                        }
                        else
                        {
                            // Without a chosen signal, both disabled boxes are overwritten with
                            // "0", so an Apply then stores "0" for both speeds.
                            textBoxkmhFahrtbegriff.Text = 0.ToString();
                            textBoxkmhHaltbegriff.Text = 0.ToString();
                        }
                    }
                }
                else
                {
                    groupBoxLokGeschwindigkeitSenden.Visible = false;
                }

                // km/h nur bei Signalgruppenelement Geschwindigkeitsanzeiger
                groupBoxKmh.Visible = false;
                errorProvider.SetError(textBoxKmh, "");

                // Only FWSignal elements of Blockabschnitt, Zugstrasse and
                // MittelweichenTeilFahrstrasse routes get the extra km/h box. The box is shown
                // when three conditions hold: the element's Value names a signal group found by
                // FindSignal, that group's Type is GeschwindigkeitsHauptanzeiger, and Haltprüfung
                // is unticked. The same test is repeated in
                // listBoxFahrwegElement_SelectedValueChanged and, when saving, in SetValuesToObj.
                if (m_objRef is ESTWRootBlockabschnittFWSignal)
                {
                    ESTWRootBlockabschnittFWSignal val = (ESTWRootBlockabschnittFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if (!string.IsNullOrEmpty(strIdRef))
                    {
                        // FindSignal gives an index into AllSignalgruppen, negative for an unknown
                        // ID. The index is then used directly on that array.
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                if (!checkBoxHaltpruefung.Checked)
                                {
                                    groupBoxKmh.Visible = true;
                                    textBoxKmh.Text = val.Geschwindigkeit;
                                    if (string.IsNullOrEmpty(textBoxKmh.Text))
                                    {
                                        errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (m_objRef is ESTWRootZugstrasseFWSignal)
                {
                    ESTWRootZugstrasseFWSignal val = (ESTWRootZugstrasseFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if (!string.IsNullOrEmpty(strIdRef))
                    {
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                if (!checkBoxHaltpruefung.Checked)
                                {
                                    groupBoxKmh.Visible = true;
                                    textBoxKmh.Text = val.Geschwindigkeit;
                                    if (string.IsNullOrEmpty(textBoxKmh.Text))
                                    {
                                        errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasseFWSignal)
                {
                    ESTWRootMittelweichenTeilFahrstrasseFWSignal val = (ESTWRootMittelweichenTeilFahrstrasseFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if (!string.IsNullOrEmpty(strIdRef))
                    {
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                if (!checkBoxHaltpruefung.Checked)
                                {
                                    groupBoxKmh.Visible = true;
                                    textBoxKmh.Text = val.Geschwindigkeit;
                                    if (string.IsNullOrEmpty(textBoxKmh.Text))
                                    {
                                        errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                    }
                                }
                            }
                        }
                    }
                }

                // Weichenantrieb
                if (m_objRef.ImplementsWeichenantrieb())
                {
                    // The red Flankenschutz warning is shown when IsValidExistingFlankenschutz
                    // returns false and hidden when it returns true.
                    if (m_objRef is IValidateExistingFlankenschutz)
                    {
                        IValidateExistingFlankenschutz validate = (IValidateExistingFlankenschutz)m_objRef;
                        if (validate.IsValidExistingFlankenschutz())
                        {
                            labelFlankenschutzFehlt.Visible = false;
                        }
                        else
                        {
                            labelFlankenschutzFehlt.Visible = true;
                        }
                    }

                    groupBoxWeichenantrieb.Visible = true;
                    Weichenantriebtyp eWeichenantrieb = Weichenantriebtyp.Antrieb1;

                    try
                    {
                        // WeichenantriebProperty holds the enum name as text, the same form
                        // SetValuesToObj writes with ToString(). If Parse throws ArgumentException,
                        // the default Antrieb1 stays.
                        eWeichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), m_objRef.WeichenantriebProperty);
                    }
                    catch (ArgumentException)
                    {
                    }
                    // Only the two crossing drives map to radio buttons; any other value, Antrieb1
                    // included, unchecks both. On Apply, for a crossing, an unchecked AB_A button
                    // counts as CD_B. A crossing saved with neither button checked is therefore
                    // stored as KreuzungCD_B.
                    if (eWeichenantrieb == Weichenantriebtyp.KreuzungAB_A)
                    {
                        radioButtonAB_A.Checked = true;
                    }
                    else if (eWeichenantrieb == Weichenantriebtyp.KreuzungCD_B)
                    {
                        radioButtonCD_B.Checked = true;
                    }
                    else
                    {
                        radioButtonAB_A.Checked = false;
                        radioButtonCD_B.Checked = false;
                    }
                }
                else
                {
                    groupBoxWeichenantrieb.Visible = false;
                }

                // Schaltmittel während der Fahrt
                ISchaltmittelWaehrendFahrstrasse objSchaltmittel = m_objRef as ISchaltmittelWaehrendFahrstrasse;
                if (objSchaltmittel != null)
                {
                    groupBoxSchaltmittelImFahrweg.Visible = true;
                    // The box mirrors whether parameters exist. Setting Checked can fire
                    // checkBoxSchaltmittelImFahrweg_CheckedChanged, but that handler creates
                    // defaults only when none exist. Loading therefore never adds parameters to an
                    // element that had none.
                    checkBoxSchaltmittelImFahrweg.Checked = objSchaltmittel.WaehrendDerFahrt != null;
                    if (objSchaltmittel.WaehrendDerFahrt != null)
                    {
                        // Existing parameters that fail their own IsValid check mark the parameter
                        // button with "Falsche Parametrierung".
                        if (!objSchaltmittel.WaehrendDerFahrt.IsValid())
                        {
                            errorProvider.SetError(SchaltmittelImFahrweg, "Falsche Parametrierung");
                        }
                        else
                        {
                            errorProvider.SetError(SchaltmittelImFahrweg, "");
                        }
                    }
                    else
                    {
                        errorProvider.SetError(SchaltmittelImFahrweg, "");
                    }
                }
                else
                {
                    groupBoxSchaltmittelImFahrweg.Visible = false;
                }

                // Shared with listBoxFahrwegElement_SelectedValueChanged, which runs it again
                // whenever the target changes.
                UpdateObjectTypeSpecificData();
            }

            // Reset after all programmatic updates, so a freshly loaded element leaves Apply
            // disabled.
            ValueChanged = false;
            // The main form's object-type label is cleared on every load, which requires Init to
            // have run.
            m_frmForm1.labelEditObjectType.Text = "";
        }

        /// <summary>
        /// Refreshes the parts that depend on the element type and, for signals, on Haltprüfung:
        /// the Haltprüfung box, the required-state list, the direction list and the flag boxes. The
        /// Haltprüfung box is set first because FillAllStates reads it to choose between halt-only
        /// states and all states.
        /// </summary>
        private void UpdateObjectTypeSpecificData()
        {
            if (m_objRef.ImplementsHaltpruefung())
            {
                checkBoxHaltpruefung.Visible = true;
                linkLabelHaltpruefung.Visible = true;
                // Setting Checked fires checkBoxHaltpruefung_CheckedChanged when the value
                // changes. That handler refills the state list too, and the refill below replaces
                // it with the same content.
                checkBoxHaltpruefung.Checked = m_objRef.Haltpruefung;
            }
            else
            {
                checkBoxHaltpruefung.Visible = false;
                linkLabelHaltpruefung.Visible = false;
            }

            if (m_objRef.ImplementsRequiredState())
            {
                errorProvider.SetError(listBoxRequiredState, "");
                // Clearing the items also drops the selection, so the stored RequiredState is
                // selected again below.
                listBoxRequiredState.Items.Clear();
                groupBoxRequiredState.Visible = true;
                linkLabelRequiredState.Visible = true;
                // For signals, the offered states already follow the Haltprüfung box set just
                // above.
                string[] strStates = FillAllStates();
                if (strStates != null)
                {
                    int iLength = strStates.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        listBoxRequiredState.Items.Add(strStates[i]);
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxRequiredState, "Auswahl Werte fehlen");
                }

                if (!string.IsNullOrEmpty(m_objRef.RequiredState))
                {
                    // Exact, case-sensitive match via Items.IndexOf, because states are stored as
                    // the plain item text without an "[ID]" prefix. A stored state that is not
                    // offered for the current Haltprüfung setting ends with "Auswahl fehlt". For
                    // example, a Fahrt state while only halt states are listed.
                    int iIndex = listBoxRequiredState.Items.IndexOf(m_objRef.RequiredState);
                    if (iIndex >= 0)
                    {
                        listBoxRequiredState.SelectedIndex = iIndex;
                    }
                    else
                    {
                        errorProvider.SetError(listBoxRequiredState, "Auswahl fehlt");
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxRequiredState, "Auswahl fehlt");
                }
            }
            else
            {
                groupBoxRequiredState.Visible = false;
                linkLabelRequiredState.Visible = false;
            }

            if (m_objRef.ImplementsVerwendungsrichtung())
            {
                errorProvider.SetError(listBoxVerwendungsrichtung, "");
                listBoxVerwendungsrichtung.Items.Clear();
                groupBoxVerwendungsrichtung.Visible = true;
                linkLabelVerwendungsrichtung.Visible = true;
                // The direction choices come from the element itself. The cast relies on
                // ImplementsVerwendungsrichtung being true only for IVerwendungsrichtung elements.
                IVerwendungsrichtung val = (IVerwendungsrichtung)m_objRef;
                string[] strStates = val.GetAllVerwendungsrichtung();
                if (strStates != null)
                {
                    int iLength = strStates.Length;
                    for (int i = 0; i < iLength; ++i)
                    {
                        listBoxVerwendungsrichtung.Items.Add(strStates[i]);
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxVerwendungsrichtung, "Auswahl Werte fehlen");
                }

                if (!string.IsNullOrEmpty(m_objRef.VerwendungsrichtungProperty))
                {
                    // Unlike the state list, the direction is found with FindString, a
                    // case-insensitive prefix match. A stored value selects the first item that
                    // begins with it.
                    int iIndex = listBoxVerwendungsrichtung.FindString(m_objRef.VerwendungsrichtungProperty);
                    if (iIndex >= 0)
                    {
                        listBoxVerwendungsrichtung.SelectedIndex = iIndex;
                    }
                    else
                    {
                        errorProvider.SetError(listBoxVerwendungsrichtung, "Auswahl fehlt");
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxVerwendungsrichtung, "Auswahl fehlt");
                }
            }
            else
            {
                groupBoxVerwendungsrichtung.Visible = false;
                linkLabelVerwendungsrichtung.Visible = false;
            }
            // The flag group is shown if any of the four flags applies. Haltprüfung was handled at
            // the top, so this block sets only the other three boxes.
            if ((m_objRef.ImplementsBremsabschnitt())
                || (m_objRef.ImplementsHaltabschnitt())
                || (m_objRef.ImplementsHaltfallverhinderung())
                || (m_objRef.ImplementsHaltpruefung()))
            {
                groupBoxFlags.Visible = true;
                if (m_objRef.ImplementsBremsabschnitt())
                {
                    checkBoxBremsabschnitt.Visible = true;
                    linkLabelBremsabschnitt.Visible = true;
                    checkBoxBremsabschnitt.Checked = m_objRef.Bremsabschnitt;

                }
                else
                {
                    checkBoxBremsabschnitt.Visible = false;
                    linkLabelBremsabschnitt.Visible = false;
                }

                if (m_objRef.ImplementsHaltabschnitt())
                {
                    checkBoxHaltabschnitt.Visible = true;
                    linkLabelHaltabschnitt.Visible = true;
                    checkBoxHaltabschnitt.Checked = m_objRef.Haltabschnitt;
                }
                else
                {
                    checkBoxHaltabschnitt.Visible = false;
                    linkLabelHaltabschnitt.Visible = false;
                }

                if (m_objRef.ImplementsHaltfallverhinderung())
                {
                    checkBoxHaltfallverhinderung.Visible = true;
                    linkLabelHaltfallverhinderung.Visible = true;
                    checkBoxHaltfallverhinderung.Checked = m_objRef.Haltfallverhinderung;
                }
                else
                {
                    checkBoxHaltfallverhinderung.Visible = false;
                    linkLabelHaltfallverhinderung.Visible = false;
                }
            }
            else
            {
                // Hiding the group also hides the check boxes inside it, so only the link labels
                // are hidden one by one.
                groupBoxFlags.Visible = false;
                linkLabelBremsabschnitt.Visible = false;
                linkLabelHaltabschnitt.Visible = false;
                linkLabelHaltfallverhinderung.Visible = false;
                linkLabelHaltpruefung.Visible = false;
            }
        }

        /// <summary>
        /// Builds the choices for the required-state list. For signals, the Haltprüfung box
        /// decides. Ticked gives only GetHaltStates. Unticked gives the driving states followed by
        /// the halt states: GetFahrtStates for Blockabschnitt and Zugstrasse signals,
        /// GetRangierstrFahrtStates for Rangierstrasse and MittelweichenTeilFahrstrasse signals.
        /// Every other element contributes GetAllStates. Null arrays are skipped, and the result is
        /// an array that may be empty.
        /// </summary>
        private string[] FillAllStates()
        {
            List<string> ls = new List<string>();
            if (m_objRef is ESTWRootBlockabschnittFWSignal)
            {
                ESTWRootBlockabschnittFWSignal objFwElement = (ESTWRootBlockabschnittFWSignal)m_objRef;

                // Example: GetFahrtStates returns two states and GetHaltStates one. With the box
                // unticked the list holds three items, driving states first; with it ticked, only
                // the one halt state.
                if (checkBoxHaltpruefung.Checked)
                {
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
                else
                {
                    if (objFwElement.GetFahrtStates() != null)
                    {
                        ls.AddRange(objFwElement.GetFahrtStates());
                    }
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
            }
            else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasseFWSignal)
            {
                ESTWRootMittelweichenTeilFahrstrasseFWSignal objFwElement = (ESTWRootMittelweichenTeilFahrstrasseFWSignal)m_objRef;

                if (checkBoxHaltpruefung.Checked)
                {
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
                else
                {
                    if (objFwElement.GetRangierstrFahrtStates() != null)
                    {
                        ls.AddRange(objFwElement.GetRangierstrFahrtStates());
                    }
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
            }
            else if (m_objRef is ESTWRootRangierstrasseFWSignal)
            {
                ESTWRootRangierstrasseFWSignal objFwElement = (ESTWRootRangierstrasseFWSignal)m_objRef;

                if (checkBoxHaltpruefung.Checked)
                {
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
                else
                {
                    if (objFwElement.GetRangierstrFahrtStates() != null)
                    {
                        ls.AddRange(objFwElement.GetRangierstrFahrtStates());
                    }
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
            }
            else if (m_objRef is ESTWRootZugstrasseFWSignal)
            {
                ESTWRootZugstrasseFWSignal objFwElement = (ESTWRootZugstrasseFWSignal)m_objRef;

                if (checkBoxHaltpruefung.Checked)
                {
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
                else
                {
                    if (objFwElement.GetFahrtStates() != null)
                    {
                        ls.AddRange(objFwElement.GetFahrtStates());
                    }
                    if (objFwElement.GetHaltStates() != null)
                    {
                        ls.AddRange(objFwElement.GetHaltStates());
                    }
                }
            }
            else
            {
                // Non-signal elements ignore the Haltprüfung box.
                if (m_objRef.GetAllStates() != null)
                {
                    ls.AddRange(m_objRef.GetAllStates());
                }
            }

            return ls.ToArray();
        }

        /// <summary>
        /// Asks whether pending edits should be taken over. It returns true only when ValueChanged
        /// is set, no refresh from this control is running, and the user answers Yes. It writes
        /// nothing itself; applying is left to the caller.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bStateValue = false;
            if ((ValueChanged) && (!m_bGuiUpdate))
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bStateValue = true;
                }
            }

            return bStateValue;
        }

        /// <summary>
        /// Writes the settings back into m_objRef part by part, each guarded by the element's own
        /// Implements check or type test. It then sets Form1.EstwChanged and clears ValueChanged.
        /// IDs are cut from the "[ID] Name" entries by taking the text between the first character
        /// and the first "]". With bGuiUpdate true it also refreshes the main form under the
        /// m_bGuiUpdate guard.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // setze Fahrwegelement Wert
                if (m_objRef.ImplementsWeichenantrieb())
                {
                    // Starts from Antrieb1. It switches to a crossing drive only when the selected
                    // main-list entry is a Weichengruppe of type Kreuzung or Kreuzungsweiche. An
                    // unknown ID or any other group type keeps Antrieb1.
                    m_objRef.WeichenantriebProperty = Weichenantriebtyp.Antrieb1.ToString();
                    if (listBoxFahrwegElement.SelectedItem != null)
                    {
                        string strValue = listBoxFahrwegElement.SelectedItem.ToString();
                        int iEnd = strValue.IndexOf("]");
                        // Worked example: for the entry "[W12] Weiche 12", IndexOf("]") is 4, so
                        // Substring(1, 3) yields "W12".
                        string strKeyValue = strValue.Substring(1, iEnd - 1);
                        int iIndex = Form1.m_estwRoot.FindWeiche(strKeyValue);
                        if (iIndex >= 0)
                        {
                            if ((Form1.m_estwRoot.AllWeichengruppen[iIndex].Type == ESTWRootWeichengruppeType.Kreuzung)
                            || (Form1.m_estwRoot.AllWeichengruppen[iIndex].Type == ESTWRootWeichengruppeType.Kreuzungsweiche))
                            {
                                if (radioButtonAB_A.Checked)
                                {
                                    m_objRef.WeichenantriebProperty = Weichenantriebtyp.KreuzungAB_A.ToString();
                                }
                                else
                                {
                                    m_objRef.WeichenantriebProperty = Weichenantriebtyp.KreuzungCD_B.ToString();
                                }
                            }
                            else
                            {
                                m_objRef.WeichenantriebProperty = Weichenantriebtyp.Antrieb1.ToString();
                            }
                        }
                    }
                    else
                    {
                        // With nothing selected in the main list, the Flankenschutz warning is
                        // hidden.
                        labelFlankenschutzFehlt.Visible = false;
                    }
                }

                // Bremsabschnitt
                if (m_objRef.ImplementsBremsabschnitt())
                {
                    m_objRef.Bremsabschnitt = checkBoxBremsabschnitt.Checked;
                }

                // Haltabschnitt
                if (m_objRef.ImplementsHaltabschnitt())
                {
                    m_objRef.Haltabschnitt = checkBoxHaltabschnitt.Checked;
                }

                // Haltfallverhinderung
                if (m_objRef.ImplementsHaltfallverhinderung())
                {
                    m_objRef.Haltfallverhinderung = checkBoxHaltfallverhinderung.Checked;
                }

                // Haltpruefung
                if (m_objRef.ImplementsHaltpruefung())
                {
                    m_objRef.Haltpruefung = checkBoxHaltpruefung.Checked;
                }

                // FahrwegPosition
                if (m_objRef.ImplementsFahrwegPosition())
                {
                    m_objRef.FahrwegPosition = textBoxFahrwegPosition.Text;
                }

                // Gleisfreimeldung
                if ((m_objRef.ImplementsGleisfreimeldung())
                    || (m_objRef.ImplementsKontakt()))
                {
                    // Gleisfreimeldung and Kontakt are one choice stored in two properties. Both
                    // are cleared, then a real GFM entry (index > 0) wins, and the contact list is
                    // used only otherwise. Example: GFM index 3 with contact index 2 stores only
                    // the GFM. GFM on its placeholder with contact index 2 stores only the
                    // contact.
                    m_objRef.Gleisfreimeldung = null;
                    m_objRef.Kontakt = null;
                    if (listBoxGleisfreimeldung.SelectedIndex > 0)
                    {
                        string strValue = listBoxGleisfreimeldung.SelectedItem.ToString();
                        int iEnd = strValue.IndexOf("]");
                        m_objRef.Gleisfreimeldung = strValue.Substring(1, iEnd - 1);
                    }
                    else if (listBoxKontakt.SelectedIndex > 0)
                    {
                        string strValue = listBoxKontakt.SelectedItem.ToString();
                        int iEnd = strValue.IndexOf("]");
                        m_objRef.Kontakt = strValue.Substring(1, iEnd - 1);
                    }
                }

                // RequiredState
                if (m_objRef.ImplementsRequiredState())
                {
                    // The state is stored as its item text, with no ID cut out; no selection
                    // stores null.
                    if (listBoxRequiredState.SelectedIndex >= 0)
                    {
                        m_objRef.RequiredState = listBoxRequiredState.SelectedItem.ToString();
                    }
                    else
                    {
                        m_objRef.RequiredState = null;
                    }
                }

                // Teilauflösung
                if (m_objRef.ImplementsTeilaufloesung())
                {
                    ITeilaufloesung objTeilaufloesung = (ITeilaufloesung)m_objRef;
                    // Only the ID of the chosen route resolution entry is stored; without a
                    // selection, null.
                    if (listBoxTeilaufloesung.SelectedIndex >= 0)
                    {
                        string strValue = listBoxTeilaufloesung.SelectedItem.ToString();
                        int iEnd = strValue.IndexOf("]");
                        objTeilaufloesung.Teilaufloesung = strValue.Substring(1, iEnd - 1);
                    }
                    else
                    {
                        objTeilaufloesung.Teilaufloesung = null;
                    }
                }

                // Verwendungsrichtung (ist keine IdRef !!)
                if (m_objRef.ImplementsVerwendungsrichtung())
                {
                    if (listBoxVerwendungsrichtung.SelectedIndex >= 0)
                    {
                        m_objRef.VerwendungsrichtungProperty = listBoxVerwendungsrichtung.SelectedItem.ToString();
                    }
                    else
                    {
                        // Fall fällt exakt dann auf wenn man das Feld ohne Änderung hier auf OKAY drückt
                        // aber macht irgendwie Sinn
                        m_objRef.VerwendungsrichtungProperty = ESTWRootPrellbockgruppeEinbaurichtung.Undefined.ToString();
                    }
                }

                // setze Fahrwegelement Wert
                if (listBoxFahrwegElement.SelectedItem != null)
                {
                    // Written before the km/h block below, which reads this new Value through
                    // val.Value to decide whether the signal keeps a speed.
                    string strValue = listBoxFahrwegElement.SelectedItem.ToString();
                    int iEnd = strValue.IndexOf("]");
                    m_objRef.Value = strValue.Substring(1, iEnd - 1);
                }
                else
                {
                    m_objRef.Value = null;
                }

                // LOK Geschwindigkeit senden
                if (m_objRef.ImplementsLokGeschwindigkeitSenden())
                {
                    m_objRef.SignalUnabhaengigLokGeschwindigkeitSenden = checkBoxSignalbegriffUnabhaengigKmhSenden.Checked;
                    if (!checkBoxSignalbegriffUnabhaengigKmhSenden.Checked)
                    {
                        // A signal reference is kept only in signal-dependent mode with a real
                        // entry chosen (index > 0). The placeholder and independent mode both
                        // store null.
                        if (listBoxSignalgruppe.SelectedIndex > 0)
                        {
                            string strValue = listBoxSignalgruppe.SelectedItem.ToString();
                            int iEnd = strValue.IndexOf("]");
                            m_objRef.SignalAbhaengigLokGeschwindigkeitSenden = strValue.Substring(1, iEnd - 1);
                        }
                        else
                        {
                            m_objRef.SignalAbhaengigLokGeschwindigkeitSenden = null;
                        }
                    }
                    else
                    {
                        m_objRef.SignalAbhaengigLokGeschwindigkeitSenden = null;
                    }

                    // Both speed texts are stored as they stand, even from disabled boxes.
                    // GetValuesFromObj and UpdateSendLokGeschwindigkeit decide what those boxes
                    // hold.
                    m_objRef.GeschwindigkeitBeiHaltbegriff = textBoxkmhHaltbegriff.Text;
                    m_objRef.GeschwindigkeitBeiFahrtbegriff = textBoxkmhFahrtbegriff.Text;
                }
                else
                {
                    // Elements without this feature get "0" for both speeds.
                    m_objRef.GeschwindigkeitBeiHaltbegriff = 0.ToString();
                    m_objRef.GeschwindigkeitBeiFahrtbegriff = 0.ToString();
                }

                // km/h nur bei Signalgruppenelement Geschwindigkeitsanzeiger
                bool bUpdate = (!m_objRef.ImplementsHaltpruefung()) || (!m_objRef.Haltpruefung);
                // bUpdate, computed just above, is false only when the element has a Haltprüfung
                // and the flag, written earlier in this method, is set. For the three FWSignal
                // types, an empty target or a set Haltprüfung clears Geschwindigkeit to null.
                // Otherwise the km/h text is stored only for a GeschwindigkeitsHauptanzeiger
                // target; any other target leaves the old value untouched.
                if (m_objRef is ESTWRootBlockabschnittFWSignal)
                {
                    ESTWRootBlockabschnittFWSignal val = (ESTWRootBlockabschnittFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if ((!string.IsNullOrEmpty(strIdRef)) && (bUpdate))
                    {
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                val.Geschwindigkeit = textBoxKmh.Text;
                            }
                        }
                    }
                    else
                    {
                        val.Geschwindigkeit = null;
                    }
                }
                else if (m_objRef is ESTWRootZugstrasseFWSignal)
                {
                    ESTWRootZugstrasseFWSignal val = (ESTWRootZugstrasseFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if ((!string.IsNullOrEmpty(strIdRef)) && (bUpdate))
                    {
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                val.Geschwindigkeit = textBoxKmh.Text;
                            }
                        }
                    }
                    else
                    {
                        val.Geschwindigkeit = null;
                    }
                }
                else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasseFWSignal)
                {
                    ESTWRootMittelweichenTeilFahrstrasseFWSignal val = (ESTWRootMittelweichenTeilFahrstrasseFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if ((!string.IsNullOrEmpty(strIdRef)) && (bUpdate))
                    {
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                val.Geschwindigkeit = textBoxKmh.Text;
                            }
                        }
                    }
                    else
                    {
                        val.Geschwindigkeit = null;
                    }
                }

                // BÜ - Einschaltung
                // Einschaltung GFM
                if (m_objRef is ESTWRootBlockabschnittBahnuebergang)
                {
                    // The same logic applies to all four BÜ types. A ticked route box stores no
                    // switch-on points, which GetValuesFromObj reads back as the ticked state.
                    // Unticked, each list stores its selected ID or null. So unticking without
                    // choosing anything also saves two nulls, and the box appears ticked on the
                    // next load.
                    if (checkBoxBUEEINFahrstr.Checked)
                    {
                        ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                    }
                    else
                    {
                        if (listBoxEinschaltungGFM.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungGFM.SelectedItem.ToString();
                            ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktGFM = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        }

                        if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungKontakt.SelectedItem.ToString();
                            ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktKontakt = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootBlockabschnittBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                        }
                    }

                    // An unchecked Gleis 1 button saves Gleis2.
                    if (radioButtonBUEGleis1.Checked)
                    {
                        ((ESTWRootBlockabschnittBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis1;
                    }
                    else
                    {
                        ((ESTWRootBlockabschnittBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis2;
                    }
                }
                else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)
                {
                    if (checkBoxBUEEINFahrstr.Checked)
                    {
                        ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                    }
                    else
                    {
                        if (listBoxEinschaltungGFM.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungGFM.SelectedItem.ToString();
                            ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        }

                        if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungKontakt.SelectedItem.ToString();
                            ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                        }
                    }

                    if (radioButtonBUEGleis1.Checked)
                    {
                        ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis1;
                    }
                    else
                    {
                        ((ESTWRootMittelweichenTeilFahrstrasseBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis2;
                    }
                }
                else if (m_objRef is ESTWRootRangierstrasseBahnuebergang)
                {
                    if (checkBoxBUEEINFahrstr.Checked)
                    {
                        ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                    }
                    else
                    {
                        if (listBoxEinschaltungGFM.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungGFM.SelectedItem.ToString();
                            ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        }

                        if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungKontakt.SelectedItem.ToString();
                            ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootRangierstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                        }
                    }

                    if (radioButtonBUEGleis1.Checked)
                    {
                        ((ESTWRootRangierstrasseBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis1;
                    }
                    else
                    {
                        ((ESTWRootRangierstrasseBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis2;
                    }
                }
                else if (m_objRef is ESTWRootZugstrasseBahnuebergang)
                {
                    if (checkBoxBUEEINFahrstr.Checked)
                    {
                        ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                    }
                    else
                    {
                        if (listBoxEinschaltungGFM.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungGFM.SelectedItem.ToString();
                            ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktGFM = null;
                        }

                        if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
                        {
                            string strValue = listBoxEinschaltungKontakt.SelectedItem.ToString();
                            ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = strValue.Substring(1, strValue.IndexOf("]") - 1);
                        }
                        else
                        {
                            ((ESTWRootZugstrasseBahnuebergang)m_objRef).EinschaltpunktKontakt = null;
                        }
                    }

                    if (radioButtonBUEGleis1.Checked)
                    {
                        ((ESTWRootZugstrasseBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis1;
                    }
                    else
                    {
                        ((ESTWRootZugstrasseBahnuebergang)m_objRef).BUEgleis = BUEGleis.Gleis2;
                    }
                }

                // Schaltmittel während der Fahrt
                if (m_objRef is ISchaltmittelWaehrendFahrstrasse)
                {
                    ISchaltmittelWaehrendFahrstrasse val = (ISchaltmittelWaehrendFahrstrasse)m_objRef;
                    // Only removal happens here. Ticking the box already attached default
                    // parameters in checkBoxSchaltmittelImFahrweg_CheckedChanged, so no parameter
                    // values are copied from this panel.
                    if (!checkBoxSchaltmittelImFahrweg.Checked)
                    {
                        val.WaehrendDerFahrt = null;
                    }
                }
                Form1.EstwChanged = true;
                // The refresh is optional. With bGuiUpdate true, the main form is refreshed with
                // m_bGuiUpdate raised, the same sequence buttonApply_Click and buttonCancel_Click
                // use.
                if (bGuiUpdate)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateFahrstrassen(false);
                    m_bGuiUpdate = false;
                }
            }
            // Cleared even when m_objRef is null, which disables Apply.
            ValueChanged = false;
        }

        /// <summary>
        /// Handles a new target in the main list. Unlike most fields, it writes the chosen ID into
        /// m_objRef.Value at once, without waiting for Apply. It then recomputes the km/h box,
        /// which depends on the target being a GeschwindigkeitsHauptanzeiger, and the type-specific
        /// parts, and it sets Form1.EstwChanged. It also fires during GetValuesFromObj, where it
        /// writes back the value just loaded.
        /// </summary>
        private void listBoxFahrwegElement_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxFahrwegElement.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxFahrwegElement, "");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxFahrwegElement, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }

            if (listBoxFahrwegElement.SelectedIndex >= 0)
            {
                string strValue = listBoxFahrwegElement.SelectedItem.ToString();
                int iEnd = strValue.IndexOf("]");
                // A cleared selection (index -1) writes null into the element.
                m_objRef.Value = strValue.Substring(1, iEnd - 1);
            }
            else
            {
                m_objRef.Value = null;
            }

            // km/h nur bei Signalgruppenelement Geschwindigkeitsanzeiger
            groupBoxKmh.Visible = false;
            errorProvider.SetError(textBoxKmh, "");
            if (m_objRef is ESTWRootBlockabschnittFWSignal)
            {
                ESTWRootBlockabschnittFWSignal val = (ESTWRootBlockabschnittFWSignal)m_objRef;
                string strIdRef = val.Value;
                if (!string.IsNullOrEmpty(strIdRef))
                {
                    int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                    if (iUseIndex >= 0)
                    {
                        if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                        {
                            if (!checkBoxHaltpruefung.Checked)
                            {
                                groupBoxKmh.Visible = true;
                                // For the new target, the km/h text is reloaded from the element's
                                // stored speed.
                                textBoxKmh.Text = val.Geschwindigkeit;
                                if (string.IsNullOrEmpty(textBoxKmh.Text))
                                {
                                    errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                }
                            }
                        }
                    }
                }
            }
            else if (m_objRef is ESTWRootZugstrasseFWSignal)
            {
                ESTWRootZugstrasseFWSignal val = (ESTWRootZugstrasseFWSignal)m_objRef;
                string strIdRef = val.Value;
                if (!string.IsNullOrEmpty(strIdRef))
                {
                    int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                    if (iUseIndex >= 0)
                    {
                        if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                        {
                            if (!checkBoxHaltpruefung.Checked)
                            {
                                groupBoxKmh.Visible = true;
                                textBoxKmh.Text = val.Geschwindigkeit;
                                if (string.IsNullOrEmpty(textBoxKmh.Text))
                                {
                                    errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                }
                            }
                        }
                    }
                }
            }
            else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasseFWSignal)
            {
                ESTWRootMittelweichenTeilFahrstrasseFWSignal val = (ESTWRootMittelweichenTeilFahrstrasseFWSignal)m_objRef;
                string strIdRef = val.Value;
                if (!string.IsNullOrEmpty(strIdRef))
                {
                    int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                    if (iUseIndex >= 0)
                    {
                        if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                        {
                            if (!checkBoxHaltpruefung.Checked)
                            {
                                groupBoxKmh.Visible = true;
                                textBoxKmh.Text = val.Geschwindigkeit;
                                if (string.IsNullOrEmpty(textBoxKmh.Text))
                                {
                                    errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                }
                            }
                        }
                    }
                }
            }

            // Rebuilds the flag, state and direction controls from m_objRef; this reselects the
            // stored RequiredState in the refilled list.
            UpdateObjectTypeSpecificData();
            Form1.EstwChanged = true;
        }

        /// <summary>
        /// Any selection clears the marker and enables the jump button; a cleared selection shows
        /// "Auswahl fehlt".
        /// </summary>
        private void listBoxTeilaufloesung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxTeilaufloesung.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxTeilaufloesung, "");
                buttonGoto4.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxTeilaufloesung, "Auswahl fehlt");
                buttonGoto4.Enabled = false;
            }
        }

        private void listBoxVerwendungsrichtung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxVerwendungsrichtung.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxVerwendungsrichtung, "");
            }
            else
            {
                errorProvider.SetError(listBoxVerwendungsrichtung, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Only the presence of a selection is checked; any listed state is accepted.
        /// </summary>
        private void listBoxRequiredState_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxRequiredState.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxRequiredState, "");
            }
            else
            {
                errorProvider.SetError(listBoxRequiredState, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Keeps GFM and contact exclusive on screen. Index 0 (placeholder) is valid but disables
        /// the jump button. An index above 0 enables it. No selection shows "Auswahl fehlt".
        /// </summary>
        private void listBoxGleisfreimeldung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (this.listBoxGleisfreimeldung.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "");
                buttonGoto2.Enabled = false;
            }
            else if (this.listBoxGleisfreimeldung.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "");
                buttonGoto2.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
            }

            // The contact group is visible only while the GFM placeholder is selected, so a chosen
            // GFM hides the contact alternative.
            if (this.listBoxGleisfreimeldung.SelectedIndex == 0)
            {
                groupBoxKontakt.Visible = true;
                linkLabelKontakt.Visible = true;
            }
            else
            {
                groupBoxKontakt.Visible = false;
                linkLabelKontakt.Visible = false;
            }

            // If a required state beyond the first entry is selected while GFM and contact both
            // sit on their placeholders, the GFM list is flagged "Auswahl fehlt". Example: state
            // index 1 with both lists at 0 gives the marker; state index 0 with the same lists
            // does not.
            if ((this.listBoxRequiredState.SelectedIndex > 0)
            && (this.listBoxKontakt.SelectedIndex == 0)
            && (this.listBoxGleisfreimeldung.SelectedIndex == 0))
            {
                errorProvider.SetError(listBoxGleisfreimeldung, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Mirrors the GFM handler with one difference: the placeholder counts as missing here.
        /// Both index 0 and no selection show "Auswahl fehlt" and disable the jump button.
        /// </summary>
        private void listBoxKontakt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (this.listBoxKontakt.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxKontakt, "");
                buttonGoto3.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxKontakt, "Auswahl fehlt");
                buttonGoto3.Enabled = false;
            }

            // The GFM group is visible only while the contact list is on its placeholder.
            if (this.listBoxKontakt.SelectedIndex == 0)
            {
                groupBoxGleisfreimeldung.Visible = true;
                linkLabelGleisfreimeldung.Visible = true;
            }
            else
            {
                groupBoxGleisfreimeldung.Visible = false;
                linkLabelGleisfreimeldung.Visible = false;
            }

            // With both lists on their placeholders, the contact list stays flagged. The first
            // branch already set the same marker for index 0.
            if ((this.listBoxKontakt.SelectedIndex == 0)
            && (this.listBoxGleisfreimeldung.SelectedIndex == 0))
            {
                errorProvider.SetError(listBoxKontakt, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Only presence is checked here. The digit check runs in ValidatingZahlenfelder when focus
        /// leaves the box.
        /// </summary>
        private void textBoxFahrwegPosition_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (textBoxFahrwegPosition.Text.Length == 0)
            {
                errorProvider.SetError(textBoxFahrwegPosition, "Eingabewert fehlt");
            }
            else
            {
                errorProvider.SetError(textBoxFahrwegPosition, "");
            }
        }

        /// <summary>
        /// The flag boxes only mark the panel dirty; their values reach the element in
        /// SetValuesToObj.
        /// </summary>
        private void checkBoxHaltfallverhinderung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxBremsabschnitt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void checkBoxHaltabschnitt_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Haltprüfung changes which states a signal may require, so the state list is refilled
        /// from FillAllStates, which reads the box's new value. Clearing the items also drops the
        /// selection, so no state is selected until the user picks one.
        /// </summary>
        private void checkBoxHaltpruefung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            // Fülle Liste mit allen Zuständen
            string[] strStates = FillAllStates();
            listBoxRequiredState.Items.Clear();
            if (strStates != null)
            {
                int iLength = strStates.Length;
                for (int i = 0; i < iLength; ++i)
                {
                    listBoxRequiredState.Items.Add(strStates[i]);
                }
            }
            // This marker stays until listBoxRequiredState_SelectedValueChanged clears it on a new
            // selection.
            errorProvider.SetError(listBoxRequiredState, "Auswahl Werte fehlen");

            // km/h nur bei Signalgruppenelement Geschwindigkeitsanzeiger
            groupBoxKmh.Visible = false;
            errorProvider.SetError(textBoxKmh, "");
            // The km/h box can reappear only with Haltprüfung off. It keeps its current text
            // instead of reloading the element's speed as the load path does.
            if (!checkBoxHaltpruefung.Checked)
            {
                if (m_objRef is ESTWRootBlockabschnittFWSignal)
                {
                    ESTWRootBlockabschnittFWSignal val = (ESTWRootBlockabschnittFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if (!string.IsNullOrEmpty(strIdRef))
                    {
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                if (!checkBoxHaltpruefung.Checked)
                                {
                                    groupBoxKmh.Visible = true;
                                    if (string.IsNullOrEmpty(textBoxKmh.Text))
                                    {
                                        errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                    }
                                }
                            }
                        }
                    }
                }
                else if (m_objRef is ESTWRootZugstrasseFWSignal)
                {
                    ESTWRootZugstrasseFWSignal val = (ESTWRootZugstrasseFWSignal)m_objRef;
                    string strIdRef = val.Value;
                    if (!string.IsNullOrEmpty(strIdRef))
                    {
                        int iUseIndex = Form1.m_estwRoot.FindSignal(strIdRef);
                        if (iUseIndex >= 0)
                        {
                            if (Form1.m_estwRoot.AllSignalgruppen[iUseIndex].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                            {
                                if (!checkBoxHaltpruefung.Checked)
                                {
                                    groupBoxKmh.Visible = true;
                                    if (string.IsNullOrEmpty(textBoxKmh.Text))
                                    {
                                        errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Validating handler shared by the four numeric text boxes. Text that is not only digits
        /// opens a message box and sets e.Cancel, which keeps focus in the box until the text is
        /// corrected. An empty box passes here; its missing value is reported by the TextChanged
        /// handlers.
        /// </summary>
        private void ValidatingZahlenfelder(object sender, CancelEventArgs e)
        {
            if (!m_ValidateZahlen.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur Zahlen >= 0 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Writes the controls into the element without the built-in refresh, then refreshes the
        /// main form under the m_bGuiUpdate guard so CheckValueChanged stays silent during it.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Discards edits by reloading the controls from the element, which also resets
        /// ValueChanged. Values that handlers already wrote into the element are kept and shown:
        /// the main-list target and the Schaltmittel defaults.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Opens the help for its topic in a modeless HelpDialog owned by this control. Every link
        /// label handler below does the same with its own topic key.
        /// </summary>
        private void linkLabelFahrwegElement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "FW_Element");
            dlg.Show(this);

        }

        private void linkLabelTeilaufloesung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Teilaufloesung");
            dlg.Show(this);
        }

        private void linkLabelVerwendungsrichtung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Verwendungsrichtung");
            dlg.Show(this);
        }

        private void linkLabelRequiredState_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Zustand");
            dlg.Show(this);
        }

        private void linkLabelGleisfreimeldung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Gleisfreimeldung");
            dlg.Show(this);
        }

        private void linkLabelKontakt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Kontakt");
            dlg.Show(this);
        }

        private void linkLabelFahrwegPosition_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "FW_Position");
            dlg.Show(this);
        }

        private void linkLabelHaltfallverhinderung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Haltfallverhinderung");
            dlg.Show(this);
        }

        private void linkLabelBremsabschnitt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Bremsabschnitt");
            dlg.Show(this);
        }

        private void linkLabelHaltabschnitt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Haltabschnitt");
            dlg.Show(this);
        }

        private void linkLabelHaltpruefung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Haltpruefung");
            dlg.Show(this);
        }

        /// <summary>
        /// Replaces the edited element in its route with a new element of the kind the dropped
        /// model object calls for. The dropped object must be one of twelve accepted model types,
        /// and the effect must be Link, which labelDrop_DragOver sets for every accepted drag. The
        /// new element gets the dropped object's ID as Value. It is handed, together with m_objRef,
        /// to ExchangeFahrwegElement of the route found through m_strFahrstrId.
        /// </summary>
        private void labelDrop_DragDrop(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            // Only the first offered format is read. The GetDataPresent tests below check that one
            // of the accepted model types is present.
            object obj = e.Data.GetData(formats[0]);

            if (obj != null)
            {
                // müssen eine Id verwenden (aus Schema)
                if ((e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)))
                || (e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                || (e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootLOKkommando))))
                {
                    if (e.Effect == DragDropEffects.Link)
                    {
                        IFahrwegelement objAdd = null;
                        // Each branch pairs the dropped group type with the element class of the
                        // same family for the route kind: Blockabschnitt, Rangierstrasse,
                        // MittelweichenTeilFahrstrasse or Zugstrasse. A route ID that resolves to
                        // none of these exchanges nothing.
                        if (obj is ESTWRootWeichengruppe)
                        {
                            ESTWRootWeichengruppe val = obj as ESTWRootWeichengruppe;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittWeichenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseWeichenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseWeichenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseWeichenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootGleisgruppe)
                        {
                            ESTWRootGleisgruppe val = obj as ESTWRootGleisgruppe;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittGleis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseGleis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseGleis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseGleis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootRichtungswechselgruppe)
                        {
                            ESTWRootRichtungswechselgruppe val = obj as ESTWRootRichtungswechselgruppe;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittRichtungswechsel() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseRichtungswechsel() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseRichtungswechsel() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseRichtungswechsel() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootSignalgruppe)
                        {
                            // Signal and Erlaubnis groups are read through IUniqueID, whose ID
                            // becomes the new element's Value.
                            IUniqueID val = obj as ESTWRootSignalgruppe;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittFWSignal() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseFWSignal() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseFWSignal() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseFWSignal() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootGleiskontakt)
                        {
                            ESTWRootGleiskontakt val = obj as ESTWRootGleiskontakt;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittKontakt() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseKontakt() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseKontakt() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseKontakt() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootFahrstrassengruppe)
                        {
                            ESTWRootFahrstrassengruppe val = obj as ESTWRootFahrstrassengruppe;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittFahrstrassenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseFahrstrassenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseFahrstrassenelement() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootStreckengruppe)
                        {
                            // A Streckengruppe can become two kinds of element, so a
                            // FahrwegElementAuswahlDlg with the Streckengruppe choice enabled asks
                            // which one. Streckengruppe gives a Streckengruppenelement,
                            // Rueckblockspiegelung gives a RueckblockSpiegelung, and any other
                            // result exchanges nothing. Only Blockabschnitt and Zugstrasse routes
                            // are handled, the two kinds labelDrop_DragOver admits for this type.
                            using (FahrwegElementAuswahlDlg dlg = new FahrwegElementAuswahlDlg())
                            {
                                dlg.EnableStreckengruppeAuswahl();
                                dlg.ShowDialog(this);
                                if (dlg.ActualFwSelection == FahrwegElementAuswahlDlg.FwSelection.Streckengruppe)
                                {
                                    ESTWRootStreckengruppe val = obj as ESTWRootStreckengruppe;
                                    // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                                    object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                                    if (objOther is ESTWRootBlockabschnitt)
                                    {
                                        ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                        objAdd = new ESTWRootBlockabschnittStreckengruppenelement() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                    else if (objOther is ESTWRootZugstrasse)
                                    {
                                        ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                        objAdd = new ESTWRootZugstrasseStreckengruppenelement() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                }
                                else if (dlg.ActualFwSelection == FahrwegElementAuswahlDlg.FwSelection.Rueckblockspiegelung)
                                {
                                    ESTWRootStreckengruppe val = obj as ESTWRootStreckengruppe;
                                    // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                                    object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                                    if (objOther is ESTWRootBlockabschnitt)
                                    {
                                        ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                        objAdd = new ESTWRootBlockabschnittRueckblockSpiegelung() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                    else if (objOther is ESTWRootZugstrasse)
                                    {
                                        ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                        objAdd = new ESTWRootZugstrasseRueckblockSpiegelung() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                }
                            }
                        }
                        else if (obj is ESTWRootBahnuebergangsgruppe)
                        {
                            ESTWRootBahnuebergangsgruppe val = obj as ESTWRootBahnuebergangsgruppe;
                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittBahnuebergang() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseBahnuebergang() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseBahnuebergang() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseBahnuebergang() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootSchaltmittel)
                        {
                            ESTWRootSchaltmittel val = obj as ESTWRootSchaltmittel;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                objAdd = new ESTWRootBlockabschnittSchaltmittelStellen() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = objOther as ESTWRootRangierstrasse;
                                objAdd = new ESTWRootRangierstrasseSchaltmittelStellen() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = objOther as ESTWRootMittelweichenTeilFahrstrasse;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseSchaltmittelStellen() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootErlaubnisgruppe)
                        {
                            IUniqueID val = (ESTWRootErlaubnisgruppe)obj;

                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = (ESTWRootBlockabschnitt)objOther;
                                objAdd = new ESTWRootBlockabschnittErlaubnis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = (ESTWRootRangierstrasse)objOther;
                                objAdd = new ESTWRootRangierstrasseErlaubnis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = (ESTWRootMittelweichenTeilFahrstrasse)objOther;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseErlaubnis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                objAdd = new ESTWRootZugstrasseErlaubnis() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                        else if (obj is ESTWRootRelaisBlockgruppe)
                        {
                            // Relaisblock groups also go through the selection dialog, here with
                            // the Relaisblock choice enabled. Vorblockspiegelung or
                            // Rueckblockspiegelung decides the element, again only in
                            // Blockabschnitt and Zugstrasse routes.
                            using (FahrwegElementAuswahlDlg dlg = new FahrwegElementAuswahlDlg())
                            {
                                dlg.EnableRelaisblockAuswahl();
                                dlg.ShowDialog(this);
                                if (dlg.ActualFwSelection == FahrwegElementAuswahlDlg.FwSelection.Vorblockspiegelung)
                                {
                                    ESTWRootRelaisBlockgruppe val = (ESTWRootRelaisBlockgruppe)obj;
                                    // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                                    object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                                    if (objOther is ESTWRootBlockabschnitt)
                                    {
                                        ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                        objAdd = new ESTWRootBlockabschnittVorblockSpiegelung() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                    else if (objOther is ESTWRootZugstrasse)
                                    {
                                        ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                        objAdd = new ESTWRootZugstrasseVorblockSpiegelung() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                }
                                else if (dlg.ActualFwSelection == FahrwegElementAuswahlDlg.FwSelection.Rueckblockspiegelung)
                                {
                                    ESTWRootRelaisBlockgruppe val = (ESTWRootRelaisBlockgruppe)obj;
                                    // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                                    object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                                    if (objOther is ESTWRootBlockabschnitt)
                                    {
                                        ESTWRootBlockabschnitt objRef = objOther as ESTWRootBlockabschnitt;
                                        objAdd = new ESTWRootBlockabschnittRueckblockSpiegelung() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                    else if (objOther is ESTWRootZugstrasse)
                                    {
                                        ESTWRootZugstrasse objRef = objOther as ESTWRootZugstrasse;
                                        objAdd = new ESTWRootZugstrasseRueckblockSpiegelung() { Value = val.ID };
                                        objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                                    }
                                }
                            }
                        }
                        else if (obj is ESTWRootLOKkommando)
                        {
                            ESTWRootLOKkommando val = (ESTWRootLOKkommando)obj;
                            // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                            object objOther = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                            if (objOther is ESTWRootBlockabschnitt)
                            {
                                ESTWRootBlockabschnitt objRef = (ESTWRootBlockabschnitt)objOther;
                                objAdd = new ESTWRootBlockabschnittLOKKommandoAusfuehren() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootRangierstrasse)
                            {
                                ESTWRootRangierstrasse objRef = (ESTWRootRangierstrasse)objOther;
                                objAdd = new ESTWRootRangierstrasseLOKKommandoAusfuehren() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootMittelweichenTeilFahrstrasse)
                            {
                                ESTWRootMittelweichenTeilFahrstrasse objRef = (ESTWRootMittelweichenTeilFahrstrasse)objOther;
                                objAdd = new ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                            else if (objOther is ESTWRootZugstrasse)
                            {
                                ESTWRootZugstrasse objRef = (ESTWRootZugstrasse)objOther;
                                objAdd = new ESTWRootZugstrasseLOKKommandoAusfuehren() { Value = val.ID };
                                objRef.ExchangeFahrwegElement(m_objRef, objAdd);
                            }
                        }
                    }
                }
            }
            // Runs for every drop, including one that exchanged nothing. The panel is marked
            // changed and the main form refreshed with CheckValueChanged silenced.
            ValueChanged = true;
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Sets the drag feedback. The twelve model types accepted by labelDrop_DragDrop are
        /// allowed, but a Streckengruppe or RelaisBlockgruppe only when the owning route is a
        /// Blockabschnitt or Zugstrasse, the only kinds the drop handler builds for them.
        /// Everything else gets None, as does data whose first format yields null.
        /// </summary>
        private void labelDrop_DragOver(object sender, DragEventArgs e)
        {
            string[] formats = e.Data.GetFormats();
            object obj = e.Data.GetData(formats[0]);

            if (obj != null)
            {
                if ((e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)))
                || (e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                || (e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootLOKkommando))))
                {
                    if ((e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                    || (e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe))))
                    {
                        // finde Typ von der von dem Fahrstrassenelement im gleichen Fahrweg angewendeten FW Elemente
                        object fahrstrasse = Form1.m_estwRoot.GetObjFRomId(m_strFahrstrId);
                        if (fahrstrasse is ESTWRootBlockabschnitt)
                        {
                            // keine Aktion
                        }
                        else if (fahrstrasse is ESTWRootZugstrasse)
                        {
                            // keine Aktion
                        }
                        else
                        {
                            e.Effect = DragDropEffects.None;
                            return;   // don't allow drop
                        }
                    }
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                    return;   // don't allow drop
                }

                // KeyState bits are 4 for Shift, 8 for Ctrl and 32 for Alt, so 40 tests Ctrl and
                // Alt together. Each branch, including the final else, ends with Link. An accepted
                // drag therefore shows the link effect whatever keys are held, and that Link is
                // what labelDrop_DragDrop checks.
                if (((e.KeyState & 40) == 40) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                {
                    // CTRL-ALT Shortcut or Link    
                    e.Effect = DragDropEffects.Link;
                }
                else if (((e.KeyState & 32) == 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                {
                    // ALT Shortcut or Link    
                    e.Effect = DragDropEffects.Link;
                }
                else if (((e.KeyState & 4) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
                {
                    // Shift Shortcut erlaubt, aber wir verwenden Link
                    e.Effect = DragDropEffects.Link;
                }
                else if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                {
                    // Ctrl Shortcut erlaubt, aber wir verwenden Link
                    e.Effect = DragDropEffects.Link;
                }
                else
                {
                    e.Effect = DragDropEffects.Link;
                }
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Jumps the main form's tree to the selected target by passing the ID between "[" and "]"
        /// to SelectTreeView. The button is enabled only while the list has a selection, which
        /// SelectedItem here depends on.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            string strValue = listBoxFahrwegElement.SelectedItem.ToString();
            int iEnd = strValue.IndexOf("]");
            m_frmForm1.SelectTreeView(strValue.Substring(1, iEnd - 1));
        }

        /// <summary>
        /// Swaps in the greyed GoLtrHSDiabled image while the button is disabled. The four other
        /// goto buttons and the two BÜ jump buttons have identical handlers.
        /// </summary>
        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto.Enabled)
            {
                buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto2.Enabled)
            {
                buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Same jump for the chosen GFM. The button is disabled on the placeholder, so only real
        /// GFM IDs are sent.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string strValue = listBoxGleisfreimeldung.SelectedItem.ToString();
            int iEnd = strValue.IndexOf("]");
            m_frmForm1.SelectTreeView(strValue.Substring(1, iEnd - 1));
        }

        private void buttonGoto3_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto3.Enabled)
            {
                buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Same jump for the chosen contact; the button is disabled on the placeholder and with no
        /// selection.
        /// </summary>
        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            string strValue = listBoxKontakt.SelectedItem.ToString();
            int iEnd = strValue.IndexOf("]");
            m_frmForm1.SelectTreeView(strValue.Substring(1, iEnd - 1));
        }

        private void buttonGoto4_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto4.Enabled)
            {
                buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Jumps to the chosen Teilauflösung entry, using the ID cut from "[ID] Item".
        /// </summary>
        private void buttonGoto4_Click(object sender, EventArgs e)
        {
            string strValue = listBoxTeilaufloesung.SelectedItem.ToString();
            int iEnd = strValue.IndexOf("]");
            m_frmForm1.SelectTreeView(strValue.Substring(1, iEnd - 1));
        }

        /// <summary>
        /// Toggling signal independence marks the panel dirty and recomputes the speed controls.
        /// </summary>
        private void checkBoxSignalbegriffUnabhaengigKmhSenden_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            UpdateSendLokGeschwindigkeit();
        }

        /// <summary>
        /// Recomputes enable states and markers of the LOK speed controls, using the same rules as
        /// the load path. Independent: the signal list is on its placeholder and disabled, and only
        /// the Haltbegriff box is usable, titled "Km/h" and flagged when empty. Dependent: a real
        /// signal enables both boxes and the jump button, the placeholder disables them, and no
        /// selection flags the list. Missing speeds read "km/h fehlt" here.
        /// </summary>
        private void UpdateSendLokGeschwindigkeit()
        {
            errorProvider.SetError(listBoxSignalgruppe, "");
            errorProvider.SetError(textBoxkmhFahrtbegriff, "");
            errorProvider.SetError(textBoxkmhHaltbegriff, "");

            if (checkBoxSignalbegriffUnabhaengigKmhSenden.Checked)
            {
                groupBoxSignalgruppe.Enabled = false;
                groupBoxKmhHaltbegriff.Enabled = true;
                groupBoxKmhFahrtbegriff.Enabled = false;
                // Setting the index fires listBoxSignalgruppe_SelectedValueChanged, which calls
                // this method again. The nested call repeats this branch, and setting index 0
                // again no longer changes the selection, so the nesting stops there.
                listBoxSignalgruppe.SelectedIndex = 0;
                this.buttonGoto5.Enabled = false;
                groupBoxKmhHaltbegriff.Text = "Km/h";
                this.linkLabelKmhHaltbegriff.Text = "Km/h";
                if (string.IsNullOrEmpty(textBoxkmhHaltbegriff.Text))
                {
                    errorProvider.SetError(textBoxkmhHaltbegriff, "Eingabewert fehlt");
                }
            }
            else
            {
                groupBoxSignalgruppe.Enabled = true;
                groupBoxKmhHaltbegriff.Text = "Km/h bei Haltbegriff";
                this.linkLabelKmhHaltbegriff.Text = "Km/h Halt";

                // In dependent mode the signal list decides. For example, index 2 enables both
                // speed boxes, index 0 disables them, and index -1 also flags the list.
                if (listBoxSignalgruppe.SelectedIndex >= 0)
                {
                    if (listBoxSignalgruppe.SelectedIndex > 0)
                    {
                        this.buttonGoto5.Enabled = true;
                        groupBoxKmhHaltbegriff.Enabled = true;
                        groupBoxKmhFahrtbegriff.Enabled = true;
                    }
                    else
                    {
                        this.buttonGoto5.Enabled = false;
                        groupBoxKmhHaltbegriff.Enabled = false;
                        groupBoxKmhFahrtbegriff.Enabled = false;
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxSignalgruppe, "Auswahl fehlt");
                    this.buttonGoto5.Enabled = false;
                    groupBoxKmhHaltbegriff.Enabled = false;
                    groupBoxKmhFahrtbegriff.Enabled = false;
                }

                // With both boxes enabled, the missing-speed markers appear only when both are
                // empty; one value is enough.
                if ((groupBoxKmhHaltbegriff.Enabled) && (groupBoxKmhFahrtbegriff.Enabled))
                {
                    if ((string.IsNullOrEmpty(textBoxkmhFahrtbegriff.Text))
                    && (string.IsNullOrEmpty(textBoxkmhHaltbegriff.Text)))
                    {
                        errorProvider.SetError(textBoxkmhHaltbegriff, "km/h fehlt");
                        errorProvider.SetError(textBoxkmhFahrtbegriff, "km/h fehlt");
                    }
                }

            }
        }

        /// <summary>
        /// Every signal choice marks the panel dirty and recomputes the dependent speed controls.
        /// </summary>
        private void listBoxSignalgruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            UpdateSendLokGeschwindigkeit();
        }

        /// <summary>
        /// Three outcomes: empty text gets "Eingabewert fehlt", text rejected by
        /// m_objRef.IsValidKmh gets the invalid-number message, and anything else clears the
        /// marker. The Fahrtbegriff and km/h handlers below use the same scheme.
        /// </summary>
        private void textBoxkmhHaltbegriff_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxkmhHaltbegriff.Text.Length == 0)
            {
                errorProvider.SetError(textBoxkmhHaltbegriff, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsValidKmh(textBoxkmhHaltbegriff.Text))

            {
                errorProvider.SetError(textBoxkmhHaltbegriff, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(textBoxkmhHaltbegriff, "");
            }
        }

        private void textBoxkmhFahrtbegriff_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxkmhFahrtbegriff.Text.Length == 0)
            {
                errorProvider.SetError(textBoxkmhFahrtbegriff, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsValidKmh(textBoxkmhFahrtbegriff.Text))
            {
                errorProvider.SetError(textBoxkmhFahrtbegriff, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(textBoxkmhFahrtbegriff, "");
            }
        }

        /// <summary>
        /// Jumps to the chosen signal group; the button is disabled on the placeholder.
        /// </summary>
        private void buttonGoto5_Click(object sender, EventArgs e)
        {
            string strValue = listBoxSignalgruppe.SelectedItem.ToString();
            int iEnd = strValue.IndexOf("]");
            m_frmForm1.SelectTreeView(strValue.Substring(1, iEnd - 1));
        }

        private void buttonGoto5_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto5.Enabled)
            {
                buttonGoto5.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto5.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Help for the independent speed option. The other speed links use the topics Signal,
        /// KmhHalt, KmhFahrt and KmhGeschwindigkeitsanzeiger.
        /// </summary>
        private void linkLabelkmhUnabhaengig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Kmh");
            dlg.Show(this);
        }

        private void linkLabelSignalgruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Signal");
            dlg.Show(this);
        }

        private void linkLabelKmhHaltbegriff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "KmhHalt");
            dlg.Show(this);
        }

        private void linkLabelKmhFahrtbegriff_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "KmhFahrt");
            dlg.Show(this);
        }

        /// <summary>
        /// Checks the extra signal speed the same way as the LOK speed boxes.
        /// </summary>
        private void textBoxKmh_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (textBoxKmh.Text.Length == 0)
            {
                errorProvider.SetError(textBoxKmh, "Eingabewert fehlt");
            }
            else if (!m_objRef.IsValidKmh(textBoxKmh.Text))
            {
                errorProvider.SetError(textBoxKmh, "Ungültiger Zahlenwert (richtig n >= 0)");
            }
            else
            {
                errorProvider.SetError(textBoxKmh, "");
            }
        }

        private void linkLabelKmh_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "KmhGeschwindigkeitsanzeiger");
            dlg.Show(this);
        }

        /// <summary>
        /// The drive buttons only mark the panel dirty. SetValuesToObj maps them to a crossing
        /// drive, and only when the target Weichengruppe is a Kreuzung or Kreuzungsweiche.
        /// </summary>
        private void radioButtonAB_A_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonCD_B_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelWeichenantrieb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Weichenantrieb");
            dlg.Show(this);
        }

        /// <summary>
        /// Any selection enables the jump to the chosen GFM. This list has no placeholder, so index
        /// 0 is a real entry.
        /// </summary>
        private void listBoxEinschaltungGFM_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // Einschaltung GFM
            if (listBoxEinschaltungGFM.SelectedIndex >= 0)
            {
                buttonGFMEIN.Enabled = true;
            }
            else
            {
                buttonGFMEIN.Enabled = false;
            }
        }

        private void listBoxEinschaltungKontakt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // Einschaltung Kontakt
            if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
            {
                buttonKontaktEIN.Enabled = true;
            }
            else
            {
                buttonKontaktEIN.Enabled = false;
            }
        }

        /// <summary>
        /// Ticked means switch-on with the route, so both point lists are disabled. Their
        /// selections remain, but SetValuesToObj stores null for both while the box is ticked.
        /// </summary>
        private void checkBoxBUEEINFahrstr_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (checkBoxBUEEINFahrstr.Checked)
            {
                groupBoxEinschaltungGFM.Enabled = false;
                groupBoxEinschaltungKontakt.Enabled = false;
            }
            else
            {
                groupBoxEinschaltungGFM.Enabled = true;
                groupBoxEinschaltungKontakt.Enabled = true;
            }
        }

        /// <summary>
        /// Jumps to the chosen switch-on GFM; the button is enabled only with a selection.
        /// </summary>
        private void buttonGFMEIN_Click(object sender, EventArgs e)
        {
            string strValue = listBoxEinschaltungGFM.SelectedItem.ToString();
            int iEnd = strValue.IndexOf("]");
            m_frmForm1.SelectTreeView(strValue.Substring(1, iEnd - 1));
        }

        private void buttonKontaktEIN_Click(object sender, EventArgs e)
        {
            string strValue = listBoxEinschaltungKontakt.SelectedItem.ToString();
            int iEnd = strValue.IndexOf("]");
            m_frmForm1.SelectTreeView(strValue.Substring(1, iEnd - 1));
        }

        private void buttonGFMEIN_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGFMEIN.Enabled)
            {
                buttonGFMEIN.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGFMEIN.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonKontaktEIN_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonKontaktEIN.Enabled)
            {
                buttonKontaktEIN.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonKontaktEIN.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// The track buttons only mark the panel dirty; SetValuesToObj saves Gleis1 for the first
        /// button and Gleis2 otherwise.
        /// </summary>
        private void radioButtonBUEGleis1_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonBUEGleis2_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelGFMEIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "GFM_EIN");
            dlg.Show(this);
        }

        private void linkLabelKontaktEIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Kontakt_EIN");
            dlg.Show(this);
        }

        private void linkLabelBUEGleis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "BUEGleis");
            dlg.Show(this);
        }

        /// <summary>
        /// Ticking attaches a default parameter set to the element at once, not on Apply, and only
        /// if none exists, so re-ticking keeps earlier parameters. Unticking changes nothing in the
        /// element here; SetValuesToObj removes the parameters if the box is unticked at Apply.
        /// </summary>
        private void checkBoxSchaltmittelImFahrweg_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (checkBoxSchaltmittelImFahrweg.Checked)
            {
                ISchaltmittelWaehrendFahrstrasse objSchaltmittel = m_objRef as ISchaltmittelWaehrendFahrstrasse;
                if (objSchaltmittel != null)
                {
                    if (objSchaltmittel.WaehrendDerFahrt == null)
                    {
                        // The defaults are: new state Undefined, delay "0", both GFM conditions
                        // without a GFM and set to FreiNachBesetzt, and GFM2 joined by UND. The
                        // next load checks them with IsValid.
                        SchaltmittelParameterFahrstrasse objRef = new SchaltmittelParameterFahrstrasse();
                        objRef.Aktivitaet = new SchaltmittelParameterFahrstrasseAktivitaet();
                        objRef.Aktivitaet.NeuerZustand = SwitchState.Undefined;
                        objRef.Aktivitaet.Zeitverzoegerung = "0";
                        objRef.GFM1 = new SchaltmittelParameterFahrstrasseGFM1();
                        objRef.GFM1.Value = null;
                        objRef.GFM1.BesetztZustand = BesetztFlankenType.FreiNachBesetzt;
                        objRef.GFM2 = new SchaltmittelParameterFahrstrasseGFM2();
                        objRef.GFM2.Value = null;
                        objRef.GFM2.BesetztZustand = BesetztFlankenType.FreiNachBesetzt;
                        objRef.GFM2.Verknuepfung = ESTW.Verknuepfung.UND;

                        objSchaltmittel.WaehrendDerFahrt = objRef;
                    }
                }
            }
        }

        /// <summary>
        /// Opens the parameter dialog modally for the element, only while the box is ticked. Only
        /// an OK result marks the panel changed.
        /// </summary>
        private void SchaltmittelImFahrweg_Click(object sender, EventArgs e)
        {
            if (checkBoxSchaltmittelImFahrweg.Checked)
            {
                ISchaltmittelWaehrendFahrstrasse objSchaltmittel = m_objRef as ISchaltmittelWaehrendFahrstrasse;
                if (objSchaltmittel != null)
                {
                    SchaltmittelWaehrendFahrstrasseForm dlg = new SchaltmittelWaehrendFahrstrasseForm();
                    dlg.m_frmForm1 = m_frmForm1;
                    dlg.Init(objSchaltmittel);
                    DialogResult val = dlg.ShowDialog(this);
                    if (val == DialogResult.OK)
                    {
                        ValueChanged = true;
                    }
                }
            }
        }

        /// <summary>
        /// Help for the Schaltmittel parameters, under the topic "Parameter".
        /// </summary>
        private void linkLabelSchaltmittelImFahrweg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog dlg = new HelpDialog(typeof(Fahrwegelement), "Parameter");
            dlg.Show(this);
        }
    }
}
