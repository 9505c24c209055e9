/*
 * A TextBox whose scrollbars follow the line count whenever Lines is assigned through this type.
 */
namespace ESTW
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Security.Permissions;

	public class VqTextbox : System.Windows.Forms.TextBox
	{
		public VqTextbox()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			
			this.ResumeLayout(false);
		}

		// hides the base Textbox Lines parameter to turn on/off the scrollbars automatically
        public new string[] Lines
        {
            get
            {
                return base.Lines;
            }

            set
            {
                base.Lines = value;

                // More than one line shows both scrollbars, while a null, empty or one-line array
                // hides them; for example {"a","b"} gives Both.
                if(base.Lines != null && base.Lines.Length > 1)
                {
                    this.ScrollBars = ScrollBars.Both;
                }
                else
                {
                    this.ScrollBars = ScrollBars.None;
                }
            }
        }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
			}

			base.Dispose( disposing );
		}

		/// <summary>
		/// Because Lines and Dispose are hidden with new, calls made through a TextBox reference
		/// use the base members instead.
		/// </summary>
		public new void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
