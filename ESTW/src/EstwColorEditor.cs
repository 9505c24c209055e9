using System;
using System.Drawing;
using System.Drawing.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Security.Permissions;
using System.Windows.Forms.Design;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// ESTW color editor
	/// </summary>
	[PermissionSet(SecurityAction.Demand, Name = "FullTrust")]
	public class EstwColorEditor : ColorEditor, IDisposable
	{
		/// <summary>
		/// Color selection dialog
		/// </summary>
		private EstwColorUi m_estwColorUi;

		/// <summary>
		/// If set, class is already disposed
		/// </summary>
		protected bool m_bDisposed;

		/// <summary>
		/// Gets editor edit style
		/// </summary>
		/// <returns>Edit style</returns>
		public UITypeEditorEditStyle GetEditStyle()
		{
			// The override ignores the context, so passing null is allowed.
			return GetEditStyle(null);
		}

		/// <summary>
		/// Gets editor edit style
		/// </summary>
		/// <param name="context">Context information</param>
		/// <returns>Edit style</returns>
		/// <remarks>
		/// Always returns <see cref="UITypeEditorEditStyle.DropDown"/>
		/// </remarks>
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			return UITypeEditorEditStyle.DropDown;
		}

		/// <summary>
		/// Starts congurring a edit value
		/// </summary>
		/// <param name="provider">Service of provider</param>
		/// <param name="value">Current edit value</param>
		/// <returns>New or modified edit value</returns>
		public object EditValue(IServiceProvider provider, object value)
		{
			return EditValue(null, provider, value);
		}

		/// <summary>
		/// Starts congurring a edit value
		/// </summary>
		/// <param name="context">Context information</param>
		/// <param name="provider">Service of provider</param>
		/// <param name="value">Current edit value</param>
		/// <returns>New or modified edit value</returns>
		public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
		{
			if (provider != null)
			{
				IWindowsFormsEditorService windowsFormsEditorService = (IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (windowsFormsEditorService != null)
				{
					if (m_estwColorUi == null)
					{
						m_estwColorUi = new EstwColorUi(this);
					}

					// The same drop-down control is reused for every edit. Start loads the current
					// value, and End is called after each edit.
					m_estwColorUi.Start(windowsFormsEditorService, value);

					// This call returns only after the drop-down closes, so the UI value read
					// below is the user's choice.
					windowsFormsEditorService.DropDownControl(m_estwColorUi);

					// The value is replaced only when the UI holds a non-null colour other than
					// Color.Empty. Otherwise the caller's value comes back unchanged, as it also
					// does with no provider or no editor service.
					if (m_estwColorUi.Value != null)
					{
						if ((Color)(EstwColor)m_estwColorUi.Value != Color.Empty)
						{
							value = m_estwColorUi.Value;
						}
					}

					m_estwColorUi.End();
				}
			}

			return value;
		}

		/// <summary>
		/// Gets paint value support
		/// </summary>
		/// <returns>True if supported</returns>
		public bool GetPaintValueSupported()
		{
			return GetPaintValueSupported(null);
		}

		/// <summary>
		/// Gets paint value support
		/// </summary>
		/// <param name="context">Context information</param>
		/// <returns>True if supported</returns>
		/// <remarks>
		/// This function always returns true
		/// </remarks>
		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		/// <summary>
		/// Renders custom UI of class
		/// </summary>
		/// <param name="value">Value to render</param>
		/// <param name="canvas">Graphics to draw on</param>
		/// <param name="rectangle">Bounds to fill</param>
		public void PaintValue(object value, Graphics canvas, Rectangle rectangle)
		{
			PaintValue(new PaintValueEventArgs(null, value, canvas, rectangle));
		}

		/// <summary>
		/// Renders custom UI of class
		/// </summary>
		/// <param name="e">Event arguments</param>
		public override void PaintValue(PaintValueEventArgs e)
		{
			// Only EstwColor and Color values are filled. Any other value, including null, leaves
			// the swatch unpainted.
			if (e.Value is EstwColor)
			{
				EstwColor color = (EstwColor)e.Value;

				using (SolidBrush estwColorBrush = new SolidBrush((Color)color))
				{
					e.Graphics.FillRectangle(estwColorBrush, e.Bounds);
				}
			}
			else if (e.Value is Color)
			{
				Color color = (Color)e.Value;

				using (SolidBrush estwColorBrush = new SolidBrush(color))
				{
					e.Graphics.FillRectangle(estwColorBrush, e.Bounds);
				}
			}
		}

		/// <summary>
		/// Disposes this object
		/// </summary>
		public void Dispose()
		{
			if (!this.m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}

		/// <summary>
		/// Disposes this object
		/// </summary>
		/// <param name="disposing">Disposing flag</param>
		private void Dispose(bool disposing)
		{
			if (!this.m_bDisposed)
			{
				// The flag is set first, so a second Dispose call does nothing and the drop-down
				// UI is disposed only once.
				this.m_bDisposed = true;

				if (disposing)
				{
					if (m_estwColorUi != null)
					{
						m_estwColorUi.Dispose();
					}
				}
			}
		}
	}
}
