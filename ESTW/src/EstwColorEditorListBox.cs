using System.Windows.Forms;

namespace ESTW
{
	/// <summary>
	/// Estw ListBox control
	/// </summary>
	public class EstwColorEditorListBox : ListBox
	{
		/// <summary>
		/// Treats the Return key as an input key
		/// </summary>
		/// <param name="keyData">Key data</param>
		/// <returns>True if the key is an input key</returns>
		protected override bool IsInputKey(Keys keyData)
		{
			Keys myKey = keyData;

			// Returning true keeps Enter from being handled as a dialog key, so it reaches the
			// list box's own key events.
			if (myKey == Keys.Return)
			{
				return true;
			}

			return base.IsInputKey(keyData);
		}
	}
}
