/*
 * Modal dialog that asks for a train number and hands it back through Zugnummer. The OK button
 * starts disabled and is enabled only while the text box holds text. OK or Enter copies the text
 * into Zugnummer and closes with DialogResult.OK, while cancel stores an empty string and closes
 * with DialogResult.Cancel.
 */
using System;
using System.Windows.Forms;

namespace ESTW
{
	public partial class ZugnummerEingeben : Form
	{

		public ZugnummerEingeben()
		{
			InitializeComponent();
		}

		private string m_Zugnummer;
		public string Zugnummer
		{
			get
			{
				return m_Zugnummer;
			}
			set
			{
				m_Zugnummer = value;
			}
		}

		protected bool m_bDisposed = false;

		private void buttonOK_Click(object sender, EventArgs e)
		{
			// Copied before closing so the caller can read Zugnummer after ShowDialog returns.
			Zugnummer = textBoxZugnummer.Text;
			DialogResult = buttonOK.DialogResult;
			Close();
		}

		private void buttonAbbrechen_Click(object sender, EventArgs e)
		{
			// After cancel the caller sees "" rather than the initial null.
			Zugnummer = "";
			DialogResult = buttonAbbrechen.DialogResult;
			Close();
		}

		private void textBoxZugnummer_TextChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(textBoxZugnummer.Text))
			{
				buttonOK.Enabled = false;
			}
			else
			{
				buttonOK.Enabled = true;
			}

		}

		private void textBoxZugnummer_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 13 is Enter, which accepts the entry only when the box is non-empty.
			if (e.KeyChar == (char)13)
			{
				if (!string.IsNullOrEmpty(textBoxZugnummer.Text))
				{
					buttonOK.PerformClick();
				}
			}
		}

		private void ZugnummerEingeben_Load(object sender, EventArgs e)
		{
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
					textBoxZugnummer.Dispose();
					labelZN.Dispose();
					buttonOK.Dispose();
					buttonAbbrechen.Dispose();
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
