using System;
using System.Drawing.Text;
using System.Windows.Forms;

namespace ESTW
{
	/// <summary>
	/// Estw TabControl
	/// </summary>
	public class EstwColorEditorTabControl : TabControl
	{
		/// <summary>
		/// Overrides OnGotFocus event
		/// </summary>
		/// <param name="e">Event arguments</param>
		/// <remarks>
		/// Sets focus to selected tab if possible
		/// </remarks>
		protected override void OnGotFocus(EventArgs e)
		{
			// Focus passes to the first control on the selected page. With no selection or an
			// empty page, the tab control keeps focus.
			TabPage selectedTab = this.SelectedTab;

			if (selectedTab != null)
			{
				if (selectedTab.Controls.Count > 0)
				{
					selectedTab.Controls[0].Focus();
				}
			}
		}
	}
}
