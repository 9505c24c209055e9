using System.Collections;
using System.Windows.Forms.Design;

namespace ESTW
{
	/// <summary>
	/// Designer of the ESTW element controls for design time
	/// </summary>
	public class UiBaseDesigner : ControlDesigner
	{
		public UiBaseDesigner()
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
			properties.Remove("AutoScroll");
			properties.Remove("AutoScrollMargin");
			properties.Remove("DockPadding");
			properties.Remove("AutoScrollMinSize");
			base.PreFilterProperties(properties);
		}
	}
}
