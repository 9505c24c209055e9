/*
 * Provides a WinForms editor panel for one IDurchrutschwegelement held in the shared
 * Form1.m_estwRoot model. SetObjRef hands in the element, and GetValuesFromObj then fills the list
 * boxes from the model's group arrays. It shows only the group boxes that the element's concrete
 * type or its Implements… checks allow, preselects the stored values and marks gaps through the
 * ErrorProvider. UI events mark the control dirty through ValueChanged; SetValuesToObj writes the
 * UI state back, while Cancel reloads it from the element. Dropping a model group on the drop
 * label swaps the element for a new one of matching type in its owning Zugstrasse or
 * Ext_DWegAnforderung. Items are shown as "[ID] Name", and every read-back takes the text between
 * the leading '[' and the first ']'.
 */
#pragma warning disable 1591

namespace ESTWSpurplanEditor
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;

    /// <summary>
    /// Init must be called with the owning form before the first SetObjRef with a non-null element,
    /// because GetValuesFromObj and the refresh paths use m_frmForm1 without a null check.
    /// </summary>
    public class Durchrutschwegelement : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// The element under edit. It is null after SetObjRef(null); GetValuesFromObj and
        /// SetValuesToObj then skip all model work but still reset ValueChanged.
        /// </summary>
        private IDurchrutschwegelement m_objRef;
        /// <summary>
        /// The containing DWeg, passed by ref to ESTWRootZugstrasse.ExchangeDWegElement on a drop
        /// so that call can replace the reference.
        /// </summary>
        private IDWeg m_dweg;
        /// <summary>
        /// ID of the element's owner, resolved through GetObjFRomId on a drop to find the
        /// Zugstrasse or Ext_DWegAnforderung whose element list is changed.
        /// </summary>
        private string m_strId;
        /// <summary>
        /// Backing field for ValueChanged; assign through the property so the Apply button follows
        /// it.
        /// </summary>
        private bool m_bValueChanged;
        /// <summary>
        /// Matches exactly three digits, so "007" and "999" pass while "7", "1000" and "12a" fail.
        /// </summary>
        private readonly Regex m_ValidateZahlen = new Regex("^[0-9]{3,3}$");
        /// <summary>
        /// Set by Init; used for tree navigation, the object-type label and the Fahrstrassen
        /// refresh.
        /// </summary>
        private Form1 m_frmForm1;
        /// <summary>
        /// True only while this control itself calls Form1.UpdateFahrstrassen, so CheckValueChanged
        /// answers false during that refresh instead of showing its prompt.
        /// </summary>
        private bool m_bGuiUpdate;
        
        /// <summary>
        /// Only builds the controls; no model data is read until Init and SetObjRef are called.
        /// </summary>
        public Durchrutschwegelement()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the owning form and initialises nothing else, so it can run before any element is
        /// bound.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// Dirty flag for edits not yet applied. The setter enables buttonApply when true and
        /// disables it when false, so the button always mirrors the flag.
        /// </summary>
        public bool ValueChanged
        {
            get => m_bValueChanged;
            set
            {
                m_bValueChanged = value; if (m_bValueChanged)
                { buttonApply.Enabled = true; }
                else
                { buttonApply.Enabled = false; }
            }
        }

        #region user code
        /// <summary>
        /// Binds the editor to obj. The comparison is taken before the assignment, so passing the
        /// same instance again only updates m_strId and m_dweg and keeps any pending UI edits,
        /// while a different instance reloads all controls. A null obj clears only m_objRef; the
        /// old id and DWeg stay stored until a new element arrives.
        /// </summary>
        public void SetObjRef( IDurchrutschwegelement obj, string strId, IDWeg dweg)
        {
            bool bNewRef = m_objRef != obj;

            if (obj != null)
            {

                m_objRef = obj;
                m_strId = strId;
                m_dweg = dweg;
                // A reload happens only for a new instance, since re-reading would overwrite the
                // user's pending selections with the stored values.
                if (bNewRef)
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
        /// Fills every control from m_objRef. The main list gets candidates whose kind depends on
        /// the element's concrete type (each kind exists as a Zugstrasse variant and an
        /// Ext_DWegAnforderung variant), and then the stored Value is preselected. The
        /// Flankenschutz, Weichenantrieb and BÜ sections follow, and UpdateObjectTypeSpecificData
        /// handles state, direction and flags. Items are matched with ListBox.FindString on "[ID]",
        /// a case-insensitive prefix search, so the closing bracket keeps "[12]" from matching
        /// "[123] …".
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                // Cleared once here. The type blocks below only append to this list, and its error
                // mark is cleared here and set again further down if the stored Value is missing.
                listBoxDurchrutschwegElement.Items.Clear();
                errorProvider.SetError(listBoxDurchrutschwegElement, "");

                // No block below adds candidates for FSUmkehr elements, so the element group box
                // is hidden for them; they still get the Flankenschutz list further down.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr ||
                   m_objRef is ESTWRootExt_DWegAnforderungDWFSUmkehr)
                {
                    groupBoxDurchrutschwegElement.Visible = false;
                }
                else
                {
                    groupBoxDurchrutschwegElement.Visible = true;
                }

                // Bahnuebergang elements list the Bahnuebergangsgruppen in the main list and load
                // the BÜ section: the track radio buttons and the two optional switch-on points,
                // one from Gleisfreimeldegruppen and one from Gleiskontakte.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWBahnuebergang)
                {
                    groupBoxBUE.Visible = true;

                    // Entries with a null or empty ID are skipped here and in every list below
                    // except the Weichen list for Flankenschutz.
                    int count = Form1.m_estwRoot.AllBahnuebergangsgruppen.Length;
                    for (int i = 0; i < count; i++)
                    {
                        ESTWRootBahnuebergangsgruppe gl = Form1.m_estwRoot.AllBahnuebergangsgruppen[i];
                        if (!string.IsNullOrEmpty(gl.ID))
                        {
                            // Display format "[ID] Name". All read-back code takes the text
                            // between index 1 and the first ']', so an ID containing ']' would be
                            // cut short there.
                            listBoxDurchrutschwegElement.Items.Add("[" + gl.ID + "] " + gl.Name);
                        }
                    }

                    // Defaults for when neither BÜ type matches. The outer check guarantees that
                    // one of the two branches below runs.
                    BUEGleis bUEGleis = BUEGleis.Gleis1;
                    string strGFM_EIN = null;
                    string strKontakt_EIN = null;

                    if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang)
                    {
                        bUEGleis = ((ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang)m_objRef).BUEgleis;
                        strGFM_EIN = ((ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang)m_objRef).EinschaltpunktGFM;
                        strKontakt_EIN = ((ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang)m_objRef).EinschaltpunktKontakt;
                    }
                    else if (m_objRef is ESTWRootExt_DWegAnforderungDWBahnuebergang)
                    {
                        bUEGleis = ((ESTWRootExt_DWegAnforderungDWBahnuebergang)m_objRef).BUEgleis;
                        strGFM_EIN = ((ESTWRootExt_DWegAnforderungDWBahnuebergang)m_objRef).EinschaltpunktGFM;
                        strKontakt_EIN = ((ESTWRootExt_DWegAnforderungDWBahnuebergang)m_objRef).EinschaltpunktKontakt;
                    }

                    // Any BUEgleis other than Gleis1 checks the Gleis 2 radio button.
                    if (bUEGleis == BUEGleis.Gleis1)
                    { radioButtonBUEGleis1.Checked = true; }
                    else
                    { radioButtonBUEGleis2.Checked = true; }

                    // Both switch-on points null is read as the "BÜ EIN mit Einstellen Fahrstr"
                    // option. SetValuesToObj writes both as null when that box is checked, so the
                    // setting survives a round trip. If only one point is set, the box is cleared
                    // and both groups are enabled.
                    if (strGFM_EIN == null && strKontakt_EIN == null) { checkBoxBUEEINFahrstr.Checked = true; groupBoxEinschaltungGFM.Enabled = false; groupBoxEinschaltungKontakt.Enabled = false; }
                    else { checkBoxBUEEINFahrstr.Checked = false; groupBoxEinschaltungGFM.Enabled = true; groupBoxEinschaltungKontakt.Enabled = true; }

                    listBoxEinschaltungGFM.Items.Clear();
                    count = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int i = 0; i < count; i++)
                    {
                        ESTWRootGleisfreimeldegruppe gfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                        if (!string.IsNullOrEmpty(gfm.ID))
                        {
                            listBoxEinschaltungGFM.Items.Add("[" + gfm.ID + "] " + gfm.Name);
                        }
                    }

                    // A stored GFM id found in the list is preselected and its goto button
                    // enabled. An empty id or an id not in the list leaves no selection and the
                    // button disabled.
                    if (!string.IsNullOrEmpty(strGFM_EIN))
                    {
                        int index = listBoxEinschaltungGFM.FindString("[" + strGFM_EIN + "]");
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

                    listBoxEinschaltungKontakt.Items.Clear();
                    count = Form1.m_estwRoot.AllGleiskontakte.Length;
                    for (int i = 0; i < count; i++)
                    {
                        ESTWRootGleiskontakt gb = Form1.m_estwRoot.AllGleiskontakte[i];
                        if (!string.IsNullOrEmpty(gb.ID))
                        {
                            listBoxEinschaltungKontakt.Items.Add("[" + gb.ID + "] " + gb.Name);
                        }
                    }

                    // Same lookup as for the GFM switch-on point, here against the Gleiskontakte
                    // list and its goto button.
                    if (!string.IsNullOrEmpty(strKontakt_EIN))
                    {
                        int index = listBoxEinschaltungKontakt.FindString("[" + strKontakt_EIN + "]");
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

                // Ziel elements accept Fahrstrasse_DWeg groups. Stellwerksuebergang groups are
                // added only for the Zugstrasse variant, not for
                // ESTWRootExt_DWegAnforderungDWZiel.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel
                    || m_objRef is ESTWRootExt_DWegAnforderungDWZiel)
                {
                    int count = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootFahrstrassengruppe fs = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        if (!string.IsNullOrEmpty(fs.ID)
                            && (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg || (fs.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang
                            && m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel))
                            )
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + fs.ID + "] " + fs.Name);
                        }
                    }
                }

                // Fahrstrassenelement accepts every Fahrstrassengruppe that has an ID, whatever
                // its Type.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWFahrstrassenelement)
                {
                    int count = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootFahrstrassengruppe fs = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        if (!string.IsNullOrEmpty(fs.ID))
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + fs.ID + "] " + fs.Name);
                        }
                    }
                }

                // Gleis elements list the Gleisgruppen.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWGleis)
                {
                    int count = Form1.m_estwRoot.AllGleisgruppen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootGleisgruppe gr = Form1.m_estwRoot.AllGleisgruppen[i];
                        if (!string.IsNullOrEmpty(gr.ID))
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + gr.ID + "] " + gr.Name);
                        }
                    }
                }

                // Kontakt elements list the Gleiskontakte, the same array the BÜ contact list
                // uses.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWKontakt)
                {
                    int count = Form1.m_estwRoot.AllGleiskontakte.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootGleiskontakt kt = Form1.m_estwRoot.AllGleiskontakte[i];
                        if (!string.IsNullOrEmpty(kt.ID))
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + kt.ID + "] " + kt.Name);
                        }
                    }
                }

                // SignalHalt elements list the Signalgruppen.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWSignalHalt)
                {
                    int count = Form1.m_estwRoot.AllSignalgruppen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootSignalgruppe sg = Form1.m_estwRoot.AllSignalgruppen[i];
                        if (!string.IsNullOrEmpty(sg.ID))
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + sg.ID + "] " + sg.Name);
                        }
                    }
                }

                // Erlaubnis elements list the Erlaubnisgruppen.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWErlaubnis)
                {
                    int count = Form1.m_estwRoot.AllErlaubnisgruppen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootErlaubnisgruppe eg = Form1.m_estwRoot.AllErlaubnisgruppen[i];
                        if (!string.IsNullOrEmpty(eg.ID))
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + eg.ID + "] " + eg.Name);
                        }
                    }
                }

                // Weichenelement entries list the Weichengruppen; SetValuesToObj later looks the
                // chosen ID up with FindWeiche to decide the drive type.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement)
                {
                    int count = Form1.m_estwRoot.AllWeichengruppen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootWeichengruppe wg = Form1.m_estwRoot.AllWeichengruppen[i];
                        if (!string.IsNullOrEmpty(wg.ID))
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + wg.ID + "] " + wg.Name);
                        }
                    }
                }

                // The two Ext_ requirement element types of a Zugstrasse take only
                // Stellwerksuebergang groups, which matches the drop path that creates them from
                // such a group.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung ||
                    m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung)
                {
                    int count = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        ESTWRootFahrstrassengruppe fs = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        if (!string.IsNullOrEmpty(fs.ID)
                            && fs.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                        {
                            listBoxDurchrutschwegElement.Items.Add("[" + fs.ID + "] " + fs.Name);
                        }
                    }
                }

                // The stored Value must appear in the list just built. A value whose group no
                // longer exists, or whose kind is not offered for this type, leaves no selection,
                // shows "Auswahl fehlt" and disables goto.
                if (!string.IsNullOrEmpty(m_objRef.Value))
                {
                    int index = listBoxDurchrutschwegElement.FindString("[" + m_objRef.Value + "]");
                    if (index >= 0)
                    {
                        listBoxDurchrutschwegElement.SelectedIndex = index;
                        buttonGoto.Enabled = true;
                    }
                    else
                    {
                        errorProvider.SetError(listBoxDurchrutschwegElement, "Auswahl fehlt");
                        buttonGoto.Enabled = false;
                    }
                }
                else
                {
                    errorProvider.SetError(listBoxDurchrutschwegElement, "Auswahl fehlt");
                    buttonGoto.Enabled = false;
                }

                // The Weichen list is rebuilt for every element type, though its group box is
                // shown only when ImplementsFlankenSchutzFuerWeiche is true. Non-FSUmkehr elements
                // get "[Keine Verwendung]" at index 0, so their Weichen start at index 1; in
                // FSUmkehr lists index 0 is already a real Weiche.
                listBoxFlankenschutzFuerWeiche.Items.Clear();
                ESTWRootWeichengruppe[] listWeichen = Form1.m_estwRoot.AllWeichengruppen;
                if ( m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr || 
                    m_objRef is ESTWRootExt_DWegAnforderungDWFSUmkehr)
                { 
                }
                else
                {
                    listBoxFlankenschutzFuerWeiche.Items.Add("[Keine Verwendung]");
                }
                // AllWeichengruppen is checked for null here. Weichen are added without an ID
                // filter.
                if (listWeichen != null)
                {
                    int count = listWeichen.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        listBoxFlankenschutzFuerWeiche.Items.Add("[" + listWeichen[i].ID + "] " + listWeichen[i].Name);
                    }
                }

                if (m_objRef.ImplementsFlankenSchutzFuerWeiche())
                {
                    errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "");
                    groupBoxFlankenschutzFuerWeiche.Visible = true;
                    linkLabelFlankenschutzFuerWeiche.Visible = true;

                    if (!string.IsNullOrEmpty(m_objRef.FlankenSchutzFuerWeiche))
                    {
                        int index = listBoxFlankenschutzFuerWeiche.FindString("[" + m_objRef.FlankenSchutzFuerWeiche + "]");
                        // Index 0 is the first item, which is "[Keine Verwendung]" for
                        // non-FSUmkehr elements. It is selected with goto disabled, and a
                        // Weichenelement whose stored RequiredState is "undef" is marked. Higher
                        // indices select a Weiche and enable goto.
                        if (index == 0)
                        {
                            listBoxFlankenschutzFuerWeiche.SelectedIndex = index;
                            if ((m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement ||
                                m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement) &&
                                m_objRef.RequiredState == "undef")
                            {
                                errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "Weichenlage darf nicht undef sein");
                            }

                            buttonGoto2.Enabled = false;
                        }
                        else if (index > 0)
                        {
                            listBoxFlankenschutzFuerWeiche.SelectedIndex = index;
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
                        // No stored Weiche. FSUmkehr must name one, so it is marked; the other
                        // types select "[Keine Verwendung]" at index 0 and get the same "undef"
                        // check as above.
                        if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr ||
                            m_objRef is ESTWRootExt_DWegAnforderungDWFSUmkehr)
                        {
                            errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "Auswahl fehlt");
                            buttonGoto2.Enabled = false;
                        }
                        else
                        {
                            listBoxFlankenschutzFuerWeiche.SelectedIndex = 0;
                            if ((m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement ||
                                m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement) &&
                                m_objRef.RequiredState == "undef")
                            {
                                errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "Weichenlage darf nicht undef sein");
                            }
                            buttonGoto2.Enabled = false;
                        }
                    }
                }
                else
                {
                    groupBoxFlankenschutzFuerWeiche.Visible = false;
                    linkLabelFlankenschutzFuerWeiche.Visible = false;
                }

                // Drive section for elements that implement Weichenantrieb.
                // labelFlankenschutzFehlt is only updated when the element also implements
                // IValidateExistingFlankenschutz; otherwise it keeps its earlier visibility.
                if (m_objRef.ImplementsWeichenantrieb())
                {
                    if (m_objRef is IValidateExistingFlankenschutz)
                    {
                        IValidateExistingFlankenschutz existing = (IValidateExistingFlankenschutz)m_objRef;
                        if (existing.IsValidExistingFlankenschutz())
                        { labelFlankenschutzFehlt.Visible = false; }
                        else
                        { labelFlankenschutzFehlt.Visible = true; }
                    }

                    groupBoxWeichenantrieb.Visible = true;
                    Weichenantriebtyp antrieb = Weichenantriebtyp.Antrieb1;
                    try
                    {
                        // Enum.Parse throws ArgumentException, or ArgumentNullException, which
                        // derives from it, for a null or unknown name, so the value stays
                        // Antrieb1. Antrieb1 or any non-crossing value unchecks both radio
                        // buttons; for example "Antrieb1" shows neither AB_A nor CD_B.
                        antrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), m_objRef.WeichenantriebProperty);
                    }
                    catch (System.ArgumentException) { ; }
                    if (antrieb == Weichenantriebtyp.KreuzungAB_A)
                    { radioButtonAB_A.Checked = true; }
                    else if (antrieb == Weichenantriebtyp.KreuzungCD_B)
                    { radioButtonCD_B.Checked = true; }
                    else
                    {
                        radioButtonAB_A.Checked = false;
                        radioButtonCD_B.Checked = false;
                    }
                }
                else
                { groupBoxWeichenantrieb.Visible = false; }

                // Called last so that state, direction and flags are built for the element just
                // loaded.
                UpdateObjectTypeSpecificData();
            }

            // Reset after all filling, because setting Checked and SelectedIndex above raises the
            // change handlers, which set ValueChanged to true.
            ValueChanged = false;
            m_frmForm1.labelEditObjectType.Text = "";
        }

        /// <summary>
        /// Shows and fills the required-state list, the Verwendungsrichtung list and the flag check
        /// boxes, each only when the element's matching Implements… check is true. It runs on load
        /// and after each main-list selection, and always rebuilds from the object's stored
        /// properties, not from the current selections in these lists.
        /// </summary>
        private void UpdateObjectTypeSpecificData()
        {
            // True when KeinVerschluss is not actually in effect. For both Weichenelement types
            // the expression reduces to !KeinVerschlussSpecified || !KeinVerschluss. Specified
            // true and KeinVerschluss true gives false (box checked); Specified false gives true
            // whatever KeinVerschluss holds. Other types keep true, so their box starts unchecked.
            bool bInvalidKVZustand = true;
            if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement weichenElement)
            {
                bInvalidKVZustand = !(!weichenElement.KeinVerschlussSpecified || weichenElement.KeinVerschluss) || !weichenElement.KeinVerschlussSpecified;
            }
            if (m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement ext_weichenElement)
            {
                bInvalidKVZustand = !(!ext_weichenElement.KeinVerschlussSpecified || ext_weichenElement.KeinVerschluss) || !ext_weichenElement.KeinVerschlussSpecified;
            }
            if (m_objRef.ImplementsRequiredState())
            {
                errorProvider.SetError(listBoxRequiredState, "");
                listBoxRequiredState.Items.Clear();
                groupBoxRequiredState.Visible = true;
                linkLabelRequiredState.Visible = true;
                string[] requiredStates = m_objRef.GetAllStates();
                // Weichenelements get "undef" at index 0 ahead of the object's states, so their
                // state can be left open; the state handler treats index 0 specially for them.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement)
                {
                    listBoxRequiredState.Items.Add("undef");
                }
                // A null state array leaves only "undef" (or nothing) and marks the list; the
                // stored state is still looked up below.
                if (requiredStates != null)
                {
                    int count = requiredStates.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        listBoxRequiredState.Items.Add(requiredStates[i]);
                    }
                }
                else { errorProvider.SetError(listBoxRequiredState, "Auswahl Werte fehlen"); }
                if (!string.IsNullOrEmpty(m_objRef.RequiredState))
                {
                    // FindString picks the first item that starts with the stored text,
                    // case-insensitively. No brackets are added because state items are plain
                    // text.
                    int index = listBoxRequiredState.FindString(m_objRef.RequiredState);
                    if (index >= 0)
                    {
                        listBoxRequiredState.SelectedIndex = index;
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
                // The cast requires that every element whose ImplementsVerwendungsrichtung is true
                // also implements IVerwendungsrichtungDWeg; otherwise it throws
                // InvalidCastException.
                IVerwendungsrichtungDWeg objVerw = (IVerwendungsrichtungDWeg)m_objRef;
                string[] verwendungsrichtung = objVerw.GetAllVerwendungsrichtung();
                // "Undefined" is prepended for these eight types. It is the same text
                // SetValuesToObj writes when nothing is selected, so that fallback finds a match
                // on reload.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement ||
                    m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis ||
                    m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement ||
                    m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWGleis ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWFahrstrassenelement ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWBahnuebergang)
                {
                    listBoxVerwendungsrichtung.Items.Add("Undefined");
                }
                if (verwendungsrichtung != null)
                {
                    int count = verwendungsrichtung.Length;
                    for (int i = 0; i < count; ++i)
                    {
                        listBoxVerwendungsrichtung.Items.Add(verwendungsrichtung[i]);
                    }
                }
                else { errorProvider.SetError(listBoxVerwendungsrichtung, "Auswahl Werte fehlen"); }
                if (!string.IsNullOrEmpty(m_objRef.VerwendungsrichtungProperty))
                {
                    int index = listBoxVerwendungsrichtung.FindString(m_objRef.VerwendungsrichtungProperty);
                    // Index 0 ("Undefined" for the listed types) and later entries are selected
                    // the same way; only a missing match is marked.
                    if (index == 0)
                    {
                        listBoxVerwendungsrichtung.SelectedIndex = index;
                    }
                    else if (index > 0)
                    {
                        listBoxVerwendungsrichtung.SelectedIndex = index;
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

            // The flags group is shown when either flag applies, and each check box with its help
            // link is shown or hidden on its own.
            if (m_objRef.ImplementsBelegtpruefung() || m_objRef.ImplementsKeinVerschluss())
            {
                groupBoxFlags.Visible = true;
                if (m_objRef.ImplementsBelegtpruefung())
                {
                    checkBoxBelegtPruefung.Visible = true;
                    linkLabelBelegtPruefung.Visible = true;
                    checkBoxBelegtPruefung.Checked = m_objRef.Belegtpruefung;
                }
                else
                {
                    checkBoxBelegtPruefung.Visible = false;
                    linkLabelBelegtPruefung.Visible = false;
                }

                if (m_objRef.ImplementsKeinVerschluss())
                {
                    checkBoxKeinVerschluss.Visible = true;
                    linkLabelKeinVerschluss.Visible = true;
                    // Checked only when KeinVerschluss is both specified and true, as computed at
                    // the top of this method.
                    checkBoxKeinVerschluss.Checked = !bInvalidKVZustand;
                }
                else
                {
                    checkBoxKeinVerschluss.Visible = false;
                    linkLabelKeinVerschluss.Visible = false;
                }
            }
            else
            {
                // Hides the group and the Belegtpruefung link. The KeinVerschluss link sits inside
                // the group and is hidden with it.
                groupBoxFlags.Visible = false;
                linkLabelBelegtPruefung.Visible = false;
            }
        }

        /// <summary>
        /// Writes the UI state into m_objRef in a fixed order: drive type, Value, Belegtpruefung,
        /// KeinVerschluss, direction, Flankenschutz Weiche, required state, Value again, then the
        /// BÜ fields. It then sets Form1.EstwChanged whether or not anything differed, and with
        /// bGuiUpdate true it refreshes the form's Fahrstrassen view under m_bGuiUpdate.
        /// ValueChanged is cleared in every case, including a null element.
        /// </summary>
        public void SetValuesToObj( bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                if (m_objRef.ImplementsWeichenantrieb())
                {
                    // Antrieb1 is written first, so it remains when nothing is selected or
                    // FindWeiche returns a negative index.
                    m_objRef.WeichenantriebProperty = Weichenantriebtyp.Antrieb1.ToString();

                    if (listBoxDurchrutschwegElement.SelectedItem != null)
                    {
                        string strSelectedItem = listBoxDurchrutschwegElement.SelectedItem.ToString();
                        int nIndex = strSelectedItem.IndexOf("]");
                        // The ID lies between '[' and the first ']'. For example, "[W12] Nord"
                        // gives IndexOf 4, so Substring(1, 3) yields "W12".
                        string strWeiche = strSelectedItem.Substring(1, nIndex - 1);
                        int iWeiche = Form1.m_estwRoot.FindWeiche(strWeiche);
                        if (iWeiche >= 0)
                        {
                            // Only Kreuzung and Kreuzungsweiche groups store a crossing drive:
                            // AB_A when its button is checked, otherwise CD_B, so with neither
                            // button checked CD_B is written.
                            if (Form1.m_estwRoot.AllWeichengruppen[iWeiche].Type == ESTWRootWeichengruppeType.Kreuzung
                                || Form1.m_estwRoot.AllWeichengruppen[iWeiche].Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                            {
                                if (radioButtonAB_A.Checked)
                                { m_objRef.WeichenantriebProperty = Weichenantriebtyp.KreuzungAB_A.ToString(); }
                                else
                                { m_objRef.WeichenantriebProperty = Weichenantriebtyp.KreuzungCD_B.ToString(); }
                            }
                            else
                            { m_objRef.WeichenantriebProperty = Weichenantriebtyp.Antrieb1.ToString(); }
                        }
                    }
                }

                // A missing selection writes null into Value.
                if (listBoxDurchrutschwegElement.SelectedItem != null)
                {
                    string strSelectedItem = listBoxDurchrutschwegElement.SelectedItem.ToString();
                    int nIndex = strSelectedItem.IndexOf("]");
                    m_objRef.Value = strSelectedItem.Substring(1, nIndex - 1);
                }
                else { m_objRef.Value = null; }

                if (m_objRef.ImplementsBelegtpruefung())
                {
                    m_objRef.Belegtpruefung = checkBoxBelegtPruefung.Checked;
                }

                if (m_objRef.ImplementsKeinVerschluss())
                { 
                    if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement weichenElement)
                    {
                        if (checkBoxKeinVerschluss.Checked)
                        {
                            // Checked sets both Specified and the flag, and unchecked clears both;
                            // GetValuesFromObj reads the cleared pair back as an unchecked box.
                            weichenElement.KeinVerschlussSpecified = true;
                            weichenElement.KeinVerschluss = true;
                        }
                        else
                        {
                            weichenElement.KeinVerschlussSpecified = false;
                            weichenElement.KeinVerschluss = false;
                        }
                    }
                    if (m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement ext_weichenElement)
                    {
                        if (checkBoxKeinVerschluss.Checked)
                        {
                            ext_weichenElement.KeinVerschlussSpecified = true;
                            ext_weichenElement.KeinVerschluss = true;
                        }
                        else
                        {
                            ext_weichenElement.KeinVerschlussSpecified = false;
                            ext_weichenElement.KeinVerschluss = false;
                        }
                    }
                }

                if (m_objRef.ImplementsVerwendungsrichtung())
                {
                    // The fallback is the enum name "Undefined", the same text as the list's first
                    // item for the eight types that prepend it.
                    if (listBoxVerwendungsrichtung.SelectedIndex >= 0)
                    {
                        m_objRef.VerwendungsrichtungProperty = listBoxVerwendungsrichtung.SelectedItem.ToString();
                    }
                    else
                    {
                        m_objRef.VerwendungsrichtungProperty = ESTWRootPrellbockgruppeEinbaurichtung.Undefined.ToString();
                    }
                }

                if (m_objRef.ImplementsFlankenSchutzFuerWeiche())
                {
                    // Cleared first, so every path without a usable selection stores null.
                    // FSUmkehr accepts index 0, a real Weiche in its list; other types need an
                    // index above 0, because index 0 is "[Keine Verwendung]", which therefore
                    // stores null.
                    m_objRef.FlankenSchutzFuerWeiche = null;
                    if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr || 
                        m_objRef is ESTWRootExt_DWegAnforderungDWFSUmkehr)
                    { 
                        if (listBoxFlankenschutzFuerWeiche.SelectedIndex >= 0)
                        {
                            string strSelectedItemWeiche = listBoxFlankenschutzFuerWeiche.SelectedItem.ToString();
                            int nInd = strSelectedItemWeiche.IndexOf("]");
                            m_objRef.FlankenSchutzFuerWeiche = strSelectedItemWeiche.Substring(1, nInd - 1);
                        }
                    }
                    else
                    {
                        if (listBoxFlankenschutzFuerWeiche.SelectedIndex > 0)
                        {
                            string strSelectedItemWeiche = listBoxFlankenschutzFuerWeiche.SelectedItem.ToString();
                            int nInd = strSelectedItemWeiche.IndexOf("]");
                            m_objRef.FlankenSchutzFuerWeiche = strSelectedItemWeiche.Substring(1, nInd - 1);
                        }
                    }
                }

                if (m_objRef.ImplementsRequiredState())
                {
                    // No selection stores null, which GetValuesFromObj shows as "Auswahl fehlt".
                    if (listBoxRequiredState.SelectedIndex >= 0)
                    {
                        m_objRef.RequiredState = listBoxRequiredState.SelectedItem.ToString();
                    }
                    else
                    {
                        m_objRef.RequiredState = null;
                    }
                }

                // Value is written again from the same selection, with the same result as the
                // earlier write in this method.
                if (listBoxDurchrutschwegElement.SelectedItem != null)
                {
                    string strSelectedItem = listBoxDurchrutschwegElement.SelectedItem.ToString();
                    int nIndex = strSelectedItem.IndexOf("]");
                    m_objRef.Value = strSelectedItem.Substring(1, nIndex - 1);
                }
                else { m_objRef.Value = null; }

                // A checked "BÜ EIN mit Einstellen Fahrstr" stores both switch-on points as null,
                // the form GetValuesFromObj reads as that option. Otherwise each list contributes
                // its ID, or null when nothing is selected.
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang bueObj)
                {
                    if (checkBoxBUEEINFahrstr.Checked)
                    {
                        bueObj.EinschaltpunktGFM = null;
                        bueObj.EinschaltpunktKontakt = null;
                    }
                    else
                    {
                        if (listBoxEinschaltungGFM.SelectedIndex >= 0)
                        {
                            string strSelectedItem = listBoxEinschaltungGFM.SelectedItem.ToString();
                            // Takes the text between the leading '[' and the first ']': "[1234]
                            // Nord" gives "1234".
                            bueObj.EinschaltpunktGFM = strSelectedItem.Substring(1, strSelectedItem.IndexOf("]") - 1);
                        }
                        else
                        {
                            bueObj.EinschaltpunktGFM = null;
                        }

                        if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
                        {
                            string strSelectedItem = listBoxEinschaltungKontakt.SelectedItem.ToString();
                            // Takes the text between the leading '[' and the first ']': "[12345]
                            // Nord" gives "12345".
                            bueObj.EinschaltpunktKontakt = strSelectedItem.Substring(1, strSelectedItem.IndexOf("]") - 1);
                        }
                        else
                        {
                            bueObj.EinschaltpunktKontakt = null;
                        }
                    }
                    // Gleis2 is stored whenever the Gleis 1 button is not checked.
                    if (radioButtonBUEGleis1.Checked)
                    { bueObj.BUEgleis = BUEGleis.Gleis1; }
                    else
                    { bueObj.BUEgleis = BUEGleis.Gleis2; }
                }
                else if (m_objRef is ESTWRootExt_DWegAnforderungDWBahnuebergang ext_bueObj)
                {
                    if (checkBoxBUEEINFahrstr.Checked)
                    {
                        ext_bueObj.EinschaltpunktGFM = null;
                        ext_bueObj.EinschaltpunktKontakt = null;
                    }
                    else
                    {
                        if (listBoxEinschaltungGFM.SelectedIndex >= 0)
                        {
                            string strSelectedItem = listBoxEinschaltungGFM.SelectedItem.ToString();
                            ext_bueObj.EinschaltpunktGFM = strSelectedItem.Substring(1, strSelectedItem.IndexOf("]") - 1);
                        }
                        else
                        {
                            ext_bueObj.EinschaltpunktGFM = null;
                        }

                        if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
                        {
                            string strSelectedItem = listBoxEinschaltungKontakt.SelectedItem.ToString();
                            ext_bueObj.EinschaltpunktKontakt = strSelectedItem.Substring(1, strSelectedItem.IndexOf("]") - 1);
                        }
                        else
                        {
                            ext_bueObj.EinschaltpunktKontakt = null;
                        }
                    }
                    if (radioButtonBUEGleis1.Checked)
                    { ext_bueObj.BUEgleis = BUEGleis.Gleis1; }
                    else
                    { ext_bueObj.BUEgleis = BUEGleis.Gleis2; }
                }

                // Marks the whole model as changed on every call with an element, even if no value
                // differs.
                Form1.EstwChanged = true;

                // The refresh runs under m_bGuiUpdate so that CheckValueChanged answers false
                // while it runs.
                if (bGuiUpdate)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateFahrstrassen(false);
                    m_bGuiUpdate = false;
                }
            }

            ValueChanged = false;
        }

        /// <summary>
        /// Asks whether to apply pending edits and returns true only when the user answers Yes; it
        /// applies nothing itself. With no pending edits, or while this control drives a
        /// Fahrstrassen refresh, it returns false without showing a message box.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bChanged = false;

            if (ValueChanged && !m_bGuiUpdate)
            {
                if (MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    bChanged = true;
                }
            }

            return bChanged;
        }
        #endregion user code

        #region control events
        /// <summary>
        /// Applies without the built-in refresh and then refreshes itself under m_bGuiUpdate, which
        /// has the same effect as SetValuesToObj(true).
        /// </summary>
        private void buttonApply_Click(object sender, System.EventArgs e)
        {
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Reloads all controls from the element, which also clears ValueChanged, then refreshes.
        /// Values already pushed into the object, such as Value from the main-list handler, stay as
        /// they are.
        /// </summary>
        private void buttonCancel_Click(object sender, System.EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Validating handler for three-digit text fields. Empty text shows the message but does
        /// not cancel, so focus can leave an empty field. Any other text that is not exactly three
        /// digits sets Cancel, which keeps focus in the field.
        /// </summary>
        private void ValidatingZahlenfelder(object sender, CancelEventArgs e)
        {
            if (string.IsNullOrEmpty(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur Zahlen zwischen 000 und 999 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
            }
            else if (!m_ValidateZahlen.IsMatch(((Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur Zahlen zwischen 000 und 999 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Besides updating the error mark and the goto button, this writes Value into the element
        /// at once and rebuilds the type-specific sections. The state and direction lists therefore
        /// follow the new choice right away, and the model is marked changed before Apply is
        /// pressed.
        /// </summary>
        private void listBoxDurchrutschwegElement_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (listBoxDurchrutschwegElement.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxDurchrutschwegElement, "");
                buttonGoto.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxDurchrutschwegElement, "Auswahl fehlt");
                buttonGoto.Enabled = false;
            }
            if (listBoxDurchrutschwegElement.SelectedIndex >= 0)
            {
                string strSelectedItem = listBoxDurchrutschwegElement.SelectedItem.ToString();
                int nIndex = strSelectedItem.IndexOf("]");
                m_objRef.Value = strSelectedItem.Substring(1, nIndex - 1);
            }
            else { m_objRef.Value = null; }
            UpdateObjectTypeSpecificData();
            Form1.EstwChanged = true;
        }

        /// <summary>
        /// Index 0 and later indices both clear the error; only -1 (no selection) marks it.
        /// </summary>
        private void listBoxVerwendungsrichtung_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (listBoxVerwendungsrichtung.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxVerwendungsrichtung, "");
            }
            else if (listBoxVerwendungsrichtung.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxVerwendungsrichtung, "");
            }
            else
            {
                errorProvider.SetError(listBoxVerwendungsrichtung, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Index 0 ("[Keine Verwendung]" outside FSUmkehr) disables goto and marks a Weichenelement
        /// whose stored RequiredState is "undef". Higher indices enable goto, and no selection
        /// marks the list.
        /// </summary>
        private void listBoxFlankenschutzFuerWeiche_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (listBoxFlankenschutzFuerWeiche.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "");
                if ((m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement) &&
                    m_objRef.RequiredState == "undef")
                {
                    errorProvider.SetError(listBoxFlankenschutzFuerWeiche, "Weichenlage darf nicht undef sein");
                }
                buttonGoto2.Enabled = false;
            }
            else if (listBoxFlankenschutzFuerWeiche.SelectedIndex > 0)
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
        /// Index 0 is "undef" for Weichenelements. It is marked only when the element stores no
        /// Flankenschutz Weiche and KeinVerschluss is not in effect: FlankenSchutzFuerWeiche null
        /// with KeinVerschlussSpecified false marks it, while a stored Weiche, or Specified and
        /// KeinVerschluss both true, clears it. These checks read the object's stored values, not
        /// other lists' selections. For other types index 0 is an ordinary state.
        /// </summary>
        private void listBoxRequiredState_SelectedValueChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
            if (listBoxRequiredState.SelectedIndex == 0)
            {
                errorProvider.SetError(listBoxRequiredState, "");
                bool bInvalidKeinVerschlussanforderung = true;
                bool bInvalidFlankenschutz = m_objRef.FlankenSchutzFuerWeiche == null;
                if (m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement weichenElement)
                {
                    bInvalidKeinVerschlussanforderung = !(!weichenElement.KeinVerschlussSpecified || weichenElement.KeinVerschluss) || !weichenElement.KeinVerschlussSpecified;
                }
                if (m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement ext_weichenElement)
                {
                    bInvalidKeinVerschlussanforderung = !(!ext_weichenElement.KeinVerschlussSpecified || ext_weichenElement.KeinVerschluss) || !ext_weichenElement.KeinVerschlussSpecified;
                }
                if ((m_objRef is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement ||
                    m_objRef is ESTWRootExt_DWegAnforderungDWWeichenelement) && bInvalidFlankenschutz && bInvalidKeinVerschlussanforderung)
                {
                    errorProvider.SetError(listBoxRequiredState, "Weichenlage darf nicht undef sein");
                }
            }
            else if (listBoxRequiredState.SelectedIndex > 0)
            {
                errorProvider.SetError(listBoxRequiredState, "");
            }
            else
            {
                errorProvider.SetError(listBoxRequiredState, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Swaps the icon between the enabled and disabled look; the other goto buttons follow the
        /// same pattern.
        /// </summary>
        private void buttonGoto_EnabledChanged(object sender, System.EventArgs e)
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

        /// <summary>
        /// Navigates the form's tree to the selected ID. SelectedItem is used without a check, and
        /// the button is enabled only while a selection exists.
        /// </summary>
        private void buttonGoto_Click(object sender, System.EventArgs e)
        {
            string strSelectedItem = listBoxDurchrutschwegElement.SelectedItem.ToString();
            int nIndex = strSelectedItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strSelectedItem.Substring(1, nIndex - 1));
        }

        /// <summary>
        /// Accepts a drag only if the data for the first offered format is non-null and one of the
        /// seven model group types is present. Every accepting branch sets Link whatever the
        /// modifier keys, and DragDrop acts only on Link. KeyState bits are 4 Shift, 8 Ctrl and 32
        /// Alt; "8 + 32" is evaluated before the '&amp;', so the first test checks Ctrl+Alt with
        /// mask 40.
        /// </summary>
        private void labelDrop_DragOver(object sender, DragEventArgs e)
        {
            string[] foramts = e.Data.GetFormats();
            object objData = e.Data.GetData(foramts[0]);

            if (objData != null && (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt))
                || e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))))
            {
                if (((e.KeyState & 8 + 32) == 8 + 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                {
                    e.Effect = DragDropEffects.Link;
                }
                else if (((e.KeyState & 32) == 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                {
                    e.Effect = DragDropEffects.Link;
                }
                else if (((e.KeyState & 4) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
                {
                    e.Effect = DragDropEffects.Link;
                }
                else if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                {
                    e.Effect = DragDropEffects.Link;
                }
                else
                {
                    e.Effect = DragDropEffects.Link;
                }
            }
            else
            {
                // deny should be the default action
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Replaces the edited element with a new element whose type matches the dropped group and
        /// whose Value is the group's ID. The owner is found through m_strId. A Zugstrasse gets its
        /// element type through ExchangeDWegElement(ref m_dweg, …), an Ext_DWegAnforderung gets the
        /// Ext_ variant. Afterwards ValueChanged is set and the Fahrstrassen view refreshed, even
        /// when no branch matched.
        /// </summary>
        private void labelDrop_DragDrop(object sender, DragEventArgs e)
        {
            string[] foramts = e.Data.GetFormats();
            object objData = e.Data.GetData(foramts[0]);

            if (objData != null && (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt))
                || e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))
                || e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))))
            {
                // Only Link, the effect DragOver sets for accepted data, triggers the exchange.
                if (e.Effect == DragDropEffects.Link)
                {
                    IDurchrutschwegelement objDWegElement;

                    if (objData is ESTWRootWeichengruppe weiche)
                    {
                        string strWeiche = weiche.ID;
                        object objEditableRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);
                        if (objEditableRoot is ESTWRootZugstrasse zs101)
                        {
                            objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement() { Value = strWeiche };
                            zs101.ExchangeDWegElement(ref m_dweg,  m_objRef, objDWegElement);
                        }
                        else if (objEditableRoot is ESTWRootExt_DWegAnforderung ext_zs101)
                        {
                            objDWegElement = new ESTWRootExt_DWegAnforderungDWWeichenelement() { Value = strWeiche };
                            ext_zs101.ExchangeDWegElement( m_objRef, objDWegElement);
                        }
                    }
                    else if (objData is ESTWRootErlaubnisgruppe erlaubnis)
                    {
                        string strErlaubnis = erlaubnis.ID;
                        object objEditableRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);
                        if (objEditableRoot is ESTWRootZugstrasse zs101)
                        {
                            objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWErlaubnis() { Value = strErlaubnis };
                            zs101.ExchangeDWegElement(ref m_dweg, m_objRef, objDWegElement);
                        }
                        else if (objEditableRoot is ESTWRootExt_DWegAnforderung ext_zs101)
                        {
                            objDWegElement = new ESTWRootExt_DWegAnforderungDWErlaubnis() { Value = strErlaubnis };
                            ext_zs101.ExchangeDWegElement(m_objRef, objDWegElement);
                        }
                    }
                    else if (objData is ESTWRootGleisgruppe gleis)
                    {
                        string strGleis = gleis.ID;
                        object objEditableRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);
                        if (objEditableRoot is ESTWRootZugstrasse zs101)
                        {
                            objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis() { Value = strGleis };
                            zs101.ExchangeDWegElement(ref m_dweg, m_objRef, objDWegElement);
                        }
                        else if (objEditableRoot is ESTWRootExt_DWegAnforderung ext_zs101)
                        {
                            objDWegElement = new ESTWRootExt_DWegAnforderungDWGleis() { Value = strGleis };
                            ext_zs101.ExchangeDWegElement(m_objRef, objDWegElement);
                        }
                    }
                    else if (objData is ESTWRootSignalgruppe signal)
                    {
                        string strSignal = signal.ID;
                        object objEditableRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);
                        if (objEditableRoot is ESTWRootZugstrasse zs101)
                        {
                            objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt() { Value = strSignal };
                            zs101.ExchangeDWegElement(ref m_dweg, m_objRef, objDWegElement);
                        }
                        else if (objEditableRoot is ESTWRootExt_DWegAnforderung ext_zs101)
                        {
                            objDWegElement = new ESTWRootExt_DWegAnforderungDWSignalHalt() { Value = strSignal };
                            ext_zs101.ExchangeDWegElement(m_objRef, objDWegElement);
                        }
                    }
                    else if (objData is ESTWRootGleiskontakt kontakt)
                    {
                        string strKontakt = kontakt.ID;
                        object objEditableRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);
                        if (objEditableRoot is ESTWRootZugstrasse zs101)
                        {
                            objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt() { Value = strKontakt };
                            zs101.ExchangeDWegElement(ref m_dweg, m_objRef, objDWegElement);
                        }
                        else if (objEditableRoot is ESTWRootExt_DWegAnforderung ext_zs101)
                        {
                            objDWegElement = new ESTWRootExt_DWegAnforderungDWKontakt() { Value = strKontakt };
                            ext_zs101.ExchangeDWegElement(m_objRef, objDWegElement);
                        }
                    }
                    else if (objData is ESTWRootFahrstrassengruppe fstrFsg)
                    {
                        object objEditableRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);
                        if (objEditableRoot is ESTWRootZugstrasse zs101)
                        {
                            // A Stellwerksuebergang group dropped on a Zugstrasse opens a dialog
                            // that chooses between an Ext_DWeg and an Ext_Flankenschutz
                            // requirement. Any result other than ExtDWeg, including closing the
                            // dialog, yields the Flankenschutz element. Other Fahrstrassengruppen
                            // become a Fahrstrassenelement.
                            if (fstrFsg.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
                            {
                                using (DWegElementAuswahlDlg dlg = new DWegElementAuswahlDlg())
                                {
                                    dlg.EnableExtRadioButtons();
                                    dlg.ShowDialog(this);
                                    if (dlg.ActualDwSelection == DWegElementAuswahlDlg.DwSelection.ExtDWeg)
                                    {
                                        objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung();
                                    }
                                    else
                                    {
                                        objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_FlankenschutzAnforderung();
                                    }
                                }
                            }
                            else
                            {
                                objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement();
                            }
                            // Value is set after construction because the element type was chosen
                            // in the branches above.
                            objDWegElement.Value = fstrFsg.ID;
                            zs101.ExchangeDWegElement(ref m_dweg, m_objRef, objDWegElement);
                        }
                        else if (objEditableRoot is ESTWRootExt_DWegAnforderung ext_zs101)
                        {
                            objDWegElement = new ESTWRootExt_DWegAnforderungDWFahrstrassenelement() { Value = fstrFsg.ID };
                            ext_zs101.ExchangeDWegElement(m_objRef, objDWegElement);
                        }
                    }
                    else if (objData is ESTWRootBahnuebergangsgruppe bueGrp)
                    {
                        string strBUE = bueGrp.ID;
                        object objEditableRoot = Form1.m_estwRoot.GetObjFRomId(m_strId);
                        if (objEditableRoot is ESTWRootZugstrasse zs101)
                        {
                            objDWegElement = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang() { Value = strBUE };
                            zs101.ExchangeDWegElement(ref m_dweg, m_objRef, objDWegElement);
                        }
                        else if (objEditableRoot is ESTWRootExt_DWegAnforderung ext_zs101)
                        {
                            objDWegElement = new ESTWRootExt_DWegAnforderungDWBahnuebergang() { Value = strBUE };
                            ext_zs101.ExchangeDWegElement(m_objRef, objDWegElement);
                        }
                    }
                }
            }

            // The exchange has already changed the model. The refresh runs under m_bGuiUpdate so
            // that CheckValueChanged answers false while it runs.
            ValueChanged = true;
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Only marks the control dirty; the flag reaches the element in SetValuesToObj.
        /// </summary>
        private void checkBoxBelegtPruefung_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Opens a modeless help dialog on the "Durchrutschwegelement" topic; the other help links
        /// differ only in the topic key.
        /// </summary>
        private void linkLabelDurchrutschwegElement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Durchrutschwegelement), "Durchrutschwegelement");
            hlpDg.Show(this);
        }

        private void linkLabelVerwendungsrichtung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Durchrutschwegelement), "Verwendungsrichtung");
            hlpDg.Show(this);
        }

        private void linkLabelFlankenschutzFuerWeiche_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Durchrutschwegelement), "FlankenschutzFuerWeiche");
            hlpDg.Show(this);
        }

        private void linkLabelRequiredState_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Durchrutschwegelement), "Zustand");
            hlpDg.Show(this);
        }

        private void linkLabelBelegtPruefung_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Durchrutschwegelement), "BelegtPruefung");
            hlpDg.Show(this);
        }

        private void buttonGoto2_EnabledChanged(object sender, System.EventArgs e)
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
        /// Navigates to the selected Flankenschutz Weiche. The button is disabled for index 0 and
        /// for no selection, so SelectedItem holds a bracketed Weiche entry here.
        /// </summary>
        private void buttonGoto2_Click(object sender, System.EventArgs e)
        {
            string strSelectedItem = listBoxFlankenschutzFuerWeiche.SelectedItem.ToString();
            int nIndex = strSelectedItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strSelectedItem.Substring(1, nIndex - 1));
        }


        /// <summary>
        /// Both drive radio buttons only mark the control dirty; SetValuesToObj uses them only when
        /// the selected Weiche is a crossing type.
        /// </summary>
        private void radioButtonAB_A_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonCD_B_CheckedChanged(object sender, System.EventArgs e)
        {
            ValueChanged = true;
        }

        private void linkLabelWeichenantrieb_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Durchrutschwegelement), "Weichenantrieb");
            hlpDg.Show(this);
        }

        /// <summary>
        /// Selecting a GFM only enables its goto button; the choice reaches the element on Apply.
        /// </summary>
        private void listBoxEinschaltungGFM_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxEinschaltungGFM.SelectedIndex >= 0)
            { buttonGFMEIN.Enabled = true; }
            else { buttonGFMEIN.Enabled = false; }
        }

        /// <summary>
        /// Same as the GFM list, for the contact list and its goto button.
        /// </summary>
        private void listBoxEinschaltungKontakt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (listBoxEinschaltungKontakt.SelectedIndex >= 0)
            { buttonKontaktEIN.Enabled = true; }
            else { buttonKontaktEIN.Enabled = false; }
        }

        /// <summary>
        /// Navigates to the selected GFM group; the button is enabled only while the list has a
        /// selection.
        /// </summary>
        private void buttonGFMEIN_Click(object sender, EventArgs e)
        {
            string strSelectedItem = listBoxEinschaltungGFM.SelectedItem.ToString();
            int nIndex = strSelectedItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strSelectedItem.Substring(1, nIndex - 1));
        }

        /// <summary>
        /// Navigates to the selected contact; the button is enabled only while the list has a
        /// selection.
        /// </summary>
        private void buttonKontaktEIN_Click(object sender, EventArgs e)
        {
            string strSelectedItem = listBoxEinschaltungKontakt.SelectedItem.ToString();
            int nIndex = strSelectedItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strSelectedItem.Substring(1, nIndex - 1));
        }

        /// <summary>
        /// Enabled and disabled icons for the GFM goto button, as for the other goto buttons.
        /// </summary>
        private void buttonGFMEIN_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGFMEIN.Enabled)
            {
                buttonGFMEIN.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGFMEIN.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonKontaktEIN_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonKontaktEIN.Enabled)
            {
                buttonKontaktEIN.BackgroundImage = Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonKontaktEIN.BackgroundImage = Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void linkLabelGFMEIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The BÜ help topics are looked up under typeof(Fahrwegelement), not under this
            // control's type.
            HelpDialog hlpDg = new HelpDialog(typeof(Fahrwegelement), "GFM_EIN");
            hlpDg.Show(this);
        }

        private void linkLabelKontaktEIN_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Fahrwegelement), "Kontakt_EIN");
            hlpDg.Show(this);
        }

        private void linkLabelBUEGleis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Fahrwegelement), "BUEGleis");
            hlpDg.Show(this);
        }

        /// <summary>
        /// Checked disables both switch-on groups, as GetValuesFromObj does when both points are
        /// null. Their selections remain, but SetValuesToObj ignores them while the box is checked.
        /// </summary>
        private void checkBoxBUEEINFahrstr_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (checkBoxBUEEINFahrstr.Checked)
            { groupBoxEinschaltungGFM.Enabled = false; groupBoxEinschaltungKontakt.Enabled = false; }
            else
            { groupBoxEinschaltungGFM.Enabled = true; groupBoxEinschaltungKontakt.Enabled = true; ;}
        }

        /// <summary>
        /// The Gleis radio buttons only mark the control dirty; the choice is written on Apply.
        /// </summary>
        private void radioButtonBUEGleis1_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        private void radioButtonBUEGleis2_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }
        private void linkLabelKeinVerschluss_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDg = new HelpDialog(typeof(Durchrutschwegelement), "KeinVerschluss");
            hlpDg.Show(this);
        }

        /// <summary>
        /// Only marks the control dirty; SetValuesToObj sets or clears both KeinVerschluss fields
        /// from the box.
        /// </summary>
        private void checkBoxKeinVerschluss_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }
        #endregion control events

        #region Windows Form Designer generated code
        /// <summary>
        /// Container that owns errorProvider and toolTip, which are created with it and disposed
        /// through it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Shows "Auswahl fehlt" and the other messages next to the lists, with NeverBlink set in
        /// InitializeComponent.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxRequiredState;
        private System.Windows.Forms.LinkLabel linkLabelRequiredState;
        private System.Windows.Forms.ListBox listBoxRequiredState;
        private System.Windows.Forms.GroupBox groupBoxFlags;
        private System.Windows.Forms.CheckBox checkBoxBelegtPruefung;
        private System.Windows.Forms.LinkLabel linkLabelBelegtPruefung;
        private System.Windows.Forms.GroupBox groupBoxVerwendungsrichtung;
        private System.Windows.Forms.LinkLabel linkLabelVerwendungsrichtung;
        private System.Windows.Forms.ListBox listBoxVerwendungsrichtung;
        private System.Windows.Forms.GroupBox groupBoxFlankenschutzFuerWeiche;
        private System.Windows.Forms.LinkLabel linkLabelFlankenschutzFuerWeiche;
        private System.Windows.Forms.ListBox listBoxFlankenschutzFuerWeiche;
        private System.Windows.Forms.GroupBox groupBoxDurchrutschwegElement;
        private System.Windows.Forms.Button buttonGoto;
        private System.Windows.Forms.Panel panelDrop;
        /// <summary>
        /// The drop target: its DragOver and DragDrop events are the ones wired to the drop
        /// handlers.
        /// </summary>
        private System.Windows.Forms.Label labelDrop;
        private System.Windows.Forms.LinkLabel linkLabelDurchrutschwegElement;
        private System.Windows.Forms.ListBox listBoxDurchrutschwegElement;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.Button buttonGoto2;
        private System.Windows.Forms.GroupBox groupBoxWeichenantrieb;
        private System.Windows.Forms.RadioButton radioButtonCD_B;
        private System.Windows.Forms.RadioButton radioButtonAB_A;
        private System.Windows.Forms.LinkLabel linkLabelWeichenantrieb;
        private System.Windows.Forms.GroupBox groupBoxBUE;
        private System.Windows.Forms.GroupBox groupBoxBUEGleis;
        private System.Windows.Forms.LinkLabel linkLabelBUEGleis;
        private System.Windows.Forms.RadioButton radioButtonBUEGleis2;
        private System.Windows.Forms.RadioButton radioButtonBUEGleis1;
        private System.Windows.Forms.CheckBox checkBoxBUEEINFahrstr;
        private System.Windows.Forms.GroupBox groupBoxEinschaltungKontakt;
        private System.Windows.Forms.LinkLabel linkLabelKontaktEIN;
        private System.Windows.Forms.ListBox listBoxEinschaltungKontakt;
        private System.Windows.Forms.GroupBox groupBoxEinschaltungGFM;
        private System.Windows.Forms.LinkLabel linkLabelGFMEIN;
        private System.Windows.Forms.ListBox listBoxEinschaltungGFM;
        private System.Windows.Forms.Button buttonGFMEIN;
        private System.Windows.Forms.Button buttonKontaktEIN;
        /// <summary>
        /// Red warning text, shown only for elements that implement Weichenantrieb and
        /// IValidateExistingFlankenschutz when that check fails.
        /// </summary>
        private System.Windows.Forms.Label labelFlankenschutzFehlt;
        private System.Windows.Forms.CheckBox checkBoxKeinVerschluss;
        private System.Windows.Forms.LinkLabel linkLabelKeinVerschluss;

        /// <summary>
        /// Disposes the container-owned components before the base control's own cleanup.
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
        /// Designer layout. Initial state the code relies on: the four main lists start marked
        /// "Auswahl fehlt", buttonApply starts disabled, and the Weichenantrieb group, the BÜ group
        /// and labelFlankenschutzFehlt start hidden until GetValuesFromObj decides.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.listBoxRequiredState = new System.Windows.Forms.ListBox();
            this.listBoxVerwendungsrichtung = new System.Windows.Forms.ListBox();
            this.listBoxFlankenschutzFuerWeiche = new System.Windows.Forms.ListBox();
            this.listBoxDurchrutschwegElement = new System.Windows.Forms.ListBox();
            this.listBoxEinschaltungKontakt = new System.Windows.Forms.ListBox();
            this.listBoxEinschaltungGFM = new System.Windows.Forms.ListBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxRequiredState = new System.Windows.Forms.GroupBox();
            this.linkLabelRequiredState = new System.Windows.Forms.LinkLabel();
            this.groupBoxFlags = new System.Windows.Forms.GroupBox();
            this.checkBoxBelegtPruefung = new System.Windows.Forms.CheckBox();
            this.linkLabelBelegtPruefung = new System.Windows.Forms.LinkLabel();
            this.groupBoxVerwendungsrichtung = new System.Windows.Forms.GroupBox();
            this.linkLabelVerwendungsrichtung = new System.Windows.Forms.LinkLabel();
            this.groupBoxFlankenschutzFuerWeiche = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkLabelFlankenschutzFuerWeiche = new System.Windows.Forms.LinkLabel();
            this.groupBoxDurchrutschwegElement = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.panelDrop = new System.Windows.Forms.Panel();
            this.labelDrop = new System.Windows.Forms.Label();
            this.linkLabelDurchrutschwegElement = new System.Windows.Forms.LinkLabel();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.groupBoxWeichenantrieb = new System.Windows.Forms.GroupBox();
            this.radioButtonCD_B = new System.Windows.Forms.RadioButton();
            this.radioButtonAB_A = new System.Windows.Forms.RadioButton();
            this.linkLabelWeichenantrieb = new System.Windows.Forms.LinkLabel();
            this.groupBoxBUE = new System.Windows.Forms.GroupBox();
            this.groupBoxBUEGleis = new System.Windows.Forms.GroupBox();
            this.linkLabelBUEGleis = new System.Windows.Forms.LinkLabel();
            this.radioButtonBUEGleis2 = new System.Windows.Forms.RadioButton();
            this.radioButtonBUEGleis1 = new System.Windows.Forms.RadioButton();
            this.checkBoxBUEEINFahrstr = new System.Windows.Forms.CheckBox();
            this.groupBoxEinschaltungKontakt = new System.Windows.Forms.GroupBox();
            this.buttonKontaktEIN = new System.Windows.Forms.Button();
            this.linkLabelKontaktEIN = new System.Windows.Forms.LinkLabel();
            this.groupBoxEinschaltungGFM = new System.Windows.Forms.GroupBox();
            this.buttonGFMEIN = new System.Windows.Forms.Button();
            this.linkLabelGFMEIN = new System.Windows.Forms.LinkLabel();
            this.labelFlankenschutzFehlt = new System.Windows.Forms.Label();
            this.checkBoxKeinVerschluss = new System.Windows.Forms.CheckBox();
            this.linkLabelKeinVerschluss = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxRequiredState.SuspendLayout();
            this.groupBoxFlags.SuspendLayout();
            this.groupBoxVerwendungsrichtung.SuspendLayout();
            this.groupBoxFlankenschutzFuerWeiche.SuspendLayout();
            this.groupBoxDurchrutschwegElement.SuspendLayout();
            this.panelDrop.SuspendLayout();
            this.groupBoxWeichenantrieb.SuspendLayout();
            this.groupBoxBUE.SuspendLayout();
            this.groupBoxBUEGleis.SuspendLayout();
            this.groupBoxEinschaltungKontakt.SuspendLayout();
            this.groupBoxEinschaltungGFM.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // listBoxRequiredState
            // 
            this.errorProvider.SetError(this.listBoxRequiredState, "Auswahl fehlt");
            this.listBoxRequiredState.FormattingEnabled = true;
            this.listBoxRequiredState.HorizontalScrollbar = true;
            this.listBoxRequiredState.Location = new System.Drawing.Point(5, 19);
            this.listBoxRequiredState.Name = "listBoxRequiredState";
            this.listBoxRequiredState.Size = new System.Drawing.Size(197, 56);
            this.listBoxRequiredState.TabIndex = 0;
            this.listBoxRequiredState.SelectedValueChanged += new System.EventHandler(this.listBoxRequiredState_SelectedValueChanged);
            // 
            // listBoxVerwendungsrichtung
            // 
            this.errorProvider.SetError(this.listBoxVerwendungsrichtung, "Auswahl fehlt");
            this.listBoxVerwendungsrichtung.FormattingEnabled = true;
            this.listBoxVerwendungsrichtung.HorizontalScrollbar = true;
            this.listBoxVerwendungsrichtung.Location = new System.Drawing.Point(5, 19);
            this.listBoxVerwendungsrichtung.Name = "listBoxVerwendungsrichtung";
            this.listBoxVerwendungsrichtung.Size = new System.Drawing.Size(164, 56);
            this.listBoxVerwendungsrichtung.TabIndex = 0;
            this.listBoxVerwendungsrichtung.SelectedValueChanged += new System.EventHandler(this.listBoxVerwendungsrichtung_SelectedValueChanged);
            // 
            // listBoxFlankenschutzFuerWeiche
            // 
            this.errorProvider.SetError(this.listBoxFlankenschutzFuerWeiche, "Auswahl fehlt");
            this.listBoxFlankenschutzFuerWeiche.FormattingEnabled = true;
            this.listBoxFlankenschutzFuerWeiche.HorizontalScrollbar = true;
            this.listBoxFlankenschutzFuerWeiche.Location = new System.Drawing.Point(5, 19);
            this.listBoxFlankenschutzFuerWeiche.Name = "listBoxFlankenschutzFuerWeiche";
            this.listBoxFlankenschutzFuerWeiche.Size = new System.Drawing.Size(164, 56);
            this.listBoxFlankenschutzFuerWeiche.TabIndex = 0;
            this.listBoxFlankenschutzFuerWeiche.SelectedValueChanged += new System.EventHandler(this.listBoxFlankenschutzFuerWeiche_SelectedValueChanged);
            // 
            // listBoxDurchrutschwegElement
            // 
            this.errorProvider.SetError(this.listBoxDurchrutschwegElement, "Auswahl fehlt");
            this.listBoxDurchrutschwegElement.FormattingEnabled = true;
            this.listBoxDurchrutschwegElement.HorizontalScrollbar = true;
            this.listBoxDurchrutschwegElement.Location = new System.Drawing.Point(5, 19);
            this.listBoxDurchrutschwegElement.Name = "listBoxDurchrutschwegElement";
            this.listBoxDurchrutschwegElement.Size = new System.Drawing.Size(164, 56);
            this.listBoxDurchrutschwegElement.TabIndex = 0;
            this.listBoxDurchrutschwegElement.SelectedValueChanged += new System.EventHandler(this.listBoxDurchrutschwegElement_SelectedValueChanged);
            // 
            // listBoxEinschaltungKontakt
            // 
            this.listBoxEinschaltungKontakt.FormattingEnabled = true;
            this.listBoxEinschaltungKontakt.HorizontalScrollbar = true;
            this.listBoxEinschaltungKontakt.Location = new System.Drawing.Point(5, 19);
            this.listBoxEinschaltungKontakt.Name = "listBoxEinschaltungKontakt";
            this.listBoxEinschaltungKontakt.Size = new System.Drawing.Size(168, 56);
            this.listBoxEinschaltungKontakt.TabIndex = 0;
            this.listBoxEinschaltungKontakt.SelectedValueChanged += new System.EventHandler(this.listBoxEinschaltungKontakt_SelectedValueChanged);
            // 
            // listBoxEinschaltungGFM
            // 
            this.listBoxEinschaltungGFM.FormattingEnabled = true;
            this.listBoxEinschaltungGFM.HorizontalScrollbar = true;
            this.listBoxEinschaltungGFM.Location = new System.Drawing.Point(5, 19);
            this.listBoxEinschaltungGFM.Name = "listBoxEinschaltungGFM";
            this.listBoxEinschaltungGFM.Size = new System.Drawing.Size(168, 56);
            this.listBoxEinschaltungGFM.TabIndex = 0;
            this.listBoxEinschaltungGFM.SelectedValueChanged += new System.EventHandler(this.listBoxEinschaltungGFM_SelectedValueChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(616, 59);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 26;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(616, 19);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 25;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxRequiredState
            // 
            this.groupBoxRequiredState.Controls.Add(this.linkLabelRequiredState);
            this.groupBoxRequiredState.Controls.Add(this.listBoxRequiredState);
            this.groupBoxRequiredState.Location = new System.Drawing.Point(279, 3);
            this.groupBoxRequiredState.Name = "groupBoxRequiredState";
            this.groupBoxRequiredState.Size = new System.Drawing.Size(270, 81);
            this.groupBoxRequiredState.TabIndex = 27;
            this.groupBoxRequiredState.TabStop = false;
            this.groupBoxRequiredState.Text = "benötigter Zustand";
            // 
            // linkLabelRequiredState
            // 
            this.linkLabelRequiredState.AutoSize = true;
            this.linkLabelRequiredState.Location = new System.Drawing.Point(219, 40);
            this.linkLabelRequiredState.Name = "linkLabelRequiredState";
            this.linkLabelRequiredState.Size = new System.Drawing.Size(46, 13);
            this.linkLabelRequiredState.TabIndex = 1;
            this.linkLabelRequiredState.TabStop = true;
            this.linkLabelRequiredState.Text = "Zustand";
            this.linkLabelRequiredState.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRequiredState_LinkClicked);
            // 
            // groupBoxFlags
            // 
            this.groupBoxFlags.Controls.Add(this.checkBoxKeinVerschluss);
            this.groupBoxFlags.Controls.Add(this.checkBoxBelegtPruefung);
            this.groupBoxFlags.Controls.Add(this.linkLabelKeinVerschluss);
            this.groupBoxFlags.Controls.Add(this.linkLabelBelegtPruefung);
            this.groupBoxFlags.Location = new System.Drawing.Point(279, 90);
            this.groupBoxFlags.Name = "groupBoxFlags";
            this.groupBoxFlags.Size = new System.Drawing.Size(202, 63);
            this.groupBoxFlags.TabIndex = 34;
            this.groupBoxFlags.TabStop = false;
            this.groupBoxFlags.Text = "Benötigt mit";
            // 
            // checkBoxBelegtPruefung
            // 
            this.checkBoxBelegtPruefung.AutoSize = true;
            this.checkBoxBelegtPruefung.Location = new System.Drawing.Point(6, 19);
            this.checkBoxBelegtPruefung.Name = "checkBoxBelegtPruefung";
            this.checkBoxBelegtPruefung.Size = new System.Drawing.Size(92, 17);
            this.checkBoxBelegtPruefung.TabIndex = 5;
            this.checkBoxBelegtPruefung.Text = "Belegtprüfung";
            this.checkBoxBelegtPruefung.UseVisualStyleBackColor = true;
            this.checkBoxBelegtPruefung.CheckedChanged += new System.EventHandler(this.checkBoxBelegtPruefung_CheckedChanged);
            // 
            // linkLabelBelegtPruefung
            // 
            this.linkLabelBelegtPruefung.AutoSize = true;
            this.linkLabelBelegtPruefung.Location = new System.Drawing.Point(117, 20);
            this.linkLabelBelegtPruefung.Name = "linkLabelBelegtPruefung";
            this.linkLabelBelegtPruefung.Size = new System.Drawing.Size(79, 13);
            this.linkLabelBelegtPruefung.TabIndex = 4;
            this.linkLabelBelegtPruefung.TabStop = true;
            this.linkLabelBelegtPruefung.Text = "Belegtpruefung";
            this.linkLabelBelegtPruefung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBelegtPruefung_LinkClicked);
            // 
            // groupBoxVerwendungsrichtung
            // 
            this.groupBoxVerwendungsrichtung.Controls.Add(this.linkLabelVerwendungsrichtung);
            this.groupBoxVerwendungsrichtung.Controls.Add(this.listBoxVerwendungsrichtung);
            this.groupBoxVerwendungsrichtung.Location = new System.Drawing.Point(3, 90);
            this.groupBoxVerwendungsrichtung.Name = "groupBoxVerwendungsrichtung";
            this.groupBoxVerwendungsrichtung.Size = new System.Drawing.Size(270, 81);
            this.groupBoxVerwendungsrichtung.TabIndex = 35;
            this.groupBoxVerwendungsrichtung.TabStop = false;
            this.groupBoxVerwendungsrichtung.Text = "Verwendungsrichtung";
            // 
            // linkLabelVerwendungsrichtung
            // 
            this.linkLabelVerwendungsrichtung.AutoSize = true;
            this.linkLabelVerwendungsrichtung.Location = new System.Drawing.Point(198, 40);
            this.linkLabelVerwendungsrichtung.Name = "linkLabelVerwendungsrichtung";
            this.linkLabelVerwendungsrichtung.Size = new System.Drawing.Size(67, 13);
            this.linkLabelVerwendungsrichtung.TabIndex = 1;
            this.linkLabelVerwendungsrichtung.TabStop = true;
            this.linkLabelVerwendungsrichtung.Text = "Verwendung";
            this.linkLabelVerwendungsrichtung.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelVerwendungsrichtung_LinkClicked);
            // 
            // groupBoxFlankenschutzFuerWeiche
            // 
            this.groupBoxFlankenschutzFuerWeiche.Controls.Add(this.buttonGoto2);
            this.groupBoxFlankenschutzFuerWeiche.Controls.Add(this.linkLabelFlankenschutzFuerWeiche);
            this.groupBoxFlankenschutzFuerWeiche.Controls.Add(this.listBoxFlankenschutzFuerWeiche);
            this.groupBoxFlankenschutzFuerWeiche.Location = new System.Drawing.Point(3, 177);
            this.groupBoxFlankenschutzFuerWeiche.Name = "groupBoxFlankenschutzFuerWeiche";
            this.groupBoxFlankenschutzFuerWeiche.Size = new System.Drawing.Size(270, 81);
            this.groupBoxFlankenschutzFuerWeiche.TabIndex = 36;
            this.groupBoxFlankenschutzFuerWeiche.TabStop = false;
            this.groupBoxFlankenschutzFuerWeiche.Text = "Bietet Flankenschutz für Weiche";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(211, 17);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 5;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // linkLabelFlankenschutzFuerWeiche
            // 
            this.linkLabelFlankenschutzFuerWeiche.AutoSize = true;
            this.linkLabelFlankenschutzFuerWeiche.Location = new System.Drawing.Point(188, 40);
            this.linkLabelFlankenschutzFuerWeiche.Name = "linkLabelFlankenschutzFuerWeiche";
            this.linkLabelFlankenschutzFuerWeiche.Size = new System.Drawing.Size(76, 13);
            this.linkLabelFlankenschutzFuerWeiche.TabIndex = 1;
            this.linkLabelFlankenschutzFuerWeiche.TabStop = true;
            this.linkLabelFlankenschutzFuerWeiche.Text = "Flankenschutz";
            this.linkLabelFlankenschutzFuerWeiche.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelFlankenschutzFuerWeiche_LinkClicked);
            // 
            // groupBoxDurchrutschwegElement
            // 
            this.groupBoxDurchrutschwegElement.Controls.Add(this.buttonGoto);
            this.groupBoxDurchrutschwegElement.Controls.Add(this.panelDrop);
            this.groupBoxDurchrutschwegElement.Controls.Add(this.linkLabelDurchrutschwegElement);
            this.groupBoxDurchrutschwegElement.Controls.Add(this.listBoxDurchrutschwegElement);
            this.groupBoxDurchrutschwegElement.Location = new System.Drawing.Point(3, 3);
            this.groupBoxDurchrutschwegElement.Name = "groupBoxDurchrutschwegElement";
            this.groupBoxDurchrutschwegElement.Size = new System.Drawing.Size(270, 81);
            this.groupBoxDurchrutschwegElement.TabIndex = 39;
            this.groupBoxDurchrutschwegElement.TabStop = false;
            this.groupBoxDurchrutschwegElement.Text = "Durchrutschweg Element";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(211, 56);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 3;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // panelDrop
            // 
            this.panelDrop.AllowDrop = true;
            this.panelDrop.BackColor = System.Drawing.SystemColors.Control;
            this.panelDrop.Controls.Add(this.labelDrop);
            this.panelDrop.Location = new System.Drawing.Point(184, 16);
            this.panelDrop.Name = "panelDrop";
            this.panelDrop.Size = new System.Drawing.Size(77, 18);
            this.panelDrop.TabIndex = 2;
            // 
            // labelDrop
            // 
            this.labelDrop.AllowDrop = true;
            this.labelDrop.AutoSize = true;
            this.labelDrop.ForeColor = System.Drawing.Color.DarkOrange;
            this.labelDrop.Location = new System.Drawing.Point(5, 3);
            this.labelDrop.Name = "labelDrop";
            this.labelDrop.Size = new System.Drawing.Size(68, 13);
            this.labelDrop.TabIndex = 0;
            this.labelDrop.Text = "Drop  Fläche";
            this.toolTip.SetToolTip(this.labelDrop, "Um ein anderes Durchrutschwegelement auszuwählen, ziehen sie dieses von links auf die Dropfläche");
            this.labelDrop.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelDrop_DragDrop);
            this.labelDrop.DragOver += new System.Windows.Forms.DragEventHandler(this.labelDrop_DragOver);
            // 
            // linkLabelDurchrutschwegElement
            // 
            this.linkLabelDurchrutschwegElement.AutoSize = true;
            this.linkLabelDurchrutschwegElement.Location = new System.Drawing.Point(196, 40);
            this.linkLabelDurchrutschwegElement.Name = "linkLabelDurchrutschwegElement";
            this.linkLabelDurchrutschwegElement.Size = new System.Drawing.Size(67, 13);
            this.linkLabelDurchrutschwegElement.TabIndex = 1;
            this.linkLabelDurchrutschwegElement.TabStop = true;
            this.linkLabelDurchrutschwegElement.Text = "DW Element";
            this.linkLabelDurchrutschwegElement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelDurchrutschwegElement_LinkClicked);
            // 
            // toolTip
            // 
            this.toolTip.AutoPopDelay = 10000;
            this.toolTip.InitialDelay = 500;
            this.toolTip.IsBalloon = true;
            this.toolTip.ReshowDelay = 100;
            this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
            this.toolTip.ToolTipTitle = "Anderes Durchrutschwegelement auswählen";
            // 
            // groupBoxWeichenantrieb
            // 
            this.groupBoxWeichenantrieb.Controls.Add(this.radioButtonCD_B);
            this.groupBoxWeichenantrieb.Controls.Add(this.radioButtonAB_A);
            this.groupBoxWeichenantrieb.Controls.Add(this.linkLabelWeichenantrieb);
            this.groupBoxWeichenantrieb.Location = new System.Drawing.Point(488, 90);
            this.groupBoxWeichenantrieb.Name = "groupBoxWeichenantrieb";
            this.groupBoxWeichenantrieb.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.groupBoxWeichenantrieb.Size = new System.Drawing.Size(158, 63);
            this.groupBoxWeichenantrieb.TabIndex = 44;
            this.groupBoxWeichenantrieb.TabStop = false;
            this.groupBoxWeichenantrieb.Text = "Weichenantrieb";
            this.groupBoxWeichenantrieb.Visible = false;
            // 
            // radioButtonCD_B
            // 
            this.radioButtonCD_B.AutoSize = true;
            this.radioButtonCD_B.Location = new System.Drawing.Point(12, 40);
            this.radioButtonCD_B.Name = "radioButtonCD_B";
            this.radioButtonCD_B.Size = new System.Drawing.Size(53, 17);
            this.radioButtonCD_B.TabIndex = 3;
            this.radioButtonCD_B.TabStop = true;
            this.radioButtonCD_B.Text = "CD_B";
            this.radioButtonCD_B.UseVisualStyleBackColor = true;
            this.radioButtonCD_B.CheckedChanged += new System.EventHandler(this.radioButtonCD_B_CheckedChanged);
            // 
            // radioButtonAB_A
            // 
            this.radioButtonAB_A.AutoSize = true;
            this.radioButtonAB_A.Location = new System.Drawing.Point(12, 18);
            this.radioButtonAB_A.Name = "radioButtonAB_A";
            this.radioButtonAB_A.Size = new System.Drawing.Size(52, 17);
            this.radioButtonAB_A.TabIndex = 3;
            this.radioButtonAB_A.TabStop = true;
            this.radioButtonAB_A.Text = "AB_A";
            this.radioButtonAB_A.UseVisualStyleBackColor = true;
            this.radioButtonAB_A.CheckedChanged += new System.EventHandler(this.radioButtonAB_A_CheckedChanged);
            // 
            // linkLabelWeichenantrieb
            // 
            this.linkLabelWeichenantrieb.AutoSize = true;
            this.linkLabelWeichenantrieb.Location = new System.Drawing.Point(112, 22);
            this.linkLabelWeichenantrieb.Name = "linkLabelWeichenantrieb";
            this.linkLabelWeichenantrieb.Size = new System.Drawing.Size(40, 13);
            this.linkLabelWeichenantrieb.TabIndex = 2;
            this.linkLabelWeichenantrieb.TabStop = true;
            this.linkLabelWeichenantrieb.Text = "Antrieb";
            this.linkLabelWeichenantrieb.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelWeichenantrieb_LinkClicked);
            // 
            // groupBoxBUE
            // 
            this.groupBoxBUE.Controls.Add(this.groupBoxBUEGleis);
            this.groupBoxBUE.Controls.Add(this.checkBoxBUEEINFahrstr);
            this.groupBoxBUE.Controls.Add(this.groupBoxEinschaltungKontakt);
            this.groupBoxBUE.Controls.Add(this.groupBoxEinschaltungGFM);
            this.groupBoxBUE.Location = new System.Drawing.Point(4, 264);
            this.groupBoxBUE.Name = "groupBoxBUE";
            this.groupBoxBUE.Size = new System.Drawing.Size(722, 103);
            this.groupBoxBUE.TabIndex = 45;
            this.groupBoxBUE.TabStop = false;
            this.groupBoxBUE.Text = "Bahnübergang";
            this.groupBoxBUE.Visible = false;
            // 
            // groupBoxBUEGleis
            // 
            this.groupBoxBUEGleis.Controls.Add(this.linkLabelBUEGleis);
            this.groupBoxBUEGleis.Controls.Add(this.radioButtonBUEGleis2);
            this.groupBoxBUEGleis.Controls.Add(this.radioButtonBUEGleis1);
            this.groupBoxBUEGleis.Location = new System.Drawing.Point(557, 37);
            this.groupBoxBUEGleis.Name = "groupBoxBUEGleis";
            this.groupBoxBUEGleis.Size = new System.Drawing.Size(155, 60);
            this.groupBoxBUEGleis.TabIndex = 30;
            this.groupBoxBUEGleis.TabStop = false;
            this.groupBoxBUEGleis.Text = "BÜ Gleis";
            // 
            // linkLabelBUEGleis
            // 
            this.linkLabelBUEGleis.AutoSize = true;
            this.linkLabelBUEGleis.Location = new System.Drawing.Point(79, 26);
            this.linkLabelBUEGleis.Name = "linkLabelBUEGleis";
            this.linkLabelBUEGleis.Size = new System.Drawing.Size(48, 13);
            this.linkLabelBUEGleis.TabIndex = 2;
            this.linkLabelBUEGleis.TabStop = true;
            this.linkLabelBUEGleis.Text = "BÜ Gleis";
            this.linkLabelBUEGleis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBUEGleis_LinkClicked);
            // 
            // radioButtonBUEGleis2
            // 
            this.radioButtonBUEGleis2.AutoSize = true;
            this.radioButtonBUEGleis2.Location = new System.Drawing.Point(7, 37);
            this.radioButtonBUEGleis2.Name = "radioButtonBUEGleis2";
            this.radioButtonBUEGleis2.Size = new System.Drawing.Size(57, 17);
            this.radioButtonBUEGleis2.TabIndex = 0;
            this.radioButtonBUEGleis2.TabStop = true;
            this.radioButtonBUEGleis2.Text = "Gleis 2";
            this.radioButtonBUEGleis2.UseVisualStyleBackColor = true;
            this.radioButtonBUEGleis2.CheckedChanged += new System.EventHandler(this.radioButtonBUEGleis2_CheckedChanged);
            // 
            // radioButtonBUEGleis1
            // 
            this.radioButtonBUEGleis1.AutoSize = true;
            this.radioButtonBUEGleis1.Location = new System.Drawing.Point(7, 15);
            this.radioButtonBUEGleis1.Name = "radioButtonBUEGleis1";
            this.radioButtonBUEGleis1.Size = new System.Drawing.Size(57, 17);
            this.radioButtonBUEGleis1.TabIndex = 0;
            this.radioButtonBUEGleis1.TabStop = true;
            this.radioButtonBUEGleis1.Text = "Gleis 1";
            this.radioButtonBUEGleis1.UseVisualStyleBackColor = true;
            this.radioButtonBUEGleis1.CheckedChanged += new System.EventHandler(this.radioButtonBUEGleis1_CheckedChanged);
            // 
            // checkBoxBUEEINFahrstr
            // 
            this.checkBoxBUEEINFahrstr.AutoSize = true;
            this.checkBoxBUEEINFahrstr.Location = new System.Drawing.Point(556, 16);
            this.checkBoxBUEEINFahrstr.Name = "checkBoxBUEEINFahrstr";
            this.checkBoxBUEEINFahrstr.Size = new System.Drawing.Size(161, 17);
            this.checkBoxBUEEINFahrstr.TabIndex = 29;
            this.checkBoxBUEEINFahrstr.Text = "BÜ EIN mit Einstellen Fahrstr";
            this.checkBoxBUEEINFahrstr.UseVisualStyleBackColor = true;
            this.checkBoxBUEEINFahrstr.CheckedChanged += new System.EventHandler(this.checkBoxBUEEINFahrstr_CheckedChanged);
            // 
            // groupBoxEinschaltungKontakt
            // 
            this.groupBoxEinschaltungKontakt.Controls.Add(this.buttonKontaktEIN);
            this.groupBoxEinschaltungKontakt.Controls.Add(this.linkLabelKontaktEIN);
            this.groupBoxEinschaltungKontakt.Controls.Add(this.listBoxEinschaltungKontakt);
            this.groupBoxEinschaltungKontakt.Location = new System.Drawing.Point(276, 16);
            this.groupBoxEinschaltungKontakt.Name = "groupBoxEinschaltungKontakt";
            this.groupBoxEinschaltungKontakt.Size = new System.Drawing.Size(269, 81);
            this.groupBoxEinschaltungKontakt.TabIndex = 28;
            this.groupBoxEinschaltungKontakt.TabStop = false;
            this.groupBoxEinschaltungKontakt.Text = "BÜ EIN mit Belegung von Kontakt";
            // 
            // buttonKontaktEIN
            // 
            this.buttonKontaktEIN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonKontaktEIN.BackColor = System.Drawing.SystemColors.Control;
            this.buttonKontaktEIN.BackgroundImage = Properties.Resources.GoLtrHS;
            this.buttonKontaktEIN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonKontaktEIN.Location = new System.Drawing.Point(208, 17);
            this.buttonKontaktEIN.Name = "buttonKontaktEIN";
            this.buttonKontaktEIN.Size = new System.Drawing.Size(25, 20);
            this.buttonKontaktEIN.TabIndex = 7;
            this.buttonKontaktEIN.UseVisualStyleBackColor = false;
            this.buttonKontaktEIN.EnabledChanged += new System.EventHandler(this.buttonKontaktEIN_EnabledChanged);
            this.buttonKontaktEIN.Click += new System.EventHandler(this.buttonKontaktEIN_Click);
            // 
            // linkLabelKontaktEIN
            // 
            this.linkLabelKontaktEIN.AutoSize = true;
            this.linkLabelKontaktEIN.Location = new System.Drawing.Point(190, 41);
            this.linkLabelKontaktEIN.Name = "linkLabelKontaktEIN";
            this.linkLabelKontaktEIN.Size = new System.Drawing.Size(65, 13);
            this.linkLabelKontaktEIN.TabIndex = 1;
            this.linkLabelKontaktEIN.TabStop = true;
            this.linkLabelKontaktEIN.Text = "Kontakt EIN";
            this.linkLabelKontaktEIN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKontaktEIN_LinkClicked);
            // 
            // groupBoxEinschaltungGFM
            // 
            this.groupBoxEinschaltungGFM.Controls.Add(this.buttonGFMEIN);
            this.groupBoxEinschaltungGFM.Controls.Add(this.linkLabelGFMEIN);
            this.groupBoxEinschaltungGFM.Controls.Add(this.listBoxEinschaltungGFM);
            this.groupBoxEinschaltungGFM.Location = new System.Drawing.Point(6, 16);
            this.groupBoxEinschaltungGFM.Name = "groupBoxEinschaltungGFM";
            this.groupBoxEinschaltungGFM.Size = new System.Drawing.Size(264, 81);
            this.groupBoxEinschaltungGFM.TabIndex = 27;
            this.groupBoxEinschaltungGFM.TabStop = false;
            this.groupBoxEinschaltungGFM.Text = "BÜ EIN mit Belegung von GFM";
            // 
            // buttonGFMEIN
            // 
            this.buttonGFMEIN.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGFMEIN.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGFMEIN.BackgroundImage = Properties.Resources.GoLtrHS;
            this.buttonGFMEIN.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGFMEIN.Location = new System.Drawing.Point(204, 17);
            this.buttonGFMEIN.Name = "buttonGFMEIN";
            this.buttonGFMEIN.Size = new System.Drawing.Size(25, 20);
            this.buttonGFMEIN.TabIndex = 6;
            this.buttonGFMEIN.UseVisualStyleBackColor = false;
            this.buttonGFMEIN.EnabledChanged += new System.EventHandler(this.buttonGFMEIN_EnabledChanged);
            this.buttonGFMEIN.Click += new System.EventHandler(this.buttonGFMEIN_Click);
            // 
            // linkLabelGFMEIN
            // 
            this.linkLabelGFMEIN.AutoSize = true;
            this.linkLabelGFMEIN.Location = new System.Drawing.Point(191, 40);
            this.linkLabelGFMEIN.Name = "linkLabelGFMEIN";
            this.linkLabelGFMEIN.Size = new System.Drawing.Size(51, 13);
            this.linkLabelGFMEIN.TabIndex = 1;
            this.linkLabelGFMEIN.TabStop = true;
            this.linkLabelGFMEIN.Text = "GFM EIN";
            this.linkLabelGFMEIN.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGFMEIN_LinkClicked);
            // 
            // labelFlankenschutzFehlt
            // 
            this.labelFlankenschutzFehlt.ForeColor = System.Drawing.Color.Red;
            this.labelFlankenschutzFehlt.Location = new System.Drawing.Point(279, 162);
            this.labelFlankenschutzFehlt.Name = "labelFlankenschutzFehlt";
            this.labelFlankenschutzFehlt.Size = new System.Drawing.Size(428, 44);
            this.labelFlankenschutzFehlt.TabIndex = 46;
            this.labelFlankenschutzFehlt.Text = "In den DWeg Elementen dieses DWegs  findet sich kein Element, das diesem DWeg Element Flankenschutz bietet. Beim Einstellen der Fahrstrasse kommt das Startsignal deshalb nicht auf Fahrt!";
            this.labelFlankenschutzFehlt.Visible = false;
            // 
            // checkBoxKeinVerschluss
            // 
            this.checkBoxKeinVerschluss.AutoSize = true;
            this.checkBoxKeinVerschluss.Location = new System.Drawing.Point(6, 40);
            this.checkBoxKeinVerschluss.Name = "checkBoxKeinVerschluss";
            this.checkBoxKeinVerschluss.Size = new System.Drawing.Size(101, 17);
            this.checkBoxKeinVerschluss.TabIndex = 5;
            this.checkBoxKeinVerschluss.Text = "Kein Verschluss";
            this.checkBoxKeinVerschluss.UseVisualStyleBackColor = true;
            this.checkBoxKeinVerschluss.CheckedChanged += new System.EventHandler(this.checkBoxKeinVerschluss_CheckedChanged);
            // 
            // linkLabelKeinVerschluss
            // 
            this.linkLabelKeinVerschluss.AutoSize = true;
            this.linkLabelKeinVerschluss.Location = new System.Drawing.Point(117, 40);
            this.linkLabelKeinVerschluss.Name = "linkLabelKeinVerschluss";
            this.linkLabelKeinVerschluss.Size = new System.Drawing.Size(81, 13);
            this.linkLabelKeinVerschluss.TabIndex = 4;
            this.linkLabelKeinVerschluss.TabStop = true;
            this.linkLabelKeinVerschluss.Text = "kein Verschluss";
            this.linkLabelKeinVerschluss.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelKeinVerschluss_LinkClicked);
            // 
            // Durchrutschwegelement
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.labelFlankenschutzFehlt);
            this.Controls.Add(this.groupBoxBUE);
            this.Controls.Add(this.groupBoxWeichenantrieb);
            this.Controls.Add(this.groupBoxDurchrutschwegElement);
            this.Controls.Add(this.groupBoxFlankenschutzFuerWeiche);
            this.Controls.Add(this.groupBoxVerwendungsrichtung);
            this.Controls.Add(this.groupBoxFlags);
            this.Controls.Add(this.groupBoxRequiredState);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "Durchrutschwegelement";
            this.Size = new System.Drawing.Size(729, 385);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxRequiredState.ResumeLayout(false);
            this.groupBoxRequiredState.PerformLayout();
            this.groupBoxFlags.ResumeLayout(false);
            this.groupBoxFlags.PerformLayout();
            this.groupBoxVerwendungsrichtung.ResumeLayout(false);
            this.groupBoxVerwendungsrichtung.PerformLayout();
            this.groupBoxFlankenschutzFuerWeiche.ResumeLayout(false);
            this.groupBoxFlankenschutzFuerWeiche.PerformLayout();
            this.groupBoxDurchrutschwegElement.ResumeLayout(false);
            this.groupBoxDurchrutschwegElement.PerformLayout();
            this.panelDrop.ResumeLayout(false);
            this.panelDrop.PerformLayout();
            this.groupBoxWeichenantrieb.ResumeLayout(false);
            this.groupBoxWeichenantrieb.PerformLayout();
            this.groupBoxBUE.ResumeLayout(false);
            this.groupBoxBUE.PerformLayout();
            this.groupBoxBUEGleis.ResumeLayout(false);
            this.groupBoxBUEGleis.PerformLayout();
            this.groupBoxEinschaltungKontakt.ResumeLayout(false);
            this.groupBoxEinschaltungKontakt.PerformLayout();
            this.groupBoxEinschaltungGFM.ResumeLayout(false);
            this.groupBoxEinschaltungGFM.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
