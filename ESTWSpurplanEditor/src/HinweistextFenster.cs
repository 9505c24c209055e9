/*
 * Shows a notice with a caller-chosen caption and text and reports whether the user asked not to
 * see it again. The caller sets Titelzeile and Hinweistext before showing the window, Load copies
 * them into the caption and label, and the OK handler stores the checkbox state in
 * DialogNichtMehrAnzeigen for the caller to read after closing.
 */
using System;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class HinweistextFenster : Form
    {
        private string m_Titelzeile = "Hinweis";
        private string m_Hinweistext = "Hinweistext";
        private bool m_DialogNichtMehrAnzeigen;

        // Konstruktor

        public HinweistextFenster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Both properties are read only here, so setting them after the window has loaded does not
        /// change what is shown.
        /// </summary>
        private void HinweistextFenster_Load(object sender, EventArgs e)
        {
            this.Text = Titelzeile;
            labelHinweisText.Text = Hinweistext;
        }

        // Eigenschaften

        public string Hinweistext
        {
            get { return m_Hinweistext; }
            set { m_Hinweistext = value; }
        }

        public string Titelzeile
        {
            get { return m_Titelzeile; }
            set { m_Titelzeile = value; }
        }

        /// <summary>
        /// The flag is only ever set to true here; an unchecked box leaves whatever value it
        /// already had.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            if (checkBoxDialogNichtMehrAnzeigen.Checked)
            {
                DialogNichtMehrAnzeigen = true;
            }
            Close();
        }

        public bool DialogNichtMehrAnzeigen
        {
            get { return m_DialogNichtMehrAnzeigen; }
            set { m_DialogNichtMehrAnzeigen = value; }
        }
    } // End of Class
} // End of Namespace
