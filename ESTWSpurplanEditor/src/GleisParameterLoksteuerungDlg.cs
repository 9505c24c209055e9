/*
 * A modal WinForms dialog that lets the user split one track of known total length into an ordered
 * list of sub-track segments, each with slope, length, curve radius and five yes/no properties.
 * The caller runs Init, shows the dialog, and on OK reads the edited segments back through
 * GetTeilgleise and ValueChanged. Internally the segments live twice, in m_TeilgleisDefinitionen
 * and as rows of listView, and every add, change, delete and move edits both at the same index so
 * that the row index and the list index always name the same segment. After each edit the sum of
 * all segment lengths is compared with the total and the difference is shown as the still
 * undefined length.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Linq;

namespace ESTWSpurplanEditor {

    /// <summary>
    /// The row number selected in listView is used directly as an index into
    /// m_TeilgleisDefinitionen, so both must keep the same order and count.
    /// </summary>
    public class GleisParameterLoksteuerungDlg : Form {

        /// <summary>
        /// Seeded by Init from the caller's value and forced to true by the apply button; Cancel
        /// leaves it at whatever Init set.
        /// </summary>
        private bool m_bValueChanged;
        /// <summary>
        /// Target total in cm; the lengths of all segments are summed and subtracted from this to
        /// get the missing length shown in labelFehlenderWert.
        /// </summary>
        private int m_gleisLaenge;
        // Alle Teilgleis-Definitionen des aktuellen Gleises:
        private ArrayList/*<GleisParameterLoksteuerungTeilgleis>*/ m_TeilgleisDefinitionen =
                new ArrayList/*<GleisParameterLoksteuerungTeilgleis>*/();

        public GleisParameterLoksteuerungDlg() {
            InitializeComponent();
        }
        #region get/set attributes
        /// <summary>
        /// Gets or sets the flag if a value was changed.
        /// </summary>
        public bool ValueChanged {
            get {
                return m_bValueChanged;
            }
            set {
                m_bValueChanged = value;
            }
        }
        #endregion get/set attributes

        /// <summary>
        /// Must run before the dialog is shown, because it fills both segment lists and the input
        /// fields. A null or empty array gives an empty list and a missing length equal to
        /// gleisLaenge. Example: gleisLaenge 2000 and segments with lengths "800" and "700" give a
        /// sum of 1500, so "500 cm" is shown in red; a sum of exactly 2000 shows "0 cm" in lime.
        /// </summary>
        public void Init( bool valueChanged, 
                          GleisParameterLoksteuerungTeilgleis[] alleTeilgleiseSegment, 
                          int gleisLaenge,
                          string hinweistext ) {
            m_gleisLaenge = gleisLaenge;
            ValueChanged = valueChanged;
            // Liste mit allen Teilgleisen aufbauen:
            m_TeilgleisDefinitionen.Clear();
            int gleiseSumme = 0;
            if(  alleTeilgleiseSegment != null
              && alleTeilgleiseSegment.Length > 0 ) {
                // i holds the array length and j walks the entries in order, so the list view rows
                // end up in the same order as m_TeilgleisDefinitionen.
                for( int i = alleTeilgleiseSegment.Length, j = 0; j < i; ++j ) {
                    m_TeilgleisDefinitionen.Add( alleTeilgleiseSegment[j] );
                    // aktuelle gesamte Gleislänge merken:
                    int dummy;
                    // On a failed parse TryParse sets dummy to 0, so an empty or non-numeric
                    // length adds nothing to the sum instead of throwing.
                    Int32.TryParse( alleTeilgleiseSegment[j].TeilgleisLaenge, out dummy );
                    gleiseSumme += dummy;
                    // Eintrag in Listview erzeugen:
                    AddListviewEntry( alleTeilgleiseSegment[j] );
                }
            }
            labelGesamtlaenge.Text = String.Format( "{0} cm", m_gleisLaenge );
            textBoxNeigung.Text = "0";
            // The length field is prefilled with the whole track length, not with the remainder
            // computed below.
            textBoxTeilgleisLaenge.Text = m_gleisLaenge.ToString();
            textBoxGleisbogenradius.Text = "0";
            checkBoxOberleitungVorhanden.Checked = true;
            // Add is enabled directly because the three fields were just set to valid numbers and
            // no Validated event has run yet to enable it.
            buttonAdd.Enabled = true;
            // A sum larger than the total gives a negative value here, which is shown in red like
            // any other nonzero difference.
            labelFehlenderWert.Text = String.Format( "{0} cm", m_gleisLaenge - gleiseSumme );
            if( m_gleisLaenge - gleiseSumme == 0 ) {
                labelFehlenderWert.ForeColor = Color.Lime;
            }
            else {
                labelFehlenderWert.ForeColor = Color.Red;
            }
            // The caller's hint text is appended to the fixed window title.
            this.Text = "Gleis-Parameter für die Loksteuerung definieren "+ hinweistext;
        }

        /// <summary>
        /// Marks the result as changed even if no segment was edited; the designer also gives this
        /// button DialogResult.OK.
        /// </summary>
        private void buttonApply_Click( object sender, EventArgs e ) {
            ValueChanged = true;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Gets the array with all valid definitions of "Teilgleise".
        /// </summary>
        public GleisParameterLoksteuerungTeilgleis[] GetTeilgleise {
            get {
                // ToArray with an element type returns a typed array, and the as-cast turns it
                // into the segment array in current list order; an empty list yields an empty
                // array.
                return m_TeilgleisDefinitionen.ToArray( typeof( GleisParameterLoksteuerungTeilgleis ) ) as GleisParameterLoksteuerungTeilgleis[];
            }
        }

        /// <summary>
        /// ValueChanged is not touched here, so the caller still sees the value passed to Init.
        /// </summary>
        private void buttonCancel_Click( object sender, EventArgs e ) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Setting e.Cancel keeps the focus in the box until a whole number is entered. Negative
        /// values pass, while an empty text fails because TryParse rejects it.
        /// </summary>
        private void textBoxNeigung_Validating( object sender, CancelEventArgs e ) {
            int wert;
            if( !Int32.TryParse( textBoxNeigung.Text, out wert ) ) {
                System.Windows.Forms.MessageBox.Show( this,
                    "Nur ganzzahlige vorzeichenbehaftete Werte erlaubt.",
                    "Fehlerhafte Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                e.Cancel = true;
            }
        }

        /// <summary>
        /// UInt32 parsing rejects any negative number such as "-5" and any non-integer, so only 0
        /// and larger whole numbers pass.
        /// </summary>
        private void textBoxTeilgleisLaenge_Validating( object sender, CancelEventArgs e ) {
            uint wert;
            if( !UInt32.TryParse( textBoxTeilgleisLaenge.Text, out wert ) ) {
                System.Windows.Forms.MessageBox.Show( this,
                    "Nur ganzzahlige Werte >= 0 erlaubt.",
                    "Fehlerhafte Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Same check as for the slope; the sign carries the bend direction, as the label text of
        /// this field describes.
        /// </summary>
        private void textBoxGleisbogenradius_Validating( object sender, CancelEventArgs e ) {
            int wert;
            if( !Int32.TryParse( textBoxGleisbogenradius.Text, out wert ) ) {
                System.Windows.Forms.MessageBox.Show( this,
                    "Nur ganzzahlige vorzeichenbehaftete Werte erlaubt.",
                    "Fehlerhafte Eingabe", MessageBoxButtons.OK, MessageBoxIcon.Exclamation );
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Hooked to the Validated event of all three text boxes, so it runs only after a box has
        /// passed its Validating check; Add is enabled only while none of the three is empty.
        /// </summary>
        private void CheckAllValidatedValues( object sender, EventArgs e ) {
            if( (!String.IsNullOrEmpty( textBoxNeigung.Text ))
              &&(!String.IsNullOrEmpty( textBoxTeilgleisLaenge.Text ))
              &&(!String.IsNullOrEmpty( textBoxGleisbogenradius.Text )) ) {
                buttonAdd.Enabled = true;
            }
            else {
                buttonAdd.Enabled = false;
            }
        }

        /// <summary>
        /// MultiSelect is off, so at most one index is selected. The row's strings are copied into
        /// the input fields; the flag columns hold bool.ToString() output ("True"/"False"), which
        /// is why they are lower-cased before comparing with "true".
        /// </summary>
        private void listView_SelectedIndexChanged( object sender, EventArgs e ) {
            if( listView.SelectedIndices.Count > 0 ) {
                int iIndex = listView.SelectedIndices[0];
                ListViewItem item = listView.Items[iIndex];
                // Anzeige aller Parameter als Eingabewerte im Dialog
                textBoxNeigung.Text = item.Text;
                textBoxTeilgleisLaenge.Text = item.SubItems[1].Text;
                textBoxGleisbogenradius.Text = item.SubItems[2].Text;
                checkBoxOberleitungVorhanden.Checked = item.SubItems[3].Text.ToLower() == "true";
                checkBoxBahnsteiggleis.Checked = item.SubItems[4].Text.ToLower() == "true";
                checkBoxZahnradgestänge.Checked = item.SubItems[5].Text.ToLower() == "true";
                checkBoxBrueckengleis.Checked = item.SubItems[6].Text.ToLower() == "true";
                checkBoxIsTunnelgleis.Checked = item.SubItems[7].Text.ToLower() == "true";

                buttonAendern.Enabled = true;
                buttonDelete.Enabled = true;
                // Up is offered only for rows after the first and Down only for rows before the
                // last, which guarantees that buttonNachOben_Click can use iIndex - 1 and
                // buttonNachUnten_Click can use iIndex + 1.
                if( (listView.Items.Count > 1) && (iIndex > 0) ) {
                    buttonNachOben.Enabled = true;
                }
                else {
                    buttonNachOben.Enabled = false;
                }
                if( (listView.Items.Count > 1)
                  &&(iIndex < (listView.Items.Count -1)) ) {
                    buttonNachUnten.Enabled = true;
                }
                else {
                    buttonNachUnten.Enabled = false;
                }
            }
            else {
                // Löschen sperren, da nichts mehr selektiert ist ...
                buttonDelete.Enabled = false;
                buttonAendern.Enabled = false;
                buttonNachOben.Enabled = false;
                buttonNachUnten.Enabled = false;
            }
        }

        /// <summary>
        /// The sub-item order set here (0 slope, 1 length, 2 radius, 3 overhead line, 4 platform, 5
        /// rack, 6 bridge, 7 tunnel) matches the column order and the indices read in
        /// listView_SelectedIndexChanged and written in ChangeListviewEntry; all three must change
        /// together.
        /// </summary>
        private void AddListviewEntry( GleisParameterLoksteuerungTeilgleis eintrag ) {
            ListViewItem item;
            ListViewItem.ListViewSubItem subItem;

            item = new ListViewItem( eintrag.Neigung );
            subItem = new ListViewItem.ListViewSubItem( item, eintrag.TeilgleisLaenge );
            item.SubItems.Add( subItem );
            subItem = new ListViewItem.ListViewSubItem( item, eintrag.GleisbogenRadius );
            item.SubItems.Add( subItem );
            subItem = new ListViewItem.ListViewSubItem( item, eintrag.OberleitungVorhanden.ToString() );
            item.SubItems.Add( subItem );
            subItem = new ListViewItem.ListViewSubItem( item, eintrag.Bahnsteiggleis.ToString() );
            item.SubItems.Add( subItem );
            subItem = new ListViewItem.ListViewSubItem( item, eintrag.Zahnradgestänge.ToString() );
            item.SubItems.Add( subItem );
            subItem = new ListViewItem.ListViewSubItem( item, eintrag.IsBrueckengleis.ToString() );
            item.SubItems.Add( subItem );
            subItem = new ListViewItem.ListViewSubItem( item, eintrag.IsTunnelgleis.ToString() );
            item.SubItems.Add( subItem );

            listView.Items.Add( item );
        }

        /// <summary>
        /// Appends a new segment at the end of both lists, taking the text field values as they
        /// stand without parsing them.
        /// </summary>
        private void buttonAdd_Click( object sender, EventArgs e ) {
            // Gleisneigung, Teilgleislänge und Gleisbogenradius werden nur validiert übergeben.
            var neuesTeilgleis = new GleisParameterLoksteuerungTeilgleis();
            neuesTeilgleis.Neigung = textBoxNeigung.Text;
            neuesTeilgleis.TeilgleisLaenge = textBoxTeilgleisLaenge.Text;
            neuesTeilgleis.GleisbogenRadius = textBoxGleisbogenradius.Text;
            // Parameter "Bahnsteiggleis" und "Oberleitung vorhanden":
            neuesTeilgleis.Bahnsteiggleis = checkBoxBahnsteiggleis.Checked;
            neuesTeilgleis.IsBrueckengleis = checkBoxBrueckengleis.Checked;
            neuesTeilgleis.IsTunnelgleis = checkBoxIsTunnelgleis.Checked;
            neuesTeilgleis.OberleitungVorhanden = checkBoxOberleitungVorhanden.Checked;
            neuesTeilgleis.Zahnradgestänge = checkBoxZahnradgestänge.Checked;
            // Eintrag in alle Gleisdefinitionen einhängen:
            m_TeilgleisDefinitionen.Add( neuesTeilgleis );
            // Eintrag in Listview erzeugen:
            AddListviewEntry( neuesTeilgleis );
            // Adden kann bzw. Eingabefelder sind nur dann aktiv, wenn als letztes aus der Liste der 
            // Teilgleise was selektiert wurde. So kann man jederzeit korrigieren, falls man sich 
            // verschrieben hat:
            buttonDelete.Enabled = false;
            buttonAendern.Enabled = false;
            buttonNachOben.Enabled = false;
            buttonNachUnten.Enabled = false;
            // Jetzt noch etwaige noch nicht definierten Gleislängen anzeigen:
            int gleiseSumme = 0;
            // The sum is recomputed over all segments rather than adjusted incrementally, so
            // unparsable lengths again count as 0.
            for( int i = m_TeilgleisDefinitionen.Count, j = 0; j < i; ++j ) {
                var gleisDef = (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[j];
                int dummy;
                Int32.TryParse( gleisDef.TeilgleisLaenge, out dummy );
                gleiseSumme += dummy;
            }
            labelFehlenderWert.Text = String.Format( "{0} cm", m_gleisLaenge - gleiseSumme );
            if( m_gleisLaenge - gleiseSumme == 0 ) {
                labelFehlenderWert.ForeColor = Color.Lime;
            }
            else {
                labelFehlenderWert.ForeColor = Color.Red;
            }
            // Prefills the next length only while the remainder is not negative. Example: total
            // 2000 with 800 and 700 defined prefills 500; adding another 600 shows "-100 cm" and
            // the field keeps 600.
            if( !(m_gleisLaenge - gleiseSumme < 0) ) {
                textBoxTeilgleisLaenge.Text = (m_gleisLaenge - gleiseSumme).ToString();
            }
        }

        /// <summary>
        /// Rewrites the existing row at iIndex in place, using the same sub-item layout as
        /// AddListviewEntry.
        /// </summary>
        private void ChangeListviewEntry( GleisParameterLoksteuerungTeilgleis eintrag, int iIndex ) {
            ListViewItem item = listView.Items[iIndex];
            item.Text = eintrag.Neigung;
            item.SubItems[1].Text = eintrag.TeilgleisLaenge;
            item.SubItems[2].Text = eintrag.GleisbogenRadius;
            item.SubItems[3].Text = eintrag.OberleitungVorhanden.ToString();
            item.SubItems[4].Text = eintrag.Bahnsteiggleis.ToString();
            item.SubItems[5].Text = eintrag.Zahnradgestänge.ToString();
            item.SubItems[6].Text = eintrag.IsBrueckengleis.ToString();
            item.SubItems[7].Text = eintrag.IsTunnelgleis.ToString();
        }

        /// <summary>
        /// Only reachable while a row is selected, since the button is enabled in
        /// listView_SelectedIndexChanged and disabled after every action. The selected row index is
        /// used unchanged for the segment list because both lists share one order.
        /// </summary>
        private void buttonAendern_Click( object sender, EventArgs e ) {
            int iIndex = listView.SelectedIndices[0];
            var modifiedTeilgleis = (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[iIndex];
            // Gleisneigung, Teilgleislänge und Gleisbogenradius werden nur validiert übergeben.
            modifiedTeilgleis.Neigung = textBoxNeigung.Text;
            modifiedTeilgleis.TeilgleisLaenge = textBoxTeilgleisLaenge.Text;
            modifiedTeilgleis.GleisbogenRadius = textBoxGleisbogenradius.Text;
            // Parameter "Bahnsteiggleis" und "Oberleitung vorhanden":
            modifiedTeilgleis.Bahnsteiggleis = checkBoxBahnsteiggleis.Checked;
            modifiedTeilgleis.IsBrueckengleis = checkBoxBrueckengleis.Checked;
            modifiedTeilgleis.IsTunnelgleis = checkBoxIsTunnelgleis.Checked;
            modifiedTeilgleis.OberleitungVorhanden = checkBoxOberleitungVorhanden.Checked;
            modifiedTeilgleis.Zahnradgestänge = checkBoxZahnradgestänge.Checked;
            // Eintrag in alle Gleisdefinitionen ändern:
            // (Ist erledigt, da in der Liste ein Verweis auf das Element steht!)
            // Änderung in Listview übernehmen:
            ChangeListviewEntry( modifiedTeilgleis, iIndex );
            // Ändern kann bzw. Eingabefelder sind nur dann aktiv, wenn aus der Liste der 
            // Teilgleise was selektiert wurde. So kann man jederzeit korrigieren, falls man sich 
            // verschrieben hat:
            buttonDelete.Enabled = false;
            buttonAendern.Enabled = false;
            buttonNachOben.Enabled = false;
            buttonNachUnten.Enabled = false;
            // Jetzt noch etwaige noch nicht definierten Gleislängen anzeigen:
            int gleiseSumme = 0;
            for( int i = m_TeilgleisDefinitionen.Count, j = 0; j < i; ++j ) {
                var gleisDef = (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[j];
                int dummy;
                Int32.TryParse( gleisDef.TeilgleisLaenge, out dummy );
                gleiseSumme += dummy;
            }
            labelFehlenderWert.Text = String.Format( "{0} cm", m_gleisLaenge - gleiseSumme );
            if( m_gleisLaenge - gleiseSumme == 0 ) {
                labelFehlenderWert.ForeColor = Color.Lime;
            }
            else {
                labelFehlenderWert.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Removes the same index from both lists so they stay aligned; the rows after it move up
        /// by one.
        /// </summary>
        private void buttonDelete_Click( object sender, EventArgs e ) {
            int iIndex = listView.SelectedIndices[0];
            m_TeilgleisDefinitionen.RemoveAt( iIndex );
            listView.Items.RemoveAt( iIndex );
            // Löschen kann bzw. Eingabefelder sind nur dann aktiv, wenn aus der Liste der 
            // Teilgleise was selektiert wurde. So kann man jederzeit korrigieren, falls man sich 
            // verschrieben hat:
            buttonDelete.Enabled = false;
            buttonAendern.Enabled = false;
            buttonNachOben.Enabled = false;
            buttonNachUnten.Enabled = false;
            // Jetzt noch etwaige noch nicht definierten Gleislängen anzeigen:
            int gleiseSumme = 0;
            for( int i = m_TeilgleisDefinitionen.Count, j = 0; j < i; ++j ) {
                var gleisDef = (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[j];
                int dummy;
                Int32.TryParse( gleisDef.TeilgleisLaenge, out dummy );
                gleiseSumme += dummy;
            }
            labelFehlenderWert.Text = String.Format( "{0} cm", m_gleisLaenge - gleiseSumme );
            if( m_gleisLaenge - gleiseSumme == 0 ) {
                labelFehlenderWert.ForeColor = Color.Lime;
            }
            else {
                labelFehlenderWert.ForeColor = Color.Red;
            }
        }

        /// <summary>
        /// Swaps the selected segment with the one before it. Example: segments A, B, C with C
        /// selected (index 2): removing C leaves A, B, inserting it at 1 gives A, C, B.
        /// </summary>
        private void buttonNachOben_Click( object sender, EventArgs e ) {
            int iIndex = listView.SelectedIndices[0];
            var selectedTeilgleis = (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[iIndex];
            m_TeilgleisDefinitionen.RemoveAt( iIndex );
            m_TeilgleisDefinitionen.Insert( iIndex - 1, selectedTeilgleis );
            // Ganze Listview löschen, da jetzt durch verschieben der Einträge die Reihenfolge 
            // neu lautet.
            listView.Items.Clear();
            for( int i = m_TeilgleisDefinitionen.Count, j = 0; j < i; ++j ) {
                AddListviewEntry( (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[j] );
            }
            // Löschen kann bzw. Eingabefelder sind nur dann aktiv, wenn aus der Liste der 
            // Teilgleise was selektiert wurde. So kann man jederzeit korrigieren, falls man sich 
            // verschrieben hat:
            buttonDelete.Enabled = false;
            buttonAendern.Enabled = false;
            buttonNachOben.Enabled = false;
            buttonNachUnten.Enabled = false;
        }

        /// <summary>
        /// Moves the selected segment down by taking its successor and putting that in front of it.
        /// Example: A, B, C with A selected (index 0): B is removed from index 1 giving A, C, then
        /// inserted at 0, giving B, A, C.
        /// </summary>
        private void buttonNachUnten_Click( object sender, EventArgs e ) {
            int iIndex = listView.SelectedIndices[0];
            // Man muss auf den infront-Wert bzw. back-Wert achten:
            var selectedTeilgleis = (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[iIndex+1];
            m_TeilgleisDefinitionen.RemoveAt( iIndex + 1 );
            m_TeilgleisDefinitionen.Insert( iIndex, selectedTeilgleis );
            // Ganze Listview löschen, da jetzt durch verschieben der Einträge die Reihenfolge 
            // neu lautet.
            listView.Items.Clear();
            for( int i = m_TeilgleisDefinitionen.Count, j = 0; j < i; ++j ) {
                AddListviewEntry( (GleisParameterLoksteuerungTeilgleis)m_TeilgleisDefinitionen[j] );
            }
            // Löschen kann bzw. Eingabefelder sind nur dann aktiv, wenn aus der Liste der 
            // Teilgleise was selektiert wurde. So kann man jederzeit korrigieren, falls man sich 
            // verschrieben hat:
            buttonDelete.Enabled = false;
            buttonAendern.Enabled = false;
            buttonNachOben.Enabled = false;
            buttonNachUnten.Enabled = false;
        }

        #region Dispose, InitializeComponent
        /// <summary>
        /// On disposing the segment list reference is dropped before the base class disposes the
        /// form and its controls.
        /// </summary>
        protected override void Dispose( bool disposing ) {
            if( disposing ) {
                m_TeilgleisDefinitionen = null;
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Creates and lays out all controls and wires the event handlers. Apply is the
        /// AcceptButton and Cancel the CancelButton, and Add, Ändern, Löschen, Nach Oben and Nach
        /// Unten start disabled. The eight list view columns are added in the order that the
        /// sub-item indices in the code rely on.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Designer-generated" )]
        private void InitializeComponent() {
            this.buttonCancel = new System.Windows.Forms.Button();
            this.buttonApply = new System.Windows.Forms.Button();
            this.labelGleislaenge = new System.Windows.Forms.Label();
            this.labelGesamtlaenge = new System.Windows.Forms.Label();
            this.textBoxNeigung = new System.Windows.Forms.TextBox();
            this.labelNeigung = new System.Windows.Forms.Label();
            this.labelTeilgleisLaenge = new System.Windows.Forms.Label();
            this.textBoxTeilgleisLaenge = new System.Windows.Forms.TextBox();
            this.labelGleisbogenradius = new System.Windows.Forms.Label();
            this.textBoxGleisbogenradius = new System.Windows.Forms.TextBox();
            this.groupBoxNewValues = new System.Windows.Forms.GroupBox();
            this.checkBoxBrueckengleis = new System.Windows.Forms.CheckBox();
            this.checkBoxIsTunnelgleis = new System.Windows.Forms.CheckBox();
            this.checkBoxOberleitungVorhanden = new System.Windows.Forms.CheckBox();
            this.checkBoxZahnradgestänge = new System.Windows.Forms.CheckBox();
            this.checkBoxBahnsteiggleis = new System.Windows.Forms.CheckBox();
            this.buttonAendern = new System.Windows.Forms.Button();
            this.buttonDelete = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonNachOben = new System.Windows.Forms.Button();
            this.buttonNachUnten = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.Neigung = new System.Windows.Forms.ColumnHeader();
            this.Laenge = new System.Windows.Forms.ColumnHeader();
            this.Radius = new System.Windows.Forms.ColumnHeader();
            this.Oberleitung = new System.Windows.Forms.ColumnHeader();
            this.Bahnsteiggleis = new System.Windows.Forms.ColumnHeader();
            this.Zahnradgestaenge = new System.Windows.Forms.ColumnHeader();
            this.Bruecke = new System.Windows.Forms.ColumnHeader();
            this.Tunnel = new System.Windows.Forms.ColumnHeader();
            this.labelFehlendeGleislaenge = new System.Windows.Forms.Label();
            this.labelFehlenderWert = new System.Windows.Forms.Label();
            this.groupBoxNewValues.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.BackColor = System.Drawing.SystemColors.Control;
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point( 778, 52 );
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size( 94, 23 );
            this.buttonCancel.TabIndex = 13;
            this.buttonCancel.Text = "Cancel";
            this.buttonCancel.UseVisualStyleBackColor = false;
            this.buttonCancel.Click += new System.EventHandler( this.buttonCancel_Click );
            // 
            // buttonApply
            // 
            this.buttonApply.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonApply.BackColor = System.Drawing.SystemColors.Control;
            this.buttonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonApply.Location = new System.Drawing.Point( 778, 12 );
            this.buttonApply.Name = "buttonApply";
            this.buttonApply.Size = new System.Drawing.Size( 94, 23 );
            this.buttonApply.TabIndex = 12;
            this.buttonApply.Text = "Übernehmen";
            this.buttonApply.UseVisualStyleBackColor = false;
            this.buttonApply.Click += new System.EventHandler( this.buttonApply_Click );
            // 
            // labelGleislaenge
            // 
            this.labelGleislaenge.AutoSize = true;
            this.labelGleislaenge.Location = new System.Drawing.Point( 13, 12 );
            this.labelGleislaenge.Name = "labelGleislaenge";
            this.labelGleislaenge.Size = new System.Drawing.Size( 242, 13 );
            this.labelGleislaenge.TabIndex = 14;
            this.labelGleislaenge.Text = "Gesamte Gleislänge (aus Gleisgruppen Definition):";
            // 
            // labelGesamtlaenge
            // 
            this.labelGesamtlaenge.AutoSize = true;
            this.labelGesamtlaenge.Location = new System.Drawing.Point( 279, 12 );
            this.labelGesamtlaenge.Name = "labelGesamtlaenge";
            this.labelGesamtlaenge.Size = new System.Drawing.Size( 48, 13 );
            this.labelGesamtlaenge.TabIndex = 15;
            this.labelGesamtlaenge.Text = "2000 cm";
            // 
            // textBoxNeigung
            // 
            this.textBoxNeigung.Location = new System.Drawing.Point( 172, 25 );
            this.textBoxNeigung.Name = "textBoxNeigung";
            this.textBoxNeigung.Size = new System.Drawing.Size( 64, 20 );
            this.textBoxNeigung.TabIndex = 16;
            this.textBoxNeigung.Validating += new System.ComponentModel.CancelEventHandler( this.textBoxNeigung_Validating );
            this.textBoxNeigung.Validated += new System.EventHandler( this.CheckAllValidatedValues );
            // 
            // labelNeigung
            // 
            this.labelNeigung.AutoSize = true;
            this.labelNeigung.Location = new System.Drawing.Point( 14, 28 );
            this.labelNeigung.Name = "labelNeigung";
            this.labelNeigung.Size = new System.Drawing.Size( 151, 13 );
            this.labelNeigung.TabIndex = 17;
            this.labelNeigung.Text = "+/- Neigung in cm pro 100 cm:";
            // 
            // labelTeilgleisLaenge
            // 
            this.labelTeilgleisLaenge.AutoSize = true;
            this.labelTeilgleisLaenge.Location = new System.Drawing.Point( 20, 54 );
            this.labelTeilgleisLaenge.Name = "labelTeilgleisLaenge";
            this.labelTeilgleisLaenge.Size = new System.Drawing.Size( 140, 13 );
            this.labelTeilgleisLaenge.TabIndex = 18;
            this.labelTeilgleisLaenge.Text = "Länge des Teilgleises in cm:";
            // 
            // textBoxTeilgleisLaenge
            // 
            this.textBoxTeilgleisLaenge.Location = new System.Drawing.Point( 172, 51 );
            this.textBoxTeilgleisLaenge.Name = "textBoxTeilgleisLaenge";
            this.textBoxTeilgleisLaenge.Size = new System.Drawing.Size( 64, 20 );
            this.textBoxTeilgleisLaenge.TabIndex = 16;
            this.textBoxTeilgleisLaenge.Validating += new System.ComponentModel.CancelEventHandler( this.textBoxTeilgleisLaenge_Validating );
            this.textBoxTeilgleisLaenge.Validated += new System.EventHandler( this.CheckAllValidatedValues );
            // 
            // labelGleisbogenradius
            // 
            this.labelGleisbogenradius.Location = new System.Drawing.Point( 245, 25 );
            this.labelGleisbogenradius.Name = "labelGleisbogenradius";
            this.labelGleisbogenradius.Size = new System.Drawing.Size( 218, 46 );
            this.labelGleisbogenradius.TabIndex = 19;
            this.labelGleisbogenradius.Text = "Gleisbogenradius in cm (0 = kein Bogen / positive Werte = Bogen nach links / nega" +
    "tive Werte = Bogen nach rechts):";
            // 
            // textBoxGleisbogenradius
            // 
            this.textBoxGleisbogenradius.Location = new System.Drawing.Point( 483, 34 );
            this.textBoxGleisbogenradius.Name = "textBoxGleisbogenradius";
            this.textBoxGleisbogenradius.Size = new System.Drawing.Size( 64, 20 );
            this.textBoxGleisbogenradius.TabIndex = 16;
            this.textBoxGleisbogenradius.Validating += new System.ComponentModel.CancelEventHandler( this.textBoxGleisbogenradius_Validating );
            this.textBoxGleisbogenradius.Validated += new System.EventHandler( this.CheckAllValidatedValues );
            // 
            // groupBoxNewValues
            // 
            this.groupBoxNewValues.Controls.Add( this.checkBoxBrueckengleis );
            this.groupBoxNewValues.Controls.Add( this.checkBoxIsTunnelgleis );
            this.groupBoxNewValues.Controls.Add( this.checkBoxOberleitungVorhanden );
            this.groupBoxNewValues.Controls.Add( this.checkBoxZahnradgestänge );
            this.groupBoxNewValues.Controls.Add( this.checkBoxBahnsteiggleis );
            this.groupBoxNewValues.Controls.Add( this.buttonAendern );
            this.groupBoxNewValues.Controls.Add( this.buttonDelete );
            this.groupBoxNewValues.Controls.Add( this.buttonAdd );
            this.groupBoxNewValues.Controls.Add( this.labelGleisbogenradius );
            this.groupBoxNewValues.Controls.Add( this.textBoxNeigung );
            this.groupBoxNewValues.Controls.Add( this.labelTeilgleisLaenge );
            this.groupBoxNewValues.Controls.Add( this.textBoxTeilgleisLaenge );
            this.groupBoxNewValues.Controls.Add( this.labelNeigung );
            this.groupBoxNewValues.Controls.Add( this.textBoxGleisbogenradius );
            this.groupBoxNewValues.Location = new System.Drawing.Point( 16, 39 );
            this.groupBoxNewValues.Name = "groupBoxNewValues";
            this.groupBoxNewValues.Size = new System.Drawing.Size( 744, 114 );
            this.groupBoxNewValues.TabIndex = 20;
            this.groupBoxNewValues.TabStop = false;
            this.groupBoxNewValues.Text = "Werte ändern oder hinzufügen";
            // 
            // checkBoxBrueckengleis
            // 
            this.checkBoxBrueckengleis.AutoSize = true;
            this.checkBoxBrueckengleis.Location = new System.Drawing.Point( 403, 82 );
            this.checkBoxBrueckengleis.Name = "checkBoxBrueckengleis";
            this.checkBoxBrueckengleis.Size = new System.Drawing.Size( 87, 17 );
            this.checkBoxBrueckengleis.TabIndex = 24;
            this.checkBoxBrueckengleis.Text = "Brückengleis";
            this.checkBoxBrueckengleis.UseVisualStyleBackColor = true;
            // 
            // checkBoxIsTunnelgleis
            // 
            this.checkBoxIsTunnelgleis.AutoSize = true;
            this.checkBoxIsTunnelgleis.Location = new System.Drawing.Point( 508, 82 );
            this.checkBoxIsTunnelgleis.Name = "checkBoxIsTunnelgleis";
            this.checkBoxIsTunnelgleis.Size = new System.Drawing.Size( 80, 17 );
            this.checkBoxIsTunnelgleis.TabIndex = 24;
            this.checkBoxIsTunnelgleis.Text = "Tunnelgleis";
            this.checkBoxIsTunnelgleis.UseVisualStyleBackColor = true;
            // 
            // checkBoxOberleitungVorhanden
            // 
            this.checkBoxOberleitungVorhanden.AutoSize = true;
            this.checkBoxOberleitungVorhanden.Location = new System.Drawing.Point( 17, 82 );
            this.checkBoxOberleitungVorhanden.Name = "checkBoxOberleitungVorhanden";
            this.checkBoxOberleitungVorhanden.Size = new System.Drawing.Size( 134, 17 );
            this.checkBoxOberleitungVorhanden.TabIndex = 23;
            this.checkBoxOberleitungVorhanden.Text = "Oberleitung vorhanden";
            this.checkBoxOberleitungVorhanden.UseVisualStyleBackColor = true;
            // 
            // checkBoxZahnradgestänge
            // 
            this.checkBoxZahnradgestänge.AutoSize = true;
            this.checkBoxZahnradgestänge.Location = new System.Drawing.Point( 274, 82 );
            this.checkBoxZahnradgestänge.Name = "checkBoxZahnradgestänge";
            this.checkBoxZahnradgestänge.Size = new System.Drawing.Size( 110, 17 );
            this.checkBoxZahnradgestänge.TabIndex = 22;
            this.checkBoxZahnradgestänge.Text = "Zahnradgestänge";
            this.checkBoxZahnradgestänge.UseVisualStyleBackColor = true;
            // 
            // checkBoxBahnsteiggleis
            // 
            this.checkBoxBahnsteiggleis.AutoSize = true;
            this.checkBoxBahnsteiggleis.Location = new System.Drawing.Point( 165, 82 );
            this.checkBoxBahnsteiggleis.Name = "checkBoxBahnsteiggleis";
            this.checkBoxBahnsteiggleis.Size = new System.Drawing.Size( 94, 17 );
            this.checkBoxBahnsteiggleis.TabIndex = 21;
            this.checkBoxBahnsteiggleis.Text = "Bahnsteiggleis";
            this.checkBoxBahnsteiggleis.UseVisualStyleBackColor = true;
            // 
            // buttonAendern
            // 
            this.buttonAendern.Enabled = false;
            this.buttonAendern.Location = new System.Drawing.Point( 632, 48 );
            this.buttonAendern.Name = "buttonAendern";
            this.buttonAendern.Size = new System.Drawing.Size( 92, 25 );
            this.buttonAendern.TabIndex = 20;
            this.buttonAendern.Text = "Ändern";
            this.buttonAendern.UseVisualStyleBackColor = true;
            this.buttonAendern.Click += new System.EventHandler( this.buttonAendern_Click );
            // 
            // buttonDelete
            // 
            this.buttonDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDelete.BackColor = System.Drawing.SystemColors.Control;
            this.buttonDelete.Enabled = false;
            this.buttonDelete.Location = new System.Drawing.Point( 632, 79 );
            this.buttonDelete.Name = "buttonDelete";
            this.buttonDelete.Size = new System.Drawing.Size( 92, 25 );
            this.buttonDelete.TabIndex = 13;
            this.buttonDelete.Text = "Löschen";
            this.buttonDelete.UseVisualStyleBackColor = false;
            this.buttonDelete.Click += new System.EventHandler( this.buttonDelete_Click );
            // 
            // buttonAdd
            // 
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new System.Drawing.Point( 632, 16 );
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size( 92, 25 );
            this.buttonAdd.TabIndex = 20;
            this.buttonAdd.Text = "Hinzufügen";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler( this.buttonAdd_Click );
            // 
            // buttonNachOben
            // 
            this.buttonNachOben.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNachOben.BackColor = System.Drawing.SystemColors.Control;
            this.buttonNachOben.Enabled = false;
            this.buttonNachOben.Location = new System.Drawing.Point( 778, 238 );
            this.buttonNachOben.Name = "buttonNachOben";
            this.buttonNachOben.Size = new System.Drawing.Size( 94, 23 );
            this.buttonNachOben.TabIndex = 13;
            this.buttonNachOben.Text = "Nach Oben";
            this.buttonNachOben.UseVisualStyleBackColor = false;
            this.buttonNachOben.Click += new System.EventHandler( this.buttonNachOben_Click );
            // 
            // buttonNachUnten
            // 
            this.buttonNachUnten.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonNachUnten.BackColor = System.Drawing.SystemColors.Control;
            this.buttonNachUnten.Enabled = false;
            this.buttonNachUnten.Location = new System.Drawing.Point( 778, 267 );
            this.buttonNachUnten.Name = "buttonNachUnten";
            this.buttonNachUnten.Size = new System.Drawing.Size( 94, 23 );
            this.buttonNachUnten.TabIndex = 13;
            this.buttonNachUnten.Text = "Nach Unten";
            this.buttonNachUnten.UseVisualStyleBackColor = false;
            this.buttonNachUnten.Click += new System.EventHandler( this.buttonNachUnten_Click );
            // 
            // listView
            // 
            this.listView.Columns.AddRange( new System.Windows.Forms.ColumnHeader[] {
            this.Neigung,
            this.Laenge,
            this.Radius,
            this.Oberleitung,
            this.Bahnsteiggleis,
            this.Zahnradgestaenge,
            this.Bruecke,
            this.Tunnel} );
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point( 16, 159 );
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size( 744, 254 );
            this.listView.TabIndex = 21;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler( this.listView_SelectedIndexChanged );
            // 
            // Neigung
            // 
            this.Neigung.Text = "Neigung";
            this.Neigung.Width = 100;
            // 
            // Laenge
            // 
            this.Laenge.Text = "Länge";
            this.Laenge.Width = 100;
            // 
            // Radius
            // 
            this.Radius.Text = "Radius";
            this.Radius.Width = 100;
            // 
            // Oberleitung
            // 
            this.Oberleitung.Text = "Oberleitung vh.";
            this.Oberleitung.Width = 100;
            // 
            // Bahnsteiggleis
            // 
            this.Bahnsteiggleis.Text = "Bahnsteiggleis";
            this.Bahnsteiggleis.Width = 100;
            // 
            // Zahnradgestaenge
            // 
            this.Zahnradgestaenge.Text = "Zahnradgestänge";
            this.Zahnradgestaenge.Width = 100;
            // 
            // Bruecke
            // 
            this.Bruecke.Text = "Brücke";
            // 
            // Tunnel
            // 
            this.Tunnel.Text = "Tunnel";
            // 
            // labelFehlendeGleislaenge
            // 
            this.labelFehlendeGleislaenge.AutoSize = true;
            this.labelFehlendeGleislaenge.Location = new System.Drawing.Point( 346, 12 );
            this.labelFehlendeGleislaenge.Name = "labelFehlendeGleislaenge";
            this.labelFehlendeGleislaenge.Size = new System.Drawing.Size( 160, 13 );
            this.labelFehlendeGleislaenge.TabIndex = 22;
            this.labelFehlendeGleislaenge.Text = "Noch nicht definierte Gleislänge:";
            // 
            // labelFehlenderWert
            // 
            this.labelFehlenderWert.AutoSize = true;
            this.labelFehlenderWert.Font = new System.Drawing.Font( "Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.labelFehlenderWert.Location = new System.Drawing.Point( 528, 9 );
            this.labelFehlenderWert.Name = "labelFehlenderWert";
            this.labelFehlenderWert.Size = new System.Drawing.Size( 41, 18 );
            this.labelFehlenderWert.TabIndex = 23;
            this.labelFehlenderWert.Text = "0 cm";
            // 
            // GleisParameterLoksteuerungDlg
            // 
            this.AcceptButton = this.buttonApply;
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size( 884, 425 );
            this.Controls.Add( this.labelFehlenderWert );
            this.Controls.Add( this.labelFehlendeGleislaenge );
            this.Controls.Add( this.listView );
            this.Controls.Add( this.groupBoxNewValues );
            this.Controls.Add( this.labelGesamtlaenge );
            this.Controls.Add( this.labelGleislaenge );
            this.Controls.Add( this.buttonNachUnten );
            this.Controls.Add( this.buttonNachOben );
            this.Controls.Add( this.buttonCancel );
            this.Controls.Add( this.buttonApply );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "GleisParameterLoksteuerungDlg";
            this.Text = "Gleis-Parameter für die Loksteuerung definieren ";
            this.groupBoxNewValues.ResumeLayout( false );
            this.groupBoxNewValues.PerformLayout();
            this.ResumeLayout( false );
            this.PerformLayout();
        }
        #endregion Dispose, InitializeComponent

        private Button buttonCancel;
        private Button buttonApply;
        private Label labelGleislaenge;
        private Label labelGesamtlaenge;
        private TextBox textBoxNeigung;
        private Label labelNeigung;
        private Label labelTeilgleisLaenge;
        private TextBox textBoxTeilgleisLaenge;
        private Label labelGleisbogenradius;
        private TextBox textBoxGleisbogenradius;
        private GroupBox groupBoxNewValues;
        /// <summary>
        /// Shows one row per segment in details view with full-row single selection; HideSelection
        /// is off, so the selected row stays highlighted while the user edits the input fields.
        /// </summary>
        private ListView listView;
        private ColumnHeader Neigung;
        private ColumnHeader Laenge;
        private ColumnHeader Radius;
        private ColumnHeader Zahnradgestaenge;
        private Button buttonAdd;
        private Button buttonNachOben;
        private Button buttonNachUnten;
        private Button buttonDelete;
        private Button buttonAendern;
        private CheckBox checkBoxIsTunnelgleis;
        private CheckBox checkBoxOberleitungVorhanden;
        private CheckBox checkBoxZahnradgestänge;
        private CheckBox checkBoxBahnsteiggleis;
        private ColumnHeader Bahnsteiggleis;
        private ColumnHeader Oberleitung;
        private ColumnHeader Tunnel;
        private CheckBox checkBoxBrueckengleis;
        private ColumnHeader Bruecke;
        private Label labelFehlendeGleislaenge;
        private Label labelFehlenderWert;
    }
}
