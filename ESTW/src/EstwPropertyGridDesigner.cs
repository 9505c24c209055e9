using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Security.Permissions;

namespace ESTW
{
	/// <summary>
	/// Estw designer for design time
	/// </summary>
	public class EstwPropertyGridDesigner : ControlDesigner
	{
		/// <summary>
		/// Constructor of this class
		/// </summary>
		public EstwPropertyGridDesigner()
			: base()
		{
			this.AutoResizeHandles = true;
		}

		/// <summary>
		/// Removes scroll related properties from the design time view
		/// </summary>
		/// <param name="properties">Properties of the component</param>
		protected override void PreFilterProperties(IDictionary properties)
		{
			// These are removed before the base filter runs, so the scroll settings never appear
			// in the Properties window. A name that is not present is simply ignored.
			properties.Remove("AutoScroll");
			properties.Remove("AutoScrollMargin");
			properties.Remove("DockPadding");
			properties.Remove("AutoScrollMinSize");
			base.PreFilterProperties(properties);
		}
	}
}
