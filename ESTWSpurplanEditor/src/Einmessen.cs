/*
 * Edits the Einmessen record of an ESTWRoot through three length text boxes, a check box, four
 * single-choice list boxes and one multi-choice list box, each list filled with "[ID] Name" rows
 * from Form1.m_estwRoot. Init must run first; SetObjRef then loads the record through
 * GetValuesFromObj, which fills the controls and clears ValueChanged. Every edit handler sets
 * ValueChanged, which enables Apply, and refreshes the errorProvider marks and the goto buttons.
 * Apply writes back through SetValuesToObj, Cancel reloads, and CheckValueChanged asks whether to
 * keep edits, except while m_bGuiUpdate is raised around Form1.UpdateEstw.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Holds no copy of the record: the controls themselves are the edit buffer between
    /// GetValuesFromObj and SetValuesToObj.
    /// </summary>
    public class Einmessen : UserControl
    {
        /// <summary>
        /// The root whose Einmessen record is shown; null after SetObjRef(null) or when the object
        /// passed in is not an ESTWRoot, in which case GetValuesFromObj and SetValuesToObj skip
        /// their work on it.
        /// </summary>
        private ESTWRoot m_objRef;
        /// <summary>
        /// Owning form, set only by Init; GetValuesFromObj writes its label and the Apply, Cancel
        /// and goto handlers call it, so Init has to run before any of them.
        /// </summary>
        private Form1 m_frmForm1;
        /// <summary>
        /// Backing store of ValueChanged; write it through the property so the Apply button stays
        /// in step.
        /// </summary>
        private bool m_bValueChanged;
        /// <summary>
        /// True only while Form1.UpdateEstw is being called from this control; CheckValueChanged
        /// returns false while it is set, so no save prompt appears during that update.
        /// </summary>
        private bool m_bGuiUpdate;

        /// <summary>
        /// Carries the error marks: each text box and list gets a message when its value is missing
        /// or invalid, and an empty message removes the mark. Created into components, so Dispose
        /// releases it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button buttonCancel;
        /// <summary>
        /// Its Enabled state is kept equal to ValueChanged by the property setter; the designer
        /// starts it disabled.
        /// </summary>
        private System.Windows.Forms.Button buttonApply;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldungHaltabschnitt1;
        private System.Windows.Forms.Button buttonGotoHalt1;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldungHaltabschnitt1;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldungHaltabschnitt1;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldungHaltabschnitt2;
        private System.Windows.Forms.Button buttonGotoHalt2;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldungHaltabschnitt2;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldungHaltabschnitt2;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldungBremsabschnitt1;
        private System.Windows.Forms.Button buttonGotoBremsen1;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldungBremsabschnitt1;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldungBremsabschnitt1;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldungBremsabschnitt2;
        private System.Windows.Forms.Button buttonGotoBremsen2;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldungBremsabschnitt2;
        private System.Windows.Forms.ListBox listBoxGleisfreimeldungBremsabschnitt2;
        private System.Windows.Forms.GroupBox groupBoxGleisfreimeldungMessabschnitt;
        private System.Windows.Forms.Label labelHinweistext;
        private System.Windows.Forms.Button buttonGotoMessen;
        private System.Windows.Forms.LinkLabel linkLabelGleisfreimeldungMessabschnitt;
        /// <summary>
        /// Set to MultiSimple in the designer, so several rows can be chosen; at most the first
        /// four chosen rows are stored, as Messstrecke1Ref to Messstrecke4Ref.
        /// </summary>
        private System.Windows.Forms.ListBox listBoxGleisfreimeldungMessabschnitt;
        private System.Windows.Forms.GroupBox groupBoxGleislaenge;
        private System.Windows.Forms.LinkLabel linkLabelGleislaenge;
        private System.Windows.Forms.TextBox textBoxGleislaenge;
        private System.Windows.Forms.GroupBox groupBoxProgrammiergleis;
        private System.Windows.Forms.CheckBox checkBoxProgrammiergleis;
        private System.Windows.Forms.LinkLabel linkLabelProgrammiergleis;
        private System.Windows.Forms.GroupBox groupBoxBremsabschnitt2;
        /// <summary>
        /// Its click, like that of linkLabel1, is wired to linkLabelGleislaenge_LinkClicked, so all
        /// three length groups open the same help topic.
        /// </summary>
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.TextBox textBoxBremsabschnitt2;
        private System.Windows.Forms.GroupBox groupBoxBremsabschnitt1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.TextBox textBoxBremsabschnitt1;
        /// <summary>
        /// Designer container; errorProvider is created into it, which is why Dispose disposes this
        /// container.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// After InitializeComponent the five lists carry "Auswahl fehlt", the three length boxes
        /// carry "Eingabewert fehlt" and Apply is disabled, so the control shows every input as
        /// missing until GetValuesFromObj replaces those marks.
        /// </summary>
        public Einmessen()
        {
            // This call is required by the WinForms designer.
            InitializeComponent();
        }

        /// <summary>
        /// Stores the owning form; call once before SetObjRef with a non-null object, since
        /// GetValuesFromObj dereferences this form without a null check.
        /// </summary>
        public void Init(Form1 frmForm1)
        {
            m_frmForm1 = frmForm1;
        }


        /// <summary>
        /// Switches the edited object. A non-null argument is cast and loaded into the controls at
        /// once; null clears the reference and resets the parent and object of the track layout
        /// view. Nothing here saves pending edits, and the non-null path overwrites the controls.
        /// </summary>
        public void SetObjRef(IUniqueID obj)
        {
            if (obj != null)
            {
                // An object of another type gives null here, so GetValuesFromObj then returns
                // without touching the controls, and the view is not reset either.
                m_objRef = obj as ESTWRoot;
                GetValuesFromObj();
            }
            else
            {
                m_objRef = null;
                // Backdraw der Spurplananzeige
                Program.m_mainForm.spurGruppenAnsicht.SetParent(null);
                Program.m_mainForm.spurGruppenAnsicht.SetObjRef(null);
            }
        }


        /// <summary>
        /// True once any control has been edited since the last load or save. The setter mirrors
        /// the flag into buttonApply.Enabled, so writing the field directly would leave the button
        /// out of step.
        /// </summary>
        public bool ValueChanged
        {
            get
            {
                return m_bValueChanged;
            }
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
        /// Returns true only when there are pending edits, no GUI update from this control is
        /// running, and the user answers Yes; no edits, a running update or No all give false. It
        /// only asks and writes nothing itself.
        /// </summary>
        public bool CheckValueChanged()
        {
            bool bReturn = false;
            // During this control's own UpdateEstw call the m_bGuiUpdate flag suppresses the
            // prompt even if edits are pending.
            if ((ValueChanged == true) && (m_bGuiUpdate == false))
            {
                DialogResult result = MessageBox.Show("Änderungen übernehmen?", "Werte wurden geändert", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    bReturn = true;
                }
            }

            return bReturn;
        }


        /// <summary>
        /// Copies the record into the controls: lengths first, then the check box, then each list
        /// is rebuilt and its stored reference selected. ValueChanged is cleared only after all of
        /// that, because setting Text, Checked and selections fires handlers that set it to true.
        /// Example: loading a record with two matching Messstrecke refs ends with ValueChanged
        /// false, Apply disabled and the measurement goto button disabled.
        /// </summary>
        private void GetValuesFromObj()
        {
            if (m_objRef != null)
            {
                // Runs for any non-null root, even when its Einmessen record is null; in that case
                // only this label changes and the controls keep whatever the previous object left
                // in them.
                m_frmForm1.labelEditObjectType.Text = "Einmessen";

                if (m_objRef.Einmessen != null)
                {
                    // Setting Text fires TextChanged only when the text differs, so the handler is
                    // also called directly to refresh the error mark in every case; its
                    // ValueChanged side effect is undone at the end of this method.
                    textBoxGleislaenge.Text = m_objRef.Einmessen.MessstreckenLaenge;
                    // validate (clear) error message
                    textBoxGleislaenge_TextChanged(null, EventArgs.Empty);
                    textBoxBremsabschnitt1.Text = m_objRef.Einmessen.BeschleunigenBremsen1Laenge;
                    // validate (clear) error message
                    textBoxBremsabschnitt1_TextChanged(null, EventArgs.Empty);
                    textBoxBremsabschnitt2.Text = m_objRef.Einmessen.BeschleunigenBremsen2Laenge;
                    // validate (clear) error message
                    textBoxBremsabschnitt2_TextChanged(null, EventArgs.Empty);
                    // May fire checkBoxProgrammiergleis_CheckedChanged and set ValueChanged; that
                    // too is reset below.
                    checkBoxProgrammiergleis.Checked = m_objRef.Einmessen.EinmessstreckeIstProgrammiergleis;

                    // Clearing first drops the old rows and any old selection, so the
                    // SelectedIndex assignment below is always a change and raises the selection
                    // handler.
                    listBoxGleisfreimeldungHaltabschnitt1.Items.Clear();
                    // Rows come from the static Form1.m_estwRoot, not from m_objRef, so the
                    // choices are always the groups of Form1.m_estwRoot even if a different
                    // ESTWRoot is being edited.
                    int iCount = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int iNr = 0; iNr < iCount; ++iNr)
                    {
                        ESTWRootGleisfreimeldegruppe ggfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[iNr];
                        // Groups with a null or empty ID get no row, so they can never be chosen
                        // or matched by a stored reference.
                        if (!String.IsNullOrEmpty(ggfm.ID))
                        {
                            listBoxGleisfreimeldungHaltabschnitt1.Items.Add("[" + ggfm.ID + "] " + ggfm.Name);
                        }
                    }
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.Haltepunkt1Ref))
                    {
                        // FindString matches the start of a row, ignoring case, and returns -1
                        // when nothing matches. The closing bracket keeps refs apart: ref "A1"
                        // searches "[A1]", which hits "[A1] Nord" but not "[A10] West".
                        int iIndex = listBoxGleisfreimeldungHaltabschnitt1.FindString("[" + m_objRef.Einmessen.Haltepunkt1Ref + "]");
                        if (iIndex >= 0)
                        {
                            // Raises the list's selection handler, which clears the error mark and
                            // enables the goto button; the explicit enable next gives the same
                            // state.
                            listBoxGleisfreimeldungHaltabschnitt1.SelectedIndex = iIndex;
                            buttonGotoHalt1.Enabled = true;
                        }
                        else
                        {
                            // A reference that names no listed group leaves the list unselected
                            // with an error mark; saving afterwards writes Haltepunkt1Ref as null,
                            // so the reference is dropped.
                            errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt1, "Auswahl fehlt");
                            buttonGotoHalt1.Enabled = false;
                        }
                    }
                    else
                    {
                        // An empty reference gets the same mark and disabled goto button as an
                        // unmatched one.
                        errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt1, "Auswahl fehlt");
                        buttonGotoHalt1.Enabled = false;
                    }

                    // The same fill-and-match sequence as above, for Haltepunkt2Ref.
                    listBoxGleisfreimeldungHaltabschnitt2.Items.Clear();
                    iCount = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int iNr = 0; iNr < iCount; ++iNr)
                    {
                        ESTWRootGleisfreimeldegruppe ggfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[iNr];
                        if (!String.IsNullOrEmpty(ggfm.ID))
                        {
                            listBoxGleisfreimeldungHaltabschnitt2.Items.Add("[" + ggfm.ID + "] " + ggfm.Name);
                        }
                    }
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.Haltepunkt2Ref))
                    {
                        int iIndex = listBoxGleisfreimeldungHaltabschnitt2.FindString("[" + m_objRef.Einmessen.Haltepunkt2Ref + "]");
                        if (iIndex >= 0)
                        {
                            listBoxGleisfreimeldungHaltabschnitt2.SelectedIndex = iIndex;
                            buttonGotoHalt2.Enabled = true;
                        }
                        else
                        {
                            errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt2, "Auswahl fehlt");
                            buttonGotoHalt2.Enabled = false;
                        }
                    }
                    else
                    {
                        errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt2, "Auswahl fehlt");
                        buttonGotoHalt2.Enabled = false;
                    }

                    // The same sequence for BeschleunigenBremsen1Ref.
                    listBoxGleisfreimeldungBremsabschnitt1.Items.Clear();
                    iCount = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int iNr = 0; iNr < iCount; ++iNr)
                    {
                        ESTWRootGleisfreimeldegruppe ggfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[iNr];
                        if (!String.IsNullOrEmpty(ggfm.ID))
                        {
                            listBoxGleisfreimeldungBremsabschnitt1.Items.Add("[" + ggfm.ID + "] " + ggfm.Name);
                        }
                    }
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.BeschleunigenBremsen1Ref))
                    {
                        int iIndex = listBoxGleisfreimeldungBremsabschnitt1.FindString("[" + m_objRef.Einmessen.BeschleunigenBremsen1Ref + "]");
                        if (iIndex >= 0)
                        {
                            listBoxGleisfreimeldungBremsabschnitt1.SelectedIndex = iIndex;
                            buttonGotoBremsen1.Enabled = true;
                        }
                        else
                        {
                            errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt1, "Auswahl fehlt");
                            buttonGotoBremsen1.Enabled = false;
                        }
                    }
                    else
                    {
                        errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt1, "Auswahl fehlt");
                        buttonGotoBremsen1.Enabled = false;
                    }

                    // The same sequence for BeschleunigenBremsen2Ref.
                    listBoxGleisfreimeldungBremsabschnitt2.Items.Clear();
                    iCount = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int iNr = 0; iNr < iCount; ++iNr)
                    {
                        ESTWRootGleisfreimeldegruppe ggfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[iNr];
                        if (!String.IsNullOrEmpty(ggfm.ID))
                        {
                            listBoxGleisfreimeldungBremsabschnitt2.Items.Add("[" + ggfm.ID + "] " + ggfm.Name);
                        }
                    }
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.BeschleunigenBremsen2Ref))
                    {
                        int iIndex = listBoxGleisfreimeldungBremsabschnitt2.FindString("[" + m_objRef.Einmessen.BeschleunigenBremsen2Ref + "]");
                        if (iIndex >= 0)
                        {
                            listBoxGleisfreimeldungBremsabschnitt2.SelectedIndex = iIndex;
                            buttonGotoBremsen2.Enabled = true;
                        }
                        else
                        {
                            errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt2, "Auswahl fehlt");
                            buttonGotoBremsen2.Enabled = false;
                        }
                    }
                    else
                    {
                        errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt2, "Auswahl fehlt");
                        buttonGotoBremsen2.Enabled = false;
                    }

                    // The measurement list allows several rows; up to four stored refs are
                    // selected, each on its own, and a missing or unmatched one is skipped without
                    // its own error mark.
                    listBoxGleisfreimeldungMessabschnitt.Items.Clear();
                    iCount = Form1.m_estwRoot.AllGleisfreimeldegruppen.Length;
                    for (int iNr = 0; iNr < iCount; ++iNr)
                    {
                        ESTWRootGleisfreimeldegruppe ggfm = Form1.m_estwRoot.AllGleisfreimeldegruppen[iNr];
                        if (!String.IsNullOrEmpty(ggfm.ID))
                        {
                            listBoxGleisfreimeldungMessabschnitt.Items.Add("[" + ggfm.ID + "] " + ggfm.Name);
                        }
                    }
                    // Counts the stored refs that matched a row; this count decides the error mark
                    // and the goto button below.
                    int iIndexCount = 0;
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.Messstrecke1Ref))
                    {
                        int iIndex = listBoxGleisfreimeldungMessabschnitt.FindString("[" + m_objRef.Einmessen.Messstrecke1Ref + "]");
                        if (iIndex >= 0)
                        {
                            // Adds to the existing selection rather than replacing it, so each
                            // matched ref leaves one more row selected; the list's selection
                            // handler runs on each change and sets the error mark from the
                            // selected count.
                            listBoxGleisfreimeldungMessabschnitt.SelectedIndices.Add(iIndex);
                            ++iIndexCount;
                            buttonGotoMessen.Enabled = true;
                        }
                    }
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.Messstrecke2Ref))
                    {
                        int iIndex = listBoxGleisfreimeldungMessabschnitt.FindString("[" + m_objRef.Einmessen.Messstrecke2Ref + "]");
                        if (iIndex >= 0)
                        {
                            listBoxGleisfreimeldungMessabschnitt.SelectedIndices.Add(iIndex);
                            ++iIndexCount;
                            buttonGotoMessen.Enabled = true;
                        }
                    }
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.Messstrecke3Ref))
                    {
                        int iIndex = listBoxGleisfreimeldungMessabschnitt.FindString("[" + m_objRef.Einmessen.Messstrecke3Ref + "]");
                        if (iIndex >= 0)
                        {
                            listBoxGleisfreimeldungMessabschnitt.SelectedIndices.Add(iIndex);
                            ++iIndexCount;
                            buttonGotoMessen.Enabled = true;
                        }
                    }
                    if (!String.IsNullOrEmpty(m_objRef.Einmessen.Messstrecke4Ref))
                    {
                        int iIndex = listBoxGleisfreimeldungMessabschnitt.FindString("[" + m_objRef.Einmessen.Messstrecke4Ref + "]");
                        if (iIndex >= 0)
                        {
                            listBoxGleisfreimeldungMessabschnitt.SelectedIndices.Add(iIndex);
                            ++iIndexCount;
                            buttonGotoMessen.Enabled = true;
                        }
                    }
                    // Only the no-match case sets an error here; with one to four matches the
                    // selection handler has already cleared the mark.
                    if (iIndexCount == 0)
                    {
                        errorProvider.SetError(listBoxGleisfreimeldungMessabschnitt, "Auswahl fehlt oder falsche Anzahl");
                    }
                    // The goto button can jump to only one group, so it stays enabled only for
                    // exactly one match; two matches disable it again although each match had
                    // enabled it.
                    if (iIndexCount != 1)
                    {
                        buttonGotoMessen.Enabled = false;
                    }

                    // Placed after every control update so that the handler side effects above do
                    // not leave Apply enabled.
                    ValueChanged = false;

                    //zuletzt: Koordinaten des EST anzeigen
                    Program.m_mainForm.spurGruppenAnsicht.SetObjRef(m_objRef);
                }
            }
        }


        /// <summary>
        /// Writes the controls back into the record, creating the record if needed. Blank length
        /// boxes store "", numeric ones store the parsed number, and other text leaves the stored
        /// length unchanged. Every reference is rewritten from the current selections, so an empty
        /// selection stores null. With bGuiUpdate true it also calls Form1.UpdateEstw under the
        /// m_bGuiUpdate guard. ValueChanged is cleared in all cases, even when there is no object
        /// to write to.
        /// </summary>
        public void SetValuesToObj(bool bGuiUpdate)
        {
            if (m_objRef != null)
            {
                // Set as soon as an object exists, even if no control differs from the stored
                // values.
                Form1.EstwChanged = true;

                if (m_objRef.Einmessen == null)
                {
                    m_objRef.Einmessen = new ESTWRootEinmessen();
                }

                if (String.IsNullOrEmpty(textBoxGleislaenge.Text))
                {
                    m_objRef.Einmessen.MessstreckenLaenge = "";
                }
                else
                {
                    uint uValue = 0;
                    // UInt32.TryParse normalises the stored text: "0042" becomes "42". Text it
                    // rejects, such as "abc", "-5", "12.5" or a value above 4294967295, fails the
                    // parse and the old length stays in the record.
                    if (UInt32.TryParse(textBoxGleislaenge.Text, out uValue))
                    {
                        m_objRef.Einmessen.MessstreckenLaenge = uValue.ToString();
                    }
                }

                // Same handling for BeschleunigenBremsen1Laenge; the second box follows below.
                if (String.IsNullOrEmpty(textBoxBremsabschnitt1.Text))
                {
                    m_objRef.Einmessen.BeschleunigenBremsen1Laenge = "";
                }
                else
                {
                    uint uValue = 0;
                    if (UInt32.TryParse(textBoxBremsabschnitt1.Text, out uValue))
                    {
                        m_objRef.Einmessen.BeschleunigenBremsen1Laenge = uValue.ToString();
                    }
                }

                if (String.IsNullOrEmpty(textBoxBremsabschnitt2.Text))
                {
                    m_objRef.Einmessen.BeschleunigenBremsen2Laenge = "";
                }
                else
                {
                    uint uValue = 0;
                    if (UInt32.TryParse(textBoxBremsabschnitt2.Text, out uValue))
                    {
                        m_objRef.Einmessen.BeschleunigenBremsen2Laenge = uValue.ToString();
                    }
                }

                m_objRef.Einmessen.EinmessstreckeIstProgrammiergleis = checkBoxProgrammiergleis.Checked;

                // All four measurement refs are cleared first so that a shorter selection leaves
                // no old refs behind: choosing two rows after four were stored leaves
                // Messstrecke3Ref and Messstrecke4Ref null.
                m_objRef.Einmessen.Messstrecke1Ref = null;
                m_objRef.Einmessen.Messstrecke2Ref = null;
                m_objRef.Einmessen.Messstrecke3Ref = null;
                m_objRef.Einmessen.Messstrecke4Ref = null;
                // SelectedItems lists the chosen rows in list order, not click order, so
                // Messstrecke1Ref is the topmost chosen row; rows after the fourth are ignored.
                for (int iIndex = 0; iIndex < listBoxGleisfreimeldungMessabschnitt.SelectedItems.Count; ++iIndex)
                {
                    object item = listBoxGleisfreimeldungMessabschnitt.SelectedItems[iIndex];
                    string resultString = item.ToString();
                    if (iIndex == 0)
                    {
                        // The stored ref is the whole ID between the opening bracket and the first
                        // closing bracket of "[ID] Name", e.g. "[AB12] Nord" gives "AB12".
                        m_objRef.Einmessen.Messstrecke1Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                    }
                    if (iIndex == 1)
                    {
                        m_objRef.Einmessen.Messstrecke2Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                    }
                    if (iIndex == 2)
                    {
                        m_objRef.Einmessen.Messstrecke3Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                    }
                    if (iIndex == 3)
                    {
                        m_objRef.Einmessen.Messstrecke4Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                    }
                }
                // A single-choice list stores the chosen row's ID: for "[7] Gleis 3" IndexOf gives
                // 2 and Substring(1, 1) yields "7"; no choice stores null.
                if (listBoxGleisfreimeldungHaltabschnitt1.SelectedIndex >= 0)
                {
                    object item = listBoxGleisfreimeldungHaltabschnitt1.SelectedItem;
                    string resultString = item.ToString();
                    m_objRef.Einmessen.Haltepunkt1Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                }
                else
                {
                    m_objRef.Einmessen.Haltepunkt1Ref = null;
                }

                // Same for Haltepunkt2Ref, then for the two BeschleunigenBremsen refs.
                if (listBoxGleisfreimeldungHaltabschnitt2.SelectedIndex >= 0)
                {
                    object item = listBoxGleisfreimeldungHaltabschnitt2.SelectedItem;
                    string resultString = item.ToString();
                    m_objRef.Einmessen.Haltepunkt2Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                }
                else
                {
                    m_objRef.Einmessen.Haltepunkt2Ref = null;
                }

                if (listBoxGleisfreimeldungBremsabschnitt1.SelectedIndex >= 0)
                {
                    object item = listBoxGleisfreimeldungBremsabschnitt1.SelectedItem;
                    string resultString = item.ToString();
                    m_objRef.Einmessen.BeschleunigenBremsen1Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                }
                else
                {
                    m_objRef.Einmessen.BeschleunigenBremsen1Ref = null;
                }

                if (listBoxGleisfreimeldungBremsabschnitt2.SelectedIndex >= 0)
                {
                    object item = listBoxGleisfreimeldungBremsabschnitt2.SelectedItem;
                    string resultString = item.ToString();
                    m_objRef.Einmessen.BeschleunigenBremsen2Ref = resultString.Substring(1, resultString.IndexOf("]") - 1);
                }
                else
                {
                    m_objRef.Einmessen.BeschleunigenBremsen2Ref = null;
                }

                // The guard makes CheckValueChanged return false for the duration of UpdateEstw
                // and is lowered right after the call returns.
                if (bGuiUpdate == true)
                {
                    m_bGuiUpdate = true;
                    m_frmForm1.UpdateEstw();
                    m_bGuiUpdate = false;
                }
            }
            // Outside the null check, so even with no object the Apply button ends disabled.
            ValueChanged = false;
        }


        /// <summary>
        /// Handles the Click event of the buttonApply control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonApply_Click(object sender, EventArgs e)
        {
            // Saves without the built-in update, then runs the guarded UpdateEstw itself; unlike
            // SetValuesToObj(true), ValueChanged is already false when UpdateEstw runs, and the
            // update happens even when no object is set.
            SetValuesToObj(false);
            m_bGuiUpdate = true;
            m_frmForm1.UpdateEstw();
            m_bGuiUpdate = false;
        }


        /// <summary>
        /// Handles the Click event of the buttonCancel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Discards edits by reloading every control from the record, which also clears
            // ValueChanged, then runs the same guarded UpdateEstw as Apply.
            GetValuesFromObj();
            m_bGuiUpdate = true;
            m_frmForm1.UpdateEstw();
            m_bGuiUpdate = false;
        }


        /// <summary>
        /// Handles the TextChanged event of the textBoxGleislaenge control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxGleislaenge_TextChanged(object sender, EventArgs e)
        {
            // Any text change, typed or set by GetValuesFromObj, marks the control dirty; the
            // checks below only set the error mark and never block saving, since SetValuesToObj
            // parses the text on its own.
            ValueChanged = true;
            if (textBoxGleislaenge.Text.Length == 0)
            {
                errorProvider.SetError(textBoxGleislaenge, "Eingabewert fehlt");
            }
            else
            {
                // Validity of non-empty text is decided by ESTWRootGleisgruppe.IsValidGleisLength,
                // the same check both Bremsabschnitt boxes use; the message states the accepted
                // form as n > 0.
                if (ESTWRootGleisgruppe.IsValidGleisLength(textBoxGleislaenge.Text) == false)
                {
                    errorProvider.SetError(textBoxGleislaenge, "Ungültiger Zahlenwert (richtig n > 0)");
                }
                else
                {
                    errorProvider.SetError(textBoxGleislaenge, "");
                }
            }
        }


        /// <summary>
        /// Handles the CheckedChanged event of the checkBoxProgrammiergleis control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void checkBoxProgrammiergleis_CheckedChanged(object sender, EventArgs e)
        {
            // Only marks the control dirty; the check box has no invalid state.
            ValueChanged = true;
        }


        /// <summary>
        /// Handles the SelectedValueChanged event of the listBoxGleisfreimeldungHaltabschnitt1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void listBoxGleisfreimeldungHaltabschnitt1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Keeps mark and goto button in step with the selection: a chosen row clears the mark
            // and enables the button, no selection shows "Auswahl fehlt" and disables it. Also
            // runs when GetValuesFromObj sets SelectedIndex.
            ValueChanged = true;
            if (listBoxGleisfreimeldungHaltabschnitt1.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt1, "");
                buttonGotoHalt1.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt1, "Auswahl fehlt");
                buttonGotoHalt1.Enabled = false;
            }
        }


        /// <summary>
        /// Handles the SelectedValueChanged event of the listBoxGleisfreimeldungHaltabschnitt2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void listBoxGleisfreimeldungHaltabschnitt2_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same rules as for the first Haltabschnitt list.
            ValueChanged = true;
            if (listBoxGleisfreimeldungHaltabschnitt2.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt2, "");
                buttonGotoHalt2.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldungHaltabschnitt2, "Auswahl fehlt");
                buttonGotoHalt2.Enabled = false;
            }
        }


        /// <summary>
        /// Handles the SelectedValueChanged event of the listBoxGleisfreimeldungBremsabschnitt1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void listBoxGleisfreimeldungBremsabschnitt1_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same rules for the first Bremsabschnitt list.
            ValueChanged = true;
            if (listBoxGleisfreimeldungBremsabschnitt1.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt1, "");
                buttonGotoBremsen1.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt1, "Auswahl fehlt");
                buttonGotoBremsen1.Enabled = false;
            }
        }


        /// <summary>
        /// Handles the SelectedValueChanged event of the listBoxGleisfreimeldungBremsabschnitt2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void listBoxGleisfreimeldungBremsabschnitt2_SelectedValueChanged(object sender, EventArgs e)
        {
            // Same rules for the second Bremsabschnitt list.
            ValueChanged = true;
            if (listBoxGleisfreimeldungBremsabschnitt2.SelectedIndex >= 0)
            {
                errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt2, "");
                buttonGotoBremsen2.Enabled = true;
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldungBremsabschnitt2, "Auswahl fehlt");
                buttonGotoBremsen2.Enabled = false;
            }
        }


        /// <summary>
        /// Handles the SelectedValueChanged event of the listBoxGleisfreimeldungMessabschnitt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void listBoxGleisfreimeldungMessabschnitt_SelectedValueChanged(object sender, EventArgs e)
        {
            ValueChanged = true;
            // Valid means one to four chosen rows, matching the four Messstrecke refs
            // SetValuesToObj can store; five rows keep the error mark, and saving then stores only
            // the first four.
            if ((listBoxGleisfreimeldungMessabschnitt.SelectedIndices.Count > 0) && (listBoxGleisfreimeldungMessabschnitt.SelectedIndices.Count <= 4))
            {
                errorProvider.SetError(listBoxGleisfreimeldungMessabschnitt, "");
            }
            else
            {
                errorProvider.SetError(listBoxGleisfreimeldungMessabschnitt, "Auswahl fehlt oder falsche Anzahl");
            }
            // The goto button needs a single row because its click handler jumps to SelectedItem
            // only.
            if (listBoxGleisfreimeldungMessabschnitt.SelectedIndices.Count == 1)
            {
                buttonGotoMessen.Enabled = true;
            }
            else
            {
                buttonGotoMessen.Enabled = false;
            }
        }


        /// <summary>
        /// Handles the LinkClicked event of the linkLabelGleisfreimeldungHaltabschnitt1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelGleisfreimeldungHaltabschnitt1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // All five list help links open the same "GFM" topic for this control type.
            HelpDialog helpDlg = new HelpDialog(typeof(Einmessen), "GFM");
            helpDlg.Show(this);
        }


        /// <summary>
        /// Handles the LinkClicked event of the linkLabelGleisfreimeldungBremsabschnitt1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelGleisfreimeldungBremsabschnitt1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDlg = new HelpDialog(typeof(Einmessen), "GFM");
            helpDlg.Show(this);
        }


        /// <summary>
        /// Handles the LinkClicked event of the linkLabelGleisfreimeldungHaltabschnitt2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelGleisfreimeldungHaltabschnitt2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDlg = new HelpDialog(typeof(Einmessen), "GFM");
            helpDlg.Show(this);
        }


        /// <summary>
        /// Handles the LinkClicked event of the linkLabelGleisfreimeldungBremsabschnitt2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelGleisfreimeldungBremsabschnitt2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDlg = new HelpDialog(typeof(Einmessen), "GFM");
            helpDlg.Show(this);
        }


        /// <summary>
        /// Handles the LinkClicked event of the linkLabelGleisfreimeldungMessabschnitt control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelGleisfreimeldungMessabschnitt_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            HelpDialog helpDlg = new HelpDialog(typeof(Einmessen), "GFM");
            helpDlg.Show(this);
        }


        /// <summary>
        /// Handles the LinkClicked event of the linkLabelGleislaenge control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelGleislaenge_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shared by linkLabelGleislaenge, linkLabel1 and linkLabel2 through the designer
            // wiring.
            HelpDialog helpDlg = new HelpDialog(typeof(Einmessen), "Gleislaenge");
            helpDlg.Show(this);
        }


        /// <summary>
        /// Handles the LinkClicked event of the linkLabelProgrammiergleis control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
        private void linkLabelProgrammiergleis_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the "Programmiergleis" topic.
            HelpDialog helpDlg = new HelpDialog(typeof(Einmessen), "Programmiergleis");
            helpDlg.Show(this);
        }


        /// <summary>
        /// Handles the EnabledChanged event of the buttonGotoHalt1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoHalt1_EnabledChanged(object sender, EventArgs e)
        {
            // Pairs each enabled state with its own image, GoLtrHS when enabled and GoLtrHSDiabled
            // when disabled; the four other goto buttons use the same two images.
            if (buttonGotoHalt1.Enabled == true)
            {
                buttonGotoHalt1.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGotoHalt1.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }


        /// <summary>
        /// Handles the EnabledChanged event of the buttonGotoHalt2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoHalt2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoHalt2.Enabled == true)
            {
                buttonGotoHalt2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGotoHalt2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }


        /// <summary>
        /// Handles the EnabledChanged event of the buttonGotoBremsen1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoBremsen1_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoBremsen1.Enabled == true)
            {
                buttonGotoBremsen1.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGotoBremsen1.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }


        /// <summary>
        /// Handles the EnabledChanged event of the buttonGotoBremsen2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoBremsen2_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoBremsen2.Enabled == true)
            {
                buttonGotoBremsen2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGotoBremsen2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }


        /// <summary>
        /// Handles the EnabledChanged event of the buttonGotoMessen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoMessen_EnabledChanged(object sender, EventArgs e)
        {
            if (buttonGotoMessen.Enabled == true)
            {
                buttonGotoMessen.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            }
            else
            {
                buttonGotoMessen.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHSDiabled;
            }
        }


        /// <summary>
        /// Handles the Click event of the buttonGotoHalt1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoHalt1_Click(object sender, EventArgs e)
        {
            // Extracts the ID of the chosen row and passes it to Form1.SelectTreeView. The button
            // is enabled only while this list has a selection, and a disabled button raises no
            // Click, so SelectedItem is set here.
            object item = listBoxGleisfreimeldungHaltabschnitt1.SelectedItem;
            string itemString = item.ToString();
            int iend = itemString.IndexOf("]");
            itemString = itemString.Substring(1, iend - 1);
            m_frmForm1.SelectTreeView(itemString);
        }


        /// <summary>
        /// Handles the Click event of the buttonGotoHalt2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoHalt2_Click(object sender, EventArgs e)
        {
            // Same extraction as for the first Haltabschnitt list.
            object item = listBoxGleisfreimeldungHaltabschnitt2.SelectedItem;
            string itemString = item.ToString();
            int iend = itemString.IndexOf("]");
            itemString = itemString.Substring(1, iend - 1);
            m_frmForm1.SelectTreeView(itemString);
        }


        /// <summary>
        /// Handles the Click event of the buttonGotoBremsen1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoBremsen1_Click(object sender, EventArgs e)
        {
            // Same extraction, for the first Bremsabschnitt list.
            object item = listBoxGleisfreimeldungBremsabschnitt1.SelectedItem;
            string itemString = item.ToString();
            int iend = itemString.IndexOf("]");
            itemString = itemString.Substring(1, iend - 1);
            m_frmForm1.SelectTreeView(itemString);
        }


        /// <summary>
        /// Handles the Click event of the buttonGotoBremsen2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoBremsen2_Click(object sender, EventArgs e)
        {
            // Same extraction, for the second Bremsabschnitt list.
            object item = listBoxGleisfreimeldungBremsabschnitt2.SelectedItem;
            string itemString = item.ToString();
            int iend = itemString.IndexOf("]");
            itemString = itemString.Substring(1, iend - 1);
            m_frmForm1.SelectTreeView(itemString);
        }


        /// <summary>
        /// Handles the Click event of the buttonGotoMessen control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void buttonGotoMessen_Click(object sender, EventArgs e)
        {
            // In this multi-choice list SelectedItem is the first chosen row; the button is
            // enabled only with exactly one row chosen, so that row is the one jumped to.
            object item = listBoxGleisfreimeldungMessabschnitt.SelectedItem;
            string itemString = item.ToString();
            int iend = itemString.IndexOf("]");
            itemString = itemString.Substring(1, iend - 1);
            m_frmForm1.SelectTreeView(itemString);
        }


        /// <summary>
        /// Handles the TextChanged event of the textBoxBremsabschnitt1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxBremsabschnitt1_TextChanged(object sender, EventArgs e)
        {
            // Same dirty flag and error rules as textBoxGleislaenge_TextChanged; GetValuesFromObj
            // also calls it directly after loading.
            ValueChanged = true;
            if (textBoxBremsabschnitt1.Text.Length == 0)
            {
                errorProvider.SetError(textBoxBremsabschnitt1, "Eingabewert fehlt");
            }
            else
            {
                if (ESTWRootGleisgruppe.IsValidGleisLength(textBoxBremsabschnitt1.Text) == false)
                {
                    errorProvider.SetError(textBoxBremsabschnitt1, "Ungültiger Zahlenwert (richtig n > 0)");
                }
                else
                {
                    errorProvider.SetError(textBoxBremsabschnitt1, "");
                }
            }
        }


        /// <summary>
        /// Handles the TextChanged event of the textBoxBremsabschnitt2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void textBoxBremsabschnitt2_TextChanged(object sender, EventArgs e)
        {
            // Same rules for the second Bremsabschnitt box.
            ValueChanged = true;
            if (textBoxBremsabschnitt2.Text.Length == 0)
            {
                errorProvider.SetError(textBoxBremsabschnitt2, "Eingabewert fehlt");
            }
            else
            {
                if (ESTWRootGleisgruppe.IsValidGleisLength(textBoxBremsabschnitt2.Text) == false)
                {
                    errorProvider.SetError(textBoxBremsabschnitt2, "Ungültiger Zahlenwert (richtig n > 0)");
                }
                else
                {
                    errorProvider.SetError(textBoxBremsabschnitt2, "");
                }
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer disposal pattern: components, and with it errorProvider, is released only
            // on an explicit dispose, not on the finalizer path where disposing is false.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.listBoxGleisfreimeldungHaltabschnitt1 = new System.Windows.Forms.ListBox();
            this.listBoxGleisfreimeldungHaltabschnitt2 = new System.Windows.Forms.ListBox();
            this.listBoxGleisfreimeldungBremsabschnitt1 = new System.Windows.Forms.ListBox();
            this.listBoxGleisfreimeldungBremsabschnitt2 = new System.Windows.Forms.ListBox();
            this.listBoxGleisfreimeldungMessabschnitt = new System.Windows.Forms.ListBox();
            this.textBoxGleislaenge = new System.Windows.Forms.TextBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.groupBoxGleisfreimeldungHaltabschnitt1 = new System.Windows.Forms.GroupBox();
            this.buttonGotoHalt1 = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldungHaltabschnitt1 = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldungHaltabschnitt2 = new System.Windows.Forms.GroupBox();
            this.buttonGotoHalt2 = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldungHaltabschnitt2 = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldungBremsabschnitt1 = new System.Windows.Forms.GroupBox();
            this.buttonGotoBremsen1 = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldungBremsabschnitt1 = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldungBremsabschnitt2 = new System.Windows.Forms.GroupBox();
            this.buttonGotoBremsen2 = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldungBremsabschnitt2 = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleisfreimeldungMessabschnitt = new System.Windows.Forms.GroupBox();
            this.labelHinweistext = new System.Windows.Forms.Label();
            this.buttonGotoMessen = new System.Windows.Forms.Button();
            this.linkLabelGleisfreimeldungMessabschnitt = new System.Windows.Forms.LinkLabel();
            this.groupBoxGleislaenge = new System.Windows.Forms.GroupBox();
            this.linkLabelGleislaenge = new System.Windows.Forms.LinkLabel();
            this.groupBoxProgrammiergleis = new System.Windows.Forms.GroupBox();
            this.checkBoxProgrammiergleis = new System.Windows.Forms.CheckBox();
            this.linkLabelProgrammiergleis = new System.Windows.Forms.LinkLabel();
            this.groupBoxBremsabschnitt1 = new System.Windows.Forms.GroupBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.textBoxBremsabschnitt1 = new System.Windows.Forms.TextBox();
            this.groupBoxBremsabschnitt2 = new System.Windows.Forms.GroupBox();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.textBoxBremsabschnitt2 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.groupBoxGleisfreimeldungHaltabschnitt1.SuspendLayout();
            this.groupBoxGleisfreimeldungHaltabschnitt2.SuspendLayout();
            this.groupBoxGleisfreimeldungBremsabschnitt1.SuspendLayout();
            this.groupBoxGleisfreimeldungBremsabschnitt2.SuspendLayout();
            this.groupBoxGleisfreimeldungMessabschnitt.SuspendLayout();
            this.groupBoxGleislaenge.SuspendLayout();
            this.groupBoxProgrammiergleis.SuspendLayout();
            this.groupBoxBremsabschnitt1.SuspendLayout();
            this.groupBoxBremsabschnitt2.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            this.errorProvider.SetError(this.listBoxGleisfreimeldungHaltabschnitt1, "Auswahl fehlt");
            // 
            // listBoxGleisfreimeldungHaltabschnitt1
            // 
            this.listBoxGleisfreimeldungHaltabschnitt1.FormattingEnabled = true;
            this.listBoxGleisfreimeldungHaltabschnitt1.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldungHaltabschnitt1.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldungHaltabschnitt1.Name = "listBoxGleisfreimeldungHaltabschnitt1";
            this.listBoxGleisfreimeldungHaltabschnitt1.Size = new System.Drawing.Size(204, 56);
            this.listBoxGleisfreimeldungHaltabschnitt1.TabIndex = 0;
            this.listBoxGleisfreimeldungHaltabschnitt1.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldungHaltabschnitt1_SelectedValueChanged);
            // 
            // listBoxGleisfreimeldungHaltabschnitt2
            // 
            this.errorProvider.SetError(this.listBoxGleisfreimeldungHaltabschnitt2, "Auswahl fehlt");
            this.listBoxGleisfreimeldungHaltabschnitt2.FormattingEnabled = true;
            this.listBoxGleisfreimeldungHaltabschnitt2.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldungHaltabschnitt2.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldungHaltabschnitt2.Name = "listBoxGleisfreimeldungHaltabschnitt2";
            this.listBoxGleisfreimeldungHaltabschnitt2.Size = new System.Drawing.Size(204, 56);
            this.listBoxGleisfreimeldungHaltabschnitt2.TabIndex = 0;
            this.listBoxGleisfreimeldungHaltabschnitt2.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldungHaltabschnitt2_SelectedValueChanged);
            // 
            // listBoxGleisfreimeldungBremsabschnitt1
            // 
            this.errorProvider.SetError(this.listBoxGleisfreimeldungBremsabschnitt1, "Auswahl fehlt");
            this.listBoxGleisfreimeldungBremsabschnitt1.FormattingEnabled = true;
            this.listBoxGleisfreimeldungBremsabschnitt1.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldungBremsabschnitt1.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldungBremsabschnitt1.Name = "listBoxGleisfreimeldungBremsabschnitt1";
            this.listBoxGleisfreimeldungBremsabschnitt1.Size = new System.Drawing.Size(204, 56);
            this.listBoxGleisfreimeldungBremsabschnitt1.TabIndex = 0;
            this.listBoxGleisfreimeldungBremsabschnitt1.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldungBremsabschnitt1_SelectedValueChanged);
            // 
            // listBoxGleisfreimeldungBremsabschnitt2
            // 
            this.errorProvider.SetError(this.listBoxGleisfreimeldungBremsabschnitt2, "Auswahl fehlt");
            this.listBoxGleisfreimeldungBremsabschnitt2.FormattingEnabled = true;
            this.listBoxGleisfreimeldungBremsabschnitt2.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldungBremsabschnitt2.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldungBremsabschnitt2.Name = "listBoxGleisfreimeldungBremsabschnitt2";
            this.listBoxGleisfreimeldungBremsabschnitt2.Size = new System.Drawing.Size(204, 56);
            this.listBoxGleisfreimeldungBremsabschnitt2.TabIndex = 0;
            this.listBoxGleisfreimeldungBremsabschnitt2.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldungBremsabschnitt2_SelectedValueChanged);
            // 
            // listBoxGleisfreimeldungMessabschnitt
            // 
            this.errorProvider.SetError(this.listBoxGleisfreimeldungMessabschnitt, "Auswahl fehlt");
            this.listBoxGleisfreimeldungMessabschnitt.FormattingEnabled = true;
            this.listBoxGleisfreimeldungMessabschnitt.HorizontalScrollbar = true;
            this.listBoxGleisfreimeldungMessabschnitt.Location = new System.Drawing.Point(5, 19);
            this.listBoxGleisfreimeldungMessabschnitt.Name = "listBoxGleisfreimeldungMessabschnitt";
            this.listBoxGleisfreimeldungMessabschnitt.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            this.listBoxGleisfreimeldungMessabschnitt.Size = new System.Drawing.Size(204, 69);
            this.listBoxGleisfreimeldungMessabschnitt.TabIndex = 0;
            this.listBoxGleisfreimeldungMessabschnitt.SelectedValueChanged += new System.EventHandler(this.listBoxGleisfreimeldungMessabschnitt_SelectedValueChanged);
            // 
            // textBoxGleislaenge
            // 
            this.errorProvider.SetError(this.textBoxGleislaenge, "Eingabewert fehlt");
            this.textBoxGleislaenge.Location = new System.Drawing.Point(6, 20);
            this.textBoxGleislaenge.Name = "textBoxGleislaenge";
            this.textBoxGleislaenge.Size = new System.Drawing.Size(48, 20);
            this.textBoxGleislaenge.TabIndex = 0;
            this.textBoxGleislaenge.TextChanged += new System.EventHandler(this.textBoxGleislaenge_TextChanged);
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.Location = new System.Drawing.Point(621, 41);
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
            this.buttonApply.Location = new System.Drawing.Point(621, 6);
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size(94, 23);
            this.buttonApply.TabIndex = 25;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler(this.buttonApply_Click);
            // 
            // groupBoxGleisfreimeldungHaltabschnitt1
            // 
            this.groupBoxGleisfreimeldungHaltabschnitt1.Controls.Add(this.buttonGotoHalt1);
            this.groupBoxGleisfreimeldungHaltabschnitt1.Controls.Add(this.linkLabelGleisfreimeldungHaltabschnitt1);
            this.groupBoxGleisfreimeldungHaltabschnitt1.Controls.Add(this.listBoxGleisfreimeldungHaltabschnitt1);
            this.groupBoxGleisfreimeldungHaltabschnitt1.Location = new System.Drawing.Point(3, 6);
            this.groupBoxGleisfreimeldungHaltabschnitt1.Name = "groupBoxGleisfreimeldungHaltabschnitt1";
            this.groupBoxGleisfreimeldungHaltabschnitt1.Size = new System.Drawing.Size(294, 81);
            this.groupBoxGleisfreimeldungHaltabschnitt1.TabIndex = 27;
            this.groupBoxGleisfreimeldungHaltabschnitt1.TabStop = false;
            this.groupBoxGleisfreimeldungHaltabschnitt1.Text = "Gleisfreimeldung Haltabschnitt 1";
            // 
            // buttonGotoHalt1
            // 
            this.buttonGotoHalt1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGotoHalt1.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGotoHalt1.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGotoHalt1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGotoHalt1.Location = new System.Drawing.Point(249, 18);
            this.buttonGotoHalt1.Name = "buttonGotoHalt1";
            this.buttonGotoHalt1.Size = new System.Drawing.Size(25, 20);
            this.buttonGotoHalt1.TabIndex = 5;
            this.buttonGotoHalt1.UseVisualStyleBackColor = false;
            this.buttonGotoHalt1.EnabledChanged += new System.EventHandler(this.buttonGotoHalt1_EnabledChanged);
            this.buttonGotoHalt1.Click += new System.EventHandler(this.buttonGotoHalt1_Click);
            // 
            // linkLabelGleisfreimeldungHaltabschnitt1
            // 
            this.linkLabelGleisfreimeldungHaltabschnitt1.AutoSize = true;
            this.linkLabelGleisfreimeldungHaltabschnitt1.Location = new System.Drawing.Point(246, 41);
            this.linkLabelGleisfreimeldungHaltabschnitt1.Name = "linkLabelGleisfreimeldungHaltabschnitt1";
            this.linkLabelGleisfreimeldungHaltabschnitt1.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldungHaltabschnitt1.TabIndex = 1;
            this.linkLabelGleisfreimeldungHaltabschnitt1.TabStop = true;
            this.linkLabelGleisfreimeldungHaltabschnitt1.Text = "GFM";
            this.linkLabelGleisfreimeldungHaltabschnitt1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldungHaltabschnitt1_LinkClicked);
            // 
            // groupBoxGleisfreimeldungHaltabschnitt2
            // 
            this.groupBoxGleisfreimeldungHaltabschnitt2.Controls.Add(this.buttonGotoHalt2);
            this.groupBoxGleisfreimeldungHaltabschnitt2.Controls.Add(this.linkLabelGleisfreimeldungHaltabschnitt2);
            this.groupBoxGleisfreimeldungHaltabschnitt2.Controls.Add(this.listBoxGleisfreimeldungHaltabschnitt2);
            this.groupBoxGleisfreimeldungHaltabschnitt2.Location = new System.Drawing.Point(303, 6);
            this.groupBoxGleisfreimeldungHaltabschnitt2.Name = "groupBoxGleisfreimeldungHaltabschnitt2";
            this.groupBoxGleisfreimeldungHaltabschnitt2.Size = new System.Drawing.Size(294, 81);
            this.groupBoxGleisfreimeldungHaltabschnitt2.TabIndex = 28;
            this.groupBoxGleisfreimeldungHaltabschnitt2.TabStop = false;
            this.groupBoxGleisfreimeldungHaltabschnitt2.Text = "Gleisfreimeldung Haltabschnitt 2";
            // 
            // buttonGotoHalt2
            // 
            this.buttonGotoHalt2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGotoHalt2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGotoHalt2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGotoHalt2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGotoHalt2.Location = new System.Drawing.Point(249, 18);
            this.buttonGotoHalt2.Name = "buttonGotoHalt2";
            this.buttonGotoHalt2.Size = new System.Drawing.Size(25, 20);
            this.buttonGotoHalt2.TabIndex = 5;
            this.buttonGotoHalt2.UseVisualStyleBackColor = false;
            this.buttonGotoHalt2.EnabledChanged += new System.EventHandler(this.buttonGotoHalt2_EnabledChanged);
            this.buttonGotoHalt2.Click += new System.EventHandler(this.buttonGotoHalt2_Click);
            // 
            // linkLabelGleisfreimeldungHaltabschnitt2
            // 
            this.linkLabelGleisfreimeldungHaltabschnitt2.AutoSize = true;
            this.linkLabelGleisfreimeldungHaltabschnitt2.Location = new System.Drawing.Point(246, 41);
            this.linkLabelGleisfreimeldungHaltabschnitt2.Name = "linkLabelGleisfreimeldungHaltabschnitt2";
            this.linkLabelGleisfreimeldungHaltabschnitt2.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldungHaltabschnitt2.TabIndex = 1;
            this.linkLabelGleisfreimeldungHaltabschnitt2.TabStop = true;
            this.linkLabelGleisfreimeldungHaltabschnitt2.Text = "GFM";
            this.linkLabelGleisfreimeldungHaltabschnitt2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldungHaltabschnitt2_LinkClicked);
            // 
            // groupBoxGleisfreimeldungBremsabschnitt1
            // 
            this.groupBoxGleisfreimeldungBremsabschnitt1.Controls.Add(this.buttonGotoBremsen1);
            this.groupBoxGleisfreimeldungBremsabschnitt1.Controls.Add(this.linkLabelGleisfreimeldungBremsabschnitt1);
            this.groupBoxGleisfreimeldungBremsabschnitt1.Controls.Add(this.listBoxGleisfreimeldungBremsabschnitt1);
            this.groupBoxGleisfreimeldungBremsabschnitt1.Location = new System.Drawing.Point(3, 93);
            this.groupBoxGleisfreimeldungBremsabschnitt1.Name = "groupBoxGleisfreimeldungBremsabschnitt1";
            this.groupBoxGleisfreimeldungBremsabschnitt1.Size = new System.Drawing.Size(294, 81);
            this.groupBoxGleisfreimeldungBremsabschnitt1.TabIndex = 29;
            this.groupBoxGleisfreimeldungBremsabschnitt1.TabStop = false;
            this.groupBoxGleisfreimeldungBremsabschnitt1.Text = "Gleisfreimeldung Brems/Beschleunigungsabschnitt 1";
            // 
            // buttonGotoBremsen1
            // 
            this.buttonGotoBremsen1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGotoBremsen1.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGotoBremsen1.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGotoBremsen1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGotoBremsen1.Location = new System.Drawing.Point(249, 18);
            this.buttonGotoBremsen1.Name = "buttonGotoBremsen1";
            this.buttonGotoBremsen1.Size = new System.Drawing.Size(25, 20);
            this.buttonGotoBremsen1.TabIndex = 5;
            this.buttonGotoBremsen1.UseVisualStyleBackColor = false;
            this.buttonGotoBremsen1.EnabledChanged += new System.EventHandler(this.buttonGotoBremsen1_EnabledChanged);
            this.buttonGotoBremsen1.Click += new System.EventHandler(this.buttonGotoBremsen1_Click);
            // 
            // linkLabelGleisfreimeldungBremsabschnitt1
            // 
            this.linkLabelGleisfreimeldungBremsabschnitt1.AutoSize = true;
            this.linkLabelGleisfreimeldungBremsabschnitt1.Location = new System.Drawing.Point(246, 41);
            this.linkLabelGleisfreimeldungBremsabschnitt1.Name = "linkLabelGleisfreimeldungBremsabschnitt1";
            this.linkLabelGleisfreimeldungBremsabschnitt1.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldungBremsabschnitt1.TabIndex = 1;
            this.linkLabelGleisfreimeldungBremsabschnitt1.TabStop = true;
            this.linkLabelGleisfreimeldungBremsabschnitt1.Text = "GFM";
            this.linkLabelGleisfreimeldungBremsabschnitt1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldungBremsabschnitt1_LinkClicked);
            // 
            // groupBoxGleisfreimeldungBremsabschnitt2
            // 
            this.groupBoxGleisfreimeldungBremsabschnitt2.Controls.Add(this.buttonGotoBremsen2);
            this.groupBoxGleisfreimeldungBremsabschnitt2.Controls.Add(this.linkLabelGleisfreimeldungBremsabschnitt2);
            this.groupBoxGleisfreimeldungBremsabschnitt2.Controls.Add(this.listBoxGleisfreimeldungBremsabschnitt2);
            this.groupBoxGleisfreimeldungBremsabschnitt2.Location = new System.Drawing.Point(303, 93);
            this.groupBoxGleisfreimeldungBremsabschnitt2.Name = "groupBoxGleisfreimeldungBremsabschnitt2";
            this.groupBoxGleisfreimeldungBremsabschnitt2.Size = new System.Drawing.Size(294, 81);
            this.groupBoxGleisfreimeldungBremsabschnitt2.TabIndex = 30;
            this.groupBoxGleisfreimeldungBremsabschnitt2.TabStop = false;
            this.groupBoxGleisfreimeldungBremsabschnitt2.Text = "Gleisfreimeldung Brems/Beschleunigungsabschnitt 2";
            // 
            // buttonGotoBremsen2
            // 
            this.buttonGotoBremsen2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGotoBremsen2.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGotoBremsen2.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGotoBremsen2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGotoBremsen2.Location = new System.Drawing.Point(249, 18);
            this.buttonGotoBremsen2.Name = "buttonGotoBremsen2";
            this.buttonGotoBremsen2.Size = new System.Drawing.Size(25, 20);
            this.buttonGotoBremsen2.TabIndex = 5;
            this.buttonGotoBremsen2.UseVisualStyleBackColor = false;
            this.buttonGotoBremsen2.EnabledChanged += new System.EventHandler(this.buttonGotoBremsen2_EnabledChanged);
            this.buttonGotoBremsen2.Click += new System.EventHandler(this.buttonGotoBremsen2_Click);
            // 
            // linkLabelGleisfreimeldungBremsabschnitt2
            // 
            this.linkLabelGleisfreimeldungBremsabschnitt2.AutoSize = true;
            this.linkLabelGleisfreimeldungBremsabschnitt2.Location = new System.Drawing.Point(246, 41);
            this.linkLabelGleisfreimeldungBremsabschnitt2.Name = "linkLabelGleisfreimeldungBremsabschnitt2";
            this.linkLabelGleisfreimeldungBremsabschnitt2.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldungBremsabschnitt2.TabIndex = 1;
            this.linkLabelGleisfreimeldungBremsabschnitt2.TabStop = true;
            this.linkLabelGleisfreimeldungBremsabschnitt2.Text = "GFM";
            this.linkLabelGleisfreimeldungBremsabschnitt2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldungBremsabschnitt2_LinkClicked);
            // 
            // groupBoxGleisfreimeldungMessabschnitt
            // 
            this.groupBoxGleisfreimeldungMessabschnitt.Controls.Add(this.labelHinweistext);
            this.groupBoxGleisfreimeldungMessabschnitt.Controls.Add(this.buttonGotoMessen);
            this.groupBoxGleisfreimeldungMessabschnitt.Controls.Add(this.linkLabelGleisfreimeldungMessabschnitt);
            this.groupBoxGleisfreimeldungMessabschnitt.Controls.Add(this.listBoxGleisfreimeldungMessabschnitt);
            this.groupBoxGleisfreimeldungMessabschnitt.Location = new System.Drawing.Point(3, 180);
            this.groupBoxGleisfreimeldungMessabschnitt.Name = "groupBoxGleisfreimeldungMessabschnitt";
            this.groupBoxGleisfreimeldungMessabschnitt.Size = new System.Drawing.Size(294, 108);
            this.groupBoxGleisfreimeldungMessabschnitt.TabIndex = 31;
            this.groupBoxGleisfreimeldungMessabschnitt.TabStop = false;
            this.groupBoxGleisfreimeldungMessabschnitt.Text = "Gleisfreimeldung Messabschnitt (mehrfachauswahl)";
            // 
            // labelHinweistext
            // 
            this.labelHinweistext.AutoSize = true;
            this.labelHinweistext.ForeColor = System.Drawing.Color.Blue;
            this.labelHinweistext.Location = new System.Drawing.Point(6, 90);
            this.labelHinweistext.Name = "labelHinweistext";
            this.labelHinweistext.Size = new System.Drawing.Size(215, 13);
            this.labelHinweistext.TabIndex = 6;
            this.labelHinweistext.Text = "1 bis max. 4 Gleisfreimeldeabschnitte erlaubt";
            // 
            // buttonGotoMessen
            // 
            this.buttonGotoMessen.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonGotoMessen.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGotoMessen.BackgroundImage = ESTWSpurplanEditor.Properties.Resources.GoLtrHS;
            this.buttonGotoMessen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonGotoMessen.Location = new System.Drawing.Point(249, 18);
            this.buttonGotoMessen.Name = "buttonGotoMessen";
            this.buttonGotoMessen.Size = new System.Drawing.Size(25, 20);
            this.buttonGotoMessen.TabIndex = 5;
            this.buttonGotoMessen.UseVisualStyleBackColor = false;
            this.buttonGotoMessen.EnabledChanged += new System.EventHandler(this.buttonGotoMessen_EnabledChanged);
            this.buttonGotoMessen.Click += new System.EventHandler(this.buttonGotoMessen_Click);
            // 
            // linkLabelGleisfreimeldungMessabschnitt
            // 
            this.linkLabelGleisfreimeldungMessabschnitt.AutoSize = true;
            this.linkLabelGleisfreimeldungMessabschnitt.Location = new System.Drawing.Point(246, 41);
            this.linkLabelGleisfreimeldungMessabschnitt.Name = "linkLabelGleisfreimeldungMessabschnitt";
            this.linkLabelGleisfreimeldungMessabschnitt.Size = new System.Drawing.Size(30, 13);
            this.linkLabelGleisfreimeldungMessabschnitt.TabIndex = 1;
            this.linkLabelGleisfreimeldungMessabschnitt.TabStop = true;
            this.linkLabelGleisfreimeldungMessabschnitt.Text = "GFM";
            this.linkLabelGleisfreimeldungMessabschnitt.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleisfreimeldungMessabschnitt_LinkClicked);
            // 
            // groupBoxGleislaenge
            // 
            this.groupBoxGleislaenge.Controls.Add(this.linkLabelGleislaenge);
            this.groupBoxGleislaenge.Controls.Add(this.textBoxGleislaenge);
            this.groupBoxGleislaenge.Location = new System.Drawing.Point(303, 180);
            this.groupBoxGleislaenge.Name = "groupBoxGleislaenge";
            this.groupBoxGleislaenge.Size = new System.Drawing.Size(294, 51);
            this.groupBoxGleislaenge.TabIndex = 32;
            this.groupBoxGleislaenge.TabStop = false;
            this.groupBoxGleislaenge.Text = "Messabschnitt Gleislänge in cm";
            // 
            // linkLabelGleislaenge
            // 
            this.linkLabelGleislaenge.AutoSize = true;
            this.linkLabelGleislaenge.Location = new System.Drawing.Point(76, 23);
            this.linkLabelGleislaenge.Name = "linkLabelGleislaenge";
            this.linkLabelGleislaenge.Size = new System.Drawing.Size(56, 13);
            this.linkLabelGleislaenge.TabIndex = 1;
            this.linkLabelGleislaenge.TabStop = true;
            this.linkLabelGleislaenge.Text = "Gleislänge";
            this.linkLabelGleislaenge.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleislaenge_LinkClicked);
            // 
            // groupBoxProgrammiergleis
            // 
            this.groupBoxProgrammiergleis.Controls.Add(this.checkBoxProgrammiergleis);
            this.groupBoxProgrammiergleis.Controls.Add(this.linkLabelProgrammiergleis);
            this.groupBoxProgrammiergleis.Location = new System.Drawing.Point(3, 294);
            this.groupBoxProgrammiergleis.Name = "groupBoxProgrammiergleis";
            this.groupBoxProgrammiergleis.Size = new System.Drawing.Size(294, 51);
            this.groupBoxProgrammiergleis.TabIndex = 33;
            this.groupBoxProgrammiergleis.TabStop = false;
            this.groupBoxProgrammiergleis.Text = "Messabschnitt ist Programmiergleis";
            // 
            // checkBoxProgrammiergleis
            // 
            this.checkBoxProgrammiergleis.AutoSize = true;
            this.checkBoxProgrammiergleis.Location = new System.Drawing.Point(7, 22);
            this.checkBoxProgrammiergleis.Name = "checkBoxProgrammiergleis";
            this.checkBoxProgrammiergleis.Size = new System.Drawing.Size(86, 17);
            this.checkBoxProgrammiergleis.TabIndex = 3;
            this.checkBoxProgrammiergleis.Text = "Verwendung";
            this.checkBoxProgrammiergleis.UseVisualStyleBackColor = true;
            this.checkBoxProgrammiergleis.CheckedChanged += new System.EventHandler(this.checkBoxProgrammiergleis_CheckedChanged);
            // 
            // linkLabelProgrammiergleis
            // 
            this.linkLabelProgrammiergleis.AutoSize = true;
            this.linkLabelProgrammiergleis.Location = new System.Drawing.Point(91, 23);
            this.linkLabelProgrammiergleis.Name = "linkLabelProgrammiergleis";
            this.linkLabelProgrammiergleis.Size = new System.Drawing.Size(61, 13);
            this.linkLabelProgrammiergleis.TabIndex = 2;
            this.linkLabelProgrammiergleis.TabStop = true;
            this.linkLabelProgrammiergleis.Text = "Progr. Gleis";
            this.linkLabelProgrammiergleis.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelProgrammiergleis_LinkClicked);
            // 
            // groupBoxBremsabschnitt1
            // 
            this.groupBoxBremsabschnitt1.Controls.Add(this.linkLabel1);
            this.groupBoxBremsabschnitt1.Controls.Add(this.textBoxBremsabschnitt1);
            this.groupBoxBremsabschnitt1.Location = new System.Drawing.Point(303, 237);
            this.groupBoxBremsabschnitt1.Name = "groupBoxBremsabschnitt1";
            this.groupBoxBremsabschnitt1.Size = new System.Drawing.Size(294, 51);
            this.groupBoxBremsabschnitt1.TabIndex = 34;
            this.groupBoxBremsabschnitt1.TabStop = false;
            this.groupBoxBremsabschnitt1.Text = "Bremsabschnitt 1 Gleislänge in cm";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(76, 23);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(56, 13);
            this.linkLabel1.TabIndex = 1;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Gleislänge";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleislaenge_LinkClicked);
            // 
            // textBoxBremsabschnitt1
            // 
            this.errorProvider.SetError(this.textBoxBremsabschnitt1, "Eingabewert fehlt");
            this.textBoxBremsabschnitt1.Location = new System.Drawing.Point(6, 20);
            this.textBoxBremsabschnitt1.Name = "textBoxBremsabschnitt1";
            this.textBoxBremsabschnitt1.Size = new System.Drawing.Size(48, 20);
            this.textBoxBremsabschnitt1.TabIndex = 0;
            this.textBoxBremsabschnitt1.TextChanged += new System.EventHandler(this.textBoxBremsabschnitt1_TextChanged);
            // 
            // groupBoxBremsabschnitt2
            // 
            this.groupBoxBremsabschnitt2.Controls.Add(this.linkLabel2);
            this.groupBoxBremsabschnitt2.Controls.Add(this.textBoxBremsabschnitt2);
            this.groupBoxBremsabschnitt2.Location = new System.Drawing.Point(303, 294);
            this.groupBoxBremsabschnitt2.Name = "groupBoxBremsabschnitt2";
            this.groupBoxBremsabschnitt2.Size = new System.Drawing.Size(294, 51);
            this.groupBoxBremsabschnitt2.TabIndex = 35;
            this.groupBoxBremsabschnitt2.TabStop = false;
            this.groupBoxBremsabschnitt2.Text = "Bremsabschnitt 2 Gleislänge in cm";
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(76, 23);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(56, 13);
            this.linkLabel2.TabIndex = 1;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "Gleislänge";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelGleislaenge_LinkClicked);
            // 
            // textBoxBremsabschnitt2
            // 
            this.errorProvider.SetError(this.textBoxBremsabschnitt2, "Eingabewert fehlt");
            this.textBoxBremsabschnitt2.Location = new System.Drawing.Point(6, 20);
            this.textBoxBremsabschnitt2.Name = "textBoxBremsabschnitt2";
            this.textBoxBremsabschnitt2.Size = new System.Drawing.Size(48, 20);
            this.textBoxBremsabschnitt2.TabIndex = 0;
            this.textBoxBremsabschnitt2.TextChanged += new System.EventHandler(this.textBoxBremsabschnitt2_TextChanged);
            // 
            // Einmessen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.groupBoxBremsabschnitt2);
            this.Controls.Add(this.groupBoxBremsabschnitt1);
            this.Controls.Add(this.groupBoxProgrammiergleis);
            this.Controls.Add(this.groupBoxGleislaenge);
            this.Controls.Add(this.groupBoxGleisfreimeldungMessabschnitt);
            this.Controls.Add(this.groupBoxGleisfreimeldungBremsabschnitt2);
            this.Controls.Add(this.groupBoxGleisfreimeldungBremsabschnitt1);
            this.Controls.Add(this.groupBoxGleisfreimeldungHaltabschnitt2);
            this.Controls.Add(this.groupBoxGleisfreimeldungHaltabschnitt1);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonApply);
            this.Name = "Einmessen";
            this.Size = new System.Drawing.Size(729, 385);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.groupBoxGleisfreimeldungHaltabschnitt1.ResumeLayout(false);
            this.groupBoxGleisfreimeldungHaltabschnitt1.PerformLayout();
            this.groupBoxGleisfreimeldungHaltabschnitt2.ResumeLayout(false);
            this.groupBoxGleisfreimeldungHaltabschnitt2.PerformLayout();
            this.groupBoxGleisfreimeldungBremsabschnitt1.ResumeLayout(false);
            this.groupBoxGleisfreimeldungBremsabschnitt1.PerformLayout();
            this.groupBoxGleisfreimeldungBremsabschnitt2.ResumeLayout(false);
            this.groupBoxGleisfreimeldungBremsabschnitt2.PerformLayout();
            this.groupBoxGleisfreimeldungMessabschnitt.ResumeLayout(false);
            this.groupBoxGleisfreimeldungMessabschnitt.PerformLayout();
            this.groupBoxGleislaenge.ResumeLayout(false);
            this.groupBoxGleislaenge.PerformLayout();
            this.groupBoxProgrammiergleis.ResumeLayout(false);
            this.groupBoxProgrammiergleis.PerformLayout();
            this.groupBoxBremsabschnitt1.ResumeLayout(false);
            this.groupBoxBremsabschnitt1.PerformLayout();
            this.groupBoxBremsabschnitt2.ResumeLayout(false);
            this.groupBoxBremsabschnitt2.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
