namespace ESTW
{
	partial class Bahnuebergang1GleisigBerue
	{
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Bahnuebergang1Gleisig_MouseDown);
			this.ResumeLayout(false);
		}
	}
}
