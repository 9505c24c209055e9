using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// Drop-down of the EstwColorEditor: one tab lists the ESTW colours (AllEstwColorDefinitions),
	/// one the web colours. A click or Return picks the colour and closes the drop-down.
	/// </summary>
	public class EstwColorUi : Control
	{
		private IWindowsFormsEditorService m_editorService;

		private object m_value;

		private readonly EstwColorEditorTabControl m_tabControl = new EstwColorEditorTabControl();
		private readonly EstwColorEditorListBox m_listBoxEstw = new EstwColorEditorListBox();
		private readonly EstwColorEditorListBox m_listBoxWeb = new EstwColorEditorListBox();

		/// <summary>
		/// Builds the drop-down for the given editor
		/// </summary>
		/// <param name="editor">Owning editor</param>
		public EstwColorUi(EstwColorEditor editor)
		{
			foreach (FieldInfo field in typeof(AllEstwColorDefinitions).GetFields(BindingFlags.Public | BindingFlags.Static))
			{
				if (field.FieldType == typeof(Color))
				{
					m_listBoxEstw.Items.Add(new ColorEntry(field.Name, (Color)field.GetValue(null)));
				}
			}
			foreach (KnownColor known in Enum.GetValues(typeof(KnownColor)))
			{
				Color color = Color.FromKnownColor(known);
				if (!color.IsSystemColor)
				{
					m_listBoxWeb.Items.Add(new ColorEntry(color.Name, color));
				}
			}

			AddPage("ESTW", m_listBoxEstw);
			AddPage("Web", m_listBoxWeb);

			m_tabControl.Dock = DockStyle.Fill;
			Controls.Add(m_tabControl);
			Size = new Size(202, 202);
		}

		private void AddPage(string strTitle, EstwColorEditorListBox listBox)
		{
			listBox.Dock = DockStyle.Fill;
			listBox.BorderStyle = BorderStyle.None;
			listBox.DrawMode = DrawMode.OwnerDrawFixed;
			listBox.DrawItem += new DrawItemEventHandler(OnListBoxDrawItem);
			listBox.Click += new EventHandler(OnListBoxClick);
			listBox.KeyDown += new KeyEventHandler(OnListBoxKeyDown);

			TabPage page = new TabPage(strTitle);
			page.Controls.Add(listBox);
			m_tabControl.TabPages.Add(page);
		}

		/// <summary>
		/// The chosen colour (an EstwColor), or the value passed to Start if none was chosen
		/// </summary>
		public object Value
		{
			get { return m_value; }
		}

		/// <summary>
		/// Prepares the drop-down for one edit
		/// </summary>
		/// <param name="editorService">Service that shows the drop-down</param>
		/// <param name="value">Current value</param>
		public void Start(IWindowsFormsEditorService editorService, object value)
		{
			m_editorService = editorService;
			m_value = value;

			m_listBoxEstw.SelectedIndex = -1;
			m_listBoxWeb.SelectedIndex = -1;
			if (value is EstwColor)
			{
				Color color = (EstwColor)value;
				SelectColor(m_listBoxEstw, color);
				SelectColor(m_listBoxWeb, color);
			}
		}

		/// <summary>
		/// Ends the edit
		/// </summary>
		public void End()
		{
			m_editorService = null;
			m_value = null;
		}

		private static void SelectColor(ListBox listBox, Color color)
		{
			for (int i = 0; i < listBox.Items.Count; i++)
			{
				if (((ColorEntry)listBox.Items[i]).Color.ToArgb() == color.ToArgb())
				{
					listBox.SelectedIndex = i;
					return;
				}
			}
		}

		private void OnListBoxDrawItem(object sender, DrawItemEventArgs e)
		{
			if (e.Index < 0)
			{
				return;
			}

			ListBox listBox = (ListBox)sender;
			ColorEntry entry = (ColorEntry)listBox.Items[e.Index];

			e.DrawBackground();
			Rectangle swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 22, e.Bounds.Height - 4);
			using (SolidBrush brush = new SolidBrush(entry.Color))
			{
				e.Graphics.FillRectangle(brush, swatch);
			}
			e.Graphics.DrawRectangle(SystemPens.WindowText, swatch);
			using (SolidBrush textBrush = new SolidBrush(e.ForeColor))
			{
				e.Graphics.DrawString(entry.Name, listBox.Font, textBrush, swatch.Right + 4, e.Bounds.Y);
			}
		}

		private void OnListBoxClick(object sender, EventArgs e)
		{
			Pick((ListBox)sender);
		}

		private void OnListBoxKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Pick((ListBox)sender);
			}
		}

		private void Pick(ListBox listBox)
		{
			if (listBox.SelectedItem != null)
			{
				m_value = new EstwColor(((ColorEntry)listBox.SelectedItem).Color);
				if (m_editorService != null)
				{
					m_editorService.CloseDropDown();
				}
			}
		}

		/// <summary>
		/// A named colour of the lists
		/// </summary>
		private sealed class ColorEntry
		{
			public readonly string Name;
			public readonly Color Color;

			public ColorEntry(string strName, Color color)
			{
				Name = strName;
				Color = color;
			}

			public override string ToString()
			{
				return Name;
			}
		}
	}
}
