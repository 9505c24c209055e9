/*
 * Edits one route-like object in a WinForms panel: a Zugstrasse, Rangierstrasse,
 * Mittelweichenteilfahrstrasse or Blockabschnitt, reached through IFahrstrasse. SetObjRef hands
 * over the object, and GetValuesFromObj fills every list from the global Form1.m_estwRoot
 * collections, selects the entries whose bracketed ID matches the object's fields, and sets
 * ErrorProvider marks. User edits change only the controls and set ValueChanged, which enables the
 * apply button. SetValuesToObj later writes the controls back by cutting the ID out of each "[ID]
 * text" item. Init must run before a non-null object is loaded, because loading writes to the main
 * form's type label. m_bGuiUpdate is held true while this control refreshes the main form, so
 * CheckValueChanged does not prompt during that refresh.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// The panel keeps no copy of the route data. Values live only in the controls until
    /// SetValuesToObj writes them into the referenced object in place.
    /// </summary>
    public class Fahrstrasse : UserControl
    {
        /// <summary>
        /// The object being edited, or null. It is set only through SetObjRef, and the validation
        /// handlers read it directly.
        /// </summary>
        private IFahrstrasse m_objRef = null;
        /// <summary>
        /// Backing field for ValueChanged. Use the property so that the apply button's state
        /// follows the flag.
        /// </summary>
        private bool m_bValueChanged = false;
        /// <summary>
        /// Main form passed to Init. It is used for the type label, for UpdateFahrstrassen and for
        /// SelectTreeView.
        /// </summary>
        private Form1 m_frmForm1;
        /// <summary>
        /// True only while this control itself calls Form1.UpdateFahrstrassen. While it is set,
        /// CheckValueChanged returns false without asking the user.
        /// </summary>
        private bool m_bGuiUpdate = false;
        /// <summary>
        /// Index of the "[nicht vorhanden]" entry in the Anrueckabschnitt list. It is added first
        /// to a freshly cleared list, so the index is 0.
        /// </summary>
        private int m_nVhAnrueckabschnittIndex = -1;
        /// <summary>
        /// Index of the "[nicht vorhanden]" entry in the partial-route list. As with the
        /// Anrueckabschnitt list it is added first after clearing, so it is 0.
        /// </summary>
        private int m_nVhMwTeilfahrstrIndex = -1;
        /// <summary>
        /// Holds one error text per control. Setting "" removes the mark, and every validation path
        /// below either sets or clears the mark for its control.
        /// </summary>
        private ErrorProvider errorProvider;
        private GroupBox groupBoxStellbefehl;
        private LinkLabel linkLabelStellbefehl;
        private TextBox textBoxStellbefehl;
        private Button buttonCancel;
        private Button buttonApply;
        private GroupBox groupBoxName;
        private LinkLabel linkLabelName;
        private TextBox textBoxName;
        private GroupBox groupBoxStart;
        private LinkLabel linkLabelStartgruppe;
        private ListBox listBoxStartgruppe;
        private GroupBox groupBoxZielgruppe;
        private LinkLabel linkLabelZielgruppe;
        private ListBox listBoxZielgruppe;
        private GroupBox groupBoxMittelweichenteilfahrstrassen;
        private LinkLabel linkLabelMittelweichenteilfahrstrassen;
        private ListBox listBoxMittelweichenteilfahrstrassen;
        private GroupBox groupBoxUmfahrstrasse;
        private CheckBox checkBoxUmfahrstrasse;
        private LinkLabel linkLabelUmfahrstrasse;
        private GroupBox groupBoxUmfahrelement;
        private ListBox listBoxUmfahrelement;
        private LinkLabel linkLabelLupenbilder;
        private ListBox listBoxLupenbilder;
        private LinkLabel linkLabelBereichsuebersichten;
        private ListBox listBoxBereichsuebersicht;
        private GroupBox groupBoxAnrueckabschnitt;
        private LinkLabel linkLabelAnrueckabschnitt;
        private ListBox listBoxAnrueckabschnitt;
        private Button buttonGoto;
        private Button buttonGoto2;
        private Button buttonGoto3;
        private Button buttonGoto4;
        private GroupBox groupBoxLupenbilder;
        private GroupBox groupBoxBereichsuebersichten;
        private LinkLabel linkLabelUmfahrelement;
        private GroupBox groupBoxRegelDWeg;
        private LinkLabel linkLabelRegelDWeg;
        private TextBox textBoxRegelDWeg;
        private Label labelStellbefehl;

        /// <summary>
        /// Accepts letters, digits, underscore, space, dot and hyphen in any count, including none.
        /// The name box checks it on Validating, so an empty name passes here and is flagged only
        /// by the TextChanged check.
        /// </summary>
        private readonly Regex m_ValidateInputs = new Regex(@"^[0-9A-Za-z_ .-]*$");


        /// <summary>
        /// Two digits, one or more digits or capitals, a literal dot, optional W, optional G, up to
        /// three digits or spaces, an optional space, two digits, then one or more digits or
        /// capitals. For example "12A.34B" matches with every optional part empty. Both Zugstrasse
        /// and Blockabschnitt objects are checked against it.
        /// </summary>
        private readonly Regex m_ValidateStellbefehlZugstr = new Regex(@"^[0-9]{2,2}[0-9A-Z]+\.[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Z]+$");
        /// <summary>
        /// The same pattern with a hyphen in place of the dot, for example "12A-34B". It applies to
        /// Rangierstrasse and Mittelweichenteilfahrstrasse objects, which also get "-" as separator
        /// in the suggested Stellbefehl.
        /// </summary>
        private readonly Regex m_ValidateStellbefehlRangierstr = new Regex(@"^[0-9]{2,2}[0-9A-Z]+\-[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Z]+$");

        /// <summary>
        /// Only builds the controls. Init and then SetObjRef must follow before the panel shows any
        /// data.
        /// </summary>
        public Fahrstrasse()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be called before SetObjRef receives a non-null object, because GetValuesFromObj
        /// writes m_frmForm1.labelEditObjectType.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }

        /// <summary>
        /// The setter copies the flag into buttonApply.Enabled. Every edit handler that sets it
        /// true therefore enables "Übernehmen", and SetValuesToObj disables the button again by
        /// resetting it.
        /// </summary>
        public bool ValueChanged
        {
            get { return m_bValueChanged; }
            set {
                m_bValueChanged = value;
                if (m_bValueChanged == true)
                {
                    this.buttonApply.Enabled = true;
                }
                else
                {
                    this.buttonApply.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Reloads the controls only when a different object arrives. Passing the same object again
        /// keeps the unsaved edits in the controls. Passing null only drops the reference and
        /// leaves the controls showing the old values.
        /// </summary>
        public void SetObjRef( IFahrstrasse obj )
        {
            // The comparison has to happen before the assignment, because after it m_objRef and
            // obj are always equal.
            Boolean changed = m_objRef != obj;

            if (obj != null)
            {
                m_objRef = obj;

                if (changed == true)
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
        /// Rebuilds every list from Form1.m_estwRoot, shows or hides groups by route kind, re-runs
        /// the validations and sets the type label. The control assignments fire the TextChanged
        /// and SelectedValueChanged handlers, which set ValueChanged to true. The last step
        /// therefore recomputes ValueChanged from the loaded state.
        /// </summary>
        private void GetValuesFromObj()
        {

            if (m_objRef != null)
            {
                // These text boxes are filled before any list selection is made. The selection
                // handlers fired below fill only empty boxes, so loaded values survive unless the
                // object's own values are empty.
                this.textBoxName.Text = m_objRef.Name;
                this.textBoxStellbefehl.Text = m_objRef.Stellbefehl;

                // Startgruppen-Listbox füllen
                this.listBoxStartgruppe.Items.Clear();
                // The counts are read once and reused for the start list and the target list.
                int wgcnt = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
                int stgcnt = Form1.m_estwRoot.AllStreckengruppen.Length;
                int gfgcnt = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;

                // Read with De Morgan, the test is true for a Mittelweichenteilfahrstrasse,
                // Rangierstrasse, Zugstrasse or Blockabschnitt. For each of these kinds the route
                // groups are offered after filtering by AllowAddOfFahrstrStartGrp.
                if (!(!m_objRef.IsMittelweichenteilfahrstrasse() && !m_objRef.IsRangierstrasse() && !m_objRef.IsZugstrasse()) || m_objRef.IsBlockabschnitt())
                {
                    for (int i = 0; i < wgcnt; i++)
                    {
                        ESTWRootFahrstrassengruppe fstrgrp = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        if (!String.IsNullOrEmpty(fstrgrp.ID) == true)
                        {
                            if (this.AllowAddOfFahrstrStartGrp(fstrgrp) == true)
                            {
                                // Every list item has the form "[ID] text". SetValuesToObj and the
                                // Goto buttons rely on it to cut the ID at the first "]".
                                this.listBoxStartgruppe.Items.Add("[" + fstrgrp.ID + "] " + fstrgrp.Stellbefehl);
                            }
                        }
                    }
                }

                // Streckengruppen join the start list only for Rangierstrasse, Zugstrasse or
                // Blockabschnitt. Unlike the target list at the matching step, a
                // Mittelweichenteilfahrstrasse does not get them here.
                if (!(!m_objRef.IsRangierstrasse() && !m_objRef.IsZugstrasse()) || m_objRef.IsBlockabschnitt())
                {
                    for (int i = 0; i < stgcnt; i++)
                    {
                        ESTWRootStreckengruppe strgrp = Form1.m_estwRoot.AllStreckengruppen[i];
                        if (!String.IsNullOrEmpty(strgrp.ID) == true)
                        {
                            this.listBoxStartgruppe.Items.Add("[" + strgrp.ID + "] " + strgrp.Stellbefehl);
                        }
                    }

                }

                // Relais block groups are offered as start only for a Zugstrasse.
                if (m_objRef.IsZugstrasse())
                {
                    for (int i = 0; i < gfgcnt; i++)
                    {
                        ESTWRootRelaisBlockgruppe gfgrp = Form1.m_estwRoot.AllRelaisBlockgruppen[i];
                        if (!String.IsNullOrEmpty(gfgrp.ID) == true)
                        {
                            this.listBoxStartgruppe.Items.Add("[" + gfgrp.ID + "] " + gfgrp.Stellbefehl);
                        }
                    }
                }

                // The mark is set first and cleared only when the stored Start is found. The
                // search text includes the closing bracket, so Start "A1" looks for "[A1]" and
                // does not hit "[A10] ...", because FindString matches prefixes without regard to
                // case.
                this.errorProvider.SetError(this.listBoxStartgruppe, "Auswahl fehlt");
                if (!String.IsNullOrEmpty(m_objRef.Start))
                {
                    int idx = this.listBoxStartgruppe.FindString("[" + m_objRef.Start + "]");
                    if (idx >= 0)
                    {
                        // Setting SelectedIndex fires listBoxStartgruppe_SelectedValueChanged. At
                        // that moment the target list still holds the previous object's items,
                        // because it is rebuilt only below.
                        this.listBoxStartgruppe.SelectedIndex = idx;
                        this.errorProvider.SetError(this.listBoxStartgruppe, "");
                        this.buttonGoto.Enabled = true;
                    }
                    else
                    {
                        this.buttonGoto.Enabled = false;
                    }
                }
                else
                {
                    this.buttonGoto.Enabled = false;
                }

                // Zielgruppen-Listbox füllen
                this.listBoxZielgruppe.Items.Clear();

                // Uses the same kind test as the start list, but AllowAddOfFahrstrZielGrp does the
                // filtering, so the accepted group types differ.
                if (!(!m_objRef.IsMittelweichenteilfahrstrasse() && !m_objRef.IsRangierstrasse() && !m_objRef.IsZugstrasse()) || m_objRef.IsBlockabschnitt())
                {
                    for (int i = 0; i < wgcnt; i++)
                    {
                        ESTWRootFahrstrassengruppe fstrgrp = Form1.m_estwRoot.AllFahrstrassengruppen[i];
                        if (!String.IsNullOrEmpty(fstrgrp.ID) == true)
                        {
                            if (this.AllowAddOfFahrstrZielGrp(fstrgrp) == true)
                            {
                                this.listBoxZielgruppe.Items.Add("[" + fstrgrp.ID + "] " + fstrgrp.Stellbefehl);
                            }
                        }
                    }
                }

                // Here a Mittelweichenteilfahrstrasse also gets the Streckengruppen, unlike the
                // start list.
                if (!(!m_objRef.IsMittelweichenteilfahrstrasse() && !m_objRef.IsRangierstrasse() && !m_objRef.IsZugstrasse()) || m_objRef.IsBlockabschnitt())
                {
                    for (int i = 0; i < stgcnt; i++)
                    {
                        ESTWRootStreckengruppe strgrp = Form1.m_estwRoot.AllStreckengruppen[i];
                        if (!String.IsNullOrEmpty(strgrp.ID) == true)
                        {
                            this.listBoxZielgruppe.Items.Add("[" + strgrp.ID + "] " + strgrp.Stellbefehl);
                        }
                    }
                }

                if (m_objRef.IsZugstrasse())
                {
                    for (int i = 0; i < gfgcnt; i++)
                    {
                        ESTWRootRelaisBlockgruppe gfgrp = Form1.m_estwRoot.AllRelaisBlockgruppen[i];
                        if (!String.IsNullOrEmpty(gfgrp.ID) == true)
                        {
                            this.listBoxZielgruppe.Items.Add("[" + gfgrp.ID + "] " + gfgrp.Stellbefehl);
                        }
                    }
                }

                // Same rule as the start list: the mark stays on unless the stored Ziel is found,
                // and the Goto button follows the result.
                this.errorProvider.SetError(this.listBoxZielgruppe, "Auswahl fehlt");
                if (!String.IsNullOrEmpty(m_objRef.Ziel))
                {
                    int idx = this.listBoxZielgruppe.FindString("[" + m_objRef.Ziel + "]");
                    if (idx >= 0)
                    {
                        this.listBoxZielgruppe.SelectedIndex = idx;
                        this.errorProvider.SetError(this.listBoxZielgruppe, "");
                        this.buttonGoto2.Enabled = true;
                    }
                    else
                    {
                        this.buttonGoto2.Enabled = false;
                    }
                }
                else
                {
                    this.buttonGoto2.Enabled = false;
                }

                // Umfahrelemente-Listbox füllen
                if (!String.IsNullOrEmpty(m_objRef.Umfahrelement) == true)
                {
                    // Setting Checked fires checkBoxUmfahrstrasse_CheckedChanged when the state
                    // flips, and that handler fills the list the same way. The list is cleared and
                    // rebuilt right below in either case, so both paths end with the same items.
                    this.checkBoxUmfahrstrasse.Checked = true;
                    this.listBoxUmfahrelement.Enabled = true;

                    this.listBoxUmfahrelement.Items.Clear();
                    
                    // The list holds all Weichengruppen first and then all Gleisgruppen, each
                    // shown with its Stellbefehl.
                    int wecnt = Form1.m_estwRoot.AllWeichengruppen.Length;
                    for (int i = 0; i < wecnt; i++)
                    {
                        ESTWRootWeichengruppe wegms = Form1.m_estwRoot.AllWeichengruppen[i];
                        if (!String.IsNullOrEmpty(wegms.ID) == true)
                        {
                            this.listBoxUmfahrelement.Items.Add("[" + wegms.ID + "] " + wegms.Stellbefehl);
                        }
                    }

                    int glscnt = Form1.m_estwRoot.AllGleisgruppen.Length;
                    for (int i = 0; i < glscnt; i++)
                    {
                        ESTWRootGleisgruppe glsgrp = Form1.m_estwRoot.AllGleisgruppen[i];
                        if (!String.IsNullOrEmpty(glsgrp.ID) == true)
                        {
                            this.listBoxUmfahrelement.Items.Add("[" + glsgrp.ID + "] " + glsgrp.Stellbefehl);
                        }
                    }

                    // An Umfahrelement ID that is no longer in either collection leaves nothing
                    // selected. The mark below then reports "Auswahl fehlt".
                    int idx = this.listBoxUmfahrelement.FindString("[" + m_objRef.Umfahrelement + "]");
                    if (idx >= 0)
                    {
                        this.listBoxUmfahrelement.SelectedIndex = idx;
                        this.buttonGoto3.Enabled = true;
                    }
                    else
                    {
                        this.buttonGoto3.Enabled = false;
                    }

                    if (this.listBoxUmfahrelement.SelectedIndex == -1)
                    {
                        this.errorProvider.SetError(this.listBoxUmfahrelement, "Auswahl fehlt");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.listBoxUmfahrelement, "");
                    }
                }
                else
                {
                    // With no stored Umfahrelement the list is emptied and disabled.
                    // SetValuesToObj then stores null, because the box is unchecked.
                    this.checkBoxUmfahrstrasse.Checked = false;
                    this.listBoxUmfahrelement.Items.Clear();
                    this.errorProvider.SetError(this.listBoxUmfahrelement, "");
                    this.listBoxUmfahrelement.Enabled = false;
                    this.buttonGoto3.Enabled = false;
                }

                // Anrueckabschnitt-Listbox füllen
                if (m_objRef.IsBlockabschnitt() || m_objRef.IsZugstrasse() == true)
                {
                    // The group is visible only for a Blockabschnitt or a Zugstrasse. For other
                    // kinds the else branch empties the list, so its SelectedIndex is -1 and
                    // SetValuesToObj stores null.
                    this.groupBoxAnrueckabschnitt.Visible = true;

                    this.listBoxAnrueckabschnitt.Items.Clear();

                    this.errorProvider.SetError(this.listBoxAnrueckabschnitt, "");

                    // The placeholder lands at index 0. SetValuesToObj accepts only indexes above
                    // 0, so choosing it stores null.
                    this.m_nVhAnrueckabschnittIndex = this.listBoxAnrueckabschnitt.Items.Add("[nicht vorhanden]");

                    int gfscnt = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int i = 0; i < gfscnt; i++)
                    {
                        ESTWRootGleisfreimeldegruppe gfsgrp = Form1.m_estwRoot.AllGleisfreimeldegruppen[i];
                        if (!String.IsNullOrEmpty(gfsgrp.ID) == true)
                        {
                            // Gleisfreimeldegruppen and the Gleiskontakte that follow are shown
                            // with their Name, not with a Stellbefehl as in the other lists.
                            this.listBoxAnrueckabschnitt.Items.Add("[" + gfsgrp.ID + "] " + gfsgrp.Name );
                        }
                    }

                    int gkcnt = Form1.m_estwRoot.AllGleiskontakte.Length;
                    for (int i = 0; i < gkcnt; i++)
                    {
                        ESTWRootGleiskontakt gk = Form1.m_estwRoot.AllGleiskontakte[i];
                        if (!String.IsNullOrEmpty(gk.ID) == true)
                        {
                            this.listBoxAnrueckabschnitt.Items.Add("[" + gk.ID + "] " + gk.Name);
                        }
                    }

                    if (!String.IsNullOrEmpty(m_objRef.AnrueckabschnittProperty))
                    {
                        int idx = this.listBoxAnrueckabschnitt.FindString("[" + m_objRef.AnrueckabschnittProperty + "]");
                        if (idx >= 0)
                        {
                            this.listBoxAnrueckabschnitt.SelectedIndex = idx;
                        }


                        // Index 0 is reached only if the stored value is the placeholder text
                        // itself. A value that is not found leaves the index at -1 in the freshly
                        // cleared list and gets the error mark.
                        if (this.listBoxAnrueckabschnitt.SelectedIndex == 0)
                        {
                            this.errorProvider.SetError(this.listBoxAnrueckabschnitt, "");
                            this.buttonGoto4.Enabled = false;
                        }
                        else if (this.listBoxAnrueckabschnitt.SelectedIndex > 0)
                        {
                            this.errorProvider.SetError(this.listBoxAnrueckabschnitt, "");
                            this.buttonGoto4.Enabled = true;
                        }
                        else
                        {
                            this.errorProvider.SetError(this.listBoxAnrueckabschnitt, "Auswahl fehlt");
                            this.buttonGoto4.Enabled = false;
                        }
                    }
                    else
                    {
                        // An empty stored value selects the placeholder, meaning none. The error
                        // mark was already cleared above.
                        this.listBoxAnrueckabschnitt.SelectedIndex = m_nVhAnrueckabschnittIndex;
                        this.buttonGoto4.Enabled = false;
                    }

                }
                else
                {
                    this.groupBoxAnrueckabschnitt.Visible = false;
                    this.listBoxAnrueckabschnitt.Items.Clear();
                }

                // Mittelweichenteilfahrstrassen-Listbox und RegelDWeg füllen
                if (m_objRef.IsZugstrasse() == true)
                {
                    // Partial routes and the Regel-Durchrutschweg exist only for a Zugstrasse. For
                    // other kinds both groups are hidden and the list is cleared in the else
                    // branch.
                    this.groupBoxMittelweichenteilfahrstrassen.Visible = true;
                    this.groupBoxRegelDWeg.Visible = true;

                    this.listBoxMittelweichenteilfahrstrassen.Items.Clear();

                    this.errorProvider.SetError(this.listBoxMittelweichenteilfahrstrassen, "");

                    this.m_nVhMwTeilfahrstrIndex = this.listBoxMittelweichenteilfahrstrassen.Items.Add("[nicht vorhanden]");

                    int mwfcnt = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
                    for (int i = 0; i < mwfcnt; i++)
                    {
                        IFahrstrasse mwfstr = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i];
                        if (!String.IsNullOrEmpty(mwfstr.ID) == true)
                        {
                            // Offers only the Mittelweichen partial routes whose Ziel equals this
                            // route's stored Start. For example, Start "S1" lists the routes with
                            // Ziel "S1". The stored Start is used, not the current list selection,
                            // so picking another start group does not refresh this list until the
                            // next load.
                            if (!String.IsNullOrEmpty(m_objRef.Start) && !String.IsNullOrEmpty(mwfstr.Ziel) && mwfstr.Ziel == m_objRef.Start)
                            {
                                this.listBoxMittelweichenteilfahrstrassen.Items.Add("[" + mwfstr.ID + "] " + mwfstr.Name);
                            }
                        }
                    }

                    // An empty stored value is shown as "D0". SetValuesToObj writes back the same
                    // default.
                    if (true == String.IsNullOrEmpty( m_objRef.RegelDurchrutschweg ) )
                    {
                        this.textBoxRegelDWeg.Text = "D0";
                    }
                    else
                    {
                        this.textBoxRegelDWeg.Text = m_objRef.RegelDurchrutschweg;
                    }

                    // idx > 0 leaves out the placeholder. Each stored ID that is found is added to
                    // the multi-selection. For each ID not found, the placeholder index is
                    // assigned instead. For example, with stored ["M1","M9"] and only "M1" listed
                    // at index 1, entry 1 is selected and no mark is set.
                    if (m_objRef.MittelweichenTeilfahrstr != null && m_objRef.MittelweichenTeilfahrstr.Length > 0)
                    {
                        bool bMwTeilfahrstrValid = false;
                        for (int i = m_objRef.MittelweichenTeilfahrstr.Length, j = 0; j < i; j++)
                        {
                            int idx = this.listBoxMittelweichenteilfahrstrassen.FindString("[" + m_objRef.MittelweichenTeilfahrstr[j] + "]");
                            if (idx > 0)
                            {
                                this.listBoxMittelweichenteilfahrstrassen.SetSelected(idx, true);
                                bMwTeilfahrstrValid = true;
                            }
                            else
                            {
                                this.listBoxMittelweichenteilfahrstrassen.SelectedIndex = m_nVhMwTeilfahrstrIndex;
                            }
                        }

                        if (bMwTeilfahrstrValid == false)
                        {
                            this.errorProvider.SetError(this.listBoxMittelweichenteilfahrstrassen, "Auswahl fehlt");
                        }
                    }
                    else
                    {
                        this.listBoxMittelweichenteilfahrstrassen.SelectedIndex = m_nVhMwTeilfahrstrIndex;
                    }
                }
                else
                {
                    this.groupBoxMittelweichenteilfahrstrassen.Visible = false;
                    this.listBoxMittelweichenteilfahrstrassen.Items.Clear();
                    this.groupBoxRegelDWeg.Visible = false;
                    // Non-Zugstrasse objects keep "D0" here. The check below then runs against
                    // "D0" for them too.
                    this.textBoxRegelDWeg.Text = "D0";
                }

                if (this.textBoxRegelDWeg.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxRegelDWeg, "Eingabewert fehlt");
                }
                else
                {
                    // Whether the text names an existing Stellbefehl is decided by the object's
                    // RegelDWegStellbefehlExist.
                    if (!m_objRef.RegelDWegStellbefehlExist(this.textBoxRegelDWeg.Text))
                    {
                        this.errorProvider.SetError(this.textBoxRegelDWeg, "Stellbefehl existiert nicht.");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.textBoxRegelDWeg, "");
                    }
                }



                // Lupenbild-Listbox füllen
                this.listBoxLupenbilder.Items.Clear();
                // A monitor image is listed when the first character of its ID equals the first
                // letter of the enum name. "Lupenbild" gives "L", so an ID such as "L03" lands
                // here, and "Bereichsuebersicht" gives "B" for the list below.
                this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
                int nmbcnt = Form1.m_estwRoot.AllMonitorbilder.Length;
                for (int i = 0; i < nmbcnt; i++)
                {
                    ESTWRootMonitorbild monbild = Form1.m_estwRoot.AllMonitorbilder[i];

                    if (monbild != null &&
                        !String.IsNullOrEmpty(monbild.ID) == true &&
                        monbild.ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Lupenbild.ToString().Substring(0, 1))
                    {
                        this.listBoxLupenbilder.Items.Add("[" + monbild.ID + "] " + monbild.Name);
                    }
                }

                if (m_objRef.Lupenbilder != null && m_objRef.Lupenbilder.Length > 0)
                {
                    // Each stored ID that is found is selected, and the mark is cleared after the
                    // first hit. IDs that are no longer listed are silently dropped and vanish
                    // from the object on the next save.
                    for (int i = m_objRef.Lupenbilder.Length, j = 0; j < i; j++)
                    {
                        int idx = this.listBoxLupenbilder.FindString("[" + m_objRef.Lupenbilder[j] + "]");
                        if (idx >= 0)
                        {
                            this.listBoxLupenbilder.SetSelected(idx, true);
                            this.errorProvider.SetError(this.listBoxLupenbilder, "");
                        }
                    }
                }

                // Bereichsuebersichten-Listbox füllen
                this.listBoxBereichsuebersicht.Items.Clear();
                this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
                for (int i = 0; i < nmbcnt; i++)
                {
                    ESTWRootMonitorbild monbild = Form1.m_estwRoot.AllMonitorbilder[i];

                    if (monbild != null &&
                        !String.IsNullOrEmpty(monbild.ID) == true &&
                        monbild.ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Bereichsuebersicht.ToString().Substring(0, 1))
                    {
                        this.listBoxBereichsuebersicht.Items.Add("[" + monbild.ID + "] " + monbild.Name);
                    }
                }

                // The single-choice overview keeps its "Auswahl fehlt" mark unless the stored ID
                // is found.
                if (!String.IsNullOrEmpty(m_objRef.Bereichsuebersicht))
                {
                    int idx = this.listBoxBereichsuebersicht.FindString("[" + m_objRef.Bereichsuebersicht + "]");
                    if (idx >= 0)
                    {
                        this.listBoxBereichsuebersicht.SelectedIndex = idx;
                        this.errorProvider.SetError(this.listBoxBereichsuebersicht, "");
                    }
                }



                // The same checks as textBoxName_TextChanged: empty first, then uniqueness as
                // judged by the object.
                if (this.textBoxName.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
                }
                else
                {
                    if (m_objRef.IsUniqueName(this.textBoxName.Text) == false)
                    {
                        this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.textBoxName, "");
                    }
                }

                // The checks run in a fixed order: empty, not all capitals, not unique, then the
                // pattern for the object's class. Only the first failing check sets its message.
                // The same order is used in textBoxStellbefehl_TextChanged, so both must be
                // changed together.
                if (this.textBoxStellbefehl.Text.Length == 0)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
                }
                else
                {
                    if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
                    {
                        this.errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                    }

                    else if (m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false)
                    {
                        this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                    }
                    else if (m_objRef is ESTWRootZugstrasse && m_ValidateStellbefehlZugstr.IsMatch(this.textBoxStellbefehl.Text) == false )
                    {
                        this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                    }
                    else if (m_objRef is ESTWRootBlockabschnitt && m_ValidateStellbefehlZugstr.IsMatch(this.textBoxStellbefehl.Text) == false)
                    {
                        this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                    }
                    else if (m_objRef is ESTWRootRangierstrasse && m_ValidateStellbefehlRangierstr.IsMatch(this.textBoxStellbefehl.Text) == false)
                    {
                        this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                    }
                    else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasse && m_ValidateStellbefehlRangierstr.IsMatch(this.textBoxStellbefehl.Text) == false)
                    {
                        this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                    }
                    else
                    {
                        this.errorProvider.SetError(this.textBoxStellbefehl, "");
                    }
                }

                // The "is" tests run in this order, so if a class derives from one of the later
                // ones, the first matching test decides the label.
                if (m_objRef is ESTWRootRangierstrasse)
                {
                    m_frmForm1.labelEditObjectType.Text = "Rangierstrasse";
                }
                else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasse)
                {
                    m_frmForm1.labelEditObjectType.Text = "Mittelweichenteilfahrstrasse";
                }
                else if (m_objRef is ESTWRootZugstrasse)
                {
                    m_frmForm1.labelEditObjectType.Text = "Zugstrasse";
                }
                else if (m_objRef is ESTWRootBlockabschnitt)
                {
                    m_frmForm1.labelEditObjectType.Text = "Blockabschnitt";
                }

                // Only the Stellbefehl text and, for a Zugstrasse, the Regel-Durchrutschweg are
                // compared. A Zugstrasse with an empty stored RegelDurchrutschweg shows "D0" and
                // so starts out as changed, with the apply button enabled.
                ValueChanged = (
                    this.textBoxStellbefehl.Text != m_objRef.Stellbefehl || 
                    ( this.textBoxRegelDWeg.Text != m_objRef.RegelDurchrutschweg && m_objRef.IsZugstrasse() )
                );

            }
            else
            {
                // With no object only the type label is cleared. The controls keep their previous
                // content.
                m_frmForm1.labelEditObjectType.Text = "";
            }
        }


        /// <summary>
        /// Filters route groups for the target list. A Blockabschnitt may end only at Zugstrasse or
        /// Stellwerksuebergang groups, and every other kind may end anywhere except at
        /// Fahrstrasse_DWeg groups.
        /// </summary>
        private bool AllowAddOfFahrstrZielGrp( ESTWRootFahrstrassengruppe fahrstrassengruppe)
        {
            if (m_objRef.IsBlockabschnitt())
            {
                if (fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Zugstrasse || fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                if (!(fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)) 
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            
        }

        /// <summary>
        /// The kind is tested in this order, and the first match decides. A Zugstrasse may start at
        /// Zugstrasse, Stellwerksuebergang, Fahrstrasse_Deckungssignal, Fahrstrasse_Elok_Schutz,
        /// Rangierstrasse or Fahrstrasse_Mittelweichenstart groups. A Blockabschnitt may start only
        /// at Stellwerksuebergang. All other kinds may start anywhere but Fahrstrasse_DWeg.
        /// </summary>
        private bool AllowAddOfFahrstrStartGrp(ESTWRootFahrstrassengruppe fahrstrassengruppe)
        {
            // Zugstrasse
            if (m_objRef.IsZugstrasse())
            {
                // For example, a Fahrstrasse_DWeg group fails all five inequality tests and is not
                // Fahrstrasse_Mittelweichenstart, so a Zugstrasse does not offer it.
                if (!(fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Zugstrasse && 
                    fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Stellwerksuebergang &&
                    fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal &&
                    fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz &&
                    fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
                    fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart  )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Blockabschnitt
            else if (m_objRef.IsBlockabschnitt())
            {
                if (fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang )
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Mittelweichenteilfahrstrasse
            else if (m_objRef.IsMittelweichenteilfahrstrasse())
            {
                if (!(fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            // Rangierstrasse
            else
            {
                if (!(fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)) 
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Asks the user only when there are unsaved edits and no refresh of this control's own is
        /// running. It returns true only on "Yes" and writes nothing itself.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bSetValue = false;

            if (ValueChanged == true && m_bGuiUpdate == false)
            {
                if (System.Windows.Forms.MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == System.Windows.Forms.DialogResult.Yes )
                {
                    bSetValue = true;
                }
            }
            return bSetValue;
        }


        /// <summary>
        /// Copies every control into the referenced object and sets the global Form1.EstwChanged
        /// flag. It creates an ID when the object has none and, if bGuiUpdate is set, refreshes the
        /// main form's route view. ValueChanged is reset at the end even when no object is
        /// referenced.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                Form1.EstwChanged = true;

                m_objRef.Name = this.textBoxName.Text;

                // Neue ID brauchen wir nur beim Legen einer neuen Fahrstrasse
                if (m_objRef.ID == null)
                {
                    m_objRef.ID = m_objRef.CreateId();
                }

                m_objRef.Stellbefehl = this.textBoxStellbefehl.Text;

                // The ID is cut out between "[" and the first "]". For example, "[F12] 12A" has
                // "]" at index 4, so Substring(1, 3) gives "F12". With nothing selected, null is
                // stored.
                if (this.listBoxStartgruppe.SelectedIndex >= 0)
                {
                    string strItem = this.listBoxStartgruppe.SelectedItem.ToString();
                    int strPos = strItem.IndexOf("]");
                    m_objRef.Start = strItem.Substring(1, strPos - 1);
                }
                else
                {
                    m_objRef.Start = null;
                }

                if (this.listBoxZielgruppe.SelectedIndex >= 0)
                {
                    string strItem = this.listBoxZielgruppe.SelectedItem.ToString();
                    int strPos = strItem.IndexOf("]");
                    m_objRef.Ziel = strItem.Substring(1, strPos - 1);
                }
                else
                {
                    m_objRef.Ziel = null;
                }

                // The index must be greater than 0, so the "[nicht vorhanden]" placeholder, like
                // no selection at all, stores null.
                if (this.listBoxAnrueckabschnitt.SelectedIndex > 0 )
                {
                    string strItem = this.listBoxAnrueckabschnitt.SelectedItem.ToString();
                    int strPos = strItem.IndexOf("]");
                    m_objRef.AnrueckabschnittProperty = strItem.Substring(1, strPos - 1);
                }
                else
                {
                    m_objRef.AnrueckabschnittProperty = null;
                }

                // While the box is unchecked, null is stored even if an element is still selected.
                if (this.checkBoxUmfahrstrasse.Checked == true)
                {
                    if (this.listBoxUmfahrelement.SelectedIndex >= 0)
                    {
                        string strItem = this.listBoxUmfahrelement.SelectedItem.ToString();
                        int strPos = strItem.IndexOf("]");
                        m_objRef.Umfahrelement = strItem.Substring(1, strPos - 1);
                    }
                    else
                    {
                        m_objRef.Umfahrelement = null;
                    }
                }
                else
                {
                    m_objRef.Umfahrelement = null;
                }

                // For non-Zugstrasse objects this list is empty, so this branch is skipped and
                // null is stored.
                if (this.listBoxMittelweichenteilfahrstrassen.SelectedItems != null && this.listBoxMittelweichenteilfahrstrassen.SelectedItems.Count > 0)
                {

                    System.Windows.Forms.ListBox.SelectedObjectCollection lstSelected = this.listBoxMittelweichenteilfahrstrassen.SelectedItems;
                    // Removing the placeholder from the selection leaves only real IDs. If it was
                    // the only selected entry, nSelected becomes 0 and null is stored.
                    lstSelected.Remove(this.listBoxMittelweichenteilfahrstrassen.Items[0]);
                    int nSelected = lstSelected.Count;
                    if (nSelected > 0)
                    {
                        string[] strArr = new string[nSelected];
                        for (int i = 0; i < nSelected; i++)
                        {
                            // The ID between the brackets is kept, the same cut at "]" as
                            // for single selections; "[M001] X" gives "M001".
                            strArr[i] = ((string)lstSelected[i]).Substring(1).Split(']')[0];
                        }
                        m_objRef.MittelweichenTeilfahrstr = strArr;
                    }
                    else
                    {
                        m_objRef.MittelweichenTeilfahrstr = null;
                    }
                }
                else
                {
                    m_objRef.MittelweichenTeilfahrstr = null;
                }

                // Only a Zugstrasse gets its Regel-Durchrutschweg written. An empty box is stored
                // as the same "D0" default the load step shows.
                if( m_objRef.IsZugstrasse() )
                {
                    if( true == String.IsNullOrEmpty( this.textBoxRegelDWeg.Text ) )
                    {
                        m_objRef.RegelDurchrutschweg = "D0";
                    }
                    else
                    {
                        m_objRef.RegelDurchrutschweg = this.textBoxRegelDWeg.Text ;
                    }
                }


                System.Windows.Forms.ListBox.SelectedObjectCollection selColLst = this.listBoxLupenbilder.SelectedItems; 
                if( selColLst != null )
                {
                    int nMaxItems = selColLst.Count;
                    if (nMaxItems > 0)
                    {
                        string[] strArrLupenbilder = new string[nMaxItems];
                        for (int i = 0; i < nMaxItems; i++)
                        {
                            // Same rule as for the partial routes: the ID between the brackets is
                            // kept. An empty selection stores an empty array here, not null as for
                            // the partial routes.
                            strArrLupenbilder[i] = ((string)selColLst[i]).Substring(1).Split(']')[0];
                        }
                        m_objRef.Lupenbilder = strArrLupenbilder;
                    }
                    else
                    {
                        m_objRef.Lupenbilder = new string[0];
                    }
                }
                else
                {
                    m_objRef.Lupenbilder = new string[0];
                }

                // The single-choice overview is cut at "]" like the other single lists, and no
                // selection stores null.
                if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
                {
                    string strItem = this.listBoxBereichsuebersicht.SelectedItem.ToString();
                    int strPos = strItem.IndexOf("]");
                    m_objRef.Bereichsuebersicht = strItem.Substring(1, strPos - 1);
                }
                else
                {
                    m_objRef.Bereichsuebersicht = null;
                }


                // ValueChanged is still true at this point, because the reset comes last. The
                // m_bGuiUpdate guard is what makes any CheckValueChanged call during this refresh
                // return false.
                if (bGuiUpdate == true)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateFahrstrassen(false);
                    m_bGuiUpdate = false;
                }

                // The check runs after all values are written, so a duplicate ID is only marked on
                // the name box and not undone.
                if (m_objRef != null && m_objRef.IsUniqueID() == false)
                {
                    errorProvider.SetError(this.textBoxName, "ID ist nicht eindeutig");
                }
            }
            // Resets the flag, which also disables the apply button through the property setter.
            ValueChanged = false;
        }

        /// <summary>
        /// Also fires when GetValuesFromObj or a selection handler sets the text, not only on
        /// typing. It applies the same empty and uniqueness checks as the load step.
        /// </summary>
        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (this.textBoxName.Text.Length == 0)
            {
                this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            }
            else
            {
                if (m_objRef.IsUniqueName(this.textBoxName.Text) == false)
                {
                    this.errorProvider.SetError(this.textBoxName, "Name ist nicht eindeutig");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxName, "");
                }
            }
        }

        /// <summary>
        /// Also fires for programmatic text, such as the Stellbefehl suggested by the selection
        /// handlers. The suggested value is therefore validated at once.
        /// </summary>
        private void textBoxStellbefehl_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (string.IsNullOrEmpty(this.textBoxStellbefehl.Text)) 
            {
                this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            }
            else
            {
                if (textBoxStellbefehl.Text != textBoxStellbefehl.Text.ToUpper())
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Nur Großschreibung für Stellbefehl erlaubt");
                }

                else if (m_objRef.IsUniqueStellbefehl(this.textBoxStellbefehl.Text) == false)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ist nicht eindeutig");
                }
                else if (m_objRef is ESTWRootZugstrasse && m_ValidateStellbefehlZugstr.IsMatch(this.textBoxStellbefehl.Text) == false)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                }
                else if (m_objRef is ESTWRootBlockabschnitt && m_ValidateStellbefehlZugstr.IsMatch(this.textBoxStellbefehl.Text) == false)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                }
                else if (m_objRef is ESTWRootRangierstrasse && m_ValidateStellbefehlRangierstr.IsMatch(this.textBoxStellbefehl.Text) == false)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                }
                else if (m_objRef is ESTWRootMittelweichenTeilFahrstrasse && m_ValidateStellbefehlRangierstr.IsMatch(this.textBoxStellbefehl.Text) == false)
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "Stellbefehl ungültig");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxStellbefehl, "");
                }
            }
        }


        /// <summary>
        /// Writes without an internal refresh, then refreshes under the guard itself. Unlike
        /// SetValuesToObj(true), the ID check here runs before the refresh.
        /// </summary>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            this.SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Discards the edits by reloading from the object. GetValuesFromObj recomputes
        /// ValueChanged, so the apply button can stay enabled, for example in the "D0" case.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateFahrstrassen(false);
            m_bGuiUpdate = false;
        }

        /// <summary>
        /// Each help link opens a non-modal HelpDialog keyed by this control's type and a topic
        /// string, with this control as its owner.
        /// </summary>
        private void linkLabelName_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog( typeof(Fahrstrasse), "Name" );
            hlpDlg.Show(this);
        }

        private void linkLabelStellbefehl_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog( typeof(Fahrstrasse), "Stellbefehl" );
            hlpDlg.Show(this);
        }

        private void linkLabelOberleitungExist_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog( typeof(Fahrstrasse), "OberleitungExist" );
            hlpDlg.Show(this);
        }

        /// <summary>
        /// Updates the mark and the Goto button. When both start and target are selected and the
        /// global Stellbefehl prefix is not empty, it also suggests a Stellbefehl and fills only
        /// the empty name and Stellbefehl boxes. With prefix "12", start "[S1] A", target "[Z1] B"
        /// and a Zugstrasse, the suggestion is "12A.12B".
        /// </summary>
        private void listBoxStartgruppe_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.listBoxStartgruppe.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.listBoxStartgruppe, "Auswahl fehlt");
                this.buttonGoto.Enabled = false;
            }
            else
            {
                this.errorProvider.SetError(this.listBoxStartgruppe, "");
                this.buttonGoto.Enabled = true;

                if (this.listBoxStartgruppe.SelectedIndex >= 0 &&
                    this.listBoxZielgruppe.SelectedIndex >= 0 &&
                    Form1.m_estwRoot.Stellbefehl != null &&
                    Form1.m_estwRoot.Stellbefehl.Length > 0)
                {
                    // "-" is the default. A Zugstrasse or Blockabschnitt gets ".", matching the
                    // pattern each kind is later validated against.
                    string strSeparator = "-";
                    if (m_objRef.IsZugstrasse())
                    {
                        strSeparator = ".";
                    }
                    else if (m_objRef.IsRangierstrasse())
                    {
                        strSeparator = "-";
                    }
                    else if (m_objRef.IsMittelweichenteilfahrstrasse())
                    {
                        strSeparator = "-";
                    }
                    else if (m_objRef.IsBlockabschnitt())
                    {
                        strSeparator = ".";
                    }

                    string strUmfahrelStbef = "";
                    bool bAddSbfsRicht = true;

                    // With the box checked, the element's Stellbefehl is inserted after the
                    // separator, minus one trailing "G" and plus a space. For example, "[W5] 7G"
                    // gives "7 ", and the suggestion becomes "12A.7 12B", which still fits the dot
                    // pattern.
                    if (this.checkBoxUmfahrstrasse.Checked == true)
                    {
                        if (listBoxUmfahrelement.SelectedIndex >= 0)
                        {
                            string strItemUmfahr = this.listBoxUmfahrelement.SelectedItem.ToString();
                            int strPosUmfahr = strItemUmfahr.IndexOf("] ");
                            // An item ending in "] " has an empty Stellbefehl. Like a missing
                            // selection, it suppresses the whole suggestion.
                            if (strItemUmfahr.EndsWith("] ") == false)
                            {
                                strUmfahrelStbef = strItemUmfahr.Substring(strPosUmfahr + 2);
                                if (strUmfahrelStbef.EndsWith("G"))
                                {
                                    strUmfahrelStbef = strUmfahrelStbef.Substring(0, strUmfahrelStbef.Length - 1);
                                }
                                strUmfahrelStbef = strUmfahrelStbef + " ";
                            }
                            else
                            {
                                bAddSbfsRicht = false;
                            }
                        }
                        else
                        {
                            bAddSbfsRicht = false;
                        }
                    }

                    string strItemStart = this.listBoxStartgruppe.SelectedItem.ToString();
                    int strPosStart = strItemStart.IndexOf("] ");
                    string strItemZiel = this.listBoxZielgruppe.SelectedItem.ToString();
                    int strPosZiel = strItemZiel.IndexOf("] ");
                    // Start or target items with an empty Stellbefehl also suppress the
                    // suggestion.
                    if (strItemStart.EndsWith("] ") == false && strItemZiel.EndsWith("] ") == false && bAddSbfsRicht == true )
                    {
                        string strStbfRes = Form1.m_estwRoot.Stellbefehl + strItemStart.Substring(strPosStart + 2) + strSeparator + strUmfahrelStbef + Form1.m_estwRoot.Stellbefehl + strItemZiel.Substring(strPosZiel + 2);

                        // Only empty boxes are filled, so a name or Stellbefehl the user has typed
                        // is never overwritten. Setting the text fires the TextChanged validation.
                        if (string.IsNullOrEmpty(this.textBoxName.Text))
                        {
                            this.textBoxName.Text = strStbfRes;
                        }

                        if (string.IsNullOrEmpty(this.textBoxStellbefehl.Text))
                        {
                            this.textBoxStellbefehl.Text = strStbfRes;
                        }
                    }


                }


            }
        }

        /// <summary>
        /// Same behaviour as the start handler, including the suggestion block. The start, target
        /// and Umfahrelement handlers carry identical copies of that block, which must stay in
        /// step.
        /// </summary>
        private void listBoxZielgruppe_SelectedValueChanged(object sender, EventArgs e)
        {

            ValueChanged = true;
            if (this.listBoxZielgruppe.SelectedIndex == -1)
            {
                this.errorProvider.SetError(this.listBoxZielgruppe, "Auswahl fehlt");
                this.buttonGoto2.Enabled = false;
            }
            else
            {
                this.errorProvider.SetError(this.listBoxZielgruppe, "");
                this.buttonGoto2.Enabled = true;


                if (this.listBoxStartgruppe.SelectedIndex >= 0 &&
                    this.listBoxZielgruppe.SelectedIndex >= 0 &&
                    Form1.m_estwRoot.Stellbefehl != null &&
                    Form1.m_estwRoot.Stellbefehl.Length > 0)
                {
                    string strSeparator = "-";
                    if (m_objRef.IsZugstrasse())
                    {
                        strSeparator = ".";
                    }
                    else if (m_objRef.IsRangierstrasse())
                    {
                        strSeparator = "-";
                    }
                    else if (m_objRef.IsMittelweichenteilfahrstrasse())
                    {
                        strSeparator = "-";
                    }
                    else if (m_objRef.IsBlockabschnitt())
                    {
                        strSeparator = ".";
                    }

                    string strUmfahrelStbef = "";
                    bool bAddSbfsRicht = true;

                    if (this.checkBoxUmfahrstrasse.Checked == true)
                    {
                        if (listBoxUmfahrelement.SelectedIndex >= 0)
                        {
                            string strItemUmfahr = this.listBoxUmfahrelement.SelectedItem.ToString();
                            int strPosUmfahr = strItemUmfahr.IndexOf("] ");
                            if (strItemUmfahr.EndsWith("] ") == false)
                            {
                                strUmfahrelStbef = strItemUmfahr.Substring(strPosUmfahr + 2);
                                if (strUmfahrelStbef.EndsWith("G"))
                                {
                                    strUmfahrelStbef = strUmfahrelStbef.Substring(0, strUmfahrelStbef.Length - 1);
                                }
                                strUmfahrelStbef = strUmfahrelStbef + " ";
                            }
                            else
                            {
                                bAddSbfsRicht = false;
                            }
                        }
                        else
                        {
                            bAddSbfsRicht = false;
                        }
                    }

                    string strItemStart = this.listBoxStartgruppe.SelectedItem.ToString();
                    int strPosStart = strItemStart.IndexOf("] ");
                    string strItemZiel = this.listBoxZielgruppe.SelectedItem.ToString();
                    int strPosZiel = strItemZiel.IndexOf("] ");
                    if (strItemStart.EndsWith("] ") == false && strItemZiel.EndsWith("] ") == false && bAddSbfsRicht == true )
                    {
                        string strStbfRes = Form1.m_estwRoot.Stellbefehl + strItemStart.Substring(strPosStart + 2) + strSeparator + strUmfahrelStbef + Form1.m_estwRoot.Stellbefehl + strItemZiel.Substring(strPosZiel + 2);

                        if (string.IsNullOrEmpty(this.textBoxName.Text))
                        {
                            this.textBoxName.Text = strStbfRes;
                        }

                        if (string.IsNullOrEmpty(this.textBoxStellbefehl.Text))
                        {
                            this.textBoxStellbefehl.Text = strStbfRes;
                        }
                    }


                }


            }
        }

        /// <summary>
        /// Checking the box rebuilds the element list and reselects the stored element. With a null
        /// stored element the search text is "[]", and since entries with empty IDs are skipped,
        /// nothing matches and "Auswahl fehlt" is shown.
        /// </summary>
        private void checkBoxUmfahrstrasse_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.checkBoxUmfahrstrasse.Checked == true)
            {
                this.listBoxUmfahrelement.Enabled = true;

                this.listBoxUmfahrelement.Items.Clear();

                int wecnt = Form1.m_estwRoot.AllWeichengruppen.Length;
                for (int i = 0; i < wecnt; i++)
                {
                    ESTWRootWeichengruppe wegms = Form1.m_estwRoot.AllWeichengruppen[i];
                    if (!String.IsNullOrEmpty(wegms.ID) == true)
                    {
                        this.listBoxUmfahrelement.Items.Add("[" + wegms.ID + "] " + wegms.Stellbefehl);
                    }
                }

                int glscnt = Form1.m_estwRoot.AllGleisgruppen.Length;
                for (int i = 0; i < glscnt; i++)
                {
                    ESTWRootGleisgruppe glsgrp = Form1.m_estwRoot.AllGleisgruppen[i];
                    if (!String.IsNullOrEmpty(glsgrp.ID) == true)
                    {
                        this.listBoxUmfahrelement.Items.Add("[" + glsgrp.ID + "] " + glsgrp.Stellbefehl);
                    }
                }

                int idx = this.listBoxUmfahrelement.FindString("[" + m_objRef.Umfahrelement + "]");
                if (idx >= 0)
                {
                    this.listBoxUmfahrelement.SelectedIndex = idx;
                }

                if (this.listBoxUmfahrelement.SelectedIndex == -1)
                {
                    this.errorProvider.SetError(this.listBoxUmfahrelement, "Auswahl fehlt");
                }
                else
                { 
                    this.errorProvider.SetError(this.listBoxUmfahrelement, "");
                }
            }
            else
            {
                // Unchecking empties and disables the list. SetValuesToObj then stores null for
                // the element.
                this.listBoxUmfahrelement.Items.Clear();
                this.errorProvider.SetError(this.listBoxUmfahrelement, "");
                this.listBoxUmfahrelement.Enabled = false;
            }
        }

        private void checkBoxOberleitungExist_CheckedChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
        }

        /// <summary>
        /// Runs the same mark, Goto and suggestion logic as the start handler. Choosing an element
        /// can therefore complete a suggestion that was suppressed while no element was selected.
        /// </summary>
        private void listBoxUmfahrelement_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (this.listBoxUmfahrelement.SelectedIndex < 0 )
            {
                this.errorProvider.SetError(this.listBoxUmfahrelement, "Auswahl fehlt");
                this.buttonGoto3.Enabled = false;
            }
            else
            {
                this.errorProvider.SetError(this.listBoxUmfahrelement, "");
                this.buttonGoto3.Enabled = true;


                if (this.listBoxStartgruppe.SelectedIndex >= 0 &&
                    this.listBoxZielgruppe.SelectedIndex >= 0 &&
                    Form1.m_estwRoot.Stellbefehl != null &&
                    Form1.m_estwRoot.Stellbefehl.Length > 0)
                {
                    string strSeparator = "-";
                    if (m_objRef.IsZugstrasse())
                    {
                        strSeparator = ".";
                    }
                    else if (m_objRef.IsRangierstrasse())
                    {
                        strSeparator = "-";
                    }
                    else if (m_objRef.IsMittelweichenteilfahrstrasse())
                    {
                        strSeparator = "-";
                    }
                    else if (m_objRef.IsBlockabschnitt())
                    {
                        strSeparator = ".";
                    }

                    string strUmfahrelStbef = "";
                    bool bAddSbfsRicht = true;

                    if (this.checkBoxUmfahrstrasse.Checked == true)
                    {
                        if (listBoxUmfahrelement.SelectedIndex >= 0)
                        {
                            string strItemUmfahr = this.listBoxUmfahrelement.SelectedItem.ToString();
                            int strPosUmfahr = strItemUmfahr.IndexOf("] ");
                            if (strItemUmfahr.EndsWith("] ") == false)
                            {
                                strUmfahrelStbef = strItemUmfahr.Substring(strPosUmfahr+2);
                                if (strUmfahrelStbef.EndsWith("G"))
                                {
                                    strUmfahrelStbef = strUmfahrelStbef.Substring(0, strUmfahrelStbef.Length - 1);
                                }
                                strUmfahrelStbef = strUmfahrelStbef + " ";
                            }
                            else
                            {
                                bAddSbfsRicht = false;
                            }
                        }
                        else
                        {
                            bAddSbfsRicht = false;
                        }
                    }

                    string strItemStart = this.listBoxStartgruppe.SelectedItem.ToString();
                    int strPosStart = strItemStart.IndexOf("] ");
                    string strItemZiel = this.listBoxZielgruppe.SelectedItem.ToString();
                    int strPosZiel = strItemZiel.IndexOf("] ");
                    if (strItemStart.EndsWith("] ") == false && strItemZiel.EndsWith("] ") == false && bAddSbfsRicht == true )
                    {
                        string strStbfRes = Form1.m_estwRoot.Stellbefehl + strItemStart.Substring(strPosStart+2) + strSeparator + strUmfahrelStbef + Form1.m_estwRoot.Stellbefehl + strItemZiel.Substring(strPosZiel+2);

                        if (string.IsNullOrEmpty(this.textBoxName.Text))
                        {
                            this.textBoxName.Text = strStbfRes;
                        }

                        if (string.IsNullOrEmpty(this.textBoxStellbefehl.Text))
                        {
                            this.textBoxStellbefehl.Text = strStbfRes;
                        }
                    }


                }


            }
        }

        /// <summary>
        /// Index 0, the placeholder, is accepted without a mark but leaves Goto disabled. Any real
        /// entry enables Goto. Index -1 means nothing is chosen and gets the mark.
        /// </summary>
        private void listBoxAnrueckabschnitt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.listBoxAnrueckabschnitt.SelectedIndex == 0)
            {
                this.errorProvider.SetError(this.listBoxAnrueckabschnitt, "");
                this.buttonGoto4.Enabled = false;
            }
            else if (this.listBoxAnrueckabschnitt.SelectedIndex > 0)
            {
                this.errorProvider.SetError(this.listBoxAnrueckabschnitt, "");
                this.buttonGoto4.Enabled = true;
            }
            else
            {
                this.errorProvider.SetError(this.listBoxAnrueckabschnitt, "Auswahl fehlt");
                this.buttonGoto4.Enabled = false;
            }
        }

        /// <summary>
        /// On a multi-selection list SelectedIndex gives the lowest selected index. The mark is set
        /// only when nothing at all is selected, with the placeholder counting as a choice.
        /// </summary>
        private void listBoxMittelweichenteilfahrstrassen_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            if (this.listBoxMittelweichenteilfahrstrassen.SelectedIndex == 0)
            {
                this.errorProvider.SetError(this.listBoxMittelweichenteilfahrstrassen, "");
            }
            else if (this.listBoxMittelweichenteilfahrstrassen.SelectedIndex > 0)
            {
                this.errorProvider.SetError(this.listBoxMittelweichenteilfahrstrassen, "");
            }
            else
            {
                this.errorProvider.SetError(this.listBoxMittelweichenteilfahrstrassen, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// The mark is cleared as soon as at least one picture is selected.
        /// </summary>
        private void listBoxLupenbilder_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (this.listBoxLupenbilder.SelectedIndex >= 0)
            {
                this.errorProvider.SetError(this.listBoxLupenbilder, "");
            }
            else
            {
                this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
            }
        }

        private void listBoxBereichsuebersichten_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (this.listBoxBereichsuebersicht.SelectedIndex >= 0)
            {
                this.errorProvider.SetError(this.listBoxBereichsuebersicht, "");
            }
            else
            {
                this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
            }
        }

        /// <summary>
        /// Runs only on non-empty text. A mismatch shows the expected pattern and sets Cancel,
        /// which keeps the focus in the box. Empty text passes here and is flagged by the
        /// TextChanged check instead.
        /// </summary>
        private void ValidatingStellbefehl(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(((System.Windows.Forms.Control)sender).Text))
            {
                if ((m_objRef is ESTWRootZugstrasse || m_objRef is ESTWRootBlockabschnitt) && !m_ValidateStellbefehlZugstr.IsMatch(((System.Windows.Forms.Control)sender).Text))
                {
                    MessageBox.Show(this, "Ein Stellbefehl muß folgendem RelularExpression Ausdruck entsprechen: [0-9]{2,2}[0-9A-Z]+\\.[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Z]+  siehe Hilfe für gültige Beispiele!", "Ungültige Zeichen", MessageBoxButtons.OK);
                    e.Cancel = true;
                }

                if ((m_objRef is ESTWRootRangierstrasse ||  m_objRef is ESTWRootMittelweichenTeilFahrstrasse) && !m_ValidateStellbefehlRangierstr.IsMatch(((System.Windows.Forms.Control)sender).Text))
                {
                    MessageBox.Show(this, "Ein Stellbefehl muß folgendem RelularExpression Ausdruck entsprechen: [0-9]{2,2}[0-9A-Z]+\\-[W]{0,1}[G]{0,1}[0-9 ]{0,3}[ ]{0,1}[0-9]{2,2}[0-9A-Z]+  siehe Hilfe für gültige Beispiele!", "Ungültige Zeichen", MessageBoxButtons.OK);
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// The name box is the only control wired to this check. A mismatch shows the allowed
        /// characters and keeps the focus through Cancel.
        /// </summary>
        private void ValidatingEditfelder(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!m_ValidateInputs.IsMatch(((System.Windows.Forms.Control)sender).Text))
            {
                MessageBox.Show(this, "Es sind nur folgende Zeichen erlaubt 0-9 A-Z a-z leerzeichen und die Zeichen _ . -", "Ungültige Zeichen", MessageBoxButtons.OK);
                e.Cancel = true;
            }
        }

        private void linkLabelStartgruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "Startgruppe");
            hlpDlg.Show(this);
        }


        private void linkLabelZielgruppe_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "Zielgruppe");
            hlpDlg.Show(this);
        }

        private void linkLabelLupenbilder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "Lupenbilder");
            hlpDlg.Show(this);
        }

        private void linkLabelBereichsuebersichten_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "Bereichsuebersicht");
            hlpDlg.Show(this);
        }

        private void linkLabelUmfahrstrasse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "Umfahrstrasse");
            hlpDlg.Show(this);
        }

        private void linkLabelUmfahrelement_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "Umfahrelement");
            hlpDlg.Show(this);
        }

        private void linkLabelMittelweichenteilfahrstrassen_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "MWTF");
            hlpDlg.Show(this);
        }

        private void linkLabelAnrueckabschnitt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "Anrueckabschnitt");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// All four Goto buttons swap between the GoLtrHS and GoLtrHSDiabled images when their
        /// Enabled state changes.
        /// </summary>
        private void buttonGoto_EnabledChanged(object sender, EventArgs e)
        {
            if (this.buttonGoto.Enabled == true)
            {
                this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// The handlers above enable this button only together with a selection in the start list.
        /// The click cuts out the ID and asks the main form to select that node in its tree.
        /// </summary>
        private void buttonGoto_Click(object sender, EventArgs e)
        {
            string strItem = this.listBoxStartgruppe.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
        }

        private void buttonGoto2_EnabledChanged(object sender, EventArgs e)
        {
            if (this.buttonGoto2.Enabled == true)
            {
                this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto2_Click(object sender, EventArgs e)
        {
            string strItem = this.listBoxZielgruppe.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
        }

        private void buttonGoto3_EnabledChanged(object sender, EventArgs e)
        {
            if (this.buttonGoto3.Enabled == true)
            {
                this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        private void buttonGoto3_Click(object sender, EventArgs e)
        {
            string strItem = this.listBoxUmfahrelement.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
        }

        private void buttonGoto4_EnabledChanged(object sender, EventArgs e)
        {
            if (this.buttonGoto4.Enabled == true)
            {
                this.buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                this.buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }

        /// <summary>
        /// The placeholder keeps this button disabled, so a click always carries a real
        /// Gleisfreimeldegruppe or Gleiskontakt ID.
        /// </summary>
        private void buttonGoto4_Click(object sender, EventArgs e)
        {
            string strItem = this.listBoxAnrueckabschnitt.SelectedItem.ToString();
            int strPos = strItem.IndexOf("]");
            m_frmForm1.SelectTreeView(strItem.Substring(1, strPos - 1));
        }

        private void linkLabelRegelDWeg_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog hlpDlg = new HelpDialog(typeof(Fahrstrasse), "RegelDWeg");
            hlpDlg.Show(this);
        }

        /// <summary>
        /// Uses the same checks as the load step: empty first, then whether the object recognizes
        /// the text as an existing Stellbefehl.
        /// </summary>
        private void textBoxRegelDWeg_TextChanged(object sender, EventArgs e)
        {
            ValueChanged = true;

            if (this.textBoxRegelDWeg.Text.Length == 0)
            {
                this.errorProvider.SetError(this.textBoxRegelDWeg, "Eingabewert fehlt");
            }
            else
            {
                if (!m_objRef.RegelDWegStellbefehlExist(this.textBoxRegelDWeg.Text))
                {
                    this.errorProvider.SetError(this.textBoxRegelDWeg, "Stellbefehl existiert nicht.");
                }
                else
                {
                    this.errorProvider.SetError(this.textBoxRegelDWeg, "");
                }
            }


        }

        /// <summary>
        /// Disposes the designer container and, with it, the components created with it, such as
        /// the error provider.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary>
        /// Container filled by InitializeComponent. It owns the error provider, which is
        /// constructed with it.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt dieser Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.linkLabelUmfahrelement = new System.Windows.Forms.LinkLabel();
            this.groupBoxLupenbilder = new System.Windows.Forms.GroupBox();
            this.linkLabelLupenbilder = new System.Windows.Forms.LinkLabel();
            this.listBoxLupenbilder = new System.Windows.Forms.ListBox();
            this.groupBoxBereichsuebersichten = new System.Windows.Forms.GroupBox();
            this.linkLabelBereichsuebersichten = new System.Windows.Forms.LinkLabel();
            this.listBoxBereichsuebersicht = new System.Windows.Forms.ListBox();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.textBoxStellbefehl = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.listBoxStartgruppe = new System.Windows.Forms.ListBox();
            this.listBoxZielgruppe = new System.Windows.Forms.ListBox();
            this.listBoxUmfahrelement = new System.Windows.Forms.ListBox();
            this.textBoxRegelDWeg = new System.Windows.Forms.TextBox();
            this.groupBoxStellbefehl = new System.Windows.Forms.GroupBox();
            this.linkLabelStellbefehl = new System.Windows.Forms.LinkLabel();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxName = new System.Windows.Forms.GroupBox();
            this.linkLabelName = new System.Windows.Forms.LinkLabel();
            this.groupBoxStart = new System.Windows.Forms.GroupBox();
            this.buttonGoto = new System.Windows.Forms.Button();
            this.linkLabelStartgruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxZielgruppe = new System.Windows.Forms.GroupBox();
            this.buttonGoto2 = new System.Windows.Forms.Button();
            this.linkLabelZielgruppe = new System.Windows.Forms.LinkLabel();
            this.groupBoxMittelweichenteilfahrstrassen = new System.Windows.Forms.GroupBox();
            this.linkLabelMittelweichenteilfahrstrassen = new System.Windows.Forms.LinkLabel();
            this.listBoxMittelweichenteilfahrstrassen = new System.Windows.Forms.ListBox();
            this.groupBoxUmfahrstrasse = new System.Windows.Forms.GroupBox();
            this.groupBoxUmfahrelement = new System.Windows.Forms.GroupBox();
            this.buttonGoto3 = new System.Windows.Forms.Button();
            this.checkBoxUmfahrstrasse = new System.Windows.Forms.CheckBox();
            this.linkLabelUmfahrstrasse = new System.Windows.Forms.LinkLabel();
            this.groupBoxAnrueckabschnitt = new System.Windows.Forms.GroupBox();
            this.buttonGoto4 = new System.Windows.Forms.Button();
            this.linkLabelAnrueckabschnitt = new System.Windows.Forms.LinkLabel();
            this.listBoxAnrueckabschnitt = new System.Windows.Forms.ListBox();
            this.groupBoxRegelDWeg = new System.Windows.Forms.GroupBox();
            this.labelStellbefehl = new System.Windows.Forms.Label();
            this.linkLabelRegelDWeg = new System.Windows.Forms.LinkLabel();
            this.groupBoxLupenbilder.SuspendLayout();
            this.groupBoxBereichsuebersichten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxStellbefehl.SuspendLayout();
            this.groupBoxName.SuspendLayout();
            this.groupBoxStart.SuspendLayout();
            this.groupBoxZielgruppe.SuspendLayout();
            this.groupBoxMittelweichenteilfahrstrassen.SuspendLayout();
            this.groupBoxUmfahrstrasse.SuspendLayout();
            this.groupBoxUmfahrelement.SuspendLayout();
            this.groupBoxAnrueckabschnitt.SuspendLayout();
            this.groupBoxRegelDWeg.SuspendLayout();
            this.SuspendLayout();
            // 
            // linkLabelUmfahrelement
            // 
            this.linkLabelUmfahrelement.AutoSize = true;
            this.linkLabelUmfahrelement.Location = new System.Drawing.Point(200, 53);
            this.linkLabelUmfahrelement.Name = "linkLabelUmfahrelement";
            this.linkLabelUmfahrelement.Size = new System.Drawing.Size(78, 13);
            this.linkLabelUmfahrelement.TabIndex = 1;
            this.linkLabelUmfahrelement.TabStop = true;
            this.linkLabelUmfahrelement.Text = "Umfahrelement";
            this.linkLabelUmfahrelement.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUmfahrelement_LinkClicked);
            // 
            // groupBoxLupenbilder
            // 
            this.groupBoxLupenbilder.Controls.Add(this.linkLabelLupenbilder);
            this.groupBoxLupenbilder.Controls.Add(this.listBoxLupenbilder);
            this.groupBoxLupenbilder.Location = new System.Drawing.Point(3, 221);
            this.groupBoxLupenbilder.Name = "groupBoxLupenbilder";
            this.groupBoxLupenbilder.Size = new System.Drawing.Size(270, 81);
            this.groupBoxLupenbilder.TabIndex = 28;
            this.groupBoxLupenbilder.TabStop = false;
            this.groupBoxLupenbilder.Text = "Lupenbilder (mehrf. Auswahl)";
            // 
            // linkLabelLupenbilder
            // 
            this.linkLabelLupenbilder.AutoSize = true;
            this.linkLabelLupenbilder.Location = new System.Drawing.Point(198, 41);
            this.linkLabelLupenbilder.Name = "linkLabelLupenbilder";
            this.linkLabelLupenbilder.Size = new System.Drawing.Size(62, 13);
            this.linkLabelLupenbilder.TabIndex = 1;
            this.linkLabelLupenbilder.TabStop = true;
            this.linkLabelLupenbilder.Text = "Lupenbilder";
            this.linkLabelLupenbilder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelLupenbilder_LinkClicked);
            // 
            // listBoxLupenbilder
            // 
            this.errorProvider.SetError(this.listBoxLupenbilder, "Auswahl fehlt");
            this.listBoxLupenbilder.FormattingEnabled = true;
            this.listBoxLupenbilder.HorizontalScrollbar = true;
            this.listBoxLupenbilder.Location = new System.Drawing.Point(5, 19);
            this.listBoxLupenbilder.Name = "listBoxLupenbilder";
            this.listBoxLupenbilder.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxLupenbilder.Size = new System.Drawing.Size(168, 56);
            this.listBoxLupenbilder.TabIndex = 0;
            this.listBoxLupenbilder.SelectedValueChanged += new System.EventHandler(this.listBoxLupenbilder_SelectedValueChanged);
            // 
            // groupBoxBereichsuebersichten
            // 
            this.groupBoxBereichsuebersichten.Controls.Add(this.linkLabelBereichsuebersichten);
            this.groupBoxBereichsuebersichten.Controls.Add(this.listBoxBereichsuebersicht);
            this.groupBoxBereichsuebersichten.Location = new System.Drawing.Point(3, 304);
            this.groupBoxBereichsuebersichten.Name = "groupBoxBereichsuebersichten";
            this.groupBoxBereichsuebersichten.Size = new System.Drawing.Size(270, 81);
            this.groupBoxBereichsuebersichten.TabIndex = 29;
            this.groupBoxBereichsuebersichten.TabStop = false;
            this.groupBoxBereichsuebersichten.Text = "Bereichsübersicht";
            // 
            // linkLabelBereichsuebersichten
            // 
            this.linkLabelBereichsuebersichten.AutoSize = true;
            this.linkLabelBereichsuebersichten.Location = new System.Drawing.Point(198, 41);
            this.linkLabelBereichsuebersichten.Name = "linkLabelBereichsuebersichten";
            this.linkLabelBereichsuebersichten.Size = new System.Drawing.Size(29, 13);
            this.linkLabelBereichsuebersichten.TabIndex = 1;
            this.linkLabelBereichsuebersichten.TabStop = true;
            this.linkLabelBereichsuebersichten.Text = "Berü";
            this.linkLabelBereichsuebersichten.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelBereichsuebersichten_LinkClicked);
            // 
            // listBoxBereichsuebersicht
            // 
            this.errorProvider.SetError(this.listBoxBereichsuebersicht, "Auswahl fehlt");
            this.listBoxBereichsuebersicht.FormattingEnabled = true;
            this.listBoxBereichsuebersicht.HorizontalScrollbar = true;
            this.listBoxBereichsuebersicht.Location = new System.Drawing.Point(5, 19);
            this.listBoxBereichsuebersicht.Name = "listBoxBereichsuebersicht";
            this.listBoxBereichsuebersicht.Size = new System.Drawing.Size(168, 56);
            this.listBoxBereichsuebersicht.TabIndex = 0;
            this.listBoxBereichsuebersicht.SelectedValueChanged += new System.EventHandler(this.listBoxBereichsuebersichten_SelectedValueChanged);
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // textBoxStellbefehl
            // 
            this.textBoxStellbefehl.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.errorProvider.SetError(this.textBoxStellbefehl, "Eingabewert fehlt");
            this.textBoxStellbefehl.Location = new System.Drawing.Point(6, 20);
            this.textBoxStellbefehl.Name = "textBoxStellbefehl";
            this.textBoxStellbefehl.Size = new System.Drawing.Size(128, 20);
            this.textBoxStellbefehl.TabIndex = 0;
            this.textBoxStellbefehl.TextChanged += new System.EventHandler(this.textBoxStellbefehl_TextChanged);
            this.textBoxStellbefehl.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingStellbefehl);
            // 
            // textBoxName
            // 
            this.textBoxName.AcceptsReturn = true;
            this.textBoxName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxName, "Eingabewert fehlt");
            this.textBoxName.Location = new System.Drawing.Point(6, 20);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(128, 20);
            this.textBoxName.TabIndex = 0;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            this.textBoxName.Validating += new System.ComponentModel.CancelEventHandler(this.ValidatingEditfelder);
            // 
            // listBoxStartgruppe
            // 
            this.errorProvider.SetError(this.listBoxStartgruppe, "Auswahl fehlt");
            this.listBoxStartgruppe.FormattingEnabled = true;
            this.listBoxStartgruppe.HorizontalScrollbar = true;
            this.listBoxStartgruppe.Location = new System.Drawing.Point(5, 19);
            this.listBoxStartgruppe.Name = "listBoxStartgruppe";
            this.listBoxStartgruppe.Size = new System.Drawing.Size(168, 56);
            this.listBoxStartgruppe.TabIndex = 0;
            this.listBoxStartgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxStartgruppe_SelectedValueChanged);
            // 
            // listBoxZielgruppe
            // 
            this.errorProvider.SetError(this.listBoxZielgruppe, "Auswahl fehlt");
            this.listBoxZielgruppe.FormattingEnabled = true;
            this.listBoxZielgruppe.HorizontalScrollbar = true;
            this.listBoxZielgruppe.Location = new System.Drawing.Point(5, 19);
            this.listBoxZielgruppe.Name = "listBoxZielgruppe";
            this.listBoxZielgruppe.Size = new System.Drawing.Size(168, 56);
            this.listBoxZielgruppe.TabIndex = 0;
            this.listBoxZielgruppe.SelectedValueChanged += new System.EventHandler(this.listBoxZielgruppe_SelectedValueChanged);
            // 
            // listBoxUmfahrelement
            // 
            this.errorProvider.SetError(this.listBoxUmfahrelement, "Auswahl fehlt");
            this.listBoxUmfahrelement.FormattingEnabled = true;
            this.listBoxUmfahrelement.HorizontalScrollbar = true;
            this.listBoxUmfahrelement.Location = new System.Drawing.Point(5, 19);
            this.listBoxUmfahrelement.Name = "listBoxUmfahrelement";
            this.listBoxUmfahrelement.Size = new System.Drawing.Size(168, 82);
            this.listBoxUmfahrelement.TabIndex = 0;
            this.listBoxUmfahrelement.SelectedValueChanged += new System.EventHandler(this.listBoxUmfahrelement_SelectedValueChanged);
            // 
            // textBoxRegelDWeg
            // 
            this.textBoxRegelDWeg.AcceptsReturn = true;
            this.textBoxRegelDWeg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.errorProvider.SetError(this.textBoxRegelDWeg, "Eingabewert fehlt");
            this.textBoxRegelDWeg.Location = new System.Drawing.Point(68, 19);
            this.textBoxRegelDWeg.Name = "textBoxRegelDWeg";
            this.textBoxRegelDWeg.Size = new System.Drawing.Size(105, 20);
            this.textBoxRegelDWeg.TabIndex = 0;
            this.textBoxRegelDWeg.TextChanged += new System.EventHandler(this.textBoxRegelDWeg_TextChanged);
            // 
            // groupBoxStellbefehl
            // 
            this.groupBoxStellbefehl.Controls.Add(this.linkLabelStellbefehl);
            this.groupBoxStellbefehl.Controls.Add(this.textBoxStellbefehl);
            this.groupBoxStellbefehl.Location = new System.Drawing.Point(226, 4);
            this.groupBoxStellbefehl.Name = "groupBoxStellbefehl";
            this.groupBoxStellbefehl.Size = new System.Drawing.Size(217, 50);
            this.groupBoxStellbefehl.TabIndex = 21;
            this.groupBoxStellbefehl.TabStop = false;
            this.groupBoxStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelStellbefehl
            // 
            this.linkLabelStellbefehl.AutoSize = true;
            this.linkLabelStellbefehl.Location = new System.Drawing.Point(156, 20);
            this.linkLabelStellbefehl.Name = "linkLabelStellbefehl";
            this.linkLabelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.linkLabelStellbefehl.TabIndex = 1;
            this.linkLabelStellbefehl.TabStop = true;
            this.linkLabelStellbefehl.Text = "Stellbefehl";
            this.linkLabelStellbefehl.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStellbefehl_LinkClicked);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(617, 61);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(94, 23);
            this.buttonCancel.TabIndex = 22;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.Enabled = false;
            this.buttonApply.Location = new System.Drawing.Point(617, 21);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 20;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxName
            // 
            this.groupBoxName.Controls.Add(this.linkLabelName);
            this.groupBoxName.Controls.Add(this.textBoxName);
            this.groupBoxName.Location = new System.Drawing.Point(3, 3);
            this.groupBoxName.Name = "groupBoxName";
            this.groupBoxName.Size = new System.Drawing.Size(217, 50);
            this.groupBoxName.TabIndex = 19;
            this.groupBoxName.TabStop = false;
            this.groupBoxName.Text = "Name";
            // 
            // linkLabelName
            // 
            this.linkLabelName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelName.AutoSize = true;
            this.linkLabelName.Location = new System.Drawing.Point(170, 21);
            this.linkLabelName.Name = "linkLabelName";
            this.linkLabelName.Size = new System.Drawing.Size(35, 13);
            this.linkLabelName.TabIndex = 1;
            this.linkLabelName.TabStop = true;
            this.linkLabelName.Text = "Name";
            this.linkLabelName.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelName_LinkClicked);
            // 
            // groupBoxStart
            // 
            this.groupBoxStart.Controls.Add(this.buttonGoto);
            this.groupBoxStart.Controls.Add(this.linkLabelStartgruppe);
            this.groupBoxStart.Controls.Add(this.listBoxStartgruppe);
            this.groupBoxStart.Location = new System.Drawing.Point(3, 55);
            this.groupBoxStart.Name = "groupBoxStart";
            this.groupBoxStart.Size = new System.Drawing.Size(270, 81);
            this.groupBoxStart.TabIndex = 24;
            this.groupBoxStart.TabStop = false;
            this.groupBoxStart.Text = "Startgruppe";
            // 
            // buttonGoto
            // 
            this.buttonGoto.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto.Location = new System.Drawing.Point(201, 15);
            this.buttonGoto.Name = "buttonGoto";
            this.buttonGoto.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto.TabIndex = 5;
            this.buttonGoto.UseVisualStyleBackColor = false;
            this.buttonGoto.EnabledChanged += new System.EventHandler(this.buttonGoto_EnabledChanged);
            this.buttonGoto.Click += new System.EventHandler(this.buttonGoto_Click);
            // 
            // linkLabelStartgruppe
            // 
            this.linkLabelStartgruppe.AutoSize = true;
            this.linkLabelStartgruppe.Location = new System.Drawing.Point(198, 40);
            this.linkLabelStartgruppe.Name = "linkLabelStartgruppe";
            this.linkLabelStartgruppe.Size = new System.Drawing.Size(62, 13);
            this.linkLabelStartgruppe.TabIndex = 1;
            this.linkLabelStartgruppe.TabStop = true;
            this.linkLabelStartgruppe.Text = "Startgruppe";
            this.linkLabelStartgruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelStartgruppe_LinkClicked);
            // 
            // groupBoxZielgruppe
            // 
            this.groupBoxZielgruppe.Controls.Add(this.buttonGoto2);
            this.groupBoxZielgruppe.Controls.Add(this.linkLabelZielgruppe);
            this.groupBoxZielgruppe.Controls.Add(this.listBoxZielgruppe);
            this.groupBoxZielgruppe.Location = new System.Drawing.Point(3, 138);
            this.groupBoxZielgruppe.Name = "groupBoxZielgruppe";
            this.groupBoxZielgruppe.Size = new System.Drawing.Size(270, 81);
            this.groupBoxZielgruppe.TabIndex = 25;
            this.groupBoxZielgruppe.TabStop = false;
            this.groupBoxZielgruppe.Text = "Zielgruppe";
            // 
            // buttonGoto2
            // 
            this.buttonGoto2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto2.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto2.Location = new System.Drawing.Point(201, 16);
            this.buttonGoto2.Name = "buttonGoto2";
            this.buttonGoto2.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto2.TabIndex = 6;
            this.buttonGoto2.UseVisualStyleBackColor = false;
            this.buttonGoto2.EnabledChanged += new System.EventHandler(this.buttonGoto2_EnabledChanged);
            this.buttonGoto2.Click += new System.EventHandler(this.buttonGoto2_Click);
            // 
            // linkLabelZielgruppe
            // 
            this.linkLabelZielgruppe.AutoSize = true;
            this.linkLabelZielgruppe.Location = new System.Drawing.Point(198, 41);
            this.linkLabelZielgruppe.Name = "linkLabelZielgruppe";
            this.linkLabelZielgruppe.Size = new System.Drawing.Size(57, 13);
            this.linkLabelZielgruppe.TabIndex = 1;
            this.linkLabelZielgruppe.TabStop = true;
            this.linkLabelZielgruppe.Text = "Zielgruppe";
            this.linkLabelZielgruppe.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelZielgruppe_LinkClicked);
            // 
            // groupBoxMittelweichenteilfahrstrassen
            // 
            this.groupBoxMittelweichenteilfahrstrassen.Controls.Add(this.linkLabelMittelweichenteilfahrstrassen);
            this.groupBoxMittelweichenteilfahrstrassen.Controls.Add(this.listBoxMittelweichenteilfahrstrassen);
            this.groupBoxMittelweichenteilfahrstrassen.Location = new System.Drawing.Point(279, 221);
            this.groupBoxMittelweichenteilfahrstrassen.Name = "groupBoxMittelweichenteilfahrstrassen";
            this.groupBoxMittelweichenteilfahrstrassen.Size = new System.Drawing.Size(318, 81);
            this.groupBoxMittelweichenteilfahrstrassen.TabIndex = 26;
            this.groupBoxMittelweichenteilfahrstrassen.TabStop = false;
            this.groupBoxMittelweichenteilfahrstrassen.Text = "zugehörige Mittelweichenteilfahrstrassen (mehrf. Auswahl)";
            // 
            // linkLabelMittelweichenteilfahrstrassen
            // 
            this.linkLabelMittelweichenteilfahrstrassen.AutoSize = true;
            this.linkLabelMittelweichenteilfahrstrassen.Location = new System.Drawing.Point(208, 40);
            this.linkLabelMittelweichenteilfahrstrassen.Name = "linkLabelMittelweichenteilfahrstrassen";
            this.linkLabelMittelweichenteilfahrstrassen.Size = new System.Drawing.Size(101, 13);
            this.linkLabelMittelweichenteilfahrstrassen.TabIndex = 1;
            this.linkLabelMittelweichenteilfahrstrassen.TabStop = true;
            this.linkLabelMittelweichenteilfahrstrassen.Text = "MWTeilfahrstrassen";
            this.linkLabelMittelweichenteilfahrstrassen.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelMittelweichenteilfahrstrassen_LinkClicked);
            // 
            // listBoxMittelweichenteilfahrstrassen
            // 
            this.listBoxMittelweichenteilfahrstrassen.FormattingEnabled = true;
            this.listBoxMittelweichenteilfahrstrassen.HorizontalScrollbar = true;
            this.listBoxMittelweichenteilfahrstrassen.Location = new System.Drawing.Point(5, 19);
            this.listBoxMittelweichenteilfahrstrassen.Name = "listBoxMittelweichenteilfahrstrassen";
            this.listBoxMittelweichenteilfahrstrassen.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxMittelweichenteilfahrstrassen.Size = new System.Drawing.Size(168, 56);
            this.listBoxMittelweichenteilfahrstrassen.TabIndex = 0;
            this.listBoxMittelweichenteilfahrstrassen.SelectedValueChanged += new System.EventHandler(this.listBoxMittelweichenteilfahrstrassen_SelectedValueChanged);
            // 
            // groupBoxUmfahrstrasse
            // 
            this.groupBoxUmfahrstrasse.Controls.Add(this.groupBoxUmfahrelement);
            this.groupBoxUmfahrstrasse.Controls.Add(this.checkBoxUmfahrstrasse);
            this.groupBoxUmfahrstrasse.Controls.Add(this.linkLabelUmfahrstrasse);
            this.groupBoxUmfahrstrasse.Location = new System.Drawing.Point(279, 55);
            this.groupBoxUmfahrstrasse.Name = "groupBoxUmfahrstrasse";
            this.groupBoxUmfahrstrasse.Size = new System.Drawing.Size(318, 164);
            this.groupBoxUmfahrstrasse.TabIndex = 27;
            this.groupBoxUmfahrstrasse.TabStop = false;
            this.groupBoxUmfahrstrasse.Text = "Umfahrstrasse";
            // 
            // groupBoxUmfahrelement
            // 
            this.groupBoxUmfahrelement.Controls.Add(this.buttonGoto3);
            this.groupBoxUmfahrelement.Controls.Add(this.linkLabelUmfahrelement);
            this.groupBoxUmfahrelement.Controls.Add(this.listBoxUmfahrelement);
            this.groupBoxUmfahrelement.Location = new System.Drawing.Point(6, 48);
            this.groupBoxUmfahrelement.Name = "groupBoxUmfahrelement";
            this.groupBoxUmfahrelement.Size = new System.Drawing.Size(303, 109);
            this.groupBoxUmfahrelement.TabIndex = 27;
            this.groupBoxUmfahrelement.TabStop = false;
            this.groupBoxUmfahrelement.Text = "Umfahrelement Auswahl";
            // 
            // buttonGoto3
            // 
            this.buttonGoto3.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto3.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto3.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto3.Location = new System.Drawing.Point(203, 19);
            this.buttonGoto3.Name = "buttonGoto3";
            this.buttonGoto3.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto3.TabIndex = 7;
            this.buttonGoto3.UseVisualStyleBackColor = false;
            this.buttonGoto3.EnabledChanged += new System.EventHandler(this.buttonGoto3_EnabledChanged);
            this.buttonGoto3.Click += new System.EventHandler(this.buttonGoto3_Click);
            // 
            // checkBoxUmfahrstrasse
            // 
            this.checkBoxUmfahrstrasse.AutoSize = true;
            this.checkBoxUmfahrstrasse.Location = new System.Drawing.Point(11, 21);
            this.checkBoxUmfahrstrasse.Name = "checkBoxUmfahrstrasse";
            this.checkBoxUmfahrstrasse.Size = new System.Drawing.Size(49, 17);
            this.checkBoxUmfahrstrasse.TabIndex = 5;
            this.checkBoxUmfahrstrasse.Text = "aktiv";
            this.checkBoxUmfahrstrasse.UseVisualStyleBackColor = true;
            this.checkBoxUmfahrstrasse.CheckedChanged += new System.EventHandler(this.checkBoxUmfahrstrasse_CheckedChanged);
            // 
            // linkLabelUmfahrstrasse
            // 
            this.linkLabelUmfahrstrasse.AutoSize = true;
            this.linkLabelUmfahrstrasse.Location = new System.Drawing.Point(83, 21);
            this.linkLabelUmfahrstrasse.Name = "linkLabelUmfahrstrasse";
            this.linkLabelUmfahrstrasse.Size = new System.Drawing.Size(74, 13);
            this.linkLabelUmfahrstrasse.TabIndex = 4;
            this.linkLabelUmfahrstrasse.TabStop = true;
            this.linkLabelUmfahrstrasse.Text = "Umfahrstrasse";
            this.linkLabelUmfahrstrasse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelUmfahrstrasse_LinkClicked);
            // 
            // groupBoxAnrueckabschnitt
            // 
            this.groupBoxAnrueckabschnitt.Controls.Add(this.buttonGoto4);
            this.groupBoxAnrueckabschnitt.Controls.Add(this.linkLabelAnrueckabschnitt);
            this.groupBoxAnrueckabschnitt.Controls.Add(this.listBoxAnrueckabschnitt);
            this.groupBoxAnrueckabschnitt.Location = new System.Drawing.Point(279, 304);
            this.groupBoxAnrueckabschnitt.Name = "groupBoxAnrueckabschnitt";
            this.groupBoxAnrueckabschnitt.Size = new System.Drawing.Size(318, 81);
            this.groupBoxAnrueckabschnitt.TabIndex = 30;
            this.groupBoxAnrueckabschnitt.TabStop = false;
            this.groupBoxAnrueckabschnitt.Text = "Anrückabschnitt";
            // 
            // buttonGoto4
            // 
            this.buttonGoto4.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGoto4.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGoto4.BackgroundImage = global::ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGoto4.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGoto4.Location = new System.Drawing.Point(214, 16);
            this.buttonGoto4.Name = "buttonGoto4";
            this.buttonGoto4.Size = new System.Drawing.Size(25, 20);
            this.buttonGoto4.TabIndex = 8;
            this.buttonGoto4.UseVisualStyleBackColor = false;
            this.buttonGoto4.EnabledChanged += new System.EventHandler(this.buttonGoto4_EnabledChanged);
            this.buttonGoto4.Click += new System.EventHandler(this.buttonGoto4_Click);
            // 
            // linkLabelAnrueckabschnitt
            // 
            this.linkLabelAnrueckabschnitt.AutoSize = true;
            this.linkLabelAnrueckabschnitt.Location = new System.Drawing.Point(211, 40);
            this.linkLabelAnrueckabschnitt.Name = "linkLabelAnrueckabschnitt";
            this.linkLabelAnrueckabschnitt.Size = new System.Drawing.Size(84, 13);
            this.linkLabelAnrueckabschnitt.TabIndex = 1;
            this.linkLabelAnrueckabschnitt.TabStop = true;
            this.linkLabelAnrueckabschnitt.Text = "Anrückabschnitt";
            this.linkLabelAnrueckabschnitt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelAnrueckabschnitt_LinkClicked);
            // 
            // listBoxAnrueckabschnitt
            // 
            this.listBoxAnrueckabschnitt.FormattingEnabled = true;
            this.listBoxAnrueckabschnitt.HorizontalScrollbar = true;
            this.listBoxAnrueckabschnitt.Location = new System.Drawing.Point(5, 19);
            this.listBoxAnrueckabschnitt.Name = "listBoxAnrueckabschnitt";
            this.listBoxAnrueckabschnitt.Size = new System.Drawing.Size(168, 56);
            this.listBoxAnrueckabschnitt.TabIndex = 0;
            this.listBoxAnrueckabschnitt.SelectedValueChanged += new System.EventHandler(this.listBoxAnrueckabschnitt_SelectedValueChanged);
            // 
            // groupBoxRegelDWeg
            // 
            this.groupBoxRegelDWeg.Controls.Add(this.labelStellbefehl);
            this.groupBoxRegelDWeg.Controls.Add(this.linkLabelRegelDWeg);
            this.groupBoxRegelDWeg.Controls.Add(this.textBoxRegelDWeg);
            this.groupBoxRegelDWeg.Location = new System.Drawing.Point(3, 391);
            this.groupBoxRegelDWeg.Name = "groupBoxRegelDWeg";
            this.groupBoxRegelDWeg.Size = new System.Drawing.Size(270, 50);
            this.groupBoxRegelDWeg.TabIndex = 31;
            this.groupBoxRegelDWeg.TabStop = false;
            this.groupBoxRegelDWeg.Text = "Regel Durchrutschweg";
            // 
            // labelStellbefehl
            // 
            this.labelStellbefehl.AutoSize = true;
            this.labelStellbefehl.Location = new System.Drawing.Point(6, 22);
            this.labelStellbefehl.Name = "labelStellbefehl";
            this.labelStellbefehl.Size = new System.Drawing.Size(56, 13);
            this.labelStellbefehl.TabIndex = 2;
            this.labelStellbefehl.Text = "Stellbefehl";
            // 
            // linkLabelRegelDWeg
            // 
            this.linkLabelRegelDWeg.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.linkLabelRegelDWeg.AutoSize = true;
            this.linkLabelRegelDWeg.Location = new System.Drawing.Point(195, 23);
            this.linkLabelRegelDWeg.Name = "linkLabelRegelDWeg";
            this.linkLabelRegelDWeg.Size = new System.Drawing.Size(66, 13);
            this.linkLabelRegelDWeg.TabIndex = 1;
            this.linkLabelRegelDWeg.TabStop = true;
            this.linkLabelRegelDWeg.Text = "RegelDWeg";
            this.linkLabelRegelDWeg.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelRegelDWeg_LinkClicked);
            // 
            // Fahrstrasse
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxRegelDWeg);
            this.Controls.Add(this.groupBoxAnrueckabschnitt);
            this.Controls.Add(this.groupBoxBereichsuebersichten);
            this.Controls.Add(this.groupBoxLupenbilder);
            this.Controls.Add(this.groupBoxUmfahrstrasse);
            this.Controls.Add(this.groupBoxMittelweichenteilfahrstrassen);
            this.Controls.Add(this.groupBoxZielgruppe);
            this.Controls.Add(this.groupBoxStart);
            this.Controls.Add(this.groupBoxStellbefehl);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Controls.Add(this.groupBoxName);
            this.Name = "Fahrstrasse";
            this.Size = new System.Drawing.Size(729, 450);
            this.groupBoxLupenbilder.ResumeLayout(false);
            this.groupBoxLupenbilder.PerformLayout();
            this.groupBoxBereichsuebersichten.ResumeLayout(false);
            this.groupBoxBereichsuebersichten.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxStellbefehl.ResumeLayout(false);
            this.groupBoxStellbefehl.PerformLayout();
            this.groupBoxName.ResumeLayout(false);
            this.groupBoxName.PerformLayout();
            this.groupBoxStart.ResumeLayout(false);
            this.groupBoxStart.PerformLayout();
            this.groupBoxZielgruppe.ResumeLayout(false);
            this.groupBoxZielgruppe.PerformLayout();
            this.groupBoxMittelweichenteilfahrstrassen.ResumeLayout(false);
            this.groupBoxMittelweichenteilfahrstrassen.PerformLayout();
            this.groupBoxUmfahrstrasse.ResumeLayout(false);
            this.groupBoxUmfahrstrasse.PerformLayout();
            this.groupBoxUmfahrelement.ResumeLayout(false);
            this.groupBoxUmfahrelement.PerformLayout();
            this.groupBoxAnrueckabschnitt.ResumeLayout(false);
            this.groupBoxAnrueckabschnitt.PerformLayout();
            this.groupBoxRegelDWeg.ResumeLayout(false);
            this.groupBoxRegelDWeg.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
