/*
 * Keeps 31 unsigned addresses in one array and shows them in a two-column grid when the form
 * loads. The grid is copied back into the array only in the OK click handler, so after Cancel the
 * array and all Adresse properties keep the values they had before showing. Callers set Adresse1
 * to Adresse31 before showing the form and read them after an OK result. A cell validator stops
 * any non-empty text that uint.TryParse rejects from leaving its cell.
 */
using System;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Edits the up to 31 pre-addresses (Mehrfach-Adressen) of a HW output, opened by
    /// HwPort.MehrfachAdressen_Click. Adresse1 to Adresse31 hold one address each; 0 is an empty
    /// slot. The table shows a slot with 0 as empty and takes only digits.
    /// </summary>
    public class VorAdressieren : Form
    {
        /// <summary>
        /// Property AdresseN uses index N-1, so Adresse10 is m_adressen[9]. The length 31 also sets
        /// how many rows Load builds and OK reads back.
        /// </summary>
        private readonly uint[] m_adressen = new uint[31];

        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridViewAdressen;
        private DataGridViewTextBoxColumn columnNr;
        private DataGridViewTextBoxColumn columnAdresse;
        private Button buttonOK;
        private Button buttonCancel;

        public VorAdressieren()
        {
            InitializeComponent();
        }

        public uint Adresse1 { get { return m_adressen[0]; } set { m_adressen[0] = value; } }
        public uint Adresse2 { get { return m_adressen[1]; } set { m_adressen[1] = value; } }
        public uint Adresse3 { get { return m_adressen[2]; } set { m_adressen[2] = value; } }
        public uint Adresse4 { get { return m_adressen[3]; } set { m_adressen[3] = value; } }
        public uint Adresse5 { get { return m_adressen[4]; } set { m_adressen[4] = value; } }
        public uint Adresse6 { get { return m_adressen[5]; } set { m_adressen[5] = value; } }
        public uint Adresse7 { get { return m_adressen[6]; } set { m_adressen[6] = value; } }
        public uint Adresse8 { get { return m_adressen[7]; } set { m_adressen[7] = value; } }
        public uint Adresse9 { get { return m_adressen[8]; } set { m_adressen[8] = value; } }
        public uint Adresse10 { get { return m_adressen[9]; } set { m_adressen[9] = value; } }
        public uint Adresse11 { get { return m_adressen[10]; } set { m_adressen[10] = value; } }
        public uint Adresse12 { get { return m_adressen[11]; } set { m_adressen[11] = value; } }
        public uint Adresse13 { get { return m_adressen[12]; } set { m_adressen[12] = value; } }
        public uint Adresse14 { get { return m_adressen[13]; } set { m_adressen[13] = value; } }
        public uint Adresse15 { get { return m_adressen[14]; } set { m_adressen[14] = value; } }
        public uint Adresse16 { get { return m_adressen[15]; } set { m_adressen[15] = value; } }
        public uint Adresse17 { get { return m_adressen[16]; } set { m_adressen[16] = value; } }
        public uint Adresse18 { get { return m_adressen[17]; } set { m_adressen[17] = value; } }
        public uint Adresse19 { get { return m_adressen[18]; } set { m_adressen[18] = value; } }
        public uint Adresse20 { get { return m_adressen[19]; } set { m_adressen[19] = value; } }
        public uint Adresse21 { get { return m_adressen[20]; } set { m_adressen[20] = value; } }
        public uint Adresse22 { get { return m_adressen[21]; } set { m_adressen[21] = value; } }
        public uint Adresse23 { get { return m_adressen[22]; } set { m_adressen[22] = value; } }
        public uint Adresse24 { get { return m_adressen[23]; } set { m_adressen[23] = value; } }
        public uint Adresse25 { get { return m_adressen[24]; } set { m_adressen[24] = value; } }
        public uint Adresse26 { get { return m_adressen[25]; } set { m_adressen[25] = value; } }
        public uint Adresse27 { get { return m_adressen[26]; } set { m_adressen[26] = value; } }
        public uint Adresse28 { get { return m_adressen[27]; } set { m_adressen[27] = value; } }
        public uint Adresse29 { get { return m_adressen[28]; } set { m_adressen[28] = value; } }
        public uint Adresse30 { get { return m_adressen[29]; } set { m_adressen[29] = value; } }
        public uint Adresse31 { get { return m_adressen[30]; } set { m_adressen[30] = value; } }

        private void VorAdressieren_Load(object sender, EventArgs e)
        {
            // Rows are rebuilt from the array each time Load runs and are numbered 1 to 31. For
            // example, m_adressen[2] = 0 gives row "3" with a blank address.
            dataGridViewAdressen.Rows.Clear();
            for (int i = 0; i < m_adressen.Length; i++)
            {
                dataGridViewAdressen.Rows.Add((i + 1).ToString(), (m_adressen[i] == 0) ? "" : m_adressen[i].ToString());
            }
        }

        private void dataGridViewAdressen_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            uint uiTemp;
            string strWert = (e.FormattedValue as string) ?? "";
            // Empty text passes, so a slot can be cleared. Text above uint.MaxValue (4294967295)
            // also fails here. The default style of uint.TryParse lets surrounding spaces and a
            // leading plus sign through.
            if ((strWert.Length > 0) && !uint.TryParse(strWert, out uiTemp))
            {
                MessageBox.Show(this, "Es sind nur die Ziffern 0-9 erlaubt!!!", "Ungültige Zeichen", MessageBoxButtons.OK);
                // Cancelling keeps the focus in the cell until the text is corrected.
                e.Cancel = true;
            }
        }

        private void buttonOK_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < m_adressen.Length; i++)
            {
                // Cells[1] is the address column. An empty cell (null or "") fails TryParse, and
                // the failed parse writes 0, so a cleared row becomes an empty slot again. For
                // example, row 5 holding "300" sets Adresse5 to 300. This runs on the click,
                // before the DialogResult set on the button closes the form.
                uint.TryParse(dataGridViewAdressen.Rows[i].Cells[1].Value as string, out m_adressen[i]);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The number column is read-only and rows can be neither added nor deleted, so the grid
        /// keeps exactly the 31 rows built in Load, and row i always maps to slot i.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridViewAdressen = new System.Windows.Forms.DataGridView();
            this.columnNr = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.columnAdresse = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.buttonOK = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdressen)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridViewAdressen
            // 
            this.dataGridViewAdressen.AllowUserToAddRows = false;
            this.dataGridViewAdressen.AllowUserToDeleteRows = false;
            this.dataGridViewAdressen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.columnNr, this.columnAdresse });
            this.dataGridViewAdressen.Location = new System.Drawing.Point(12, 12);
            this.dataGridViewAdressen.Name = "dataGridViewAdressen";
            this.dataGridViewAdressen.RowHeadersVisible = false;
            this.dataGridViewAdressen.Size = new System.Drawing.Size(200, 300);
            this.dataGridViewAdressen.TabIndex = 0;
            this.dataGridViewAdressen.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridViewAdressen_CellValidating);
            // 
            // columnNr
            // 
            this.columnNr.HeaderText = "Nr.";
            this.columnNr.Name = "columnNr";
            this.columnNr.ReadOnly = true;
            this.columnNr.Width = 40;
            // 
            // columnAdresse
            // 
            this.columnAdresse.HeaderText = "Adresse";
            this.columnAdresse.Name = "columnAdresse";
            this.columnAdresse.Width = 137;
            // 
            // buttonOK
            // 
            this.buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOK.Location = new System.Drawing.Point(56, 320);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Click += new System.EventHandler(this.buttonOK_Click);
            // 
            // buttonCancel
            // 
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(137, 320);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(75, 23);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Abbrechen";
            this.buttonCancel.UseVisualStyleBackColor = true;
            // 
            // VorAdressieren
            // 
            this.AcceptButton = this.buttonOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(224, 355);
            this.Controls.Add(this.dataGridViewAdressen);
            this.Controls.Add(this.buttonOK);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "VorAdressieren";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Mehrfach-Adressen";
            this.Load += new System.EventHandler(this.VorAdressieren_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewAdressen)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
