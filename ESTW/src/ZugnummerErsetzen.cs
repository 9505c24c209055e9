/*
 * Modal dialog that shows an existing train number read-only beside an editable new one. Both
 * properties store their value and mirror it into their text box, so the caller sets
 * ZugnummerVorhanden, and optionally ZugnummerNeu, before showing the dialog. OK is enabled only
 * while the new box holds text; it stores that text in ZugnummerNeu and closes with
 * DialogResult.OK. Cancel sets ZugnummerNeu to "" and closes with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace ESTW
{
	public partial class ZugnummerErsetzen : Form
	{

		public ZugnummerErsetzen()
		{
			InitializeComponent();
		}

		private string m_ZugnummerVorhanden;
		public string ZugnummerVorhanden
		{
			get
			{
				return m_ZugnummerVorhanden;
			}
			set
			{
				m_ZugnummerVorhanden = value;
				textBoxZugnummerVorhanden.Text = m_ZugnummerVorhanden;
			}
		}
		private string m_ZugnummerNeu;
		public string ZugnummerNeu
		{
			get
			{
				return m_ZugnummerNeu;
			}
			set
			{
				m_ZugnummerNeu = value;
				// Writing the box raises TextChanged, so a non-empty preset value enables the OK
				// button at once.
				textBoxZugnummerNeu.Text = m_ZugnummerNeu;
			}
		}

		protected bool m_bDisposed = false;

		private void buttonOK_Click(object sender, EventArgs e)
		{
			ZugnummerNeu = textBoxZugnummerNeu.Text;
			DialogResult = buttonOK.DialogResult;
			Close();
		}

		private void buttonAbbrechen_Click(object sender, EventArgs e)
		{
			// Going through the setter also empties the text box, which disables OK via
			// TextChanged.
			ZugnummerNeu = "";
			DialogResult = buttonAbbrechen.DialogResult;
			Close();
		}

		private void textBoxZugnummerNeu_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(textBoxZugnummerNeu.Text))
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}

		}

		private void textBoxZugnummerNeu_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Enter (character 13) clicks OK only when the new number is non-empty.
			if (e.KeyChar == (char)13)
			{
				if (!string.IsNullOrEmpty(textBoxZugnummerNeu.Text))
				{
					buttonOK.PerformClick();
				}
			}
		}

		private void ZugnummerErsetzen_Load(object sender, EventArgs e)
		{
			// Clears the red warning text that the designer puts into this label.
			labelHinweistext.Text = "";
		}

		private void buttonZugAuswaehlen_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this, "Funktionalität ist noch nicht implementiert", "Hinweis", MessageBoxButtons.OK);
		}

		protected override void Dispose(bool disposing)
		{
			// The flag turns every later disposal into a no-op, including calls through the public
			// Dispose below.
			if (!m_bDisposed)
			{
				m_bDisposed = true;
				if (disposing)
				{
					buttonAbbrechen.Dispose();
					buttonOK.Dispose();
					textBoxZugnummerVorhanden.Dispose();
					textBoxZugnummerNeu.Dispose();
					labelVorhanden.Dispose();
					labelNeu.Dispose();
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
		}

		public void Dispose()
		{
			if (!m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
	}
}
