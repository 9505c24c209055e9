/*
 * Dialog for finding one train in the server's data and handing it back to the owner window. The
 * user filters by train category, location state, signal box, epoch, composition and train number.
 * Suchen sends the query through Monitorbild, and results arrive in batches through a callback
 * that appends list rows; server callbacks that arrive on another thread are moved onto the UI
 * thread with Invoke. Selecting a row stores its ID, shows the vehicle images and decoder address,
 * and enables OK when the ID fits a fixed pattern. OK stops the search, hides the form and passes
 * a comma-separated "ZPOS,SET" command to OKDatenUebernahme; the ID can also be dragged out of the
 * picture boxes. Monitorbild must be assigned before the form loads, because Load calls into it at
 * once.
 */
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace ESTW
{
    /// <summary>
    /// Both OK and Cancel only hide the form, so one instance can be shown again. Its result list,
    /// selected ID, images and filter settings stay as they were until a new search or a new
    /// selection replaces them.
    /// </summary>
    public class ZugSuchenUndAuswaehlen : System.Windows.Forms.Form
    {
        #region member
        /// <summary>
        /// der interessante Teil vom Monitor (hier Bloecke + Signale)
        /// </summary>
        private ESTW.ClientServerInterfaces.IEstwMonitorbild m_Monitorbild;

        /// <summary>
        /// verwendes .png-Bild, welches bei Drag & Drop unter der Maus mit dargestellt wird
        /// </summary>
        private Cursor m_DragDropCursor;
        #endregion

        /// <summary>
        /// is ein Drag & Drop aktuell aktiv?
        /// </summary>
        private bool m_dragOperationRunning;

        /// <summary>
        /// die Eingabe(n) im Dialog werden an den Owner uebertragen
        /// </summary>
        public Action<string> OKDatenUebernahme;

        /// <summary>
        /// Zugnummerrr-Id des aktuell ausgewaehltenen Zuges
        /// </summary>
        private string m_ZugnummernId;
        /// <summary>
        /// wird bei Klick auf Gleis immer aktuell gesetzt 
        /// </summary>
        private string m_gleisStellbefehl;
        /// <summary>
        /// Dateinamen mit Bildern der Triebfahrzeuge im Zug (Liste)
        /// </summary>
        private string[] m_TfzFilenames = new string[0];
        /// <summary>
        /// Dateinamen mit Bildern der Wagen im Zug (Liste)
        /// </summary>
        private string[] m_WagenFilenames = new string[0];
        /// <summary>
        /// Standard-Richtung des Zuges im Stellwerk (Spitze oder Lok links oder rechts)
        /// </summary>
        private string m_RichtungsInfo = "1";

        /// <summary>
        /// Set on the first pass through Dispose(bool), so a second call to either Dispose overload
        /// does nothing and the controls are not disposed twice.
        /// </summary>
        protected bool m_bDisposed;

        /// <summary>
        /// Designer component container; Dispose(bool) disposes it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.Label labelHinweistext;
        private System.Windows.Forms.CheckBox checkBoxStandortAlle;
        private System.Windows.Forms.CheckBox checkBoxStandortAnlageFunktionsbereit;
        private System.Windows.Forms.GroupBox groupBoxStandort;
        private System.Windows.Forms.CheckBox checkBoxAnlageWartungDefekt;
        private System.Windows.Forms.CheckBox checkBoxFaehrtAufAnlage;
        private System.Windows.Forms.CheckBox checkBoxStandortVerliehen;
        private System.Windows.Forms.CheckBox checkBoxStandortReparaturHersteller;
        private System.Windows.Forms.CheckBox checkBoxStandortReparaturEigen;
        private System.Windows.Forms.CheckBox checkBoxStandortVitrine;
        private System.Windows.Forms.CheckBox checkBoxStandortFahrzeugpool;
        private System.Windows.Forms.CheckBox checkBoxEditorAenderungLaeuft;
        private System.Windows.Forms.GroupBox groupBoxZugNr;
        private System.Windows.Forms.RadioButton radioButtonZugNrIgnorieren;
        private System.Windows.Forms.TextBox textBoxZugnummerBekannt;
        private System.Windows.Forms.RadioButton radioButtonZugnummerBekannt;
        private System.Windows.Forms.RadioButton radioButtonZugnummerVorhanden;
        private System.Windows.Forms.RadioButton radioButtonKeineZugNr;
        private System.Windows.Forms.GroupBox groupBoxInhalte;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelTfzBezeichnung;
        private System.Windows.Forms.TextBox textBoxWagenBezeichnung;
        private System.Windows.Forms.TextBox textBoxTfzBezeichnung;
        private System.Windows.Forms.Label labelStern;
        private System.Windows.Forms.GroupBox groupBoxZuggattung;
        private System.Windows.Forms.CheckedListBox checkedListBoxZuggattung;
        private System.Windows.Forms.Button buttonAlleAbwaehlen;
        private System.Windows.Forms.Button buttonAlleAuswaehlen;
        private System.Windows.Forms.Button buttonSuchen;
        /// <summary>
        /// Each row's text is the train ID, and its Tag holds the whole ZugPositionSuchergebnis,
        /// which listView_SelectedIndexChanged reads back to get the image file lists and decoder
        /// addresses.
        /// </summary>
        private System.Windows.Forms.ListView listView;
        private System.Windows.Forms.ColumnHeader columnHeaderZugNummerId;
        private System.Windows.Forms.ColumnHeader columnHeaderZugNummer;
        private System.Windows.Forms.ColumnHeader columnHeaderStellwerk;
        private System.Windows.Forms.ColumnHeader columnHeaderGleis;
        private System.Windows.Forms.ColumnHeader columnHeaderStandort;
        private System.Windows.Forms.ColumnHeader columnHeaderZuggattung;
        private System.Windows.Forms.PictureBox pictureBoxTfz;
        private System.Windows.Forms.PictureBox pictureBoxWagen;
        /// <summary>
        /// Its value is an index into m_TfzFilenames. Each selection or search resets Maximum from
        /// the current list, so the spinner normally cannot go past the last image.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDownTfz;
        private System.Windows.Forms.Label labelTfz;
        private System.Windows.Forms.NumericUpDown numericUpDownWagen;
        private System.Windows.Forms.Label labelWagen;
        private System.Windows.Forms.Label labelHinweis;
        private System.Windows.Forms.GroupBox groupBoxZugTyp;
        private System.Windows.Forms.CheckBox checkBoxWagen;
        private System.Windows.Forms.CheckBox checkBoxTfz;
        private System.Windows.Forms.CheckBox checkBoxTfzWagen;
        /// <summary>
        /// Starts disabled with a single placeholder entry. UpdateStellwerkeSuchen replaces that
        /// entry with the server's list, and the Stw radio buttons switch the list on and off.
        /// </summary>
        private System.Windows.Forms.CheckedListBox checkedListBoxStellwerke;
        private System.Windows.Forms.GroupBox groupBoxStellwerk;
        private System.Windows.Forms.Button buttonKeine;
        private System.Windows.Forms.Button buttonAlleStw;
        private System.Windows.Forms.GroupBox groupBoxEpoche;
        private System.Windows.Forms.CheckBox checkBoxEpoche6;
        private System.Windows.Forms.CheckBox checkBoxEpoche5;
        private System.Windows.Forms.CheckBox checkBoxEpoche4;
        private System.Windows.Forms.CheckBox checkBoxEpoche3;
        private System.Windows.Forms.CheckBox checkBoxEpoche2;
        private System.Windows.Forms.CheckBox checkBoxEpoche1;
        private System.Windows.Forms.ColumnHeader columnHeaderEpochen;
        private System.Windows.Forms.RadioButton radioButtonKeinStwZugewiesen;
        private System.Windows.Forms.RadioButton radioButtonStwIgnorieren;
        private System.Windows.Forms.RadioButton radioButtonStwInListe;
        private System.Windows.Forms.Button buttonCancel;
        private System.Windows.Forms.Label labelFahrdekoderAdresse;
        /// <summary>
        /// Besides its text, this label's Tag holds the selected train's int[] of decoder
        /// addresses. The array is indexed in parallel with m_TfzFilenames, so address i belongs to
        /// image i.
        /// </summary>
        private System.Windows.Forms.Label FahrdekoderAdresse;
        private System.Windows.Forms.GroupBox groupBoxNeuerStandort;
        private System.Windows.Forms.RadioButton radioButtonFunktionsbereit;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageWartungOderDefekt;
        private System.Windows.Forms.GroupBox groupBoxZugRichtung;
        private System.Windows.Forms.PictureBox pictureBox4;
        private System.Windows.Forms.PictureBox pictureBox1;
        /// <summary>
        /// Checking it sets m_RichtungsInfo to "2", the "Zugspitze rechts" direction.
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton2;
        /// <summary>
        /// Checked in the designer, which matches the field default "1" for "Zugspitze links".
        /// </summary>
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.CheckBox checkBoxStandortSchachtel;
        private System.Windows.Forms.CheckBox checkBoxStandortPaternoster;
        private System.Windows.Forms.CheckBox checkBoxAufDerAnlageAkkuladen;
        private System.Windows.Forms.CheckBox checkBoxAufDerAnlageStreik;
        private System.Windows.Forms.CheckBox checkBoxAufDerAnlageEntladen;
        private System.Windows.Forms.CheckBox checkBoxAufDerAnlageBeladen;
        private System.Windows.Forms.CheckBox checkBoxAufDerAnlageWagenuntersuchung;
        private System.Windows.Forms.CheckBox checkBoxAufDerAnlageTanken;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageAkkuladen;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageStreik;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageEntladen;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageBeladen;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageWagenuntersuchung;
        private System.Windows.Forms.RadioButton radioButtonAufDerAnlageTanken;

        /// <summary>
        /// Used only to re-run UpdateStellwerkeSuchen on the UI thread; its signature must stay
        /// identical to the server callback so that Invoke can pass the same arguments through.
        /// </summary>
        private delegate void UpdateStellwerkeSuchenDelegate(string[] results, bool serverError);
        /// <summary>
        /// Same purpose for UpdateZugPositionSuchen: the arguments of the incoming batch are
        /// forwarded unchanged to the UI thread.
        /// </summary>
        private delegate void UpdateZugPositionSuchenDelegate(ZugPositionSuchergebnis[] partialresults, bool serverError);

        /// <summary>
        /// Must be set before the form is loaded. Load, Suchen, OK and Cancel all call into it
        /// without a null check.
        /// </summary>
        public ESTW.ClientServerInterfaces.IEstwMonitorbild Monitorbild { get => m_Monitorbild; set => m_Monitorbild = value; }

        /// <summary>
        /// aktuell ausgewaelter Zug zum Einfuegen
        /// </summary>
        public string ZugnummernId
        {
            get => m_ZugnummernId;
            set
            {
                // Every assignment re-evaluates the OK button. Clearing the ID, as happens on
                // deselection and for each incoming result batch, therefore disables OK at once.
                m_ZugnummernId = value;
                CheckOKButton();
            }
        }

        /// <summary>
        /// die Titelzeile vom Fenster: unterscheidet sich "Suchen" und "EInfuege-Mode"
        /// </summary>
        public string TextTitelzeile
        {
            get => Text;
            set
            {
                Text = value;
                // The mode is chosen by exact comparison with this title text. Only "Zug suchen
                // und einfügen" shows the direction and new-location groups and makes the window
                // 768 pixels high. Any other title hides both groups and sets the height to 660;
                // the width is kept in both cases.
                if (value == "Zug suchen und einfügen")
                {
                    groupBoxZugRichtung.Visible = true;
                    groupBoxNeuerStandort.Visible = true;
                    Size = new System.Drawing.Size(Width, 768);
                }
                else
                {
                    groupBoxZugRichtung.Visible = false;
                    groupBoxNeuerStandort.Visible = false;
                    Size = new System.Drawing.Size(Width, 660);
                }

            }
        }

        /// <summary>
        /// Gleis-Stellbefehl bei Einfuege-Operation als Gleiseingabe
        /// </summary>
        public string GleisStellbefehl
        {
            // Not checked here. The value is placed unchanged as the fourth comma-separated field
            // of the command that buttonOK_Click builds.
            get => m_gleisStellbefehl;
            set => m_gleisStellbefehl = value;
        }

        public ZugSuchenUndAuswaehlen()
        {
            // Only creates the controls. The queries to the server start in the Load handler,
            // which runs the first time the form is shown.
            InitializeComponent();
        }

        #region OK Button und FormLoad
        private void buttonOK_Click(object sender, EventArgs e)   // ok-Daten an Monitorbild uebergeben
        {
            // Asks the server to stop the running search before the selection is handed over, then
            // hides the form. The form is reused, not closed.
            Monitorbild.StopZugPositionSuche();   // TFZ-Server bitte die Zugsuche abbrechen
            this.Hide();

            // Wartung oder defekt is the fallback if none of the eight location radio buttons is
            // checked. The designer checks Funktionsbereit at start, so in practice one of the
            // branches below sets the value.
            string standortinfo = StandortType.Auf_der_Anlage_Wartung_oder_defekt.ToString();

            if (this.radioButtonAufDerAnlageWartungOderDefekt.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_Wartung_oder_defekt.ToString();
            }
            else if (this.radioButtonFunktionsbereit.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_fahrbereit.ToString();
            }
            else if (this.radioButtonAufDerAnlageAkkuladen.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_Akku_Laden.ToString();
            }
            else if (this.radioButtonAufDerAnlageBeladen.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_Beladen.ToString();
            }
            else if (this.radioButtonAufDerAnlageEntladen.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_Entladen.ToString();
            }
            else if (this.radioButtonAufDerAnlageStreik.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_Streik.ToString();
            }
            else if (this.radioButtonAufDerAnlageTanken.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_Tanken.ToString();
            }
            else if (this.radioButtonAufDerAnlageWagenuntersuchung.Checked)
            {
                standortinfo = StandortType.Auf_der_Anlage_Wagenuntersuchung.ToString();
            }

            // The command is sent only when a handler is attached. Example: ID "A",
            // GleisStellbefehl "G", Funktionsbereit and the left direction give
            // "ZPOS,SET,A,G,Auf_der_Anlage_fahrbereit,1". The location field is the enum member
            // name from ToString, and the fields are joined by commas with no escaping.
            if ((OKDatenUebernahme != null) && (!string.IsNullOrEmpty(ZugnummernId)))
            {
                // Format:
                // "ZPOS,SET," + ZugnummernId + "," + GleisStellbefehl + "," + Standortinfo + "," + RichtungsInfo
                OKDatenUebernahme("ZPOS,SET," + ZugnummernId + "," + GleisStellbefehl + "," + standortinfo + "," + m_RichtungsInfo);
            }
            else if (OKDatenUebernahme != null)
            {
                OKDatenUebernahme("ZPOS,SET,ZugnummernId???," + GleisStellbefehl + "," + standortinfo + "," + m_RichtungsInfo);
            }
        }

        /// <summary>
        /// Runs once, when the form is first shown. It fills the category list, starts the
        /// asynchronous query for signal boxes, and loads the drag cursor.
        /// </summary>
        private void ZugnummerEingeben_Load(object sender, EventArgs e)    // Inhalt in das abgesteckte Formular einfuellen
        {
            // The red server-error label is shown again only by a server callback that reports an
            // error.
            this.labelHinweistext.Visible = false;

            string[] enumvalue = Enum.GetNames(typeof(Zuggattung));

            // Every Zuggattung name is added already checked, so a search started without touching
            // the list includes all categories. buttonSuchen_Click later parses these exact
            // strings back into enum values.
            foreach (string item in enumvalue)
            {
                checkedListBoxZuggattung.Items.Add(item, true);
            }

           
            // alle Stellwerke suchen ueber den Server: Datenstruktur im Zugeintrag
            Monitorbild.AlleStellwerkeSuchen(new ClientServerInterfaces.UpdateStellwerkeSuchenDelegate(UpdateStellwerkeSuchen));
            

            // The cursor is built from the resource bytes inside the using block; the stream is
            // disposed right afterwards. The cursor itself is kept for drags and disposed in
            // Dispose(bool).
            using (MemoryStream ms = new MemoryStream(Properties.Resources.DragDropTfzWagenCursor))
            {
                m_DragDropCursor = new Cursor(ms);
            }
        }
        #endregion

        #region Stellwerk
        /// <summary>
        /// liste mit den Stellwerken, die in den Zuegeintraegen hinterlegt sind, aufgefuellt
        /// </summary>
        /// <param name="results">liste mit Stellwerken</param>
        /// <param name="serverError">ist ein Fehler vom Stellwerk aufgetreten</param>
        private void UpdateStellwerkeSuchen(string[] results, bool serverError)   // Liste mit den Stellwerken, die vorhanden sind als Antwort vom Server
        {
            // Invoke runs the same method again on the UI thread with the same arguments and waits
            // for it, so the else branch always runs on the thread that owns the controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateStellwerkeSuchenDelegate(UpdateStellwerkeSuchen), results, serverError);
            }
            else
            {
                // A server error only shows the label. Hiding it again is done by Load and
                // buttonSuchen_Click, and the list below is still replaced from whatever results
                // came with the error.
                if (serverError)
                {
                    this.labelHinweistext.Visible = true;
                }

                // Clearing also removes the designer's placeholder entry. If results is null, the
                // list stays empty. Layout is suspended around the bulk change, and
                // ResumeLayout(true) forces one layout pass at the end.
                this.groupBoxStellwerk.SuspendLayout();
                // alles aus der Liste "clear()"
                checkedListBoxStellwerke.Items.Clear();
                // nun Items zur Liste hinzufuegen
                if (results != null)
                {
                    // Block zum performanten resizen ...
                    checkedListBoxStellwerke.Items.AddRange(results);
                }
                this.groupBoxStellwerk.ResumeLayout(true);

                // Each signal-box reply resets the decoder address display to unknown, independent
                // of any selected train.
                FahrdekoderAdresse.Text = "Unbekannt";
            }
        }
        #endregion

        #region Zuggattung
        /// <summary>
        /// wird bei Button-Click gesetzt, dass alle Items aktiv geschaltet werden
        /// </summary>
        /// <param name="sender">checkboxlist-Control</param>
        /// <param name="e">Event Args</param>
        private void buttonAlleAuswaehlen_Click(object sender, EventArgs e)   // Alles auswaehlen
        {
            // The loop checks each entry by index. An empty list does nothing, and the Count read
            // before the loop is valid because the loop adds no items.
            int iAnzahl = checkedListBoxZuggattung.Items.Count;

            for (int i = 0; i < iAnzahl; i++)
            {
                checkedListBoxZuggattung.SetItemChecked(i, true);
            }
        }


        /// <summary>
        /// wird bei Button-Click gesetzt, dass alle Items in der ListBox deaktiviert werden
        /// </summary>
        /// <param name="sender">checkboxlist-Control</param>
        /// <param name="e">Event Args</param>
        private void buttonAlleAbwaehlen_Click(object sender, EventArgs e)    // alles abwaehlen
        {
            // Unchecks every category. A search run in this state passes an empty category array
            // to the server.
            int iAnzahl = checkedListBoxZuggattung.Items.Count;

            for (int i = 0; i < iAnzahl; i++)
            {
                checkedListBoxZuggattung.SetItemChecked(i, false);
            }
        }
        #endregion

        #region Zugsuchergebnisse
        /// <summary>
        /// Der User hat einen Zug in der Liste der Suchergebnisse angeklickt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected. This event also fires when the
            // selection is removed; then the else branch clears the ID and OK is disabled, while
            // the images and spinners keep their last state.
            if (listView.SelectedItems.Count > 0)
            {
                // The Tag was set to the ZugPositionSuchergebnis when UpdateZugPositionSuchen
                // added the row, so this cast matches that row's search result.
                ZugPositionSuchergebnis searchItem = (ZugPositionSuchergebnis)listView.SelectedItems[0].Tag;

                string tfzIconFilenames = searchItem.TfzIconFilenames;
                string wagenIconFilenames = searchItem.WagenIconFilenames;

                // The row text is the result's ZugnummerId. The setter checks it against the
                // pattern at once and enables or disables OK.
                ZugnummernId = listView.SelectedItems[0].Text;

                if (!string.IsNullOrEmpty(tfzIconFilenames))
                {
                    // The file list is split on semicolons. For example, "a.png;b.png;c.png" gives
                    // three entries and a spinner Maximum of 2. An empty segment, such as one
                    // after a trailing semicolon, becomes an empty entry that UpdateTfzIcon skips
                    // without changing the image.
                    m_TfzFilenames = tfzIconFilenames.Split(';');
                    // If resetting Value changes it, ValueChanged already calls UpdateTfzIcon with
                    // the new file array. The address Tag is assigned only after that, so the
                    // explicit UpdateTfzIcon(0) below shows the address that belongs to the new
                    // train.
                    this.numericUpDownTfz.Value = 0;
                    this.numericUpDownTfz.Maximum = m_TfzFilenames.Length - 1;
                    // Adresse
                    FahrdekoderAdresse.Tag = searchItem.FahrdekoderAdressen;
                    UpdateTfzIcon(0);
                }
                else
                {
                    // A train without locomotive images gets an empty array and a spinner range of
                    // 0..0. Every later call to UpdateTfzIcon then returns at its bounds check.
                    m_TfzFilenames = new string[0];
                    this.numericUpDownTfz.Value = 0;
                    this.numericUpDownTfz.Maximum = 0;

                    // Adresse
                    FahrdekoderAdresse.Text = "Unbekannt";
                }

                // Same handling for wagon images. Wagons have no decoder address, so only the file
                // list and the spinner are updated.
                if (!string.IsNullOrEmpty(wagenIconFilenames))
                {
                    m_WagenFilenames = wagenIconFilenames.Split(';');
                    this.numericUpDownWagen.Value = 0;
                    this.numericUpDownWagen.Maximum = m_WagenFilenames.Length - 1;

                    UpdateWagenIcon(0);
                }
                else
                {
                    m_WagenFilenames = new string[0];
                    this.numericUpDownWagen.Value = 0;
                    this.numericUpDownWagen.Maximum = 0;
                }
            }
            else
            {
                ZugnummernId = null;
            }
        }

        /// <summary>
        /// das Wagenbild im UpDown Row-weise anzeigen
        /// </summary>
        /// <param name="iIndex"></param>
        private void UpdateWagenIcon(int iIndex)
        {
            // An index past the end returns silently. This is the normal path for an empty array
            // with the spinner at 0.
            if (iIndex >= m_WagenFilenames.Length)
            {
                return;
            }


            // fileExists stays false for an empty file name, so the image currently shown is kept
            // instead of being cleared.
            string filename = "";
            bool fileExists = false;

            if (!string.IsNullOrEmpty(m_WagenFilenames[iIndex]))
            {
                string wagenFilename = m_WagenFilenames[iIndex];

                // Im Pfad Testen
                filename = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\GepaeckPostHeizwagen\\" + wagenFilename);
                // The folders under the application directory are tried in a fixed order, and the
                // first folder that contains the file wins. If the same file name exists in two
                // folders, the earlier folder in this sequence is used.
                fileExists = File.Exists(filename);
                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Gueterwagen\\" + wagenFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Personenwagen\\" + wagenFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\SonderfahrzeugeAntriebslos\\" + wagenFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Steuerwagen\\" + wagenFilename);
                    fileExists = File.Exists(filename);
                }
            }

            // The old image is disposed before the new one is loaded, which releases its memory
            // and the file that Image.FromFile keeps open. If loading throws, the exception is
            // swallowed, and the box may stay empty because the old image is already gone.
            if (fileExists)
            {
                try
                {
                    if (pictureBoxWagen.Image != null)
                    {
                        pictureBoxWagen.Image.Dispose();
                        pictureBoxWagen.Image = null;
                    }

                    pictureBoxWagen.Image = Image.FromFile(filename);
                }
                catch (Exception)
                {
                    // falls trotz Check nicht in try/catch dann hier fangen
                }
            }
        }

        /// <summary>
        /// das Triebfahrzeugbild im UpDown Row-weise anzeigen
        /// </summary>
        /// <param name="iIndex"></param>
        private void UpdateTfzIcon(int iIndex)
        {
            // Same bounds rule as for wagons: an index outside m_TfzFilenames does nothing,
            // including on an empty array.
            if (iIndex >= m_TfzFilenames.Length)
            {
                return;
            }

            string filename = "";
            bool fileExists = false;

            if (!string.IsNullOrEmpty(m_TfzFilenames[iIndex]))
            {
                string tfzFilename = m_TfzFilenames[iIndex];

                // Im Pfad Testen
                filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\DampfTfz\\" + tfzFilename);
                // Eight locomotive folders are searched in this order, and the first match wins,
                // exactly as in the wagon lookup.
                fileExists = File.Exists(filename);
                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\DieselTfz\\" + tfzFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\ElektroTfz\\" + tfzFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\ElektroTriebkoepfe\\" + tfzFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\RangierTfz\\" + tfzFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\SonderTfz\\" + tfzFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\Strassenbahn\\" + tfzFilename);
                    fileExists = File.Exists(filename);
                }

                if (!fileExists)
                {
                    filename = Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\Triebwagen\\" + tfzFilename);
                    fileExists = File.Exists(filename);
                }
            }

            if (fileExists)
            {
                try
                {
                    if (pictureBoxTfz.Image != null)
                    {
                        pictureBoxTfz.Image.Dispose();
                        pictureBoxTfz.Image = null;
                    }

                    // The image is set before the address lookup, so a failing lookup still leaves
                    // the new picture visible.
                    pictureBoxTfz.Image = Image.FromFile(filename);

                    // Shows the address at the same index as the image; for example, index 1 shows
                    // element 1 of the int[] stored in the label's Tag. If the Tag is not an int[]
                    // or is too short, the exception is caught and the previous address text
                    // stays.
                    FahrdekoderAdresse.Text = ((int[])FahrdekoderAdresse.Tag)[iIndex].ToString();
                }
                catch (Exception)
                {
                    // falls trotz Check nicht in try/catch dann hier fangen
                }
            }
        }
        #endregion

        #region Suchen
        /// <summary>
        /// Server fragt nach Zuegen, die der Suche entsprechen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void buttonSuchen_Click(object sender, EventArgs e)    // TFZ Suche anstossen am Server
        {
            // Old rows are removed first, so only batches from this query are listed. The selected
            // ID is cleared by the first incoming batch, not here.
            listView.Items.Clear();

            // Hides a server error from an earlier query. A new error can only be shown again by
            // one of the callbacks.
            this.labelHinweistext.Visible = false;

            // Both pictures are disposed and removed before the query; any exception while doing
            // so is ignored.
            try
            {
                if (pictureBoxTfz.Image != null)
                {
                    pictureBoxTfz.Image.Dispose();
                    pictureBoxTfz.Image = null;
                }

                if (pictureBoxWagen.Image != null)
                {
                    pictureBoxWagen.Image.Dispose();
                    pictureBoxWagen.Image = null;
                }
            }
            catch (Exception)
            {
            }



            // The file lists are replaced and the spinners set to 0..0, so stale file names cannot
            // be shown. If a spinner value changes here, its handler runs against the empty array
            // and returns at the bounds check.
            m_TfzFilenames = new string[0];
            m_WagenFilenames = new string[0];

            this.numericUpDownTfz.Value = 0;
            this.numericUpDownTfz.Maximum = 0;
            this.numericUpDownWagen.Value = 0;
            this.numericUpDownWagen.Maximum = 0;

            List<Zuggattung> lzuggattung = new List<Zuggattung>();

            int iAnzahl = checkedListBoxZuggattung.Items.Count;

            for (int i = 0; i < iAnzahl; i++)
            {
                if (checkedListBoxZuggattung.GetItemChecked(i))
                {
                    string item = (string)checkedListBoxZuggattung.Items[i];
                    // Parsing works because the list items were created from Enum.GetNames, so
                    // each checked text is an exact member name. Unchecked categories are simply
                    // left out.
                    Zuggattung zuggattung = (Zuggattung)Enum.Parse(typeof(Zuggattung), item);
                    // in die gelisteten Zuggattungen aufnehmen
                    lzuggattung.Add(zuggattung);
                }
            }

            // The arrays built below all follow the same rule: one enum value for each checked
            // box, and an empty array when nothing in a group is checked.
            Zuggattung[] S_zuggattung = lzuggattung.ToArray();

            // welche Zugstandorte sind gewuenscht...
            List<StandortType> lZugstandort = new List<StandortType>();
            // The 17 location checkboxes map one-to-one to StandortType values. Their order here
            // only sets the order inside the array sent to the server.
            if (this.checkBoxStandortAnlageFunktionsbereit.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_fahrbereit);
            if (this.checkBoxAnlageWartungDefekt.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_Wartung_oder_defekt);
            if (this.checkBoxEditorAenderungLaeuft.Checked) lZugstandort.Add(StandortType.Editor_Aenderung_laeuft);
            if (this.checkBoxFaehrtAufAnlage.Checked) lZugstandort.Add(StandortType.Faehrt_auf_der_Anlage);
            if (this.checkBoxStandortReparaturEigen.Checked) lZugstandort.Add(StandortType.Reparatur_Eigen);
            if (this.checkBoxStandortReparaturHersteller.Checked) lZugstandort.Add(StandortType.Reparatur_Hersteller);
            if (this.checkBoxStandortFahrzeugpool.Checked) lZugstandort.Add(StandortType.Fahrzeugpool);
            if (this.checkBoxStandortVerliehen.Checked) lZugstandort.Add(StandortType.Verliehen);
            if (this.checkBoxStandortVitrine.Checked) lZugstandort.Add(StandortType.Vitrine);
            if (this.checkBoxStandortPaternoster.Checked) lZugstandort.Add(StandortType.Paternoster);
            if (this.checkBoxAufDerAnlageWagenuntersuchung.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_Wagenuntersuchung);
            if (this.checkBoxAufDerAnlageBeladen.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_Beladen);
            if (this.checkBoxAufDerAnlageEntladen.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_Entladen);
            if (this.checkBoxAufDerAnlageStreik.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_Streik);
            if (this.checkBoxAufDerAnlageTanken.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_Tanken);
            if (this.checkBoxAufDerAnlageAkkuladen.Checked) lZugstandort.Add(StandortType.Auf_der_Anlage_Akku_Laden);
            if (this.checkBoxStandortSchachtel.Checked) lZugstandort.Add(StandortType.Schachtel);
            StandortType[] S_zugstandort = lZugstandort.ToArray();

            // welche Zugbestandteile sind gewuenscht...
            List<ZugType> lZugType = new List<ZugType>();
            // Three composition types: locomotives plus wagons, locomotives only, and wagons only.
            // All three are checked in the designer.
            if (this.checkBoxTfzWagen.Checked) lZugType.Add(ZugType.TfzWagenGruppe);
            if (this.checkBoxTfz.Checked) lZugType.Add(ZugType.TfzGruppe);
            if (this.checkBoxWagen.Checked) lZugType.Add(ZugType.WagenGruppe);
            ZugType[] S_zugType = lZugType.ToArray();

            // welche Zugepochen sind gewuenscht...
            List<EpocheType> lZugEpochen = new List<EpocheType>();
            // Epochs 1 to 6 map directly to EpocheType.Epoche1 to Epoche6.
            if (this.checkBoxEpoche1.Checked) lZugEpochen.Add(EpocheType.Epoche1);
            if (this.checkBoxEpoche2.Checked) lZugEpochen.Add(EpocheType.Epoche2);
            if (this.checkBoxEpoche3.Checked) lZugEpochen.Add(EpocheType.Epoche3);
            if (this.checkBoxEpoche4.Checked) lZugEpochen.Add(EpocheType.Epoche4);
            if (this.checkBoxEpoche5.Checked) lZugEpochen.Add(EpocheType.Epoche5);
            if (this.checkBoxEpoche6.Checked) lZugEpochen.Add(EpocheType.Epoche6);
            EpocheType[] S_zugEpochen = lZugEpochen.ToArray();

            // und welche Stellwerke sind ausgewaehlt
            List<string> lStellwerke = new List<string>();
            // Only checked signal-box names are collected. The array is sent even when the mode
            // below tells the server to ignore signal boxes or to look for trains without one.
            int iStwAnzahl = checkedListBoxStellwerke.Items.Count;
            for (int i = 0; i < iStwAnzahl; i++)
            {
                if (checkedListBoxStellwerke.GetItemChecked(i))
                {
                    string swItem = (string)checkedListBoxStellwerke.Items[i];
                    // in die gelisteten Stellwerke aufnehmen
                    lStellwerke.Add(swItem);
                }
            }
            string[] S_stellwerkeFilter = lStellwerke.ToArray();

            // The starting value corresponds to radioButtonStwInListe, so the list filter applies
            // unless one of the other two radio buttons is checked.
            StellwerksucheType stellwerkeFiltermodus = StellwerksucheType.StellwerkInListe;
            if (radioButtonStwIgnorieren.Checked)
            {
                stellwerkeFiltermodus = StellwerksucheType.StellwerkIgnorieren;
            }
            else if (radioButtonKeinStwZugewiesen.Checked)
            {
                stellwerkeFiltermodus = StellwerksucheType.KeinStellwerkZugewiesen;
            }



            // Zugnummern im Server erwuenscht?
            ZugNummernSucheType filtermodus = ZugNummernSucheType.ZugNrIgnorieren;
            // The train-number mode is resolved in steps. Ignorieren keeps the default; KeineZugNr
            // selects "none assigned"; Bekannt with text, e.g. "123", selects ZugNrBekannt and the
            // text goes to the server. Bekannt with an empty text box also switches the UI to
            // "irgend eine Zugnummer".
            if (radioButtonKeineZugNr.Checked)
                filtermodus = ZugNummernSucheType.KeineZugNrZugewiesen;

            if (radioButtonZugnummerBekannt.Checked)
            {
                if (string.IsNullOrEmpty(textBoxZugnummerBekannt.Text))
                {
                    filtermodus = ZugNummernSucheType.IrgendEineZugNrZugewiesen;
                    // Checking this radio button unchecks Bekannt, so the UI shows the mode that
                    // is actually sent.
                    radioButtonZugnummerVorhanden.Checked = true;
                }
                else
                {
                    filtermodus = ZugNummernSucheType.ZugNrBekannt;
                }
            }

            // After the switch above this gives the same mode again. The query then runs
            // asynchronously with all filters and the text-box contents, and its results arrive
            // through UpdateZugPositionSuchen.
            if (radioButtonZugnummerVorhanden.Checked)
                filtermodus = ZugNummernSucheType.IrgendEineZugNrZugewiesen;

            // bei TFZ-Webserver anfragen, passende Ergebnisse werden an "UpdateZugPositionSuchen" uebergeben (neue Zeilen in ListBox...)
            Monitorbild.ZugPositionSuchen(new ClientServerInterfaces.UpdateZugPositionSuchenDelegate(UpdateZugPositionSuchen), S_zuggattung, S_zugstandort, S_stellwerkeFilter, S_zugEpochen, S_zugType,
                stellwerkeFiltermodus, textBoxZugnummerBekannt.Text, filtermodus, textBoxTfzBezeichnung.Text, textBoxWagenBezeichnung.Text);
        }

        /// <summary>
        /// Suchergebnis in ListBox auffuellen
        /// </summary>
        /// <param name="partialresults">array mit Antworten</param>
        /// <param name="serverError">liegt ein Serverfehler vor</param>
        private void UpdateZugPositionSuchen(ZugPositionSuchergebnis[] partialresults, bool serverError)  // eingehende Suchergebnisse
        {
            // May be called several times for one query, each time with a partial batch. Calls
            // that come from a non-UI thread are re-run on the UI thread through Invoke.
            if (this.InvokeRequired)
            {
                this.Invoke(new UpdateZugPositionSuchenDelegate(UpdateZugPositionSuchen), partialresults, serverError);
            }
            else
            {
                // Every batch clears the selected ID, which disables OK until a row is selected
                // again. The row highlight itself is not removed.
                ZugnummernId = null;

                if (serverError)
                {
                    this.labelHinweistext.Visible = true;
                }

                // A null batch adds nothing. Rows are only appended here, and clearing them is
                // left to buttonSuchen_Click.
                if (partialresults != null)
                {
                    int items = partialresults.Length;
                    for (int i = 0; i < items; i++)
                    {
                        ZugPositionSuchergebnis w = partialresults[i];
                        // The row text is the ID that selection and drag use later. The sub-items
                        // follow the designer column order: number, signal box, track
                        // (PositionId), location, category, epochs.
                        ListViewItem one = new ListViewItem(w.ZugnummerId);
                        one.Tag = w;
                        listView.Items.Add(one);

                        ListViewItem.ListViewSubItem item0 = new ListViewItem.ListViewSubItem(one, w.Zugnummer);
                        item0.Tag = w.WagenIconFilenames;
                        one.SubItems.Add(item0);

                        item0 = new ListViewItem.ListViewSubItem(one, w.Stellwerk);
                        one.SubItems.Add(item0);

                        item0 = new ListViewItem.ListViewSubItem(one, w.PositionId);
                        one.SubItems.Add(item0);

                        item0 = new ListViewItem.ListViewSubItem(one, w.Standort);
                        one.SubItems.Add(item0);

                        item0 = new ListViewItem.ListViewSubItem(one, w.ZugGattung);
                        one.SubItems.Add(item0);

                        // Removes the word "Epoche" from the text, so a value "Epoche3" is shown
                        // as "3" in the last column.
                        item0 = new ListViewItem.ListViewSubItem(one, w.Epochen.Replace("Epoche", ""));
                        one.SubItems.Add(item0);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Acts only when Alle becomes checked. It sets all 17 location boxes; unchecking Alle
        /// leaves them as they are.
        /// </summary>
        private void checkBoxStandortAlle_CheckedChanged(object sender, EventArgs e)
        {
            if (this.checkBoxStandortAlle.Checked)
            {
                // Each of these assignments fires checkBoxStandort_CheckedChanged. That handler
                // ignores checked boxes, so Alle is not unchecked again.
                checkBoxStandortAnlageFunktionsbereit.Checked = true;
                checkBoxAnlageWartungDefekt.Checked = true;
                checkBoxEditorAenderungLaeuft.Checked = true;
                checkBoxFaehrtAufAnlage.Checked = true;
                checkBoxStandortReparaturEigen.Checked = true;
                checkBoxStandortReparaturHersteller.Checked = true;
                checkBoxStandortFahrzeugpool.Checked = true;
                checkBoxStandortVerliehen.Checked = true;
                checkBoxStandortVitrine.Checked = true;
                checkBoxStandortSchachtel.Checked = true;
                checkBoxStandortPaternoster.Checked = true;

                checkBoxAufDerAnlageAkkuladen.Checked = true;
                checkBoxAufDerAnlageBeladen.Checked = true;
                checkBoxAufDerAnlageEntladen.Checked = true;
                checkBoxAufDerAnlageStreik.Checked = true;
                checkBoxAufDerAnlageTanken.Checked = true;
                checkBoxAufDerAnlageWagenuntersuchung.Checked = true;

            }
        }

        /// <summary>
        /// Shared by all 17 location boxes. Unchecking any of them clears Alle; because Alle's own
        /// handler does nothing on uncheck, the two handlers do not trigger each other in a loop.
        /// </summary>
        private void checkBoxStandort_CheckedChanged(object sender, EventArgs e)
        {
            if (sender is CheckBox)
            {
                CheckBox chk = (CheckBox)sender;
                if (!chk.Checked)
                {
                    this.checkBoxStandortAlle.Checked = false;
                }
            }
        }

        /// <summary>
        /// The spinner is kept within 0..Length-1 of the current file array. UpdateTfzIcon also
        /// checks the upper bound itself, so a value past the end does nothing.
        /// </summary>
        private void numericUpDownTfz_ValueChanged(object sender, EventArgs e)
        {
            UpdateTfzIcon((int)numericUpDownTfz.Value);
        }

        /// <summary>
        /// Wagon counterpart of the locomotive spinner; the same bounds check applies in
        /// UpdateWagenIcon.
        /// </summary>
        private void numericUpDownWagen_ValueChanged(object sender, EventArgs e)
        {
            UpdateWagenIcon((int)numericUpDownWagen.Value);
        }

        /// <summary>
        /// Checks every signal box in the list. The buttons are enabled only while "Stw in Liste"
        /// is active.
        /// </summary>
        private void buttonAlleStw_Click(object sender, EventArgs e)    // Alles auswaehlen
        {
            int iAnzahl = checkedListBoxStellwerke.Items.Count;

            for (int i = 0; i < iAnzahl; i++)
            {
                checkedListBoxStellwerke.SetItemChecked(i, true);
            }
        }

        /// <summary>
        /// Unchecks all signal boxes. With "Stw in Liste" active, an empty array is then sent as
        /// the list filter.
        /// </summary>
        private void buttonKeine_Click(object sender, EventArgs e)
        {
            int iAnzahl = checkedListBoxStellwerke.Items.Count;

            for (int i = 0; i < iAnzahl; i++)
            {
                checkedListBoxStellwerke.SetItemChecked(i, false);
            }
        }

        /// <summary>
        /// Ignoring signal boxes makes the list and its two buttons irrelevant, so they are
        /// disabled. The designer starts in this state.
        /// </summary>
        private void radioButtonStwIgnorieren_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBoxStellwerke.Enabled = false;
            this.buttonAlleStw.Enabled = false;
            this.buttonKeine.Enabled = false;
        }

        /// <summary>
        /// "No signal box assigned" does not use the list either, so the list and its buttons are
        /// disabled.
        /// </summary>
        private void radioButtonKeinStwZugewiesen_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBoxStellwerke.Enabled = false;
            this.buttonAlleStw.Enabled = false;
            this.buttonKeine.Enabled = false;
        }

        /// <summary>
        /// Only this mode reads the checked names, so only here are the list and its buttons
        /// enabled.
        /// </summary>
        private void radioButtonStwInListe_CheckedChanged(object sender, EventArgs e)
        {
            this.checkedListBoxStellwerke.Enabled = true;
            this.buttonAlleStw.Enabled = true;
            this.buttonKeine.Enabled = true;
        }

        /// <summary>
        /// Unlike OK, Cancel passes nothing to OKDatenUebernahme. It only stops the server search
        /// and hides the form; the button also carries DialogResult.Cancel from the designer.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)     // alle Anfragen werden vom Client an Server abgeschickt und die Antworten verworfen
        {
            // The request to stop the search is sent before hiding, so the server is told to stop
            // even when no result was chosen.
            Monitorbild.StopZugPositionSuche();   // TFZ-Server bitte die Zugsuche abbrechen -> mit verwerfen Seiteneffekt
            this.Hide();
        }
        #region Drag and Drop

        /// <summary>
        /// Pictures: bei Verlassen des TFZ/Triebkopf/Wagen-Bildes auf denen das Drag eine Abfrage machen will, falls keine ZugnummernId im Fenster!
        /// </summary>
        /// <remarks>
        /// - Gegenpart dazu ist im aufrufenden Programm "ZugSuchenOderEinfuegenUndZusammenstellenEvent.ANTWORT_duZugEinfuegen" implementiert;
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxTfz_DragLeave(object sender, EventArgs e)
        {
            // Only warns when no train ID is set. With an ID, leaving the picture box during a
            // drag does nothing.
            if (string.IsNullOrEmpty(ZugnummernId))
            {
                MessageBox.Show(this, "Kein Tfz oder Wagen ausgewählt!", "Drag & Drop nicht möglich");
                return;
            }
        }

        /// <summary>
        /// Pictures: bei Verlassen des TFZ/Triebkopf/Wagen-Bildes auf denen das Drag eine Abfrage machen will, falls keine ZugnummernId im Fenster!
        /// </summary>
        /// <remarks>
        /// - Gegenpart dazu ist im aufrufenden Programm "ZugSuchenOderEinfuegenUndZusammenstellenEvent.ANTWORT_duZugEinfuegen" implementiert;
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxWagen_DragLeave(object sender, EventArgs e)
        {
            // Same check for the wagon picture box, which also allows drops in the designer.
            if (string.IsNullOrEmpty(ZugnummernId))
            {
                MessageBox.Show(this, "Kein Tfz oder Wagen ausgewählt!", "Drag & Drop nicht möglich");
                return;
            }
        }


        /// <summary>
        /// Pictures: Klick auf PictureBox aus der sich gedraggt werden kann -->> Cursor bestimmen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxTfz_MouseDown(object sender, MouseEventArgs e)
        {
            // Shows the drag cursor as soon as the button is pressed. The cursor is reset on
            // mouse-up or when the drag ends in MouseMove.
            Cursor.Current = m_DragDropCursor;
        }

        /// <summary>
        /// Pictures: Klick auf PictureBox aus der sich gedraggt werden kann
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxWagen_MouseDown(object sender, MouseEventArgs e)
        {
        }


        /// <summary>
        /// Pictures: Maus wieder gehoben -> Drag vorbei -> Anzeige-Cursor wiederherstellen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxTfz_MouseUp(object sender, MouseEventArgs e)
        {
            // Restores the normal cursor after a click that did not become a drag.
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Pictures: Maus wieder gehoben -> Drag vorbei -> Anzeige-Cursor wiederherstellen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxWagen_MouseUp(object sender, MouseEventArgs e)
        {
            // Resets the cursor for the wagon box. Its MouseDown does not set a custom cursor, so
            // this only covers other changes to the cursor.
            Cursor.Current = System.Windows.Forms.Cursors.Default;
        }


        /// <summary>
        /// Pictures: bestimmen wo in welcher Form der Cursor fuer den Drag angezeigt werden soll
        /// </summary>
        /// <param name="sender">picturebox</param>
        /// <param name="e">event args</param>
        private void pictureBoxTfz_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            // Turning off the default cursors lets the handler choose one. While Move is the
            // current effect, the custom drag cursor is shown; over a target that refuses the
            // drop, the effect lacks Move and the arrow appears. The designer wires this handler
            // only for pictureBoxTfz.
            e.UseDefaultCursors = false;

            // Da nur "Move" zulaessig, wird dieser im Fehlerfall beim Loslassen gesetzt...
            if ((e.Effect & DragDropEffects.Move) == DragDropEffects.Move)
            {
                Cursor.Current = m_DragDropCursor;
            }
            else
            {
                Cursor.Current = Cursors.Arrow;
            }

        }

        /// <summary>
        /// Pictures: starten der Drag & Drop Operation
        /// </summary>
        /// <remarks>
        /// - Gegenpart dazu ist im aufrufenden Programm "ZugSuchenOderEinfuegenUndZusammenstellenEvent.ANTWORT_duZugEinfuegen" implementiert; 
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxTfz_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse down and no drag act
            if (e.Button == MouseButtons.Left && !m_dragOperationRunning && !string.IsNullOrEmpty(ZugnummernId))
            {
                // Drag mit diesem device starten
                try
                {
                    // The flag is set before DoDragDrop, which blocks until the drop or cancel. It
                    // stops further MouseMove events with the left button held from starting a
                    // second drag. The data is the ID string, and Move is the only allowed effect.
                    m_dragOperationRunning = true;
                    DragDropEffects result = pictureBoxTfz.DoDragDrop(ZugnummernId, DragDropEffects.Move);




                    if (result == DragDropEffects.Move)
                    {
                    }
                }
                finally
                {
                    // The finally block resets the flag and cursor even if DoDragDrop throws, so a
                    // failed drag does not block later drags.
                    m_dragOperationRunning = false;
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Pictures: starten der Drag & Drop Operation
        /// </summary>
        /// <remarks>
        /// - Gegenpart dazu ist im aufrufenden Programm "ZugSuchenOderEinfuegenUndZusammenstellenEvent.ANTWORT_duZugEinfuegen" implementiert; 
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxWagen_MouseMove(object sender, MouseEventArgs e)
        {
            // mouse down and no drag act
            if (e.Button == MouseButtons.Left && !m_dragOperationRunning && !string.IsNullOrEmpty(ZugnummernId))
            {
                // Drag mit diesem device starten
                try
                {
                    // Same drag start for the wagon image. The designer gives this box no
                    // GiveFeedback or QueryContinueDrag handler, so the system's default behaviour
                    // applies there.
                    m_dragOperationRunning = true;
                    DragDropEffects result = pictureBoxWagen.DoDragDrop(ZugnummernId, DragDropEffects.Move);

                    if (result == DragDropEffects.Move)
                    {
                    }
                }
                finally
                {
                    // Resets the flag and cursor as in the locomotive version. The flag is shared,
                    // so a drag from either box blocks a new drag from both.
                    m_dragOperationRunning = false;
                    Cursor.Current = System.Windows.Forms.Cursors.Default;
                }
            }
        }


        /// <summary>
        /// Pictures: beenden der Drag
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">Event Args</param>
        private void pictureBoxTfz_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
            // Pressing Escape during a drag from the locomotive image cancels it.
            if (e.EscapePressed)
            {
                e.Action = DragAction.Cancel;
            }
            else
            {
                e.Action = DragAction.Continue;
            }
        }

        /// <summary>
        /// Pictures: Drag & Drop Operation bestaetigt
        /// </summary>
        /// <remarks>
        /// - Gegenpart dazu ist im aufrufenden Programm "ZugSuchenOderEinfuegenUndZusammenstellenEvent.ANTWORT_duZugEinfuegen" implementiert; 
        /// </remarks>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void pictureBoxTfz_DragEnter(object sender, DragEventArgs e)
        {

        }

        /// <summary>
        /// Liste mit Zuggattungen: Drag & Drop Eintritt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBoxZuggattung_DragEnter(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// Liste mit Zuggattungen: Drag & Drop ueber der Liste
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void checkedListBoxZuggattung_DragOver(object sender, DragEventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Both direction handlers read both buttons. CheckedChanged fires for the button that
        /// becomes checked and for the one that becomes unchecked, and either call stores the value
        /// of the button that is now checked.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                m_RichtungsInfo = "1";
            }
            else if (radioButton2.Checked)
            {
                m_RichtungsInfo = "2";
            }
        }

        /// <summary>
        /// Identical logic to radioButton1_CheckedChanged, so the result does not depend on which
        /// of the two events fires last.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                m_RichtungsInfo = "1";
            }
            else if (radioButton2.Checked)
            {
                m_RichtungsInfo = "2";
            }
        }

        /// <summary>
        /// When the form is shown again, the OK state is recomputed from the ID that was kept while
        /// the form was hidden.
        /// </summary>
        private void ZugSuchenUndAuswaehlen_VisibleChanged(object sender, EventArgs e)
        {
            if (this.Visible)
            {
                CheckOKButton();
            }
        }

        /// <summary>
        /// Three alternatives, each a fixed six-letter prefix followed by exactly five digits. The
        /// static, compiled instance is shared by every form instance.
        /// </summary>
        private static readonly Regex ms_isZugNrId = new Regex("^([T]{1,1}[F]{1,1}[Z]{1,1}[W]{1,1}[G]{1,1}[N]{1,1}[0-9]{5,5})|([T]{1,1}[F]{1,1}[Z]{1,1}[G]{1,1}[R]{1,1}[P]{1,1}[0-9]{5,5})|([W]{1,1}[G]{1,1}[N]{1,1}[G]{1,1}[R]{1,1}[P]{1,1}[0-9]{5,5})$", RegexOptions.Compiled);

        /// <summary>
        /// OK is enabled only when the ID is non-empty and IsMatch finds the pattern in it. It is
        /// called from the ZugnummernId setter and when the form becomes visible.
        /// </summary>
        private void CheckOKButton()
        {
            if (!string.IsNullOrEmpty(ZugnummernId) && ms_isZugNrId.IsMatch(ZugnummernId))
            {
                this.buttonOK.Enabled = true;
            }
            else
            {
                this.buttonOK.Enabled = false;
            }
        }

        #region Dispose
        /// <summary>
        /// Disposes the listed controls, the custom cursor and the component container only on an
        /// explicit dispose, then calls the base class. The flag is set first, so the whole block,
        /// including base.Dispose, runs only once.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                m_bDisposed = true;
                if (disposing)
                {
                    buttonOK.Dispose();
                    labelHinweistext.Dispose();
                    checkBoxStandortAlle.Dispose();
                    checkBoxStandortAnlageFunktionsbereit.Dispose();
                    groupBoxStandort.Dispose();
                    checkBoxAnlageWartungDefekt.Dispose();
                    checkBoxFaehrtAufAnlage.Dispose();
                    checkBoxStandortVerliehen.Dispose();
                    checkBoxStandortReparaturHersteller.Dispose();
                    checkBoxStandortReparaturEigen.Dispose();
                    checkBoxStandortVitrine.Dispose();
                    checkBoxStandortFahrzeugpool.Dispose();
                    checkBoxEditorAenderungLaeuft.Dispose();
                    groupBoxZugNr.Dispose();
                    radioButtonZugNrIgnorieren.Dispose();
                    textBoxZugnummerBekannt.Dispose();
                    radioButtonZugnummerBekannt.Dispose();
                    radioButtonZugnummerVorhanden.Dispose();
                    radioButtonKeineZugNr.Dispose();
                    groupBoxInhalte.Dispose();
                    label1.Dispose();
                    labelTfzBezeichnung.Dispose();
                    textBoxWagenBezeichnung.Dispose();
                    textBoxTfzBezeichnung.Dispose();
                    labelStern.Dispose();
                    groupBoxZuggattung.Dispose();
                    checkedListBoxZuggattung.Dispose();
                    buttonAlleAbwaehlen.Dispose();
                    buttonAlleAuswaehlen.Dispose();
                    buttonSuchen.Dispose();
                    listView.Dispose();
                    columnHeaderZugNummerId.Dispose();
                    columnHeaderZugNummer.Dispose();
                    columnHeaderStellwerk.Dispose();
                    columnHeaderGleis.Dispose();
                    columnHeaderStandort.Dispose();
                    columnHeaderZuggattung.Dispose();
                    pictureBoxTfz.Dispose();
                    pictureBoxWagen.Dispose();
                    labelTfz.Dispose();
                    numericUpDownWagen.Dispose();
                    numericUpDownTfz.Dispose();
                    labelWagen.Dispose();
                    checkBoxTfzWagen.Dispose();
                    checkBoxTfz.Dispose();
                    checkBoxWagen.Dispose();
                    groupBoxZugTyp.Dispose();
                    checkBoxEpoche1.Dispose();
                    checkBoxEpoche2.Dispose();
                    checkBoxEpoche3.Dispose();
                    checkBoxEpoche4.Dispose();
                    checkBoxEpoche5.Dispose();
                    checkBoxEpoche6.Dispose();
                    groupBoxEpoche.Dispose();
                    checkedListBoxStellwerke.Dispose();
                    buttonAlleStw.Dispose();
                    buttonKeine.Dispose();
                    groupBoxStellwerk.Dispose();
                    radioButtonStwIgnorieren.Dispose();
                    radioButtonKeinStwZugewiesen.Dispose();
                    radioButtonStwInListe.Dispose();
                    if (m_DragDropCursor != null)
                    {
                        m_DragDropCursor.Dispose();
                    }
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Hides the inherited parameterless Dispose for callers typed as this class. The flag
        /// skips the work if the form is already disposed, and SuppressFinalize is called after the
        /// first real dispose.
        /// </summary>
        public new void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(true);
                GC.SuppressFinalize(this);
            }
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The defaults that the code depends on are: every location, composition
        /// and epoch box checked; OK disabled; the signal-box list disabled with a placeholder
        /// entry; the direction and new-location groups hidden; and the drag and selection events
        /// wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonOK = new System.Windows.Forms.Button();
            this.labelHinweistext = new System.Windows.Forms.Label();
            this.checkBoxStandortAlle = new System.Windows.Forms.CheckBox();
            this.checkBoxStandortAnlageFunktionsbereit = new System.Windows.Forms.CheckBox();
            this.groupBoxStandort = new System.Windows.Forms.GroupBox();
            this.checkBoxStandortVerliehen = new System.Windows.Forms.CheckBox();
            this.checkBoxAufDerAnlageAkkuladen = new System.Windows.Forms.CheckBox();
            this.checkBoxStandortPaternoster = new System.Windows.Forms.CheckBox();
            this.checkBoxStandortReparaturHersteller = new System.Windows.Forms.CheckBox();
            this.checkBoxStandortReparaturEigen = new System.Windows.Forms.CheckBox();
            this.checkBoxStandortVitrine = new System.Windows.Forms.CheckBox();
            this.checkBoxStandortSchachtel = new System.Windows.Forms.CheckBox();
            this.checkBoxStandortFahrzeugpool = new System.Windows.Forms.CheckBox();
            this.checkBoxEditorAenderungLaeuft = new System.Windows.Forms.CheckBox();
            this.checkBoxAufDerAnlageStreik = new System.Windows.Forms.CheckBox();
            this.checkBoxAufDerAnlageEntladen = new System.Windows.Forms.CheckBox();
            this.checkBoxAufDerAnlageBeladen = new System.Windows.Forms.CheckBox();
            this.checkBoxAufDerAnlageWagenuntersuchung = new System.Windows.Forms.CheckBox();
            this.checkBoxAufDerAnlageTanken = new System.Windows.Forms.CheckBox();
            this.checkBoxFaehrtAufAnlage = new System.Windows.Forms.CheckBox();
            this.checkBoxAnlageWartungDefekt = new System.Windows.Forms.CheckBox();
            this.groupBoxZugNr = new System.Windows.Forms.GroupBox();
            this.radioButtonZugNrIgnorieren = new System.Windows.Forms.RadioButton();
            this.textBoxZugnummerBekannt = new System.Windows.Forms.TextBox();
            this.radioButtonZugnummerBekannt = new System.Windows.Forms.RadioButton();
            this.radioButtonZugnummerVorhanden = new System.Windows.Forms.RadioButton();
            this.radioButtonKeineZugNr = new System.Windows.Forms.RadioButton();
            this.groupBoxInhalte = new System.Windows.Forms.GroupBox();
            this.labelStern = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.labelTfzBezeichnung = new System.Windows.Forms.Label();
            this.textBoxWagenBezeichnung = new System.Windows.Forms.TextBox();
            this.textBoxTfzBezeichnung = new System.Windows.Forms.TextBox();
            this.groupBoxZuggattung = new System.Windows.Forms.GroupBox();
            this.buttonAlleAbwaehlen = new System.Windows.Forms.Button();
            this.buttonAlleAuswaehlen = new System.Windows.Forms.Button();
            this.checkedListBoxZuggattung = new System.Windows.Forms.CheckedListBox();
            this.buttonSuchen = new System.Windows.Forms.Button();
            this.listView = new System.Windows.Forms.ListView();
            this.columnHeaderZugNummerId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZugNummer = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStellwerk = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderGleis = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderStandort = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderZuggattung = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderEpochen = new System.Windows.Forms.ColumnHeader();
            this.pictureBoxTfz = new System.Windows.Forms.PictureBox();
            this.pictureBoxWagen = new System.Windows.Forms.PictureBox();
            this.numericUpDownTfz = new System.Windows.Forms.NumericUpDown();
            this.labelTfz = new System.Windows.Forms.Label();
            this.numericUpDownWagen = new System.Windows.Forms.NumericUpDown();
            this.labelWagen = new System.Windows.Forms.Label();
            this.labelHinweis = new System.Windows.Forms.Label();
            this.groupBoxZugTyp = new System.Windows.Forms.GroupBox();
            this.checkBoxWagen = new System.Windows.Forms.CheckBox();
            this.checkBoxTfz = new System.Windows.Forms.CheckBox();
            this.checkBoxTfzWagen = new System.Windows.Forms.CheckBox();
            this.checkedListBoxStellwerke = new System.Windows.Forms.CheckedListBox();
            this.groupBoxStellwerk = new System.Windows.Forms.GroupBox();
            this.radioButtonStwInListe = new System.Windows.Forms.RadioButton();
            this.radioButtonKeinStwZugewiesen = new System.Windows.Forms.RadioButton();
            this.radioButtonStwIgnorieren = new System.Windows.Forms.RadioButton();
            this.buttonKeine = new System.Windows.Forms.Button();
            this.buttonAlleStw = new System.Windows.Forms.Button();
            this.groupBoxEpoche = new System.Windows.Forms.GroupBox();
            this.checkBoxEpoche6 = new System.Windows.Forms.CheckBox();
            this.checkBoxEpoche5 = new System.Windows.Forms.CheckBox();
            this.checkBoxEpoche4 = new System.Windows.Forms.CheckBox();
            this.checkBoxEpoche3 = new System.Windows.Forms.CheckBox();
            this.checkBoxEpoche2 = new System.Windows.Forms.CheckBox();
            this.checkBoxEpoche1 = new System.Windows.Forms.CheckBox();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.labelFahrdekoderAdresse = new System.Windows.Forms.Label();
            this.FahrdekoderAdresse = new System.Windows.Forms.Label();
            this.groupBoxNeuerStandort = new System.Windows.Forms.GroupBox();
            this.radioButtonFunktionsbereit = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageAkkuladen = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageStreik = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageEntladen = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageBeladen = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageWagenuntersuchung = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageTanken = new System.Windows.Forms.RadioButton();
            this.radioButtonAufDerAnlageWartungOderDefekt = new System.Windows.Forms.RadioButton();
            this.groupBoxZugRichtung = new System.Windows.Forms.GroupBox();
            this.pictureBox4 = new System.Windows.Forms.PictureBox();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.groupBoxStandort.SuspendLayout();
            this.groupBoxZugNr.SuspendLayout();
            this.groupBoxInhalte.SuspendLayout();
            this.groupBoxZuggattung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTfz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWagen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTfz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWagen)).BeginInit();
            this.groupBoxZugTyp.SuspendLayout();
            this.groupBoxStellwerk.SuspendLayout();
            this.groupBoxEpoche.SuspendLayout();
            this.groupBoxNeuerStandort.SuspendLayout();
            this.groupBoxZugRichtung.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonOK
            // 
            this.buttonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Enabled = false;
            this.buttonOK.Location = new System.Drawing.Point(906, 17);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(90, 35);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "Übernehmen";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // labelHinweistext
            // 
            this.labelHinweistext.AutoSize = true;
            this.labelHinweistext.ForeColor = System.Drawing.Color.Red;
            this.labelHinweistext.Location = new System.Drawing.Point(753, 492);
            this.labelHinweistext.Name = "labelHinweistext";
            this.labelHinweistext.Size = new System.Drawing.Size(218, 13);
            this.labelHinweistext.TabIndex = 6;
            this.labelHinweistext.Text = "Keine Verbindung zum Triebfahrzeug Server!";
            this.labelHinweistext.Visible = false;
            // 
            // checkBoxStandortAlle
            // 
            this.checkBoxStandortAlle.AutoSize = true;
            this.checkBoxStandortAlle.Checked = true;
            this.checkBoxStandortAlle.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortAlle.Location = new System.Drawing.Point(15, 16);
            this.checkBoxStandortAlle.Name = "checkBoxStandortAlle";
            this.checkBoxStandortAlle.Size = new System.Drawing.Size(43, 17);
            this.checkBoxStandortAlle.TabIndex = 8;
            this.checkBoxStandortAlle.Text = "Alle";
            this.checkBoxStandortAlle.UseVisualStyleBackColor = true;
            this.checkBoxStandortAlle.CheckedChanged += new System.EventHandler(this.checkBoxStandortAlle_CheckedChanged);
            // 
            // checkBoxStandortAnlageFunktionsbereit
            // 
            this.checkBoxStandortAnlageFunktionsbereit.AutoSize = true;
            this.checkBoxStandortAnlageFunktionsbereit.Checked = true;
            this.checkBoxStandortAnlageFunktionsbereit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortAnlageFunktionsbereit.ForeColor = System.Drawing.Color.Green;
            this.checkBoxStandortAnlageFunktionsbereit.Location = new System.Drawing.Point(15, 62);
            this.checkBoxStandortAnlageFunktionsbereit.Name = "checkBoxStandortAnlageFunktionsbereit";
            this.checkBoxStandortAnlageFunktionsbereit.Size = new System.Drawing.Size(168, 17);
            this.checkBoxStandortAnlageFunktionsbereit.TabIndex = 8;
            this.checkBoxStandortAnlageFunktionsbereit.Text = "Auf der Anlage funktionsbereit";
            this.checkBoxStandortAnlageFunktionsbereit.UseVisualStyleBackColor = true;
            this.checkBoxStandortAnlageFunktionsbereit.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // groupBoxStandort
            // 
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortAlle);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortVerliehen);
            this.groupBoxStandort.Controls.Add(this.checkBoxAufDerAnlageAkkuladen);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortPaternoster);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortReparaturHersteller);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortReparaturEigen);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortVitrine);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortSchachtel);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortFahrzeugpool);
            this.groupBoxStandort.Controls.Add(this.checkBoxEditorAenderungLaeuft);
            this.groupBoxStandort.Controls.Add(this.checkBoxAufDerAnlageStreik);
            this.groupBoxStandort.Controls.Add(this.checkBoxAufDerAnlageEntladen);
            this.groupBoxStandort.Controls.Add(this.checkBoxAufDerAnlageBeladen);
            this.groupBoxStandort.Controls.Add(this.checkBoxAufDerAnlageWagenuntersuchung);
            this.groupBoxStandort.Controls.Add(this.checkBoxAufDerAnlageTanken);
            this.groupBoxStandort.Controls.Add(this.checkBoxFaehrtAufAnlage);
            this.groupBoxStandort.Controls.Add(this.checkBoxAnlageWartungDefekt);
            this.groupBoxStandort.Controls.Add(this.checkBoxStandortAnlageFunktionsbereit);
            this.groupBoxStandort.Location = new System.Drawing.Point(647, 157);
            this.groupBoxStandort.Name = "groupBoxStandort";
            this.groupBoxStandort.Size = new System.Drawing.Size(349, 223);
            this.groupBoxStandort.TabIndex = 9;
            this.groupBoxStandort.TabStop = false;
            this.groupBoxStandort.Text = "Suche nur bei Standort:";
            // 
            // checkBoxStandortVerliehen
            // 
            this.checkBoxStandortVerliehen.AutoSize = true;
            this.checkBoxStandortVerliehen.Checked = true;
            this.checkBoxStandortVerliehen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortVerliehen.ForeColor = System.Drawing.Color.Red;
            this.checkBoxStandortVerliehen.Location = new System.Drawing.Point(218, 85);
            this.checkBoxStandortVerliehen.Name = "checkBoxStandortVerliehen";
            this.checkBoxStandortVerliehen.Size = new System.Drawing.Size(70, 17);
            this.checkBoxStandortVerliehen.TabIndex = 8;
            this.checkBoxStandortVerliehen.Text = "Verliehen";
            this.checkBoxStandortVerliehen.UseVisualStyleBackColor = true;
            this.checkBoxStandortVerliehen.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxAufDerAnlageAkkuladen
            // 
            this.checkBoxAufDerAnlageAkkuladen.AutoSize = true;
            this.checkBoxAufDerAnlageAkkuladen.Checked = true;
            this.checkBoxAufDerAnlageAkkuladen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAufDerAnlageAkkuladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBoxAufDerAnlageAkkuladen.Location = new System.Drawing.Point(15, 198);
            this.checkBoxAufDerAnlageAkkuladen.Name = "checkBoxAufDerAnlageAkkuladen";
            this.checkBoxAufDerAnlageAkkuladen.Size = new System.Drawing.Size(153, 17);
            this.checkBoxAufDerAnlageAkkuladen.TabIndex = 8;
            this.checkBoxAufDerAnlageAkkuladen.Text = "Auf der Anlage Akku laden";
            this.checkBoxAufDerAnlageAkkuladen.UseVisualStyleBackColor = true;
            this.checkBoxAufDerAnlageAkkuladen.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxStandortPaternoster
            // 
            this.checkBoxStandortPaternoster.AutoSize = true;
            this.checkBoxStandortPaternoster.Checked = true;
            this.checkBoxStandortPaternoster.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortPaternoster.ForeColor = System.Drawing.Color.Red;
            this.checkBoxStandortPaternoster.Location = new System.Drawing.Point(218, 176);
            this.checkBoxStandortPaternoster.Name = "checkBoxStandortPaternoster";
            this.checkBoxStandortPaternoster.Size = new System.Drawing.Size(80, 17);
            this.checkBoxStandortPaternoster.TabIndex = 8;
            this.checkBoxStandortPaternoster.Text = "Paternoster";
            this.checkBoxStandortPaternoster.UseVisualStyleBackColor = true;
            this.checkBoxStandortPaternoster.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxStandortReparaturHersteller
            // 
            this.checkBoxStandortReparaturHersteller.AutoSize = true;
            this.checkBoxStandortReparaturHersteller.Checked = true;
            this.checkBoxStandortReparaturHersteller.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortReparaturHersteller.ForeColor = System.Drawing.Color.Red;
            this.checkBoxStandortReparaturHersteller.Location = new System.Drawing.Point(218, 153);
            this.checkBoxStandortReparaturHersteller.Name = "checkBoxStandortReparaturHersteller";
            this.checkBoxStandortReparaturHersteller.Size = new System.Drawing.Size(120, 17);
            this.checkBoxStandortReparaturHersteller.TabIndex = 8;
            this.checkBoxStandortReparaturHersteller.Text = "Reparatur Hersteller";
            this.checkBoxStandortReparaturHersteller.UseVisualStyleBackColor = true;
            this.checkBoxStandortReparaturHersteller.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxStandortReparaturEigen
            // 
            this.checkBoxStandortReparaturEigen.AutoSize = true;
            this.checkBoxStandortReparaturEigen.Checked = true;
            this.checkBoxStandortReparaturEigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortReparaturEigen.ForeColor = System.Drawing.Color.Red;
            this.checkBoxStandortReparaturEigen.Location = new System.Drawing.Point(218, 130);
            this.checkBoxStandortReparaturEigen.Name = "checkBoxStandortReparaturEigen";
            this.checkBoxStandortReparaturEigen.Size = new System.Drawing.Size(103, 17);
            this.checkBoxStandortReparaturEigen.TabIndex = 8;
            this.checkBoxStandortReparaturEigen.Text = "Reparatur Eigen";
            this.checkBoxStandortReparaturEigen.UseVisualStyleBackColor = true;
            this.checkBoxStandortReparaturEigen.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxStandortVitrine
            // 
            this.checkBoxStandortVitrine.AutoSize = true;
            this.checkBoxStandortVitrine.Checked = true;
            this.checkBoxStandortVitrine.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortVitrine.ForeColor = System.Drawing.Color.Red;
            this.checkBoxStandortVitrine.Location = new System.Drawing.Point(218, 62);
            this.checkBoxStandortVitrine.Name = "checkBoxStandortVitrine";
            this.checkBoxStandortVitrine.Size = new System.Drawing.Size(55, 17);
            this.checkBoxStandortVitrine.TabIndex = 8;
            this.checkBoxStandortVitrine.Text = "Vitrine";
            this.checkBoxStandortVitrine.UseVisualStyleBackColor = true;
            this.checkBoxStandortVitrine.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxStandortSchachtel
            // 
            this.checkBoxStandortSchachtel.AutoSize = true;
            this.checkBoxStandortSchachtel.Checked = true;
            this.checkBoxStandortSchachtel.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortSchachtel.ForeColor = System.Drawing.Color.Red;
            this.checkBoxStandortSchachtel.Location = new System.Drawing.Point(218, 39);
            this.checkBoxStandortSchachtel.Name = "checkBoxStandortSchachtel";
            this.checkBoxStandortSchachtel.Size = new System.Drawing.Size(74, 17);
            this.checkBoxStandortSchachtel.TabIndex = 8;
            this.checkBoxStandortSchachtel.Text = "Schachtel";
            this.checkBoxStandortSchachtel.UseVisualStyleBackColor = true;
            this.checkBoxStandortSchachtel.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxStandortFahrzeugpool
            // 
            this.checkBoxStandortFahrzeugpool.AutoSize = true;
            this.checkBoxStandortFahrzeugpool.Checked = true;
            this.checkBoxStandortFahrzeugpool.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxStandortFahrzeugpool.ForeColor = System.Drawing.Color.Red;
            this.checkBoxStandortFahrzeugpool.Location = new System.Drawing.Point(218, 16);
            this.checkBoxStandortFahrzeugpool.Name = "checkBoxStandortFahrzeugpool";
            this.checkBoxStandortFahrzeugpool.Size = new System.Drawing.Size(90, 17);
            this.checkBoxStandortFahrzeugpool.TabIndex = 8;
            this.checkBoxStandortFahrzeugpool.Text = "Fahrzeugpool";
            this.checkBoxStandortFahrzeugpool.UseVisualStyleBackColor = true;
            this.checkBoxStandortFahrzeugpool.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxEditorAenderungLaeuft
            // 
            this.checkBoxEditorAenderungLaeuft.AutoSize = true;
            this.checkBoxEditorAenderungLaeuft.Checked = true;
            this.checkBoxEditorAenderungLaeuft.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEditorAenderungLaeuft.ForeColor = System.Drawing.Color.Red;
            this.checkBoxEditorAenderungLaeuft.Location = new System.Drawing.Point(218, 107);
            this.checkBoxEditorAenderungLaeuft.Name = "checkBoxEditorAenderungLaeuft";
            this.checkBoxEditorAenderungLaeuft.Size = new System.Drawing.Size(125, 17);
            this.checkBoxEditorAenderungLaeuft.TabIndex = 8;
            this.checkBoxEditorAenderungLaeuft.Text = "Editor Änderung läuft";
            this.checkBoxEditorAenderungLaeuft.UseVisualStyleBackColor = true;
            this.checkBoxEditorAenderungLaeuft.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxAufDerAnlageStreik
            // 
            this.checkBoxAufDerAnlageStreik.AutoSize = true;
            this.checkBoxAufDerAnlageStreik.Checked = true;
            this.checkBoxAufDerAnlageStreik.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAufDerAnlageStreik.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBoxAufDerAnlageStreik.Location = new System.Drawing.Point(218, 198);
            this.checkBoxAufDerAnlageStreik.Name = "checkBoxAufDerAnlageStreik";
            this.checkBoxAufDerAnlageStreik.Size = new System.Drawing.Size(126, 17);
            this.checkBoxAufDerAnlageStreik.TabIndex = 8;
            this.checkBoxAufDerAnlageStreik.Text = "Auf der Anlage Streik";
            this.checkBoxAufDerAnlageStreik.UseVisualStyleBackColor = true;
            this.checkBoxAufDerAnlageStreik.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxAufDerAnlageEntladen
            // 
            this.checkBoxAufDerAnlageEntladen.AutoSize = true;
            this.checkBoxAufDerAnlageEntladen.Checked = true;
            this.checkBoxAufDerAnlageEntladen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAufDerAnlageEntladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBoxAufDerAnlageEntladen.Location = new System.Drawing.Point(15, 177);
            this.checkBoxAufDerAnlageEntladen.Name = "checkBoxAufDerAnlageEntladen";
            this.checkBoxAufDerAnlageEntladen.Size = new System.Drawing.Size(159, 17);
            this.checkBoxAufDerAnlageEntladen.TabIndex = 8;
            this.checkBoxAufDerAnlageEntladen.Text = "Auf der Anlage Am Entladen";
            this.checkBoxAufDerAnlageEntladen.UseVisualStyleBackColor = true;
            this.checkBoxAufDerAnlageEntladen.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxAufDerAnlageBeladen
            // 
            this.checkBoxAufDerAnlageBeladen.AutoSize = true;
            this.checkBoxAufDerAnlageBeladen.Checked = true;
            this.checkBoxAufDerAnlageBeladen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAufDerAnlageBeladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBoxAufDerAnlageBeladen.Location = new System.Drawing.Point(15, 154);
            this.checkBoxAufDerAnlageBeladen.Name = "checkBoxAufDerAnlageBeladen";
            this.checkBoxAufDerAnlageBeladen.Size = new System.Drawing.Size(156, 17);
            this.checkBoxAufDerAnlageBeladen.TabIndex = 8;
            this.checkBoxAufDerAnlageBeladen.Text = "Auf der Anlage Am Beladen";
            this.checkBoxAufDerAnlageBeladen.UseVisualStyleBackColor = true;
            this.checkBoxAufDerAnlageBeladen.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxAufDerAnlageWagenuntersuchung
            // 
            this.checkBoxAufDerAnlageWagenuntersuchung.AutoSize = true;
            this.checkBoxAufDerAnlageWagenuntersuchung.Checked = true;
            this.checkBoxAufDerAnlageWagenuntersuchung.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAufDerAnlageWagenuntersuchung.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBoxAufDerAnlageWagenuntersuchung.Location = new System.Drawing.Point(15, 131);
            this.checkBoxAufDerAnlageWagenuntersuchung.Name = "checkBoxAufDerAnlageWagenuntersuchung";
            this.checkBoxAufDerAnlageWagenuntersuchung.Size = new System.Drawing.Size(199, 17);
            this.checkBoxAufDerAnlageWagenuntersuchung.TabIndex = 8;
            this.checkBoxAufDerAnlageWagenuntersuchung.Text = "Auf der Anlage Wagenuntersuchung";
            this.checkBoxAufDerAnlageWagenuntersuchung.UseVisualStyleBackColor = true;
            this.checkBoxAufDerAnlageWagenuntersuchung.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxAufDerAnlageTanken
            // 
            this.checkBoxAufDerAnlageTanken.AutoSize = true;
            this.checkBoxAufDerAnlageTanken.Checked = true;
            this.checkBoxAufDerAnlageTanken.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAufDerAnlageTanken.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBoxAufDerAnlageTanken.Location = new System.Drawing.Point(15, 108);
            this.checkBoxAufDerAnlageTanken.Name = "checkBoxAufDerAnlageTanken";
            this.checkBoxAufDerAnlageTanken.Size = new System.Drawing.Size(136, 17);
            this.checkBoxAufDerAnlageTanken.TabIndex = 8;
            this.checkBoxAufDerAnlageTanken.Text = "Auf der Anlage Tanken";
            this.checkBoxAufDerAnlageTanken.UseVisualStyleBackColor = true;
            this.checkBoxAufDerAnlageTanken.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxFaehrtAufAnlage
            // 
            this.checkBoxFaehrtAufAnlage.AutoSize = true;
            this.checkBoxFaehrtAufAnlage.Checked = true;
            this.checkBoxFaehrtAufAnlage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxFaehrtAufAnlage.ForeColor = System.Drawing.Color.Green;
            this.checkBoxFaehrtAufAnlage.Location = new System.Drawing.Point(15, 39);
            this.checkBoxFaehrtAufAnlage.Name = "checkBoxFaehrtAufAnlage";
            this.checkBoxFaehrtAufAnlage.Size = new System.Drawing.Size(122, 17);
            this.checkBoxFaehrtAufAnlage.TabIndex = 8;
            this.checkBoxFaehrtAufAnlage.Text = "Fährt auf der Anlage";
            this.checkBoxFaehrtAufAnlage.UseVisualStyleBackColor = true;
            this.checkBoxFaehrtAufAnlage.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // checkBoxAnlageWartungDefekt
            // 
            this.checkBoxAnlageWartungDefekt.AutoSize = true;
            this.checkBoxAnlageWartungDefekt.Checked = true;
            this.checkBoxAnlageWartungDefekt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAnlageWartungDefekt.ForeColor = System.Drawing.Color.DarkOrange;
            this.checkBoxAnlageWartungDefekt.Location = new System.Drawing.Point(15, 85);
            this.checkBoxAnlageWartungDefekt.Name = "checkBoxAnlageWartungDefekt";
            this.checkBoxAnlageWartungDefekt.Size = new System.Drawing.Size(197, 17);
            this.checkBoxAnlageWartungDefekt.TabIndex = 8;
            this.checkBoxAnlageWartungDefekt.Text = "Auf der Anlage Wartung oder defekt";
            this.checkBoxAnlageWartungDefekt.UseVisualStyleBackColor = true;
            this.checkBoxAnlageWartungDefekt.CheckedChanged += new System.EventHandler(this.checkBoxStandort_CheckedChanged);
            // 
            // groupBoxZugNr
            // 
            this.groupBoxZugNr.Controls.Add(this.radioButtonZugNrIgnorieren);
            this.groupBoxZugNr.Controls.Add(this.textBoxZugnummerBekannt);
            this.groupBoxZugNr.Controls.Add(this.radioButtonZugnummerBekannt);
            this.groupBoxZugNr.Controls.Add(this.radioButtonZugnummerVorhanden);
            this.groupBoxZugNr.Controls.Add(this.radioButtonKeineZugNr);
            this.groupBoxZugNr.Location = new System.Drawing.Point(384, 12);
            this.groupBoxZugNr.Name = "groupBoxZugNr";
            this.groupBoxZugNr.Size = new System.Drawing.Size(257, 139);
            this.groupBoxZugNr.TabIndex = 15;
            this.groupBoxZugNr.TabStop = false;
            this.groupBoxZugNr.Text = "Suche dabei nach Zugnummer:";
            // 
            // radioButtonZugNrIgnorieren
            // 
            this.radioButtonZugNrIgnorieren.AutoSize = true;
            this.radioButtonZugNrIgnorieren.Checked = true;
            this.radioButtonZugNrIgnorieren.Location = new System.Drawing.Point(15, 19);
            this.radioButtonZugNrIgnorieren.Name = "radioButtonZugNrIgnorieren";
            this.radioButtonZugNrIgnorieren.Size = new System.Drawing.Size(181, 17);
            this.radioButtonZugNrIgnorieren.TabIndex = 0;
            this.radioButtonZugNrIgnorieren.TabStop = true;
            this.radioButtonZugNrIgnorieren.Text = "Zugnummer bei Suche ignorieren";
            this.radioButtonZugNrIgnorieren.UseVisualStyleBackColor = true;
            // 
            // textBoxZugnummerBekannt
            // 
            this.textBoxZugnummerBekannt.Location = new System.Drawing.Point(35, 108);
            this.textBoxZugnummerBekannt.Name = "textBoxZugnummerBekannt";
            this.textBoxZugnummerBekannt.Size = new System.Drawing.Size(185, 20);
            this.textBoxZugnummerBekannt.TabIndex = 14;
            // 
            // radioButtonZugnummerBekannt
            // 
            this.radioButtonZugnummerBekannt.AutoSize = true;
            this.radioButtonZugnummerBekannt.Location = new System.Drawing.Point(15, 88);
            this.radioButtonZugnummerBekannt.Name = "radioButtonZugnummerBekannt";
            this.radioButtonZugnummerBekannt.Size = new System.Drawing.Size(126, 17);
            this.radioButtonZugnummerBekannt.TabIndex = 0;
            this.radioButtonZugnummerBekannt.Text = "Zugnummer bekannt:";
            this.radioButtonZugnummerBekannt.UseVisualStyleBackColor = true;
            // 
            // radioButtonZugnummerVorhanden
            // 
            this.radioButtonZugnummerVorhanden.AutoSize = true;
            this.radioButtonZugnummerVorhanden.Location = new System.Drawing.Point(15, 65);
            this.radioButtonZugnummerVorhanden.Name = "radioButtonZugnummerVorhanden";
            this.radioButtonZugnummerVorhanden.Size = new System.Drawing.Size(195, 17);
            this.radioButtonZugnummerVorhanden.TabIndex = 0;
            this.radioButtonZugnummerVorhanden.Text = "irgend eine Zugnummer zugewiesen";
            this.radioButtonZugnummerVorhanden.UseVisualStyleBackColor = true;
            // 
            // radioButtonKeineZugNr
            // 
            this.radioButtonKeineZugNr.AutoSize = true;
            this.radioButtonKeineZugNr.Location = new System.Drawing.Point(15, 42);
            this.radioButtonKeineZugNr.Name = "radioButtonKeineZugNr";
            this.radioButtonKeineZugNr.Size = new System.Drawing.Size(169, 17);
            this.radioButtonKeineZugNr.TabIndex = 0;
            this.radioButtonKeineZugNr.Text = "keine Zugnummer zugewiesen";
            this.radioButtonKeineZugNr.UseVisualStyleBackColor = true;
            // 
            // groupBoxInhalte
            // 
            this.groupBoxInhalte.Controls.Add(this.labelStern);
            this.groupBoxInhalte.Controls.Add(this.label1);
            this.groupBoxInhalte.Controls.Add(this.labelTfzBezeichnung);
            this.groupBoxInhalte.Controls.Add(this.textBoxWagenBezeichnung);
            this.groupBoxInhalte.Controls.Add(this.textBoxTfzBezeichnung);
            this.groupBoxInhalte.Location = new System.Drawing.Point(647, 12);
            this.groupBoxInhalte.Name = "groupBoxInhalte";
            this.groupBoxInhalte.Size = new System.Drawing.Size(245, 139);
            this.groupBoxInhalte.TabIndex = 16;
            this.groupBoxInhalte.TabStop = false;
            this.groupBoxInhalte.Text = "Suche dabei in den Inhalten:";
            // 
            // labelStern
            // 
            this.labelStern.AutoSize = true;
            this.labelStern.Location = new System.Drawing.Point(12, 112);
            this.labelStern.Name = "labelStern";
            this.labelStern.Size = new System.Drawing.Size(122, 13);
            this.labelStern.TabIndex = 15;
            this.labelStern.Text = "(*) Leer = beliebiger Text";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 66);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(182, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Wagen Bezeichnung enthält Text: (*)";
            // 
            // labelTfzBezeichnung
            // 
            this.labelTfzBezeichnung.AutoSize = true;
            this.labelTfzBezeichnung.Location = new System.Drawing.Point(9, 18);
            this.labelTfzBezeichnung.Name = "labelTfzBezeichnung";
            this.labelTfzBezeichnung.Size = new System.Drawing.Size(212, 13);
            this.labelTfzBezeichnung.TabIndex = 0;
            this.labelTfzBezeichnung.Text = "Triebfahrzeug Bezeichnung enthält Text: (*)";
            // 
            // textBoxWagenBezeichnung
            // 
            this.textBoxWagenBezeichnung.Location = new System.Drawing.Point(15, 86);
            this.textBoxWagenBezeichnung.Name = "textBoxWagenBezeichnung";
            this.textBoxWagenBezeichnung.Size = new System.Drawing.Size(100, 20);
            this.textBoxWagenBezeichnung.TabIndex = 14;
            // 
            // textBoxTfzBezeichnung
            // 
            this.textBoxTfzBezeichnung.Location = new System.Drawing.Point(12, 39);
            this.textBoxTfzBezeichnung.Name = "textBoxTfzBezeichnung";
            this.textBoxTfzBezeichnung.Size = new System.Drawing.Size(103, 20);
            this.textBoxTfzBezeichnung.TabIndex = 14;
            // 
            // groupBoxZuggattung
            // 
            this.groupBoxZuggattung.Controls.Add(this.buttonAlleAbwaehlen);
            this.groupBoxZuggattung.Controls.Add(this.buttonAlleAuswaehlen);
            this.groupBoxZuggattung.Controls.Add(this.checkedListBoxZuggattung);
            this.groupBoxZuggattung.Location = new System.Drawing.Point(7, 12);
            this.groupBoxZuggattung.Name = "groupBoxZuggattung";
            this.groupBoxZuggattung.Size = new System.Drawing.Size(371, 139);
            this.groupBoxZuggattung.TabIndex = 17;
            this.groupBoxZuggattung.TabStop = false;
            this.groupBoxZuggattung.Text = "Suche dabei nach Zuggattung:";
            // 
            // buttonAlleAbwaehlen
            // 
            this.buttonAlleAbwaehlen.Location = new System.Drawing.Point(256, 48);
            this.buttonAlleAbwaehlen.Name = "buttonAlleAbwaehlen";
            this.buttonAlleAbwaehlen.Size = new System.Drawing.Size(98, 23);
            this.buttonAlleAbwaehlen.TabIndex = 10;
            this.buttonAlleAbwaehlen.Text = "Alle Abwählen";
            this.buttonAlleAbwaehlen.UseVisualStyleBackColor = true;
            this.buttonAlleAbwaehlen.Click += new System.EventHandler(this.buttonAlleAbwaehlen_Click);
            // 
            // buttonAlleAuswaehlen
            // 
            this.buttonAlleAuswaehlen.Location = new System.Drawing.Point(256, 19);
            this.buttonAlleAuswaehlen.Name = "buttonAlleAuswaehlen";
            this.buttonAlleAuswaehlen.Size = new System.Drawing.Size(98, 23);
            this.buttonAlleAuswaehlen.TabIndex = 10;
            this.buttonAlleAuswaehlen.Text = "Alle Auswählen";
            this.buttonAlleAuswaehlen.UseVisualStyleBackColor = true;
            this.buttonAlleAuswaehlen.Click += new System.EventHandler(this.buttonAlleAuswaehlen_Click);
            // 
            // checkedListBoxZuggattung
            // 
            this.checkedListBoxZuggattung.AllowDrop = true;
            this.checkedListBoxZuggattung.FormattingEnabled = true;
            this.checkedListBoxZuggattung.Location = new System.Drawing.Point(12, 19);
            this.checkedListBoxZuggattung.Name = "checkedListBoxZuggattung";
            this.checkedListBoxZuggattung.Size = new System.Drawing.Size(233, 109);
            this.checkedListBoxZuggattung.TabIndex = 9;
            this.checkedListBoxZuggattung.DragEnter += new System.Windows.Forms.DragEventHandler(this.checkedListBoxZuggattung_DragEnter);
            this.checkedListBoxZuggattung.DragOver += new System.Windows.Forms.DragEventHandler(this.checkedListBoxZuggattung_DragOver);
            // 
            // buttonSuchen
            // 
            this.buttonSuchen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSuchen.Location = new System.Drawing.Point(906, 116);
            this.buttonSuchen.Name = "buttonSuchen";
            this.buttonSuchen.Size = new System.Drawing.Size(90, 35);
            this.buttonSuchen.TabIndex = 1;
            this.buttonSuchen.Text = "Suchen";
            this.buttonSuchen.UseVisualStyleBackColor = true;
            this.buttonSuchen.Click += new System.EventHandler(this.buttonSuchen_Click);
            // 
            // listView
            // 
            this.listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderZugNummerId,
            this.columnHeaderZugNummer,
            this.columnHeaderStellwerk,
            this.columnHeaderGleis,
            this.columnHeaderStandort,
            this.columnHeaderZuggattung,
            this.columnHeaderEpochen});
            this.listView.FullRowSelect = true;
            this.listView.GridLines = true;
            this.listView.HideSelection = false;
            this.listView.Location = new System.Drawing.Point(7, 385);
            this.listView.MultiSelect = false;
            this.listView.Name = "listView";
            this.listView.Size = new System.Drawing.Size(738, 146);
            this.listView.TabIndex = 18;
            this.listView.UseCompatibleStateImageBehavior = false;
            this.listView.View = System.Windows.Forms.View.Details;
            this.listView.SelectedIndexChanged += new System.EventHandler(this.listView_SelectedIndexChanged);
            // 
            // columnHeaderZugNummerId
            // 
            this.columnHeaderZugNummerId.Text = "Zugnummer Id";
            this.columnHeaderZugNummerId.Width = 100;
            // 
            // columnHeaderZugNummer
            // 
            this.columnHeaderZugNummer.Text = "Zugnummer";
            this.columnHeaderZugNummer.Width = 80;
            // 
            // columnHeaderStellwerk
            // 
            this.columnHeaderStellwerk.Text = "Stellwerk";
            this.columnHeaderStellwerk.Width = 150;
            // 
            // columnHeaderGleis
            // 
            this.columnHeaderGleis.Text = "Gleis";
            // 
            // columnHeaderStandort
            // 
            this.columnHeaderStandort.Text = "Standort";
            this.columnHeaderStandort.Width = 200;
            // 
            // columnHeaderZuggattung
            // 
            this.columnHeaderZuggattung.Text = "Zuggattung";
            this.columnHeaderZuggattung.Width = 210;
            // 
            // columnHeaderEpochen
            // 
            this.columnHeaderEpochen.Text = "Epochen";
            this.columnHeaderEpochen.Width = 100;
            // 
            // pictureBoxTfz
            // 
            this.pictureBoxTfz.AllowDrop = true;
            this.pictureBoxTfz.Location = new System.Drawing.Point(12, 551);
            this.pictureBoxTfz.Name = "pictureBoxTfz";
            this.pictureBoxTfz.Size = new System.Drawing.Size(305, 58);
            this.pictureBoxTfz.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxTfz.TabIndex = 19;
            this.pictureBoxTfz.TabStop = false;
            this.pictureBoxTfz.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBoxTfz_DragEnter);
            this.pictureBoxTfz.DragLeave += new System.EventHandler(this.pictureBoxTfz_DragLeave);
            this.pictureBoxTfz.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.pictureBoxTfz_GiveFeedback);
            this.pictureBoxTfz.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.pictureBoxTfz_QueryContinueDrag);
            this.pictureBoxTfz.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTfz_MouseDown);
            this.pictureBoxTfz.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTfz_MouseMove);
            this.pictureBoxTfz.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxTfz_MouseUp);
            // 
            // pictureBoxWagen
            // 
            this.pictureBoxWagen.AllowDrop = true;
            this.pictureBoxWagen.Location = new System.Drawing.Point(405, 551);
            this.pictureBoxWagen.Name = "pictureBoxWagen";
            this.pictureBoxWagen.Size = new System.Drawing.Size(305, 58);
            this.pictureBoxWagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxWagen.TabIndex = 20;
            this.pictureBoxWagen.TabStop = false;
            this.pictureBoxWagen.DragLeave += new System.EventHandler(this.pictureBoxWagen_DragLeave);
            this.pictureBoxWagen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxWagen_MouseDown);
            this.pictureBoxWagen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxWagen_MouseMove);
            this.pictureBoxWagen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxWagen_MouseUp);
            // 
            // numericUpDownTfz
            // 
            this.numericUpDownTfz.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownTfz.Location = new System.Drawing.Point(327, 579);
            this.numericUpDownTfz.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownTfz.Name = "numericUpDownTfz";
            this.numericUpDownTfz.Size = new System.Drawing.Size(51, 29);
            this.numericUpDownTfz.TabIndex = 21;
            this.numericUpDownTfz.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownTfz.ValueChanged += new System.EventHandler(this.numericUpDownTfz_ValueChanged);
            // 
            // labelTfz
            // 
            this.labelTfz.AutoSize = true;
            this.labelTfz.Location = new System.Drawing.Point(323, 559);
            this.labelTfz.Name = "labelTfz";
            this.labelTfz.Size = new System.Drawing.Size(75, 13);
            this.labelTfz.TabIndex = 22;
            this.labelTfz.Text = "Triebfahrzeug:";
            // 
            // numericUpDownWagen
            // 
            this.numericUpDownWagen.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.numericUpDownWagen.Location = new System.Drawing.Point(719, 579);
            this.numericUpDownWagen.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.numericUpDownWagen.Name = "numericUpDownWagen";
            this.numericUpDownWagen.Size = new System.Drawing.Size(51, 29);
            this.numericUpDownWagen.TabIndex = 21;
            this.numericUpDownWagen.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.numericUpDownWagen.ValueChanged += new System.EventHandler(this.numericUpDownWagen_ValueChanged);
            // 
            // labelWagen
            // 
            this.labelWagen.AutoSize = true;
            this.labelWagen.Location = new System.Drawing.Point(717, 559);
            this.labelWagen.Name = "labelWagen";
            this.labelWagen.Size = new System.Drawing.Size(45, 13);
            this.labelWagen.TabIndex = 22;
            this.labelWagen.Text = "Wagen:";
            // 
            // labelHinweis
            // 
            this.labelHinweis.AutoSize = true;
            this.labelHinweis.ForeColor = System.Drawing.Color.Red;
            this.labelHinweis.Location = new System.Drawing.Point(12, 359);
            this.labelHinweis.Name = "labelHinweis";
            this.labelHinweis.Size = new System.Drawing.Size(460, 13);
            this.labelHinweis.TabIndex = 23;
            this.labelHinweis.Text = "Ergebnisse: (Zeile selektieren um den Zug auszuwählen und dessen Fahrzeugbilder anzuzeigen)";
            // 
            // groupBoxZugTyp
            // 
            this.groupBoxZugTyp.Controls.Add(this.checkBoxWagen);
            this.groupBoxZugTyp.Controls.Add(this.checkBoxTfz);
            this.groupBoxZugTyp.Controls.Add(this.checkBoxTfzWagen);
            this.groupBoxZugTyp.Location = new System.Drawing.Point(751, 386);
            this.groupBoxZugTyp.Name = "groupBoxZugTyp";
            this.groupBoxZugTyp.Size = new System.Drawing.Size(245, 93);
            this.groupBoxZugTyp.TabIndex = 24;
            this.groupBoxZugTyp.TabStop = false;
            this.groupBoxZugTyp.Text = "Suche nur bei Zugtyp:";
            // 
            // checkBoxWagen
            // 
            this.checkBoxWagen.AutoSize = true;
            this.checkBoxWagen.Checked = true;
            this.checkBoxWagen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxWagen.Location = new System.Drawing.Point(15, 65);
            this.checkBoxWagen.Name = "checkBoxWagen";
            this.checkBoxWagen.Size = new System.Drawing.Size(221, 17);
            this.checkBoxWagen.TabIndex = 0;
            this.checkBoxWagen.Text = "Nur Wagengruppe ohne Triebfahrzeug(e)";
            this.checkBoxWagen.UseVisualStyleBackColor = true;
            // 
            // checkBoxTfz
            // 
            this.checkBoxTfz.AutoSize = true;
            this.checkBoxTfz.Checked = true;
            this.checkBoxTfz.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTfz.Location = new System.Drawing.Point(15, 43);
            this.checkBoxTfz.Name = "checkBoxTfz";
            this.checkBoxTfz.Size = new System.Drawing.Size(158, 17);
            this.checkBoxTfz.TabIndex = 0;
            this.checkBoxTfz.Text = "Nur Triebfahrzeug(e) im Zug";
            this.checkBoxTfz.UseVisualStyleBackColor = true;
            // 
            // checkBoxTfzWagen
            // 
            this.checkBoxTfzWagen.AutoSize = true;
            this.checkBoxTfzWagen.Checked = true;
            this.checkBoxTfzWagen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxTfzWagen.Location = new System.Drawing.Point(15, 20);
            this.checkBoxTfzWagen.Name = "checkBoxTfzWagen";
            this.checkBoxTfzWagen.Size = new System.Drawing.Size(185, 17);
            this.checkBoxTfzWagen.TabIndex = 0;
            this.checkBoxTfzWagen.Text = "Triebfahrzeug(e) + Wagen im Zug";
            this.checkBoxTfzWagen.UseVisualStyleBackColor = true;
            // 
            // checkedListBoxStellwerke
            // 
            this.checkedListBoxStellwerke.Enabled = false;
            this.checkedListBoxStellwerke.FormattingEnabled = true;
            this.checkedListBoxStellwerke.Items.AddRange(new object[] {
            "Alle Stellwerke Suchen läuft ..."});
            this.checkedListBoxStellwerke.Location = new System.Drawing.Point(12, 48);
            this.checkedListBoxStellwerke.Name = "checkedListBoxStellwerke";
            this.checkedListBoxStellwerke.Size = new System.Drawing.Size(233, 139);
            this.checkedListBoxStellwerke.TabIndex = 25;
            // 
            // groupBoxStellwerk
            // 
            this.groupBoxStellwerk.Controls.Add(this.radioButtonStwInListe);
            this.groupBoxStellwerk.Controls.Add(this.radioButtonKeinStwZugewiesen);
            this.groupBoxStellwerk.Controls.Add(this.radioButtonStwIgnorieren);
            this.groupBoxStellwerk.Controls.Add(this.buttonKeine);
            this.groupBoxStellwerk.Controls.Add(this.buttonAlleStw);
            this.groupBoxStellwerk.Controls.Add(this.checkedListBoxStellwerke);
            this.groupBoxStellwerk.Location = new System.Drawing.Point(7, 157);
            this.groupBoxStellwerk.Name = "groupBoxStellwerk";
            this.groupBoxStellwerk.Size = new System.Drawing.Size(371, 196);
            this.groupBoxStellwerk.TabIndex = 26;
            this.groupBoxStellwerk.TabStop = false;
            this.groupBoxStellwerk.Text = "Suche Züge nur im Stellwerk:";
            // 
            // radioButtonStwInListe
            // 
            this.radioButtonStwInListe.AutoSize = true;
            this.radioButtonStwInListe.Location = new System.Drawing.Point(256, 44);
            this.radioButtonStwInListe.Name = "radioButtonStwInListe";
            this.radioButtonStwInListe.Size = new System.Drawing.Size(79, 17);
            this.radioButtonStwInListe.TabIndex = 28;
            this.radioButtonStwInListe.Text = "Stw in Liste";
            this.radioButtonStwInListe.UseVisualStyleBackColor = true;
            this.radioButtonStwInListe.CheckedChanged += new System.EventHandler(this.radioButtonStwInListe_CheckedChanged);
            // 
            // radioButtonKeinStwZugewiesen
            // 
            this.radioButtonKeinStwZugewiesen.AutoSize = true;
            this.radioButtonKeinStwZugewiesen.Location = new System.Drawing.Point(161, 20);
            this.radioButtonKeinStwZugewiesen.Name = "radioButtonKeinStwZugewiesen";
            this.radioButtonKeinStwZugewiesen.Size = new System.Drawing.Size(125, 17);
            this.radioButtonKeinStwZugewiesen.TabIndex = 27;
            this.radioButtonKeinStwZugewiesen.Text = "kein Stw zugewiesen";
            this.radioButtonKeinStwZugewiesen.UseVisualStyleBackColor = true;
            this.radioButtonKeinStwZugewiesen.CheckedChanged += new System.EventHandler(this.radioButtonKeinStwZugewiesen_CheckedChanged);
            // 
            // radioButtonStwIgnorieren
            // 
            this.radioButtonStwIgnorieren.AutoSize = true;
            this.radioButtonStwIgnorieren.Checked = true;
            this.radioButtonStwIgnorieren.Location = new System.Drawing.Point(12, 20);
            this.radioButtonStwIgnorieren.Name = "radioButtonStwIgnorieren";
            this.radioButtonStwIgnorieren.Size = new System.Drawing.Size(143, 17);
            this.radioButtonStwIgnorieren.TabIndex = 27;
            this.radioButtonStwIgnorieren.TabStop = true;
            this.radioButtonStwIgnorieren.Text = "Stw bei Suche ignorieren";
            this.radioButtonStwIgnorieren.UseVisualStyleBackColor = true;
            this.radioButtonStwIgnorieren.CheckedChanged += new System.EventHandler(this.radioButtonStwIgnorieren_CheckedChanged);
            // 
            // buttonKeine
            // 
            this.buttonKeine.Enabled = false;
            this.buttonKeine.Location = new System.Drawing.Point(256, 102);
            this.buttonKeine.Name = "buttonKeine";
            this.buttonKeine.Size = new System.Drawing.Size(98, 23);
            this.buttonKeine.TabIndex = 26;
            this.buttonKeine.Text = "Kein Stw";
            this.buttonKeine.UseVisualStyleBackColor = true;
            this.buttonKeine.Click += new System.EventHandler(this.buttonKeine_Click);
            // 
            // buttonAlleStw
            // 
            this.buttonAlleStw.Enabled = false;
            this.buttonAlleStw.Location = new System.Drawing.Point(256, 73);
            this.buttonAlleStw.Name = "buttonAlleStw";
            this.buttonAlleStw.Size = new System.Drawing.Size(98, 23);
            this.buttonAlleStw.TabIndex = 26;
            this.buttonAlleStw.Text = "Alle Stw";
            this.buttonAlleStw.UseVisualStyleBackColor = true;
            this.buttonAlleStw.Click += new System.EventHandler(this.buttonAlleStw_Click);
            // 
            // groupBoxEpoche
            // 
            this.groupBoxEpoche.Controls.Add(this.checkBoxEpoche6);
            this.groupBoxEpoche.Controls.Add(this.checkBoxEpoche5);
            this.groupBoxEpoche.Controls.Add(this.checkBoxEpoche4);
            this.groupBoxEpoche.Controls.Add(this.checkBoxEpoche3);
            this.groupBoxEpoche.Controls.Add(this.checkBoxEpoche2);
            this.groupBoxEpoche.Controls.Add(this.checkBoxEpoche1);
            this.groupBoxEpoche.Location = new System.Drawing.Point(384, 157);
            this.groupBoxEpoche.Name = "groupBoxEpoche";
            this.groupBoxEpoche.Size = new System.Drawing.Size(257, 196);
            this.groupBoxEpoche.TabIndex = 27;
            this.groupBoxEpoche.TabStop = false;
            this.groupBoxEpoche.Text = "Suche nur Züge mit mindestens 1 Fahrzeug aus Epoche:";
            // 
            // checkBoxEpoche6
            // 
            this.checkBoxEpoche6.AutoSize = true;
            this.checkBoxEpoche6.Checked = true;
            this.checkBoxEpoche6.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEpoche6.Location = new System.Drawing.Point(10, 168);
            this.checkBoxEpoche6.Name = "checkBoxEpoche6";
            this.checkBoxEpoche6.Size = new System.Drawing.Size(199, 17);
            this.checkBoxEpoche6.TabIndex = 0;
            this.checkBoxEpoche6.Text = "Epoche 6 (ab 2007) UIC/TSI 12stell.";
            this.checkBoxEpoche6.UseVisualStyleBackColor = true;
            // 
            // checkBoxEpoche5
            // 
            this.checkBoxEpoche5.AutoSize = true;
            this.checkBoxEpoche5.Checked = true;
            this.checkBoxEpoche5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEpoche5.Location = new System.Drawing.Point(10, 145);
            this.checkBoxEpoche5.Name = "checkBoxEpoche5";
            this.checkBoxEpoche5.Size = new System.Drawing.Size(174, 17);
            this.checkBoxEpoche5.TabIndex = 0;
            this.checkBoxEpoche5.Text = "Epoche 5 (1990 - 2006) DB AG";
            this.checkBoxEpoche5.UseVisualStyleBackColor = true;
            // 
            // checkBoxEpoche4
            // 
            this.checkBoxEpoche4.AutoSize = true;
            this.checkBoxEpoche4.Checked = true;
            this.checkBoxEpoche4.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEpoche4.Location = new System.Drawing.Point(10, 122);
            this.checkBoxEpoche4.Name = "checkBoxEpoche4";
            this.checkBoxEpoche4.Size = new System.Drawing.Size(208, 17);
            this.checkBoxEpoche4.TabIndex = 0;
            this.checkBoxEpoche4.Text = "Epoche 4 (1965 - 1990) Späte DB/DR";
            this.checkBoxEpoche4.UseVisualStyleBackColor = true;
            // 
            // checkBoxEpoche3
            // 
            this.checkBoxEpoche3.AutoSize = true;
            this.checkBoxEpoche3.Checked = true;
            this.checkBoxEpoche3.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEpoche3.Location = new System.Drawing.Point(10, 99);
            this.checkBoxEpoche3.Name = "checkBoxEpoche3";
            this.checkBoxEpoche3.Size = new System.Drawing.Size(207, 17);
            this.checkBoxEpoche3.TabIndex = 0;
            this.checkBoxEpoche3.Text = "Epoche 3 (1949 - 1970) Frühe DB/DR";
            this.checkBoxEpoche3.UseVisualStyleBackColor = true;
            // 
            // checkBoxEpoche2
            // 
            this.checkBoxEpoche2.AutoSize = true;
            this.checkBoxEpoche2.Checked = true;
            this.checkBoxEpoche2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEpoche2.Location = new System.Drawing.Point(10, 76);
            this.checkBoxEpoche2.Name = "checkBoxEpoche2";
            this.checkBoxEpoche2.Size = new System.Drawing.Size(198, 17);
            this.checkBoxEpoche2.TabIndex = 0;
            this.checkBoxEpoche2.Text = "Epoche 2 (1920 - 1950) Reichsbahn";
            this.checkBoxEpoche2.UseVisualStyleBackColor = true;
            // 
            // checkBoxEpoche1
            // 
            this.checkBoxEpoche1.AutoSize = true;
            this.checkBoxEpoche1.Checked = true;
            this.checkBoxEpoche1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxEpoche1.Location = new System.Drawing.Point(10, 54);
            this.checkBoxEpoche1.Name = "checkBoxEpoche1";
            this.checkBoxEpoche1.Size = new System.Drawing.Size(210, 17);
            this.checkBoxEpoche1.TabIndex = 0;
            this.checkBoxEpoche1.Text = "Epoche 1 (1835 - 1920) Länderbahnen";
            this.checkBoxEpoche1.UseVisualStyleBackColor = true;
            // 
            // buttonCancel
            // 
            this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(906, 67);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 35);
            this.buttonCancel.TabIndex = 1;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // labelFahrdekoderAdresse
            // 
            this.labelFahrdekoderAdresse.AutoSize = true;
            this.labelFahrdekoderAdresse.Location = new System.Drawing.Point(10, 534);
            this.labelFahrdekoderAdresse.Name = "labelFahrdekoderAdresse";
            this.labelFahrdekoderAdresse.Size = new System.Drawing.Size(111, 13);
            this.labelFahrdekoderAdresse.TabIndex = 28;
            this.labelFahrdekoderAdresse.Text = "Fahrdekoder-Adresse:";
            // 
            // FahrdekoderAdresse
            // 
            this.FahrdekoderAdresse.AutoSize = true;
            this.FahrdekoderAdresse.Location = new System.Drawing.Point(127, 534);
            this.FahrdekoderAdresse.Name = "FahrdekoderAdresse";
            this.FahrdekoderAdresse.Size = new System.Drawing.Size(60, 13);
            this.FahrdekoderAdresse.TabIndex = 29;
            this.FahrdekoderAdresse.Text = "Unbekannt";
            // 
            // groupBoxNeuerStandort
            // 
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonFunktionsbereit);
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonAufDerAnlageAkkuladen);
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonAufDerAnlageStreik);
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonAufDerAnlageEntladen);
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonAufDerAnlageBeladen);
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonAufDerAnlageWagenuntersuchung);
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonAufDerAnlageTanken);
            this.groupBoxNeuerStandort.Controls.Add(this.radioButtonAufDerAnlageWartungOderDefekt);
            this.groupBoxNeuerStandort.Location = new System.Drawing.Point(781, 518);
            this.groupBoxNeuerStandort.Name = "groupBoxNeuerStandort";
            this.groupBoxNeuerStandort.Size = new System.Drawing.Size(215, 207);
            this.groupBoxNeuerStandort.TabIndex = 30;
            this.groupBoxNeuerStandort.TabStop = false;
            this.groupBoxNeuerStandort.Text = "Neuer Standort des Zuges festlegen:";
            this.groupBoxNeuerStandort.Visible = false;
            // 
            // radioButtonFunktionsbereit
            // 
            this.radioButtonFunktionsbereit.AutoSize = true;
            this.radioButtonFunktionsbereit.Checked = true;
            this.radioButtonFunktionsbereit.ForeColor = System.Drawing.Color.Green;
            this.radioButtonFunktionsbereit.Location = new System.Drawing.Point(15, 19);
            this.radioButtonFunktionsbereit.Name = "radioButtonFunktionsbereit";
            this.radioButtonFunktionsbereit.Size = new System.Drawing.Size(167, 17);
            this.radioButtonFunktionsbereit.TabIndex = 9;
            this.radioButtonFunktionsbereit.TabStop = true;
            this.radioButtonFunktionsbereit.Text = "Auf der Anlage funktionsbereit";
            this.radioButtonFunktionsbereit.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageAkkuladen
            // 
            this.radioButtonAufDerAnlageAkkuladen.AutoSize = true;
            this.radioButtonAufDerAnlageAkkuladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageAkkuladen.Location = new System.Drawing.Point(15, 157);
            this.radioButtonAufDerAnlageAkkuladen.Name = "radioButtonAufDerAnlageAkkuladen";
            this.radioButtonAufDerAnlageAkkuladen.Size = new System.Drawing.Size(152, 17);
            this.radioButtonAufDerAnlageAkkuladen.TabIndex = 9;
            this.radioButtonAufDerAnlageAkkuladen.Text = "Auf der Anlage Akku laden";
            this.radioButtonAufDerAnlageAkkuladen.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageStreik
            // 
            this.radioButtonAufDerAnlageStreik.AutoSize = true;
            this.radioButtonAufDerAnlageStreik.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageStreik.Location = new System.Drawing.Point(15, 180);
            this.radioButtonAufDerAnlageStreik.Name = "radioButtonAufDerAnlageStreik";
            this.radioButtonAufDerAnlageStreik.Size = new System.Drawing.Size(125, 17);
            this.radioButtonAufDerAnlageStreik.TabIndex = 9;
            this.radioButtonAufDerAnlageStreik.Text = "Auf der Anlage Streik";
            this.radioButtonAufDerAnlageStreik.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageEntladen
            // 
            this.radioButtonAufDerAnlageEntladen.AutoSize = true;
            this.radioButtonAufDerAnlageEntladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageEntladen.Location = new System.Drawing.Point(15, 134);
            this.radioButtonAufDerAnlageEntladen.Name = "radioButtonAufDerAnlageEntladen";
            this.radioButtonAufDerAnlageEntladen.Size = new System.Drawing.Size(158, 17);
            this.radioButtonAufDerAnlageEntladen.TabIndex = 9;
            this.radioButtonAufDerAnlageEntladen.Text = "Auf der Anlage Am Entladen";
            this.radioButtonAufDerAnlageEntladen.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageBeladen
            // 
            this.radioButtonAufDerAnlageBeladen.AutoSize = true;
            this.radioButtonAufDerAnlageBeladen.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageBeladen.Location = new System.Drawing.Point(15, 111);
            this.radioButtonAufDerAnlageBeladen.Name = "radioButtonAufDerAnlageBeladen";
            this.radioButtonAufDerAnlageBeladen.Size = new System.Drawing.Size(155, 17);
            this.radioButtonAufDerAnlageBeladen.TabIndex = 9;
            this.radioButtonAufDerAnlageBeladen.Text = "Auf der Anlage Am Beladen";
            this.radioButtonAufDerAnlageBeladen.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageWagenuntersuchung
            // 
            this.radioButtonAufDerAnlageWagenuntersuchung.AutoSize = true;
            this.radioButtonAufDerAnlageWagenuntersuchung.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageWagenuntersuchung.Location = new System.Drawing.Point(15, 88);
            this.radioButtonAufDerAnlageWagenuntersuchung.Name = "radioButtonAufDerAnlageWagenuntersuchung";
            this.radioButtonAufDerAnlageWagenuntersuchung.Size = new System.Drawing.Size(198, 17);
            this.radioButtonAufDerAnlageWagenuntersuchung.TabIndex = 9;
            this.radioButtonAufDerAnlageWagenuntersuchung.Text = "Auf der Anlage Wagenuntersuchung";
            this.radioButtonAufDerAnlageWagenuntersuchung.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageTanken
            // 
            this.radioButtonAufDerAnlageTanken.AutoSize = true;
            this.radioButtonAufDerAnlageTanken.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageTanken.Location = new System.Drawing.Point(15, 65);
            this.radioButtonAufDerAnlageTanken.Name = "radioButtonAufDerAnlageTanken";
            this.radioButtonAufDerAnlageTanken.Size = new System.Drawing.Size(135, 17);
            this.radioButtonAufDerAnlageTanken.TabIndex = 9;
            this.radioButtonAufDerAnlageTanken.Text = "Auf der Anlage Tanken";
            this.radioButtonAufDerAnlageTanken.UseVisualStyleBackColor = true;
            // 
            // radioButtonAufDerAnlageWartungOderDefekt
            // 
            this.radioButtonAufDerAnlageWartungOderDefekt.AutoSize = true;
            this.radioButtonAufDerAnlageWartungOderDefekt.ForeColor = System.Drawing.Color.DarkOrange;
            this.radioButtonAufDerAnlageWartungOderDefekt.Location = new System.Drawing.Point(15, 42);
            this.radioButtonAufDerAnlageWartungOderDefekt.Name = "radioButtonAufDerAnlageWartungOderDefekt";
            this.radioButtonAufDerAnlageWartungOderDefekt.Size = new System.Drawing.Size(196, 17);
            this.radioButtonAufDerAnlageWartungOderDefekt.TabIndex = 9;
            this.radioButtonAufDerAnlageWartungOderDefekt.Text = "Auf der Anlage Wartung oder defekt";
            this.radioButtonAufDerAnlageWartungOderDefekt.UseVisualStyleBackColor = true;
            // 
            // groupBoxZugRichtung
            // 
            this.groupBoxZugRichtung.Controls.Add(this.pictureBox4);
            this.groupBoxZugRichtung.Controls.Add(this.pictureBox1);
            this.groupBoxZugRichtung.Controls.Add(this.radioButton2);
            this.groupBoxZugRichtung.Controls.Add(this.radioButton1);
            this.groupBoxZugRichtung.Location = new System.Drawing.Point(7, 615);
            this.groupBoxZugRichtung.Name = "groupBoxZugRichtung";
            this.groupBoxZugRichtung.Size = new System.Drawing.Size(703, 110);
            this.groupBoxZugRichtung.TabIndex = 31;
            this.groupBoxZugRichtung.TabStop = false;
            this.groupBoxZugRichtung.Text = "Richtung des Zuges auf dem Gleis festlegen:";
            this.groupBoxZugRichtung.Visible = false;
            // 
            // pictureBox4
            // 
            this.pictureBox4.Image = Properties.Resources.db_051_019aw;
            this.pictureBox4.Location = new System.Drawing.Point(370, 42);
            this.pictureBox4.Name = "pictureBox4";
            this.pictureBox4.Size = new System.Drawing.Size(322, 60);
            this.pictureBox4.TabIndex = 1;
            this.pictureBox4.TabStop = false;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = Properties.Resources.db_051_019awl;
            this.pictureBox1.Location = new System.Drawing.Point(14, 42);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(324, 60);
            this.pictureBox1.TabIndex = 1;
            this.pictureBox1.TabStop = false;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(571, 19);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.radioButton2.Size = new System.Drawing.Size(118, 17);
            this.radioButton2.TabIndex = 0;
            this.radioButton2.Text = "<-- Zugspitze rechts";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(15, 19);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(110, 17);
            this.radioButton1.TabIndex = 0;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "<-- Zugspitze links";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // ZugSuchenUndAuswaehlen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1008, 730);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxZugRichtung);
            this.Controls.Add(this.groupBoxNeuerStandort);
            this.Controls.Add(this.FahrdekoderAdresse);
            this.Controls.Add(this.labelFahrdekoderAdresse);
            this.Controls.Add(this.groupBoxEpoche);
            this.Controls.Add(this.groupBoxStellwerk);
            this.Controls.Add(this.groupBoxZugTyp);
            this.Controls.Add(this.labelHinweis);
            this.Controls.Add(this.labelWagen);
            this.Controls.Add(this.numericUpDownWagen);
            this.Controls.Add(this.groupBoxZugNr);
            this.Controls.Add(this.labelTfz);
            this.Controls.Add(this.numericUpDownTfz);
            this.Controls.Add(this.pictureBoxWagen);
            this.Controls.Add(this.pictureBoxTfz);
            this.Controls.Add(this.listView);
            this.Controls.Add(this.groupBoxZuggattung);
            this.Controls.Add(this.labelHinweistext);
            this.Controls.Add(this.groupBoxInhalte);
            this.Controls.Add(this.groupBoxStandort);
            this.Controls.Add(this.buttonSuchen);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.buttonOK);
            this.Name = "ZugSuchenUndAuswaehlen";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Züge suchen und Einen davon auswählen";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ZugnummerEingeben_Load);
            this.VisibleChanged += new System.EventHandler(this.ZugSuchenUndAuswaehlen_VisibleChanged);
            this.groupBoxStandort.ResumeLayout(false);
            this.groupBoxStandort.PerformLayout();
            this.groupBoxZugNr.ResumeLayout(false);
            this.groupBoxZugNr.PerformLayout();
            this.groupBoxInhalte.ResumeLayout(false);
            this.groupBoxInhalte.PerformLayout();
            this.groupBoxZuggattung.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxTfz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWagen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownTfz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownWagen)).EndInit();
            this.groupBoxZugTyp.ResumeLayout(false);
            this.groupBoxZugTyp.PerformLayout();
            this.groupBoxStellwerk.ResumeLayout(false);
            this.groupBoxStellwerk.PerformLayout();
            this.groupBoxEpoche.ResumeLayout(false);
            this.groupBoxEpoche.PerformLayout();
            this.groupBoxNeuerStandort.ResumeLayout(false);
            this.groupBoxNeuerStandort.PerformLayout();
            this.groupBoxZugRichtung.ResumeLayout(false);
            this.groupBoxZugRichtung.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
