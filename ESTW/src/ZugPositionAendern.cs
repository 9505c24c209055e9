/*
 * Lets the user pick one train from a track block, choose its new location state and its heading,
 * and reports the choice as one comma-separated command string through the OKDatenUebernahme
 * callback. The caller must set ZugnummernSymbolNames before the form loads and ZugnummernIds and
 * GleisStellbefehl before OK is pressed, because the Load handler reads the names and the OK
 * handler reads the ids and track command. On load, each symbol name is resolved to an image file
 * (or a built-in fallback picture), and one tile is created per image. OK and Cancel only hide the
 * form, so the instance survives, but WinForms raises Load only before the first showing and the
 * tiles are not rebuilt later.
 */
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ESTW
{
    /// <summary>
    /// Changes the presence state of a train or wagon inside a track block
    /// </summary>
    public partial class ZugPositionAendern : System.Windows.Forms.Form
    {
        /// <summary>
        /// Parallel to m_ZugnummernSymbolNames: tile i in the list view was built from symbol name
        /// i, and the OK handler uses that same index i to pick the id sent to the server.
        /// </summary>
        private string[] m_ZugnummernIds;
        private string[] m_ZugnummernSymbolNames;
        /// <summary>
        /// Copied verbatim into the third field of the command string.
        /// </summary>
        private string m_gleisStellbefehl;

        /// <summary>
        /// Die Standortänderung wird an den Server gemeldet.
        /// </summary>
        public Action<string> OKDatenUebernahme;

        /// <summary>
        /// Richting der Fahrt des Zuges
        /// 1 bedeutet nach links
        /// 2 bedeutet nach rechts
        /// </summary>
        private string m_RichtungsInfo = "1";

        public ZugPositionAendern()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Must be non-null when OK is pressed while a tile is selected and a callback is set,
        /// because its Length is read there.
        /// </summary>
        public string[] ZugnummernIds { 
            get { return m_ZugnummernIds; } 
            set { m_ZugnummernIds = value; } 
        }

        /// <summary>
        /// Must be non-null before Load runs, since the Load handler iterates over it.
        /// </summary>
        public string[] ZugnummernSymbolNames { 
            get { return m_ZugnummernSymbolNames; } 
            set { m_ZugnummernSymbolNames = value; } 
        }

        public string GleisStellbefehl { 
            get { return m_gleisStellbefehl; } 
            set { m_gleisStellbefehl = value; } 
        }

        /// <summary>
        /// Derives the direction from the current Checked state of both buttons rather than from
        /// the sender. Either CheckedChanged event, in any order, therefore leaves the value
        /// matching the visible selection.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e) {
            if (radioButton1.Checked) {
                m_RichtungsInfo = "1";
            }
            else if( radioButton2.Checked) {
                m_RichtungsInfo = "2";
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e) {
            if (radioButton1.Checked) {
                m_RichtungsInfo = "1";
            }
            else if (radioButton2.Checked) {
                m_RichtungsInfo = "2";
            }
        }

        /// <summary>
        /// The selected tile's position is used as the index into the id array. It is -1 when
        /// nothing is selected.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e) {
            this.Hide();

            int zugNummernIdsIndex = listViewZugAuswahl.SelectedItems.Count > 0
                ? listViewZugAuswahl.SelectedItems[0].Index : -1;

            // Preset to the maintenance/defect state so the string is never empty. In the chain
            // below, the first checked button wins.
            string standortInfo = StandortType.Auf_der_Anlage_Wartung_oder_defekt.ToString();
            if (radioButtonAufDerAnlageWartungOderDefekt.Checked) standortInfo = StandortType.Auf_der_Anlage_Wartung_oder_defekt.ToString();
            else if(radioButtonAufDerAnlageFunktionsbereit.Checked) standortInfo = StandortType.Auf_der_Anlage_fahrbereit.ToString();
            else if(radioButtonAufDerAnlageAkkuLaden.Checked) standortInfo = StandortType.Auf_der_Anlage_Akku_Laden.ToString();
            else if (radioButtonAufDerAnlageBeladen.Checked) standortInfo = StandortType.Auf_der_Anlage_Beladen.ToString();
            else if(radioButtonAufDerAnlageEntladen.Checked) standortInfo = StandortType.Auf_der_Anlage_Entladen.ToString();
            else if(radioButtonAufDerAnlageStreik.Checked) standortInfo = StandortType.Auf_der_Anlage_Streik.ToString();
            else if(radioButtonAufDerAnlageTanken.Checked) standortInfo = StandortType.Auf_der_Anlage_Tanken.ToString();
            else if(radioButtonAufDerAnlageWagenuntersuchung.Checked) standortInfo = StandortType.Auf_der_Anlage_Wagenuntersuchung.ToString();
 
            // Example: ids {"17","23"}, second tile selected, track command "G5",
            // "funktionsbereit" and left direction checked. This sends
            // "ZPOS,AEN,23,G5,Auf_der_Anlage_fahrbereit,1", since enum ToString yields the member
            // name. With no callback set, nothing is sent.
            if (OKDatenUebernahme != null 
                && zugNummernIdsIndex >= 0 
                && zugNummernIdsIndex < m_ZugnummernIds.Length) 
            {
                OKDatenUebernahme("ZPOS,AEN,"
                    + m_ZugnummernIds[zugNummernIdsIndex] + ","
                    + m_gleisStellbefehl + ","
                    +  standortInfo + ","
                    + m_RichtungsInfo
                    );
            }
            else if (OKDatenUebernahme != null)
            {
                // Reached when no tile is selected or the index lies beyond the id array. A
                // literal placeholder then takes the id field.
                OKDatenUebernahme("ZPOS,AEN,ZugnummernId???," 
                    + m_gleisStellbefehl + ","
                    + standortInfo + ","
                    + m_RichtungsInfo
                    );
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e) {
            this.Hide();
        }

        /// <summary>
        /// The image list is cleared first, which drops the images loaded from the designer
        /// resources, so image indexes line up one-to-one with the symbol names.
        /// </summary>
        private void ZugPositionAendern_Load(object sender, EventArgs e) {
            // Change the state of a train or wagon in the active track block

            this.imageList1.Images.Clear();

            // Zuggarnitur auswählen
            listViewZugAuswahl.Items.Clear();
            foreach (string symbolname in m_ZugnummernSymbolNames)
            {
                // A name with no matching file still adds exactly one image, the fallback
                // resource. This keeps the image count equal to the name count and the indexes
                // aligned with the id array.
                string picPathName = FindSymbolFilePathName(symbolname);
                if (picPathName != null)
                {
                    // Image.FromFile keeps the file open for as long as the image lives.
                    Image img = Image.FromFile(picPathName);
                    this.imageList1.Images.Add(img);
                }
                else
                {
                    this.imageList1.Images.Add(global::ESTW.Properties.Resources.KeineZugDaten);
                }
            }
            // Tiles carry no text, only an image index, so the list shows pictures alone, one per
            // symbol name.
            for (int index = 0; index < this.imageList1.Images.Count; index++)
            {
                ListViewItem item = new ListViewItem();
                item.ImageIndex = index;
                listViewZugAuswahl.Items.Add(item);
            }

            // Wähle den ersten Zugeintrag erst einmal aus
            if (listViewZugAuswahl.Items.Count > 0)
            {
                // The first tile is preselected so that OK sends a real id even if the user never
                // clicks a tile.
                listViewZugAuswahl.Items[0].Selected = true;
            }
        }

        /// <summary>
        /// Probes a fixed sequence of folders under the application's startup directory and stops
        /// at the first one containing the file. If the same name exists in two folders, the
        /// earlier folder in this order wins. Returns null if no folder holds the file.
        /// </summary>
        private string FindSymbolFilePathName(string filename)
        {
            string pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\DampfTfz\\" + filename);
            bool isok = File.Exists(pathname);
            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\DieselTfz\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\ElektroTfz\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\ElektroTriebkoepfe\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\RangierTfz\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\SonderTfz\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\Strassenbahn\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Triebfahrzeuge\\Triebwagen\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Wagen\\GepaeckPostHeizwagen\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Gueterwagen\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Personenwagen\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Wagen\\SonderfahrzeugeAntriebslos\\" + filename);
                isok = File.Exists(pathname);
            }

            if (!isok)
            {
                pathname = System.IO.Path.Combine(Application.StartupPath, "Pictures\\Wagen\\Steuerwagen\\" + filename);
                isok = File.Exists(pathname);

            }

            if (isok) return pathname;
            else return null;
        }
    }
}
