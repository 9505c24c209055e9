/*
 * Edits one flank-protection entry (an IFlankenschutz) that belongs to a route, block section,
 * middle-switch partial route or external flank-protection request. SetObjRef binds the entry
 * together with the ID of its owner, and GetValuesFromObj then fills the list boxes from the group
 * collections of Form1.m_estwRoot, choosing them by the entry's concrete type. It preselects the
 * stored values by their "[ID]" prefix and shows or hides each section according to the entry's
 * Implements* checks. Edits set ValueChanged, which enables the apply button, and SetValuesToObj
 * writes the controls back by cutting the ID out of each "[ID] Name" item. Dropping a group on the
 * drop label replaces the entry in its owner with a new entry of the matching kind. Init must run
 * before a non-null entry is bound, because loading writes to the owner form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// User control that holds one bound entry plus the edit state shared by the load, apply,
    /// cancel, selection and drag-and-drop handlers below.
    /// </summary>
    public class Flankenschutz : UserControl 
    {
        /// <summary>
        /// Entry being edited, or null when nothing is bound. Every load and write-back reads and
        /// writes this object directly.
        /// </summary>
        private IFlankenschutz m_objRef;
        /// <summary>
        /// ID of the object that owns the entry. GetObjFRomId resolves it to find the owner's
        /// Fahrwegaufloesung list and the owner on which ExchangeFsElement is called after a drop.
        /// </summary>
        private string m_strId;
        /// <summary>
        /// Backing field of ValueChanged, which also drives buttonApply.Enabled.
        /// </summary>
        bool m_bValueChanged;
        /// <summary>
        /// Owner form, set by Init. It is used for labelEditObjectType, UpdateFahrstrassen and
        /// SelectTreeView.
        /// </summary>
        private Form1 m_frmForm1;
        /// <summary>
        /// True only while this control runs m_frmForm1.UpdateFahrstrassen. CheckValueChanged
        /// returns false while it is set, so the refresh this control starts does not raise the
        /// apply prompt.
        /// </summary>
        private bool m_bGuiUpdate;

        // ReSharper disable once InconsistentNaming
        public Flankenschutz()
        {
            // Builds the child controls only; m_frmForm1 and m_objRef stay null until Init and
            // SetObjRef are called.
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before SetObjRef binds a non-null entry, since GetValuesFromObj writes
        /// m_frmForm1.labelEditObjectType at its end.
        /// </summary>
        public void Init(Form1 frmForm1) { m_frmForm1 = frmForm1; }

        // ReSharper disable once InconsistentNaming
        public bool ValueChanged
        {
            get { return m_bValueChanged; }
            // The setter mirrors the flag into buttonApply.Enabled, so Apply is clickable exactly
            // while edits are pending. Every change handler sets it to true; load and write-back
            // reset it to false.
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
        }

        /// <summary>
        /// Reloads the controls only when a different, non-null entry arrives. Binding the same
        /// entry again just updates m_strId and keeps any edits in progress. Passing null clears
        /// m_objRef but leaves m_strId and the controls as they are.
        /// </summary>
        public void SetObjRef(IFlankenschutz obj, string strId)
        {
            // The reference comparison is taken before m_objRef is overwritten; computed
            // afterwards, it would always be false.
            bool bUpdateVisibile = m_objRef != obj;
            if (obj != null)
            {
                m_objRef = obj;
                m_strId = strId;
                if (bUpdateVisibile)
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
        /// Rebuilds every section from m_objRef. Setting SelectedIndex and radio or checkbox states
        /// here fires the change handlers, which mark the control as changed, so ValueChanged is
        /// reset to false at the very end. The reset and the label clear also run when nothing is
        /// bound.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                //=========Flankenschutzelement=========
                listBoxFlankenschutzElement.Items.Clear();
                // Clears the error mark before refilling; the checks further down set it again if
                // no stored value can be matched.
                errorProvider.SetError(listBoxFlankenschutzElement, "");
                
                // Flankenschutzelement gibt es nicht in FSUmkehr
                if (    m_objRef is ESTWRootZugstrasseFSUmkehr 
                    ||  m_objRef is ESTWRootMittelweichenTeilFahrstrasseFSUmkehr 
                    ||  m_objRef is ESTWRootBlockabschnittFSUmkehr 
                    ||  m_objRef is ESTWRootExt_FlankenschutzAnforderungFSUmkehr)
                {
                    // The FSUmkehr variants match none of the fill blocks below, so their element
                    // list also stays empty and any stored Value cannot be found in it.
                    this.groupBoxFlankenschutzElement.Visible = false;
                }
                else
                {
                    this.groupBoxFlankenschutzElement.Visible = true;
                }

                // Each of the following blocks matches one element kind across its four owner
                // variants and lists the candidate groups as "[ID] Name". The leading bracketed ID
                // is the key that FindString and the Substring parsing elsewhere rely on.
                if (    m_objRef is ESTWRootZugstrasseFSErlaubnis
                    ||  m_objRef is ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis
                    ||  m_objRef is ESTWRootBlockabschnittFSErlaubnis
                    ||  m_objRef is ESTWRootExt_FlankenschutzAnforderungFSErlaubnis)
                {
                    //Erlaubnisgruppen
                    ESTWRootErlaubnisgruppe[] apobjErlaubnisgruppen = Form1.m_estwRoot.AllErlaubnisgruppen;
                    // Every permission group is offered. Groups with a null or empty ID are left
                    // out, because no stored "[ID]" key could refer to them.
                    for (int i = 0; i < apobjErlaubnisgruppen.Length; ++i)
                    {
                        ESTWRootErlaubnisgruppe objErlaubnisgruppe = apobjErlaubnisgruppen[i];
                        if (!string.IsNullOrEmpty(objErlaubnisgruppe.ID))
                        {
                            listBoxFlankenschutzElement.Items.Add("[" + objErlaubnisgruppe.ID + "] " + objErlaubnisgruppe.Name);
                        }
                    }
                }
                
                // Track-section entries list every track group that has an ID.
                if (    m_objRef is ESTWRootZugstrasseFSGleis
                    ||  m_objRef is ESTWRootMittelweichenTeilFahrstrasseFSGleis
                    ||  m_objRef is ESTWRootBlockabschnittFSGleis
                    ||  m_objRef is ESTWRootExt_FlankenschutzAnforderungFSGleis)
                {
                    //Gleisgruppen
                    ESTWRootGleisgruppe[] objetGleisgruppen = Form1.m_estwRoot.AllGleisgruppen;
                    for (int i = 0; i < objetGleisgruppen.Length; ++i)
                    {
                        ESTWRootGleisgruppe objGleisgruppe = objetGleisgruppen[i];
                        if (!string.IsNullOrEmpty(objGleisgruppe.ID))
                        {
                            listBoxFlankenschutzElement.Items.Add("[" + objGleisgruppe.ID + "] " + objGleisgruppe.Name);
                        }
                    }

                }
                // Signal-stop entries list every signal group that has an ID.
                if (    m_objRef is ESTWRootZugstrasseFSSignalHalt
                    ||  m_objRef is ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt
                    ||  m_objRef is ESTWRootBlockabschnittFSSignalHalt
                    ||  m_objRef is ESTWRootExt_FlankenschutzAnforderungFSSignalHalt)
                {
                    //Signale
                    ESTWRootSignalgruppe[] objetSignalgruppen = Form1.m_estwRoot.AllSignalgruppen;
                    for (int i = 0; i < objetSignalgruppen.Length; ++i)
                    {
                        ESTWRootSignalgruppe objSignalgruppe = objetSignalgruppen[i];
                        if (!string.IsNullOrEmpty(objSignalgruppe.ID))
                        {
                            listBoxFlankenschutzElement.Items.Add("[" + objSignalgruppe.ID + "] " + objSignalgruppe.Name);
                        }
                    }

                }
                // Switch-element entries list every switch group that has an ID. These are the
                // same items that SetValuesToObj later parses to look up the switch type.
                if (    m_objRef is ESTWRootZugstrasseFSWeichenelement
                    ||  m_objRef is ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement
                    ||  m_objRef is ESTWRootBlockabschnittFSWeichenelement
                    ||  m_objRef is ESTWRootExt_FlankenschutzAnforderungFSWeichenelement)
                {
                    //Weichengruppen
                    ESTWRootWeichengruppe[] apobjetWeichengruppen = Form1.m_estwRoot.AllWeichengruppen;
                    for (int i = 0; i < apobjetWeichengruppen.Length; ++i)
                    {
                        ESTWRootWeichengruppe objWeichengruppe = apobjetWeichengruppen[i];
                        if (!string.IsNullOrEmpty(objWeichengruppe.ID))
                        {
                            listBoxFlankenschutzElement.Items.Add("[" + objWeichengruppe.ID + "] " + objWeichengruppe.Name);
                        }
                    }
                }
                // External flank-protection request entries list route groups, and the Ext owner
                // uses its FSFahrstrassenelement variant. This mapping matches the one the drop
                // handler uses when it creates entries from a route group.
                if (    m_objRef is ESTWRootZugstrasseFSExt_FlankenschutzAnforderung
                    ||  m_objRef is ESTWRootMittelweichenTeilFahrstrasseFSExt_FlankenschutzAnforderung
                    ||  m_objRef is ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung
                    ||  m_objRef is ESTWRootExt_FlankenschutzAnforderungFSFahrstrassenelement)
                {
                    //Fahrstrassengruppen
                    ESTWRootFahrstrassengruppe[] apobjetFahrstrassengruppen = Form1.m_estwRoot.AllFahrstrassengruppen;

                    for (int i = 0; i < apobjetFahrstrassengruppen.Length; ++i)
                    {
                        ESTWRootFahrstrassengruppe objFahrstrassengruppe = apobjetFahrstrassengruppen[i];
                        // Only route groups of type Stellwerksuebergang are offered, which is the
                        // same filter labelDrop_DragOver applies. A stored Value naming a route
                        // group of another type therefore finds no item and gets the "Auswahl
                        // fehlt" mark.
                        if (!string.IsNullOrEmpty(objFahrstrassengruppe.ID) && objFahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                        {
                            listBoxFlankenschutzElement.Items.Add("[" + objFahrstrassengruppe.ID + "] " + objFahrstrassengruppe.Name);
                        }
                    }

                }

                // An empty or null Value is treated the same as a value with no matching item: the
                // error mark is set and the goto button is disabled.
                if (!string.IsNullOrEmpty(m_objRef.Value))                   
                {
                    // ListBox.FindString returns the first item that begins with the text,
                    // ignoring case. Including the closing bracket keeps "W1" from matching "[W12]
                    // ..."; for example, "[W1]" matches "[W1] Nord" but not "[W12] Süd".
                    int nIndex = listBoxFlankenschutzElement.FindString("[" + m_objRef.Value + "]");
                    if (nIndex >= 0)
                    {
                        // This programmatic selection fires
                        // listBoxFlankenschutzElement_SelectedValueChanged, which writes the same
                        // ID back to m_objRef.Value and reruns UpdateObjectTypeSpecificData.
                        listBoxFlankenschutzElement.SelectedIndex = nIndex;
                        buttonGoto.Enabled = true;
                    }
                    else
                    {
                        errorProvider.SetError(listBoxFlankenschutzElement, "Auswahl fehlt");
                        buttonGoto.Enabled = false;
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxFlankenschutzElement, "Auswahl fehlt");
                    buttonGoto.Enabled = false;
                }
                
                //=========Teilaufloesung=========
                if (m_objRef.ImplementsTeilaufloesung())
                {
                    errorProvider.SetError(listBoxTeilaufloesung, "");
                    listBoxTeilaufloesung.Items.Clear();
                    this.groupBoxTeilaufloesung.Visible = true;
                    this.linkLabelTeilaufloesung.Visible = true;
                    // The cast assumes that any entry reporting Teilaufloesung support also
                    // implements ITeilaufloesungFs; if it does not, the cast throws
                    // InvalidCastException.
                    ITeilaufloesungFs tmpIntf = (ITeilaufloesungFs)m_objRef;
                    string[] astrTeilaufloesung = null;
                    // The owner is looked up again by m_strId. Only block sections, middle-switch
                    // partial routes and train routes supply choices; for any other owner
                    // astrTeilaufloesung stays null.
                    var objElf = Form1.m_estwRoot.GetObjFRomId(m_strId);
                    if (objElf is ESTWRootBlockabschnitt)
                    {
                        ESTWRootBlockabschnitt objElfBloab = objElf as ESTWRootBlockabschnitt;
                        var aobjTeilaufloesung = objElfBloab.Fahrwegaufloesung;
                        if (aobjTeilaufloesung != null)
                        {
                            astrTeilaufloesung = new string[aobjTeilaufloesung.Length];
                            // Here i holds the fixed length and nIndex counts up, so each element
                            // of Fahrwegaufloesung becomes one "[ID] Item" string at the same
                            // position.
                            for (int i = aobjTeilaufloesung.Length, nIndex = 0; nIndex < i; ++nIndex)
                            {
                                astrTeilaufloesung[nIndex] = "[" + aobjTeilaufloesung[nIndex].ID + "] " + aobjTeilaufloesung[nIndex].Item;
                            }
                        }
                    }
                    else if (objElf is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        ESTWRootMittelweichenTeilFahrstrasse objElfMttFstrT = objElf as ESTWRootMittelweichenTeilFahrstrasse;
                        var aobjTeilaufloesung = objElfMttFstrT.Fahrwegaufloesung;
                        if (aobjTeilaufloesung != null)
                        {
                            astrTeilaufloesung = new string[aobjTeilaufloesung.Length];
                            for (int i = aobjTeilaufloesung.Length, nIndex = 0; nIndex < i; ++nIndex)
                            {
                                astrTeilaufloesung[nIndex] = "[" + aobjTeilaufloesung[nIndex].ID + "] " + aobjTeilaufloesung[nIndex].Item;
                            }
                        }
                    }
                    else if (objElf is ESTWRootZugstrasse)
                    {
                        ESTWRootZugstrasse objElfZstr = objElf as ESTWRootZugstrasse;
                        var aobjTeilaufloesung = objElfZstr.Fahrwegaufloesung;
                        if (aobjTeilaufloesung != null)
                        {
                            astrTeilaufloesung = new string[aobjTeilaufloesung.Length];
                            for (int i = aobjTeilaufloesung.Length, nIndex = 0; nIndex < i; ++nIndex)
                            {
                                astrTeilaufloesung[nIndex] = "[" + aobjTeilaufloesung[nIndex].ID + "] " + aobjTeilaufloesung[nIndex].Item;
                            }
                        }
                    }

                    // A null array (unknown owner type or no Fahrwegaufloesung) gets the "Auswahl
                    // Werte fehlen" mark. An empty array adds no items and gets no such mark.
                    if (astrTeilaufloesung != null)
                    {
                        for (int i = astrTeilaufloesung.Length, nIndex = 0; nIndex < i; ++nIndex)
                        {
                            listBoxTeilaufloesung.Items.Add(astrTeilaufloesung[nIndex]);
                        }
                    }
                    else
                    {
                        errorProvider.SetError(listBoxTeilaufloesung, "Auswahl Werte fehlen");
                    }
                    // The stored value is matched with the same "[ID]" prefix search as the
                    // element list, and the result decides whether buttonGoto3 is enabled.
                    if (!string.IsNullOrEmpty(tmpIntf.Teilaufloesung))
                    {
                        int nIndex = listBoxTeilaufloesung.FindString("[" + tmpIntf.Teilaufloesung + "]");
                        if (nIndex >= 0)
                        {
                            listBoxTeilaufloesung.SelectedIndex = nIndex;
                            buttonGoto3.Enabled = true;

                        }
                        else
                        {
                            errorProvider.SetError(listBoxTeilaufloesung, "Auswahl fehlt");
                            buttonGoto3.Enabled = false;
                        }
                    }
                    else
                    {
                        errorProvider.SetError(listBoxTeilaufloesung, "Auswahl fehlt");
                        buttonGoto3.Enabled = false;
                    }

                }
                else
                {
                    // The section and its help link are hidden, but the list keeps whatever it
                    // held before; SetValuesToObj skips it because the same Implements check is
                    // false there.
                    this.groupBoxTeilaufloesung.Visible = false;
                    this.linkLabelTeilaufloesung.Visible = false;
                }



                //=========FlankenschutzFürWeiche=========
                listBoxFlankenschutzFuerWeiche.Items.Clear();
                // With flankenschutz vor Weiche all weichen are eglible.
                ESTWRootWeichengruppe[] apobjAllGleisgruppeln = Form1.m_estwRoot.AllWeichengruppen;
                if (apobjAllGleisgruppeln != null)
                {
                    for (int i = 0; i < apobjAllGleisgruppeln.Length; ++i)
                    {
                        listBoxFlankenschutzFuerWeiche.Items.Add("[" + apobjAllGleisgruppeln[i].ID + "] " + apobjAllGleisgruppeln[i].Name);
                    }
                }
                // The section is shown only for entries that report FlankenSchutzFuerWeiche
                // support.
                if (m_objRef.ImplementsFlankenSchutzFuerWeiche())
                {
                    errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "");
                    this.groupBoxFlankenschutzFuerWeiche.Visible = true;
                    this.linkLabelFlankenschutzFuerWeiche.Visible = true;
                    if (!string.IsNullOrEmpty(m_objRef.FlankenSchutzFuerWeiche))
                    {
                        // The same "[ID]" prefix search as above, run against the list of all
                        // switch groups.
                        int nIndex = listBoxFlankenschutzFuerWeiche.FindString("[" + m_objRef.FlankenSchutzFuerWeiche + "]");
                        if (nIndex >= 0)
                        {
                            listBoxFlankenschutzFuerWeiche.SelectedIndex = nIndex;
                            buttonGoto2.Enabled = true;
                        }
                        else
                        {
                            errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "Auswahl fehlt");
                            buttonGoto2.Enabled = false;
                        }
                    }
                    else
                    {
                        // For the three external-request variants an empty FlankenSchutzFuerWeiche
                        // is an accepted state and gets no error mark. Every other entry type with
                        // an empty value is marked "Auswahl fehlt".
                        if ( m_objRef is ESTWRootExt_FlankenschutzAnforderungFSGleis
                            || m_objRef is ESTWRootExt_FlankenschutzAnforderungFSSignalHalt
                            || m_objRef is ESTWRootExt_FlankenschutzAnforderungFSWeichenelement )
                        {
                            errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "");
                            buttonGoto2.Enabled = false;
                        }
                        else
                        {
                            errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "Auswahl fehlt");
                            buttonGoto2.Enabled = false;
                        }
                    }

                }
                else
                {
                    this.groupBoxFlankenschutzFuerWeiche.Visible = false;
                    this.linkLabelFlankenschutzFuerWeiche.Visible = false;
                }


                //=========Weichenantrieb=========
                if (m_objRef.ImplementsWeichenantrieb())
                {
                    groupBoxWeichenantrieb.Visible = true;

                    // Antrieb1 is the fallback. Enum.Parse throws an ArgumentException for an
                    // unknown name and its subclass ArgumentNullException for null, and both are
                    // caught, so such values load as Antrieb1.
                    Weichenantriebtyp genType = Weichenantriebtyp.Antrieb1;
                    try
                    {
                        genType = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), m_objRef.WeichenantriebProperty);
                    }
                    catch (ArgumentException)
                    {
                    }

                    // Only the two crossing values select a radio button. Antrieb1, or any other
                    // parsed value, leaves both buttons cleared.
                    if (genType == Weichenantriebtyp.KreuzungAB_A)
                    {
                        radioButtonAB_A.Checked = true;
                    }
                    else 
                    if (genType == Weichenantriebtyp.KreuzungCD_B)
                    {
                        radioButtonCD_B.Checked = true;
                    }
                    else
                    {
                        // Clearing both buttons is needed because this control may have shown a
                        // different entry before. A SetValuesToObj with neither button checked
                        // would store KreuzungCD_B for a crossing.
                        radioButtonAB_A.Checked = false;
                        radioButtonCD_B.Checked = false;
                    }
                }
                else
                {
                    groupBoxWeichenantrieb.Visible = false;
                }



                // The required-state and flag sections are handled in a separate method so the
                // element-selection handler can refresh them without reloading everything else.
                UpdateObjectTypeSpecificData();
            }
            // This reset comes after all the programmatic selections above, whose change handlers
            // set ValueChanged to true; moving it earlier would leave Apply enabled right after a
            // plain load.
            ValueChanged = false;
            // Clears the object-type label on the owner form; this is the line that requires Init
            // to have run.
            m_frmForm1.labelEditObjectType.Text = "";
        }

        /// <summary>
        /// Refreshes the required-state list and the occupancy-check flag from m_objRef, and
        /// expects a bound entry. It is also rerun from the element-selection handler after Value
        /// is written, so GetAllStates and RequiredState are read after the new Value.
        /// </summary>
        private void UpdateObjectTypeSpecificData() 
        {




            // aRequiredState
            if (m_objRef.ImplementsRequiredState())
            {
                errorProvider.SetError(this.listBoxRequiredState, "");
                this.listBoxRequiredState.Items.Clear();
                this.groupBoxRequiredState.Visible = true;
                this.linkLabelRequiredState.Visible = true;

                // The choices come from the entry itself; a null result is marked "Auswahl Werte
                // fehlen" further down, while the list still keeps the "undef" item if one was
                // added.
                string[] astrStates = m_objRef.GetAllStates();

                if (   m_objRef is ESTWRootZugstrasseFSWeichenelement 
                    || m_objRef is ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement
                    || m_objRef is ESTWRootBlockabschnittFSWeichenelement 
                    || m_objRef is ESTWRootExt_FlankenschutzAnforderungFSWeichenelement)
                {
                    // Switch-element entries get "undef" at index 0, before the states returned by
                    // GetAllStates.
                    this.listBoxRequiredState.Items.Add("undef");
                }
                
                if (astrStates != null)
                {
                    for (int i = astrStates.Length, j = 0; j < i; ++j)
                    {
                        this.listBoxRequiredState.Items.Add(astrStates[j]);
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxRequiredState, "Auswahl Werte fehlen");
                }
                if (!string.IsNullOrEmpty(m_objRef.RequiredState))
                {
                    // This search has no brackets, so FindString selects the first item that
                    // begins with the stored text, ignoring case. For example, a stored "undef"
                    // selects index 0 for switch elements.
                    int nIndex = this.listBoxRequiredState.FindString(m_objRef.RequiredState);
                    if (nIndex >= 0)
                    {
                        // Selecting fires listBoxRequiredState_SelectedValueChanged, which clears
                        // the error mark and sets ValueChanged.
                        this.listBoxRequiredState.SelectedIndex = nIndex;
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
                this.groupBoxRequiredState.Visible = false;
                this.linkLabelRequiredState.Visible = false;
            }

            // aFlags
            if (m_objRef.ImplementsBelegtpruefung())
            {
                groupBoxFlags.Visible = true;
                if (m_objRef.ImplementsBelegtpruefung())
                {
                    this.checkBoxBelegtPruefung.Visible = true;
                    this.linkLabelBelegtPruefung.Visible = true;                    
                    // Loads the stored flag. CheckedChanged fires only if this differs from the
                    // current state, and that sets ValueChanged.
                    this.checkBoxBelegtPruefung.Checked = m_objRef.Belegtpruefung;

                }
                else
                {
                    this.checkBoxBelegtPruefung.Visible = false;
                    this.linkLabelBelegtPruefung.Visible = false;
                }
            }
            else
            {
                // The group and its help link are hidden; the checkbox value is no longer written
                // back, because SetValuesToObj checks the same condition.
                this.groupBoxFlags.Visible = false;
                this.linkLabelBelegtPruefung.Visible = false;
            }
        }

        /// <summary>
        /// Writes the control state back in a fixed order: drive, occupancy check, required state,
        /// partial release, switch protection and element value. It then sets Form1.EstwChanged
        /// and, when bGuiUpdate is true, refreshes the owner form. ValueChanged is reset to false
        /// even when nothing is bound.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                //Weichenantrieb
                if (m_objRef.ImplementsWeichenantrieb())
                {

                    // The drive is reset to Antrieb1 first. It ends up as a crossing value only
                    // when the selected element resolves to a switch group of type Kreuzung or
                    // Kreuzungsweiche.
                    m_objRef.WeichenantriebProperty = Weichenantriebtyp.Antrieb1.ToString();

                    if (listBoxFlankenschutzElement.SelectedItem != null)
                    {
                        string str = listBoxFlankenschutzElement.SelectedItem.ToString();
                        // For example, "[W12] Süd" gives IndexOf("]") = 4, and Substring(1, 3)
                        // yields "W12".
                        int nIndex = str.IndexOf("]");
                        string strValue = str.Substring(1, nIndex - 1);

                        // The result is used directly as an index into AllWeichengruppen, and a
                        // negative result means the element is not a known switch group, so the
                        // drive stays Antrieb1.
                        int nIndex2 = Form1.m_estwRoot.FindWeiche(strValue);
                        if (nIndex2 >= 0)
                        {
                            if (Form1.m_estwRoot.AllWeichengruppen[nIndex2].Type == ESTWRootWeichengruppeType.Kreuzung ||
                                Form1.m_estwRoot.AllWeichengruppen[nIndex2].Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                            {
                                // An AB_A selection stores KreuzungAB_A; anything else, including
                                // neither button checked, stores KreuzungCD_B.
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
                }


                if (m_objRef.ImplementsBelegtpruefung())
                {
                    // Only written when supported, so a hidden checkbox cannot overwrite the
                    // entry's value.
                    m_objRef.Belegtpruefung = (this.checkBoxBelegtPruefung.Checked);
                }

                //RequiredState
                if (m_objRef.ImplementsRequiredState())
                {
                    // With no selection the required state is stored as null rather than left
                    // unchanged.
                    if (listBoxRequiredState.SelectedIndex >= 0)
                    {
                        m_objRef.RequiredState = this.listBoxRequiredState.SelectedItem.ToString();
                    }
                    else
                    {
                        m_objRef.RequiredState = null;
                    }
                }

                //Teilaufloesung
                if (m_objRef.ImplementsTeilaufloesung())
                {
                    ITeilaufloesungFs tmpIntf = (ITeilaufloesungFs)m_objRef;
                    // Partial release is parsed from the "[ID] Item" text in the same way as the
                    // element list, and no selection stores null.
                    if (listBoxTeilaufloesung.SelectedIndex >= 0)
                    {
                        string str = listBoxTeilaufloesung.SelectedItem.ToString();
                        int nIndex = str.IndexOf("]");
                        tmpIntf.Teilaufloesung = str.Substring(1, nIndex - 1);

                    }
                    else
                    {
                        tmpIntf.Teilaufloesung = null;
                    }
                }
                //FlankenSchutzFuerWeiche
                if (m_objRef.ImplementsFlankenSchutzFuerWeiche())
               {
                    // Cleared first, so the property ends as null unless a switch group is
                    // selected.
                    m_objRef.FlankenSchutzFuerWeiche = null;
                    if (listBoxFlankenschutzFuerWeiche.SelectedIndex >= 0)
                    {
                        string str = listBoxFlankenschutzFuerWeiche.SelectedItem.ToString();
                        int nIndex = str.IndexOf("]");
                        m_objRef.FlankenSchutzFuerWeiche = str.Substring(1, nIndex - 1);

                    }
                }
                //Flankenschutzelement
                if (listBoxFlankenschutzElement.SelectedItem != null)
                {
                    string str = listBoxFlankenschutzElement.SelectedItem.ToString();
                    int nIndex = str.IndexOf("]");
                    m_objRef.Value = str.Substring(1, nIndex - 1);

                }
                else
                {
                    m_objRef.Value = null;
                }
                // Marks the whole model as modified on the owner form, whether or not any value
                // actually differs.
                Form1.EstwChanged = true;
                if (bGuiUpdate)
                {
                    // The flag brackets the refresh so that CheckValueChanged, if reached during
                    // UpdateFahrstrassen, does not prompt about the edits being applied.
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateFahrstrassen(false);
                    m_bGuiUpdate = false;
                }
            }
            // Reset also when m_objRef is null, so Apply is disabled afterwards in every case.
            ValueChanged = false;
        }
        /// <summary>
        /// Returns true only when there are pending edits, no refresh from this control is running
        /// and the user answers Yes. It neither applies nor discards anything; the caller decides
        /// what to do with the answer.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bRet = false;
            if (ValueChanged && !m_bGuiUpdate)
            {
                DialogResult result = MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// Writes without the built-in refresh and then runs the same guarded refresh itself, which
        /// has the same effect as SetValuesToObj(true).
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Reloads every control from the entry. The element choice has already been written to
        /// m_objRef.Value by listBoxFlankenschutzElement_SelectedValueChanged, so the reload shows
        /// that value rather than the one before the selection.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Unlike the other list handlers, this one writes the element ID into m_objRef.Value at
        /// once, refreshes the type-specific sections and sets Form1.EstwChanged, without waiting
        /// for Apply.
        /// </summary>
        private void listBoxFlankenschutzElement_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxFlankenschutzElement.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxFlankenschutzElement, "");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxFlankenschutzElement, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }

            // The same "[ID] Name" parsing as in SetValuesToObj; without a selection the entry's
            // Value becomes null.
            if (listBoxFlankenschutzElement.SelectedIndex >= 0)
            {
                string str = listBoxFlankenschutzElement.SelectedItem.ToString();
                int nIndex = str.IndexOf("]");
                m_objRef.Value = str.Substring(1, nIndex - 1);

            }
            else
            {
                m_objRef.Value = null;
            }
            UpdateObjectTypeSpecificData();
            Form1.EstwChanged = true;
        }

        /// <summary>
        /// Only updates the error mark and buttonGoto3; the value is stored by SetValuesToObj.
        /// </summary>
        private void listBoxTeilaufloesung_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxTeilaufloesung.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxTeilaufloesung, "");
                buttonGoto3.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxTeilaufloesung, "Auswahl fehlt");
                buttonGoto3.Enabled = false;
            }
        }




        /// <summary>
        /// Only updates the error mark and buttonGoto2; the value is stored by SetValuesToObj.
        /// </summary>
        private void listBoxFlankenschutzFuerWeiche_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (listBoxFlankenschutzFuerWeiche.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "");
                buttonGoto2.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "Auswahl fehlt");
                buttonGoto2.Enabled = false;
            }
        }


        /// <summary>
        /// Only updates the error mark; the state text is stored by SetValuesToObj.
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
        /// Fires both for user clicks and for the programmatic load, which is why GetValuesFromObj
        /// resets ValueChanged afterwards.
        /// </summary>
        private void checkBoxBelegtPruefung_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelFlankenschutzElement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Each help link opens a modeless HelpDialog owned by this control, keyed by this
            // control's type and a topic string.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Flankenschutz), "Flankenschutzelement");
            frmHelpDialog.Show(this);
        }

        private void linkLabelTeilaufloesung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic for partial release.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Flankenschutz), "Teilaufloesung");
            frmHelpDialog.Show(this);
        }

        private void linkLabelFlankenschutzFuerWeiche_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic for flank protection provided for a switch.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Flankenschutz), "FlankenschutzFuerWeiche");
            frmHelpDialog.Show(this);
        }

        private void linkLabelRequiredState_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic for the required state.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Flankenschutz), "Zustand");
            frmHelpDialog.Show(this);
        }

        private void linkLabelBelegtPruefung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the help topic for the occupancy check.
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Flankenschutz), "BelegtPruefung");
            frmHelpDialog.Show(this);
        }





        private void buttonGoto_Click(object sender, EventArgs e)
        {
            // Parses the ID from the selected item and asks the owner form to select it in the
            // tree. This needs a selection, and buttonGoto.Enabled is kept in step with that in
            // the load code and the selection handler.
            string str = listBoxFlankenschutzElement.SelectedItem.ToString();
            int nIndex = str.IndexOf("]");
            m_frmForm1.SelectTreeView(str.Substring(1, nIndex - 1));
        }

        /// <summary>
        /// Accepts a drag only when the data of the first offered format is non-null and one of the
        /// five group types is present. Route groups are accepted only with type
        /// Stellwerksuebergang, the same rule that fills the element list. Every accepted drag gets
        /// DragDropEffects.Link, which labelDrop_DragDrop requires.
        /// </summary>
        private void labelDrop_DragOver(object sender, DragEventArgs e)
        {

            string[] astrFormats = e.Data.GetFormats();
            // Only the first format's object is inspected for its type, while GetDataPresent
            // checks that a group type is on offer at all.
            object objData = e.Data.GetData(astrFormats[0]);
            if (objData == null || !(    e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)) 
                                      || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
                                      || e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe))
                                      || e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe))
                                      || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))))
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            //Root-Element ermitteln
            var obj = Form1.m_estwRoot.GetObjFRomId(m_strId);
            if (obj is ESTWRootExt_FlankenschutzAnforderung)
            {
                if (objData is ESTWRootFahrstrassengruppe)
                {
                    ESTWRootFahrstrassengruppe objFsGruppe = (ESTWRootFahrstrassengruppe)objData;
                    if (objFsGruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                    {
                        // Nichts zu tun. Flankenschutzelement
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                }

            }
            else
            {
                if (objData is ESTWRootFahrstrassengruppe)
                {
                    ESTWRootFahrstrassengruppe objFsGruppe = (ESTWRootFahrstrassengruppe)objData;
                    if (objFsGruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                    {
                        // Nichts zu tun. Flankenschutzelement
                    }
                    else
                    {
                        e.Effect = DragDropEffects.None;
                        return;
                    }

                }
                
            }


            // KeyState bits: 4 is Shift, 8 is Ctrl and 32 is Alt, so 40 means Ctrl+Alt. Each
            // branch, including the final else, sets Link.
            if ((e.KeyState & 40) == 40 && (e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link)  // KeyState 8 + 32 = CTRL + Alt Both
            {
                e.Effect = DragDropEffects.Link;
            }
            else if ((e.KeyState & 32) == 32 && (e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link)  // Alt: LinkLabel
            {
                e.Effect = DragDropEffects.Link;
            }
            else if ((e.KeyState & 4) == 4 && (e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)  // Shift: Move
            {
                e.Effect = DragDropEffects.Link;
            }
            else if ((e.KeyState & 8) == 8 && (e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)  // Strg: Copy
            {
                e.Effect = DragDropEffects.Link;
            }
            else
            {
                e.Effect = DragDropEffects.Link;
            }

            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
            {
                //Do Nothing
            }
        }



        /// <summary>
        /// Replaces the bound entry in its owner with a new entry of the kind that matches the
        /// dropped group, with Value set to the group's ID. m_objRef is not reassigned here, so the
        /// control shows the new entry only after SetObjRef is called with it.
        /// </summary>
        private void labelDrop_DragDrop(object sender, DragEventArgs e)
        {
            string[] astrFormats = e.Data.GetFormats();
            object objData = e.Data.GetData(astrFormats[0]);
            // The same acceptance filter as labelDrop_DragOver is repeated here, because a drop
            // must not rely on the earlier DragOver checks alone.
            if (objData == null || !(e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))
                                  || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
                                  || e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe))
                                  || e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe))
                                  || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))))
            {
                return;
            }

            // Link is the only effect labelDrop_DragOver grants, so every accepted drop takes this
            // branch.
            if (e.Effect == DragDropEffects.Link)
            {
                IFlankenschutz newFlankenSchutzElement;

                // Switch group maps to the FSWeichenelement variant of whichever of the four owner
                // types is found. An owner of any other type creates nothing.
                if (objData is ESTWRootWeichengruppe)
                {
                    ESTWRootWeichengruppe objWeichengruppe = objData as ESTWRootWeichengruppe;
                    var objRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);

                    if (objRoot is ESTWRootZugstrasse)
                    {
                        ESTWRootZugstrasse objZstr = objRoot as ESTWRootZugstrasse;
                        newFlankenSchutzElement = new ESTWRootZugstrasseFSWeichenelement()
                        {
                            Value = objWeichengruppe.ID
                        };


                        objZstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootBlockabschnitt)
                    {
                        ESTWRootBlockabschnitt objBloab = objRoot as ESTWRootBlockabschnitt;
                        newFlankenSchutzElement = new ESTWRootBlockabschnittFSWeichenelement()
                        {
                            Value = objWeichengruppe.ID
                        };


                        objBloab.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        ESTWRootMittelweichenTeilFahrstrasse objRootMttFstr = objRoot as ESTWRootMittelweichenTeilFahrstrasse;
                        newFlankenSchutzElement = new ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement()
                        {
                            Value = objWeichengruppe.ID
                        };


                        objRootMttFstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootExt_FlankenschutzAnforderung)
                    {
                        ESTWRootExt_FlankenschutzAnforderung objRootExtFlankenAnf = objRoot as ESTWRootExt_FlankenschutzAnforderung;
                        newFlankenSchutzElement = new ESTWRootExt_FlankenschutzAnforderungFSWeichenelement()
                        {
                            Value = objWeichengruppe.ID
                        };


                        objRootExtFlankenAnf.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }





                }
                else if (objData is ESTWRootGleisgruppe)
                {
                    ESTWRootGleisgruppe objGleisgruppe = objData as ESTWRootGleisgruppe;
                    var objRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);

                    if (objRoot is ESTWRootZugstrasse)
                    {
                        ESTWRootZugstrasse objZstr = objRoot as ESTWRootZugstrasse;
                        newFlankenSchutzElement = new ESTWRootZugstrasseFSGleis()
                        {
                            Value = objGleisgruppe.ID
                        };


                        objZstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootBlockabschnitt)
                    {
                        ESTWRootBlockabschnitt objBloab = objRoot as ESTWRootBlockabschnitt;
                        newFlankenSchutzElement = new ESTWRootBlockabschnittFSGleis()
                        {
                            Value = objGleisgruppe.ID
                        };


                        objBloab.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        ESTWRootMittelweichenTeilFahrstrasse objRootMttFstr = objRoot as ESTWRootMittelweichenTeilFahrstrasse;
                        newFlankenSchutzElement = new ESTWRootMittelweichenTeilFahrstrasseFSGleis()
                        {
                            Value = objGleisgruppe.ID
                        };


                        objRootMttFstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootExt_FlankenschutzAnforderung)
                    {
                        ESTWRootExt_FlankenschutzAnforderung objRootExtFlankenAnf = objRoot as ESTWRootExt_FlankenschutzAnforderung;
                        newFlankenSchutzElement = new ESTWRootExt_FlankenschutzAnforderungFSGleis()
                        {
                            Value = objGleisgruppe.ID
                        };


                        objRootExtFlankenAnf.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                }
                else if (objData is ESTWRootSignalgruppe)
                {
                    var objSignalgruppe = objData as ESTWRootSignalgruppe;
                    var objRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);

                    if (objRoot is ESTWRootZugstrasse)
                    {
                        ESTWRootZugstrasse objZstr = objRoot as ESTWRootZugstrasse;
                        newFlankenSchutzElement = new ESTWRootZugstrasseFSSignalHalt()
                        {
                            Value = objSignalgruppe.ID
                        };


                        objZstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootBlockabschnitt)
                    {
                        ESTWRootBlockabschnitt objBloab = objRoot as ESTWRootBlockabschnitt;
                        newFlankenSchutzElement = new ESTWRootBlockabschnittFSSignalHalt()
                        {
                            Value = objSignalgruppe.ID
                        };


                        objBloab.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        ESTWRootMittelweichenTeilFahrstrasse objRootMttFstr = objRoot as ESTWRootMittelweichenTeilFahrstrasse;
                        newFlankenSchutzElement = new ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt()
                        {
                            Value = objSignalgruppe.ID
                        };


                        objRootMttFstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootExt_FlankenschutzAnforderung)
                    {
                        ESTWRootExt_FlankenschutzAnforderung objRootExtFlankenAnf = objRoot as ESTWRootExt_FlankenschutzAnforderung;
                        newFlankenSchutzElement = new ESTWRootExt_FlankenschutzAnforderungFSSignalHalt()
                        {
                            Value = objSignalgruppe.ID
                        };


                        objRootExtFlankenAnf.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                }
                else if (objData is ESTWRootErlaubnisgruppe)
                {
                    var objErlaubnisgruppe = objData as ESTWRootErlaubnisgruppe;
                    var objRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);

                    if (objRoot is ESTWRootZugstrasse)
                    {
                        ESTWRootZugstrasse objZstr = objRoot as ESTWRootZugstrasse;
                        newFlankenSchutzElement = new ESTWRootZugstrasseFSErlaubnis()
                        {
                            Value = objErlaubnisgruppe.ID
                        };


                        objZstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootBlockabschnitt)
                    {
                        ESTWRootBlockabschnitt objBloab = objRoot as ESTWRootBlockabschnitt;
                        newFlankenSchutzElement = new ESTWRootBlockabschnittFSErlaubnis()
                        {
                            Value = objErlaubnisgruppe.ID
                        };


                        objBloab.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        ESTWRootMittelweichenTeilFahrstrasse objRootMttFstr = objRoot as ESTWRootMittelweichenTeilFahrstrasse;
                        newFlankenSchutzElement = new ESTWRootMittelweichenTeilFahrstrasseFSErlaubnis()
                        {
                            Value = objErlaubnisgruppe.ID
                        };


                        objRootMttFstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootExt_FlankenschutzAnforderung)
                    {
                        ESTWRootExt_FlankenschutzAnforderung objRootExtFlankenAnf = objRoot as ESTWRootExt_FlankenschutzAnforderung;
                        newFlankenSchutzElement = new ESTWRootExt_FlankenschutzAnforderungFSErlaubnis()
                        {
                            Value = objErlaubnisgruppe.ID
                        };


                        objRootExtFlankenAnf.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                }
                else if (objData is ESTWRootFahrstrassengruppe)
                {
                    var objFahrstrassengruppe = objData as ESTWRootFahrstrassengruppe;
                    var objRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);

                    if (objRoot is ESTWRootZugstrasse)
                    {
                        ESTWRootZugstrasse objZstr = objRoot as ESTWRootZugstrasse;
                        newFlankenSchutzElement = new ESTWRootZugstrasseFSExt_FlankenschutzAnforderung()
                        {
                            Value = objFahrstrassengruppe.ID
                        };


                        objZstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootBlockabschnitt)
                    {
                        ESTWRootBlockabschnitt objBloab = objRoot as ESTWRootBlockabschnitt;
                        newFlankenSchutzElement = new ESTWRootBlockabschnittFSExt_FlankenschutzAnforderung()
                        {
                            Value = objFahrstrassengruppe.ID
                        };


                        objBloab.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootMittelweichenTeilFahrstrasse)
                    {
                        ESTWRootMittelweichenTeilFahrstrasse objRootMttFstr = objRoot as ESTWRootMittelweichenTeilFahrstrasse;
                        newFlankenSchutzElement = new ESTWRootMittelweichenTeilFahrstrasseFSExt_FlankenschutzAnforderung()
                        {
                            Value = objFahrstrassengruppe.ID
                        };


                        objRootMttFstr.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                    else if (objRoot is ESTWRootExt_FlankenschutzAnforderung)
                    {
                        ESTWRootExt_FlankenschutzAnforderung objRootExtFlankenAnf = objRoot as ESTWRootExt_FlankenschutzAnforderung;
                        newFlankenSchutzElement = new ESTWRootExt_FlankenschutzAnforderungFSFahrstrassenelement()
                        {
                            Value = objFahrstrassengruppe.ID
                        };


                        objRootExtFlankenAnf.ExchangeFsElement(m_objRef, newFlankenSchutzElement);
                    }
                }
            }
            // These lines run even when no entry was exchanged. ValueChanged is set so Apply
            // becomes enabled, and the guarded refresh lets the owner form show the result without
            // prompting.
            ValueChanged = true;
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Swaps the button image so a disabled goto button looks disabled; the same pattern is
        /// used for buttonGoto2 and buttonGoto3.
        /// </summary>
        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto.Enabled)
            {
                buttonGoto.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto2.Enabled)
            {
                buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Goes to the selected switch group in the owner form's tree, parsing the ID out of the
        /// "[ID] Name" item.
        /// </summary>
        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string str = listBoxFlankenschutzFuerWeiche.SelectedItem.ToString();
            int nIndex = str.IndexOf("]");
            m_frmForm1.SelectTreeView(str.Substring(1, nIndex - 1));
        }

        private void buttonGoto3_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGoto3.Enabled)
            {
                buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// Goes to the selected partial-release item in the owner form's tree; these items are
        /// formatted as "[ID] Item".
        /// </summary>
        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            string str = listBoxTeilaufloesung.SelectedItem.ToString();
            int nIndex = str.IndexOf("]");
            m_frmForm1.SelectTreeView(str.Substring(1, nIndex - 1));
        }

        /// <summary>
        /// Fires for both radio buttons when the selection switches, and also when GetValuesFromObj
        /// sets them.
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
            HelpDialog frmHelpDialog = new HelpDialog(typeof(Flankenschutz), "Weichenantrieb");
            frmHelpDialog.Show(this);
        }

        /// <summary>
        /// Shows the "Auswahl fehlt" and "Auswahl Werte fehlen" marks next to the list boxes; the
        /// marks never blink.
        /// </summary>
        private ErrorProvider errorProvider;
        private Button buttonGoto;
        private Panel panelDrop;
        private Label labelDrop;
        private ToolTip toolTip;
        private ListBox listBoxFlankenschutzElement;
        private GroupBox groupBoxTeilaufloesung;
        private LinkLabel linkLabelTeilaufloesung;
        private ListBox listBoxTeilaufloesung;
        private GroupBox groupBoxRequiredState;
        private LinkLabel linkLabelRequiredState;
        private ListBox listBoxRequiredState;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxFlankenschutzFuerWeiche;
        private LinkLabel linkLabelFlankenschutzFuerWeiche;
        private ListBox listBoxFlankenschutzFuerWeiche;
        private GroupBox groupBoxFlags;
        private CheckBox checkBoxBelegtPruefung;
        private LinkLabel linkLabelBelegtPruefung;
        private GroupBox groupBoxFlankenschutzElement;
        private LinkLabel linkLabelFlankenschutzElement;
        private Button buttonGoto2;
        private Button buttonGoto3;
        private GroupBox groupBoxWeichenantrieb;
        private RadioButton radioButtonCD_B;
        private RadioButton radioButtonAB_A;
        private LinkLabel linkLabelWeichenantrieb;
        /// <summary>
        /// Owns the error provider and tooltip, and is disposed together with the control.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Disposes the component container only on explicit disposal, and then lets the base class
        /// release the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. All four lists start with the "Auswahl fehlt" mark, Apply starts
        /// disabled and the drive group starts hidden. Only labelDrop is wired for DragOver and
        /// DragDrop, although panelDrop also allows dropping.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.errorProvider = new ErrorProvider(this.components);
            this.listBoxFlankenschutzElement = new ListBox();
            this.listBoxTeilaufloesung = new ListBox();
            this.listBoxRequiredState = new ListBox();
            this.listBoxFlankenschutzFuerWeiche = new ListBox();
            this.toolTip = new ToolTip(this.components);
            this.labelDrop = new Label();
            this.groupBoxFlankenschutzElement = new GroupBox();
            this.buttonGoto = new Button();
            this.panelDrop = new Panel();
            this.linkLabelFlankenschutzElement = new LinkLabel();
            this.groupBoxTeilaufloesung = new GroupBox();
            this.buttonGoto3 = new Button();
            this.linkLabelTeilaufloesung = new LinkLabel();
            this.groupBoxRequiredState = new GroupBox();
            this.linkLabelRequiredState = new LinkLabel();
            this.buttonCancel = new Button();
            this.buttonApply = new Button();
            this.groupBoxFlankenschutzFuerWeiche = new GroupBox();
            this.buttonGoto2 = new Button();
            this.linkLabelFlankenschutzFuerWeiche = new LinkLabel();
            this.groupBoxFlags = new GroupBox();
            this.checkBoxBelegtPruefung = new CheckBox();
            this.linkLabelBelegtPruefung = new LinkLabel();
            this.groupBoxWeichenantrieb = new GroupBox();
            this.radioButtonCD_B = new RadioButton();
            this.radioButtonAB_A = new RadioButton();
            this.linkLabelWeichenantrieb = new LinkLabel();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxFlankenschutzElement.SuspendLayout();
            this.panelDrop.SuspendLayout();
            this.groupBoxTeilaufloesung.SuspendLayout();
            this.groupBoxRequiredState.SuspendLayout();
            this.groupBoxFlankenschutzFuerWeiche.SuspendLayout();
            this.groupBoxFlags.SuspendLayout();
            this.groupBoxWeichenantrieb.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // listBoxFlankenschutzElement
            // 
            this.errorProvider.SetError(this.listBoxFlankenschutzElement, "Auswahl fehlt");
            this.listBoxFlankenschutzElement.FormattingEnabled = true;
            this.listBoxFlankenschutzElement.HorizontalScrollbar = true;
            this.listBoxFlankenschutzElement.Location = new Point(5, 19);
            this.listBoxFlankenschutzElement.Name = "listBoxFlankenschutzElement";
            this.listBoxFlankenschutzElement.Size = new Size(168, 56);
            this.listBoxFlankenschutzElement.TabIndex = 0;
            this.listBoxFlankenschutzElement.SelectedValueChanged += new EventHandler(this.listBoxFlankenschutzElement_SelectedValueChanged);
            // 
            // listBoxTeilaufloesung
            // 
            this.errorProvider.SetError(this.listBoxTeilaufloesung, "Auswahl fehlt");
            this.listBoxTeilaufloesung.FormattingEnabled = true;
            this.listBoxTeilaufloesung.HorizontalScrollbar = true;
            this.listBoxTeilaufloesung.Location = new Point(5, 19);
            this.listBoxTeilaufloesung.Name = "listBoxTeilaufloesung";
            this.listBoxTeilaufloesung.Size = new Size(168, 56);
            this.listBoxTeilaufloesung.TabIndex = 0;
            this.listBoxTeilaufloesung.SelectedValueChanged += new EventHandler(this.listBoxTeilaufloesung_SelectedValueChanged);
            // 
            // listBoxRequiredState
            // 
            this.errorProvider.SetError(this.listBoxRequiredState, "Auswahl fehlt");
            this.listBoxRequiredState.FormattingEnabled = true;
            this.listBoxRequiredState.HorizontalScrollbar = true;
            this.listBoxRequiredState.Location = new Point(5, 19);
            this.listBoxRequiredState.Name = "listBoxRequiredState";
            this.listBoxRequiredState.Size = new Size(197, 56);
            this.listBoxRequiredState.TabIndex = 0;
            this.listBoxRequiredState.SelectedValueChanged += new EventHandler(this.listBoxRequiredState_SelectedValueChanged);
            // 
            // listBoxFlankenschutzFuerWeiche
            // 
            this.errorProvider.SetError(this.listBoxFlankenschutzFuerWeiche, "Auswahl fehlt");
            this.listBoxFlankenschutzFuerWeiche.FormattingEnabled = true;
            this.listBoxFlankenschutzFuerWeiche.HorizontalScrollbar = true;
            this.listBoxFlankenschutzFuerWeiche.Location = new Point(5, 19);
            this.listBoxFlankenschutzFuerWeiche.Name = "listBoxFlankenschutzFuerWeiche";
            this.listBoxFlankenschutzFuerWeiche.Size = new Size(164, 56);
            this.listBoxFlankenschutzFuerWeiche.TabIndex = 0;
            this.listBoxFlankenschutzFuerWeiche.SelectedValueChanged += new EventHandler(this.listBoxFlankenschutzFuerWeiche_SelectedValueChanged);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Anderes Flankenschutzelement auswählen";
            // 
            // labelDrop
            // 
            this.labelDrop.AllowDrop = true;
            this.labelDrop.AutoSize = true;
            this.labelDrop.ForeColor = Color.DarkOrange;
            this.labelDrop.Location = new Point(5, 3);
            this.labelDrop.Name = "labelDrop";
            this.labelDrop.Size = new Size(68, 13);
            this.labelDrop.TabIndex = 0;
            this.labelDrop.Text = "Drop  Fläche";
            this.toolTip.SetToolTip(this.labelDrop, "Um ein anderes Flankenschutzelement auszuwählen, ziehen sie dieses von links auf die Dropfläche");
            this.labelDrop.DragDrop += new DragEventHandler(this.labelDrop_DragDrop);
            this.labelDrop.DragOver += new DragEventHandler(this.labelDrop_DragOver);
            // 
            // groupBoxFlankenschutzElement
            // 
            this.groupBoxFlankenschutzElement.Controls.Add(this.buttonGoto);
            this.groupBoxFlankenschutzElement.Controls.Add(this.panelDrop);
            this.groupBoxFlankenschutzElement.Controls.Add(this.linkLabelFlankenschutzElement);
            this.groupBoxFlankenschutzElement.Controls.Add(this.listBoxFlankenschutzElement);
            this.groupBoxFlankenschutzElement.Location = new Point(3, 3);
            this.groupBoxFlankenschutzElement.Name = "groupBoxFlankenschutzElement";
            this.groupBoxFlankenschutzElement.Size = new Size(270, 81);
            this.groupBoxFlankenschutzElement.TabIndex = 40;
            this.groupBoxFlankenschutzElement.TabStop = false;
            this.groupBoxFlankenschutzElement.Text = "Flankenschutz Element";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = SystemColors.Control;
            this.buttonGoto.BackgroundImage = Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonGoto.Location = new Point(211, 56);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new Size(25, 20);
            this.buttonGoto.TabIndex = 3;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new EventHandler(this.buttonGoto_Click);
            // 
            // panelDrop
            // 
            this.panelDrop.AllowDrop = true;
            this.panelDrop.BackColor = SystemColors.Control;
            this.panelDrop.Controls.Add(this.labelDrop);
            this.panelDrop.Location = new Point(184, 16);
            this.panelDrop.Name = "panelDrop";
            this.panelDrop.Size = new Size(77, 18);
            this.panelDrop.TabIndex = 2;
            // 
            // linkLabelFlankenschutzElement
            // 
            this.linkLabelFlankenschutzElement.AutoSize = true;
            this.linkLabelFlankenschutzElement.Location = new Point(198, 40);
            this.linkLabelFlankenschutzElement.Name = "linkLabelFlankenschutzElement";
            this.linkLabelFlankenschutzElement.Size = new Size(67, 13);
            this.linkLabelFlankenschutzElement.TabIndex = 1;
            this.linkLabelFlankenschutzElement.TabStop = true;
            this.linkLabelFlankenschutzElement.Text = "FLS Element";
            this.linkLabelFlankenschutzElement.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelFlankenschutzElement_LinkClicked);
            // 
            // groupBoxTeilaufloesung
            // 
            this.groupBoxTeilaufloesung.Controls.Add(this.buttonGoto3);
            this.groupBoxTeilaufloesung.Controls.Add(this.linkLabelTeilaufloesung);
            this.groupBoxTeilaufloesung.Controls.Add(this.listBoxTeilaufloesung);
            this.groupBoxTeilaufloesung.Location = new Point(3, 90);
            this.groupBoxTeilaufloesung.Name = "groupBoxTeilaufloesung";
            this.groupBoxTeilaufloesung.Size = new Size(270, 81);
            this.groupBoxTeilaufloesung.TabIndex = 38;
            this.groupBoxTeilaufloesung.TabStop = false;
            this.groupBoxTeilaufloesung.Text = "Teilauflösung";
            // 
            // buttonGoto3
            // 
            this.buttonGoto3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = SystemColors.Control;
            this.buttonGoto3.BackgroundImage = Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonGoto3.Location = new Point(211, 16);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new Size(25, 20);
            this.buttonGoto3.TabIndex = 6;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new EventHandler(this.buttonGoto3_EnabledChanged);
            this.buttonGoto3.Click += new EventHandler(this.buttonGoto3_Click);
            // 
            // linkLabelTeilaufloesung
            // 
            this.linkLabelTeilaufloesung.AutoSize = true;
            this.linkLabelTeilaufloesung.Location = new Point(198, 40);
            this.linkLabelTeilaufloesung.Name = "linkLabelTeilaufloesung";
            this.linkLabelTeilaufloesung.Size = new Size(60, 13);
            this.linkLabelTeilaufloesung.TabIndex = 1;
            this.linkLabelTeilaufloesung.TabStop = true;
            this.linkLabelTeilaufloesung.Text = "Aufloesung";
            this.linkLabelTeilaufloesung.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelTeilaufloesung_LinkClicked);
            // 
            // groupBoxRequiredState
            // 
            this.groupBoxRequiredState.Controls.Add(this.linkLabelRequiredState);
            this.groupBoxRequiredState.Controls.Add(this.listBoxRequiredState);
            this.groupBoxRequiredState.Location = new Point(279, 3);
            this.groupBoxRequiredState.Name = "groupBoxRequiredState";
            this.groupBoxRequiredState.Size = new Size(270, 81);
            this.groupBoxRequiredState.TabIndex = 37;
            this.groupBoxRequiredState.TabStop = false;
            this.groupBoxRequiredState.Text = "benötigter Zustand";
            // 
            // linkLabelRequiredState
            // 
            this.linkLabelRequiredState.AutoSize = true;
            this.linkLabelRequiredState.Location = new Point(219, 40);
            this.linkLabelRequiredState.Name = "linkLabelRequiredState";
            this.linkLabelRequiredState.Size = new Size(46, 13);
            this.linkLabelRequiredState.TabIndex = 1;
            this.linkLabelRequiredState.TabStop = true;
            this.linkLabelRequiredState.Text = "Zustand";
            this.linkLabelRequiredState.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelRequiredState_LinkClicked);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonCancel.BackColor = SystemColors.Control;
            this.buttonCancel.Location = new Point(619, 55);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new Size(94, 23);
            this.buttonCancel.TabIndex = 36;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.buttonApply.BackColor = SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new Point(619, 15);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new Size(94, 23);
            this.buttonApply.TabIndex = 35;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new EventHandler(this.buttonApply_Click);
            // 
            // groupBoxFlankenschutzFuerWeiche
            // 
            this.groupBoxFlankenschutzFuerWeiche.Controls.Add(this.buttonGoto2);
            this.groupBoxFlankenschutzFuerWeiche.Controls.Add(this.linkLabelFlankenschutzFuerWeiche);
            this.groupBoxFlankenschutzFuerWeiche.Controls.Add(this.listBoxFlankenschutzFuerWeiche);
            this.groupBoxFlankenschutzFuerWeiche.Location = new Point(3, 177);
            this.groupBoxFlankenschutzFuerWeiche.Name = "groupBoxFlankenschutzFuerWeiche";
            this.groupBoxFlankenschutzFuerWeiche.Size = new Size(270, 81);
            this.groupBoxFlankenschutzFuerWeiche.TabIndex = 42;
            this.groupBoxFlankenschutzFuerWeiche.TabStop = false;
            this.groupBoxFlankenschutzFuerWeiche.Text = "Bietet Flankenschutz für Fahrwegweiche";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = SystemColors.Control;
            this.buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = ImageLayout.Stretch;
            this.buttonGoto2.Location = new Point(211, 17);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new Size(25, 20);
            this.buttonGoto2.TabIndex = 5;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new EventHandler(this.buttonGoto2_Click);
            // 
            // linkLabelFlankenschutzFuerWeiche
            // 
            this.linkLabelFlankenschutzFuerWeiche.AutoSize = true;
            this.linkLabelFlankenschutzFuerWeiche.Location = new Point(188, 40);
            this.linkLabelFlankenschutzFuerWeiche.Name = "linkLabelFlankenschutzFuerWeiche";
            this.linkLabelFlankenschutzFuerWeiche.Size = new Size(76, 13);
            this.linkLabelFlankenschutzFuerWeiche.TabIndex = 1;
            this.linkLabelFlankenschutzFuerWeiche.TabStop = true;
            this.linkLabelFlankenschutzFuerWeiche.Text = "Flankenschutz";
            this.linkLabelFlankenschutzFuerWeiche.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelFlankenschutzFuerWeiche_LinkClicked);
            // 
            // groupBoxFlags
            // 
            this.groupBoxFlags.Controls.Add(this.checkBoxBelegtPruefung);
            this.groupBoxFlags.Controls.Add(this.linkLabelBelegtPruefung);
            this.groupBoxFlags.Location = new Point(279, 90);
            this.groupBoxFlags.Name = "groupBoxFlags";
            this.groupBoxFlags.Size = new Size(202, 48);
            this.groupBoxFlags.TabIndex = 41;
            this.groupBoxFlags.TabStop = false;
            this.groupBoxFlags.Text = "Benötigt mit";
            // 
            // checkBoxBelegtPruefung
            // 
            this.checkBoxBelegtPruefung.AutoSize = true;
            this.checkBoxBelegtPruefung.Location = new Point(6, 19);
            this.checkBoxBelegtPruefung.Name = "checkBoxBelegtPruefung";
            this.checkBoxBelegtPruefung.Size = new Size(92, 17);
            this.checkBoxBelegtPruefung.TabIndex = 5;
            this.checkBoxBelegtPruefung.Text = "Belegtprüfung";
            this.checkBoxBelegtPruefung.UseVisualStyleBackColor = true;
            this.checkBoxBelegtPruefung.CheckedChanged += new EventHandler(this.checkBoxBelegtPruefung_CheckedChanged);
            // 
            // linkLabelBelegtPruefung
            // 
            this.linkLabelBelegtPruefung.AutoSize = true;
            this.linkLabelBelegtPruefung.Location = new Point(109, 20);
            this.linkLabelBelegtPruefung.Name = "linkLabelBelegtPruefung";
            this.linkLabelBelegtPruefung.Size = new Size(79, 13);
            this.linkLabelBelegtPruefung.TabIndex = 4;
            this.linkLabelBelegtPruefung.TabStop = true;
            this.linkLabelBelegtPruefung.Text = "Belegtpruefung";
            this.linkLabelBelegtPruefung.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelBelegtPruefung_LinkClicked);
            // 
            // groupBoxWeichenantrieb
            // 
            this.groupBoxWeichenantrieb.Controls.Add(this.radioButtonCD_B);
            this.groupBoxWeichenantrieb.Controls.Add(this.radioButtonAB_A);
            this.groupBoxWeichenantrieb.Controls.Add(this.linkLabelWeichenantrieb);
            this.groupBoxWeichenantrieb.Location = new Point(3, 264);
            this.groupBoxWeichenantrieb.Name = "groupBoxWeichenantrieb";
            this.groupBoxWeichenantrieb.RightToLeft = RightToLeft.No;
            this.groupBoxWeichenantrieb.Size = new Size(158, 63);
            this.groupBoxWeichenantrieb.TabIndex = 43;
            this.groupBoxWeichenantrieb.TabStop = false;
            this.groupBoxWeichenantrieb.Text = "Weichenantrieb";
            this.groupBoxWeichenantrieb.Visible = false;
            // 
            // radioButtonCD_B
            // 
            this.radioButtonCD_B.AutoSize = true;
            this.radioButtonCD_B.Location = new Point(12, 40);
            this.radioButtonCD_B.Name = "radioButtonCD_B";
            this.radioButtonCD_B.Size = new Size(53, 17);
            this.radioButtonCD_B.TabIndex = 3;
            this.radioButtonCD_B.TabStop = true;
            this.radioButtonCD_B.Text = "CD_B";
            this.radioButtonCD_B.UseVisualStyleBackColor = true;
            this.radioButtonCD_B.CheckedChanged += new EventHandler(this.radioButtonCD_B_CheckedChanged);
            // 
            // radioButtonAB_A
            // 
            this.radioButtonAB_A.AutoSize = true;
            this.radioButtonAB_A.Location = new Point(12, 18);
            this.radioButtonAB_A.Name = "radioButtonAB_A";
            this.radioButtonAB_A.Size = new Size(52, 17);
            this.radioButtonAB_A.TabIndex = 3;
            this.radioButtonAB_A.TabStop = true;
            this.radioButtonAB_A.Text = "AB_A";
            this.radioButtonAB_A.UseVisualStyleBackColor = true;
            this.radioButtonAB_A.CheckedChanged += new EventHandler(this.radioButtonAB_A_CheckedChanged);
            // 
            // linkLabelWeichenantrieb
            // 
            this.linkLabelWeichenantrieb.AutoSize = true;
            this.linkLabelWeichenantrieb.Location = new Point(112, 22);
            this.linkLabelWeichenantrieb.Name = "linkLabelWeichenantrieb";
            this.linkLabelWeichenantrieb.Size = new Size(40, 13);
            this.linkLabelWeichenantrieb.TabIndex = 2;
            this.linkLabelWeichenantrieb.TabStop = true;
            this.linkLabelWeichenantrieb.Text = "Antrieb";
            this.linkLabelWeichenantrieb.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabelWeichenantrieb_LinkClicked);
            // 
            // Flankenschutz
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Window;
            this.BorderStyle = BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxWeichenantrieb);
            this.Controls.Add(this.groupBoxFlankenschutzFuerWeiche);
            this.Controls.Add(this.groupBoxFlags);
            this.Controls.Add(this.groupBoxFlankenschutzElement);
            this.Controls.Add(this.groupBoxTeilaufloesung);
            this.Controls.Add(this.groupBoxRequiredState);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "Flankenschutz";
            this.Size = new Size(729, 385);
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxFlankenschutzElement.ResumeLayout(false);
            this.groupBoxFlankenschutzElement.PerformLayout();
            this.panelDrop.ResumeLayout(false);
            this.panelDrop.PerformLayout();
            this.groupBoxTeilaufloesung.ResumeLayout(false);
            this.groupBoxTeilaufloesung.PerformLayout();
            this.groupBoxRequiredState.ResumeLayout(false);
            this.groupBoxRequiredState.PerformLayout();
            this.groupBoxFlankenschutzFuerWeiche.ResumeLayout(false);
            this.groupBoxFlankenschutzFuerWeiche.PerformLayout();
            this.groupBoxFlags.ResumeLayout(false);
            this.groupBoxFlags.PerformLayout();
            this.groupBoxWeichenantrieb.ResumeLayout(false);
            this.groupBoxWeichenantrieb.PerformLayout();
            this.ResumeLayout(false);
        }
    }

}
