using System;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Drawing;

namespace ESTW
{
	/// <summary>
	/// Estw Textbox control
	/// </summary>
	public class EstwTextbox : TextBox
	{
		/// <summary>
		/// If set, this object is already disposed
		/// </summary>
		protected bool m_bDisposed;
		/// <summary>
		/// Constructor of this class
		/// </summary>
		/// <remarks>
		/// This object is initializing member valiables
		/// </remarks>
		public EstwTextbox()
			: base()
		{
			InitializeComponent();
		}

		/// <summary>
		/// This draws straight onto the window, so nothing keeps the line. WndProc draws it again
		/// after each of the listed messages.
		/// </summary>
		private void PaintPoints()
		{
			using (Graphics canvas = this.CreateGraphics())
			{
				using (Pen dashPen = new Pen(this.ForeColor))
				{
					dashPen.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
					// The pattern is in pen widths. With width 1 this gives 2 px dots and 8 px
					// gaps, repeating every 10 px.
					dashPen.DashPattern = new float[] { 2, 8 };
					canvas.DrawLine(dashPen, 1, 16, this.Size.Width, 16);
				}
			}
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();

			this.BackColor = Color.White;
			this.CharacterCasing = CharacterCasing.Upper;
			this.Font = new Font("Courier New", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = Color.Black;
			this.HideSelection = false;
			this.MaxLength = 57;

			this.ResumeLayout(false);
		}

		/// <summary>
		/// WndProc function of this class
		/// </summary>
		/// <param name="m">Message</param>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.UnmanagedCode)]
		protected override void WndProc(ref Message m)
		{
			// The dotted line is drawn after the base handler, on top of what the native control
			// has just painted.
			base.WndProc(ref m);

			if (m.Msg == 0x85)
			{
				PaintPoints();
			}

			if (m.Msg == 15)
			{
				PaintPoints();
			}

			if (m.Msg == 256 || m.Msg == 257 ||
			   m.Msg == 258 || m.Msg == 260 || m.Msg == 261)
			{
				PaintPoints();
			}
		}

		/// <summary>
		/// Disposes this object and releases all memmory
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!m_bDisposed)
			{
				// The flag is set first, so repeated Dispose calls run the base disposal only
				// once.
				m_bDisposed = true;

				if (disposing)
				{
				}

				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Disposes this object and releases all memory
		/// </summary>
		public void Dispose()
		{
			if (!this.m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
	}
}
