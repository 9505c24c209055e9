/*
 * A form for editing a Monitorbild. It keeps the current selection as a list of controls and hands
 * that list out only as copied arrays. It wires an embedded LupeBerueEingabefeld input field and,
 * on Load, an owned Toolbox window to itself. Load copies MonitorBildType, ESTWName, MonitorbildID
 * and EditorMode into the input field once, so these must be set before the form is shown; the
 * plain setters here do not forward later changes. After most interactions, keyboard focus is
 * returned to the input field's command line.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;

namespace ESTWSpurplanEditor
{
	public partial class MonitorbildEditor : System.Windows.Forms.Form,IMonitorbildEditor
	{

		public FadenkreuzCursorType FadenkreuzCursorType { get => m_FadenkreuzCursorType; set => m_FadenkreuzCursorType = value; }

		public bool ShowGrid { get => m_bGrid; set => m_bGrid = value; }
		public Cursor SavedCursor { get => m_SavedCursor;  set => m_SavedCursor = value;  }
		public bool EditorMode { get => m_bEditorMode;  set => m_bEditorMode = value;  }
		public string MonitorbildID { get => m_strMonitorbildId;  set => m_strMonitorbildId = value; }
		

		public MyScreen Screen { get => m_Screen; set => m_Screen = value; }

		private Form1 m_MainForm;
		private Toolbox m_Toolbox;
		private FadenkreuzCursorType m_FadenkreuzCursorType = FadenkreuzCursorType.Cross;
		/// <summary>
		/// The old x and y positions start at UNDEFPOS, which lies far below MINPOS.
		/// </summary>
		private const int UNDEFPOS = -4000000;
		private const int MAXPOS = 20000;
		private const int MINPOS = -20000;
		private int m_oldxPos = UNDEFPOS;
		private int m_oldyPos = UNDEFPOS;
		private bool m_bGrid = false;
		private Cursor m_SavedCursor;
		private bool m_bEditorMode = false;
		private bool m_bCursorUmschaltsperre = false;
		private string m_strMonitorbildId;
		private int m_iTabIndex = 0;
		private bool m_bDropDetected = false;
		private bool m_bDragRunning = false;

		/// <summary>
		/// Holds only Control instances, because ChangeSelection adds entries from a Control[];
		/// SelectedObjects relies on this when it converts the list to Control[].
		/// </summary>
		private readonly ArrayList m_SelectedObjects;
		private System.Drawing.Point m_ptMoveStartPoint = new Point(-1,-1);
		private System.Drawing.Point m_ptMoveStartPoint2 = new Point(-1,-1);
		/// <summary>
		/// Reset to -1 for both entries on every selection change.
		/// </summary>
		private int[] m_iConnectionPointIndex=new int[]{-1,-1};
		private bool m_bControlTaste;
		private int m_bUpdateRunning = 0;

		private ESTW.LayerControl m_extctrl = null;
		private ArrayList m_UserAddedSymbols = new ArrayList();

		private MonitorBildType m_MonitorBildType;
		private string m_ESTWName;
		private MyScreen m_Screen;
		/// <summary> 
		/// Erforderliche Designervariable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private ESTW.LupeBerueEingabefeld lupeEingabefeld1;

		public MonitorbildEditor()
		{
			//
			// Erforderlich für die Unterstützung des Windows Form-Designers
			//
			InitializeComponent();

			m_SelectedObjects = new ArrayList();

			// Both handlers are attached before Load runs, so input-field events reach this form
			// from construction on.
			this.lupeEingabefeld1.CopyMoveToMonitorbild += new ESTW.LupeBerueEingabefeld.CopyMoveMonitorbildHandler(CopyMoveToMonitorbild);
			this.lupeEingabefeld1.EventMonitorBildEditor += new EventHandler(lupeEingabefeld1_EventMonitorBildEditor);

		}
		void lupeEingabefeld1_EventMonitorBildEditor(object sender, EventArgs e)
		{
			// Only Ctrl+A arrives here as a KeyEventArgs and is passed to the form's own KeyDown
			// handler; any other key or event type is ignored.
			if (e is KeyEventArgs)
			{
				KeyEventArgs ke = e as KeyEventArgs;

				if (ke.KeyCode == Keys.A && ke.Control)//strg A
				{
					this.MonitorbildEditor_KeyDown(sender, ke);
				}

			}
		}

		public LupeBerueEingabefeld LupeEingabefeld
		{
			get
			{
				return this.lupeEingabefeld1;
			}

		}
		public string ESTWName
		{
			get => m_ESTWName;
			set => m_ESTWName = value;
		}

		public Form1 MainForm
		{
			get
			{
				return m_MainForm;
			}
			set
			{
				m_MainForm = value;
			}
		}



		public bool DropDetected
		{
			get
			{
				return m_bDropDetected;
			}
			set
			{
				m_bDropDetected = value;
			}
		}

		public int UpdateRunning
		{
			get => m_bUpdateRunning;
			set => m_bUpdateRunning = value;
		}

		/// <summary>
		/// Returns a new array on each call, so callers can change the result without touching the
		/// stored selection.
		/// </summary>
		public Control[] SelectedObjects
		{
			get
			{
				if(m_SelectedObjects.Count==0)
				{
					return new Control[]{};
				}
				else
				{
					return (Control[])m_SelectedObjects.ToArray(typeof(Control));
				}
			}
		}
		public void ChangeSelection(Control[] remove, Control[] add)
		{
			// Because the list is cleared first, the removal loop below finds nothing, and the new
			// selection is built from add alone.
			m_SelectedObjects.Clear();
			m_iConnectionPointIndex=new int[]{-1,-1};

			int a = 0;
			if (remove != null)	a = remove.Length;
			int b = 0;
			if (add != null) b = add.Length;

			for (int i = 0; i < a; ++i)
			{
				if (remove != null)
				{
					m_SelectedObjects.Remove(remove[i]);
				}
			}
			for (int i = 0; i < b; ++i)
			{
				if (add != null)
				{
					// Only remove[0] is compared, e.g. remove={A}, add={A,B} gives the selection
					// {B}.
					if (remove != null && remove.Length > 0 && remove[0] == add[i])
					{
						//Control ist schon selektiert, doppelte Eintragung verhindern
					}
					else
					{
						m_SelectedObjects.Add(add[i]);
					}
				}
			}
			// Receives the removed controls; this runs after the list already holds the new
			// selection.
			this.UpdateSelections(remove);
			if (this.lupeEingabefeld1 != null && this.lupeEingabefeld1.CmdLine != null)
			{
				if (!this.lupeEingabefeld1.CmdLine.Focused)
				{
					this.lupeEingabefeld1.CmdLine.Focus();
				}
			}
		}


		/// <summary>
		/// The elements placed on the picture's LayerControl (nested LayerControl instances are left
		/// out); the result is never null.
		/// </summary>
		public UiBase[] AllControls
		{
			get
			{
				List<UiBase> res = new List<UiBase>();
				// Needs m_extctrl to be set; it starts as null here. Each layered control is read
				// through the index, and LayerControl instances are skipped even though they pass
				// the UiBase test.
				for (int i = 0, c = m_extctrl.LayerControlCount; i < c; ++i)
				{
					if (m_extctrl.GetLayeredControl(i) is UiBase)
					{
						if (!(m_extctrl.GetLayeredControl(i) is LayerControl))
						{
							res.Add(m_extctrl.GetLayeredControl(i));
						}
					}
				}
				if (res.Count == 0)
				{
					return new UiBase[] { };
				}
				else
					return res.ToArray();
			}
		}

		public ArrayList UserAddedSymbols
		{
			get
			{
				return m_UserAddedSymbols;
			}
			set
			{
				m_UserAddedSymbols = value;
			}
		}

		public bool DragRunning
		{
			get { return m_bDragRunning; }
			set { m_bDragRunning = value; }
		}

		public MonitorBildType MonitorBildType
		{
			get
			{
				return m_MonitorBildType;
			}
			set
			{
				m_MonitorBildType = value;
			}
		}

		private void MonitorbildEditor_Load(object sender, System.EventArgs e)
		{
			// Takes the shared Form1 instance rather than relying on a caller having set MainForm.
			this.MainForm = Form1.m_uniqueInstance;

			this.m_Toolbox = new Toolbox();
			this.m_Toolbox.GridDistanceChanged += new EventHandler(this.m_toolbox_GridDistanceChanged);
			this.m_Toolbox.VerticalOffsetChanged += new EventHandler(this.m_toolbox_VerticalOffsetChanged);
			// The Toolbox is given this view before it is shown and before ActualizeGrid is called
			// below.
			this.m_Toolbox.SetMonitorView(this);
			this.m_Toolbox.EventMouseMove += new MouseEventHandler(m_toolbox_EventMouseMove);
			this.m_Toolbox.Show(this);//owned by this form, else sometimes the toolbox is hidden behind the other windows
			this.m_Toolbox.BringToFront();

			lupeEingabefeld1.SetMonitorView(this);
			lupeEingabefeld1.EditorMode = this.EditorMode;
			lupeEingabefeld1.DragEnterMonitorbild += LupeEingabefeld1OnDragEnterMonitorbild;
			lupeEingabefeld1.DragLeaveMonitorbild += LupeEingabefeld1OnDragLeaveMonitorbild;
			lupeEingabefeld1.MonitorBildType = this.MonitorBildType;
			lupeEingabefeld1.ESTWName = this.ESTWName;
			lupeEingabefeld1.MBStellbefehl = this.MonitorbildID;

			// Elements are added before the grid is refreshed, so ActualizeGrid works on the
			// finished picture.
			AddMonitorElements();
			this.m_Toolbox.ActualizeGrid();

			// Pulls the exit button back inside the screen with a 50-pixel margin, e.g. screen
			// width 1920, button width 100 at X=1850 ends at 1950 > 1920, so X becomes
			// 1920-150=1770.
			if (this.lupeEingabefeld1.buttonExit.Location.X + this.lupeEingabefeld1.buttonExit.Width > MyScreen.FromControl(this).Bounds.Width)
			{
				this.lupeEingabefeld1.buttonExit.Location = new Point(MyScreen.FromControl(this).Bounds.Width - (this.lupeEingabefeld1.buttonExit.Width + 50), this.lupeEingabefeld1.buttonExit.Location.Y);
			}

			if (this.lupeEingabefeld1 != null && this.lupeEingabefeld1.CmdLine != null)
			{
				if (!this.lupeEingabefeld1.CmdLine.Focused)
				{
					this.lupeEingabefeld1.CmdLine.Focus();
				}
			}
		}

		/// <summary>
		/// Entering and leaving the picture during a drag both clear DragRunning; neither handler
		/// sets it to true.
		/// </summary>
		private void LupeEingabefeld1OnDragLeaveMonitorbild(object sender, EventArgs eventArgs)
		{
			this.DragRunning = false;
		}

		private void LupeEingabefeld1OnDragEnterMonitorbild(object sender, DragEventArgs dragEventArgs)
		{
			this.DragRunning = false;
		}
	}
}
