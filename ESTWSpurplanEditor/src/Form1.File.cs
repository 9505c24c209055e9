using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// New, open and save of a track plan (plain XML of ESTWRoot), and cut, copy and paste of the
    /// plan's header data.
    /// </summary>
    public partial class Form1 : Form
    {
        private static XmlSerializer ms_serializer;
        /// <summary>The file the plan was loaded from or last saved to; null for a new plan.</summary>
        private string m_strDateiname;

        private static XmlSerializer Serializer
        {
            get
            {
                if (ms_serializer == null)
                {
                    ms_serializer = new XmlSerializer(typeof(ESTWRoot));
                }
                return ms_serializer;
            }
        }

        private void menuItemNeu_Click(object sender, EventArgs e)
        {
            if (AenderungenGesichert())
            {
                m_strDateiname = null;
                SetEstw(new ESTWRoot("Ohne Name", "99", true, true));
                SelectNode("ESTW");
            }
        }

        private void menuItemOeffnen_Click(object sender, EventArgs e)
        {
            if (AenderungenGesichert() && openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                Oeffnen(openFileDialog.FileName);
            }
        }

        private void menuItemSpeichern_Click(object sender, EventArgs e)
        {
            Speichern(m_strDateiname);
        }

        private void menuItemSpeichernUnter_Click(object sender, EventArgs e)
        {
            Speichern(null);
        }

        private void menuItemBeenden_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            e.Cancel = !AenderungenGesichert();
        }

        /// <summary>
        /// Reads a track plan. A file that does not load is reported in the Fehlermeldungsdialog with
        /// every reason, and the plan shown stays.
        /// </summary>
        public bool Oeffnen(string strDateiname)
        {
            ESTWRoot root;
            try
            {
                using (FileStream stream = new FileStream(strDateiname, FileMode.Open, FileAccess.Read))
                {
                    root = (ESTWRoot)Serializer.Deserialize(stream);
                }
            }
            catch (Exception ex)
            {
                List<string> lstZeilen = new List<string>();
                lstZeilen.Add(strDateiname);
                for (Exception exInner = ex; exInner != null; exInner = exInner.InnerException)
                {
                    lstZeilen.Add(exInner.Message);
                }
                using (Fehlermeldungsdialog dlg = new Fehlermeldungsdialog(lstZeilen.ToArray()))
                {
                    dlg.ShowDialog(this);
                }
                return false;
            }
            m_strDateiname = strDateiname;
            SetEstw(root);
            return true;
        }

        /// <summary>Writes the plan to the file; with no file name the user picks one. False if nothing was written.</summary>
        public bool Speichern(string strDateiname)
        {
            if (!EstwExist)
            {
                return false;
            }
            ChangeNodeAllowed(true);
            if (strDateiname == null)
            {
                saveFileDialog.FileName = m_strDateiname;
                if (saveFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }
                strDateiname = saveFileDialog.FileName;
            }
            using (StreamWriter writer = new StreamWriter(strDateiname))
            {
                Serializer.Serialize(writer, m_estwRoot);
            }
            m_strDateiname = strDateiname;
            EstwChanged = false;
            return true;
        }

        /// <summary>Asks whether unsaved changes are to be saved; false if the user cancels or the save does not happen.</summary>
        private bool AenderungenGesichert()
        {
            ChangeNodeAllowed(true);
            if (!EstwExist || !EstwChanged)
            {
                return true;
            }
            DialogResult result = MessageBox.Show(this, "Änderungen am ESTW speichern?", "ESTW wurde geändert", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                return Speichern(m_strDateiname);
            }
            return result == DialogResult.No;
        }

        /// <summary>Makes root the plan being edited; the cache of partial-release IDs belongs to the old one.</summary>
        private void SetEstw(ESTWRoot root)
        {
            ShowPanel(null);
            m_objCurrentEditObj = null;
            m_estwRoot = root;
            ESTWRoot.ExistingTeilaufloesungId = null;
            EstwChanged = false;
            m_history.Clear();
            BuildTree();
        }

        private void EnableMenus()
        {
            menuItemSpeichern.Enabled = menuItemSpeichernUnter.Enabled = EstwExist;
            menuItemAusschneiden.Enabled = menuItemKopieren.Enabled = menuItemEinfuegen.Enabled = EstwExist;
            menuItemPruefen.Enabled = menuItemFahrstrassenAssistent.Enabled = EstwExist;
        }

        private void menuItemAusschneiden_Click(object sender, EventArgs e)
        {
            m_estwRoot.CutClipboard();
            KopfdatenGeaendert();
        }

        private void menuItemKopieren_Click(object sender, EventArgs e)
        {
            m_estwRoot.CopyClipboard();
        }

        private void menuItemEinfuegen_Click(object sender, EventArgs e)
        {
            m_estwRoot.PasteClipboard();
            KopfdatenGeaendert();
        }

        /// <summary>The header data changed behind the panel: the root node and its panel show the new values.</summary>
        private void KopfdatenGeaendert()
        {
            EstwChanged = true;
            UpdateEstw();
            if (treeView.SelectedNode != null && treeView.SelectedNode.Name == "ESTW")
            {
                ShowPanel(null);
                ShowPanel(treeView.SelectedNode);
            }
        }
    }
}
