/*
 * Handles mouse, key, layout and disposal for the editor form on which display elements are
 * selected and dragged. It also defines a property grid that forwards mouse moves from its inner
 * child controls through its own events, and a data object for a text field. A left click on empty
 * space clears the selection and hands the removed controls to UpdateSelections, which repaints
 * selection borders and syncs the toolbox property grid and rotation angle. A left click on a
 * control while a selection exists records a drag start point; mouse move and mouse leave reset it
 * to (-1,-1), which marks "no drag". UpdateRunning is raised and lowered around the selection
 * work.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Summary description for MonitorbildEditor.
    /// </summary>
    public partial class MonitorbildEditor : System.Windows.Forms.Form, IMonitorbildEditor
    {
        #region Private Methods

        /// <summary>
        /// Swaps in an arrow cursor when leaving the form while a toolbox is open, and ends any
        /// pending drag when the pointer is outside the area above the magnifier panel.
        /// </summary>
        private void MonitorbildEditor_MouseLeave(object sender, EventArgs e)
        {
            if (m_Toolbox != null)
            {
                // Compares the screen cursor position with the form size, so leaving past the
                // right or bottom edge counts; leaving past the left or top edge does not.
                if (Cursor.Position.X > Size.Width || Cursor.Position.Y > Size.Height)
                {
                    // The cursor is saved only once, so a second leave cannot overwrite the saved
                    // cursor with the arrow set here.
                    if (SavedCursor == null)
                    {
                        SavedCursor = Cursor;
                        Cursor = Cursors.Arrow;
                    }
                }
            }

            // Covers the form from its top edge down to the top of the docked magnifier panel,
            // which is the drawing area.
            Rectangle re = new Rectangle(0, 0, Size.Width, lupeEingabefeld1.Location.Y);
            if (re.Contains(Control.MousePosition) == false)
            {
                m_ptMoveStartPoint = new Point(-1, -1);
            }
        }

        private void MonitorbildEditor_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any move without the left button held cancels a drag start, so a later click starts
            // fresh.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                m_ptMoveStartPoint = new Point(-1, -1);
            }
            if (m_Toolbox != null)
            {
                if (m_Toolbox.statusStrip1.Items.Count > 0)
                {
                    m_Toolbox.statusStrip1.Items[0].Text = "Pos X: " + e.X + " Pos Y: " + e.Y;
                    // Converts the form-relative position to a scaled screen position; for example
                    // e.X = 100, Location.X = 20 and a scaling factor of 1.25 give (100 + 20) *
                    // 1.25 = 150.
                    PaintCrossCursor((int)((e.X + Location.X) * Screen.ScalingFactor), (int)((e.Y + Location.Y) * Screen.ScalingFactor));
                }
            }
        }

        /// <summary>
        /// Event handler for mouse button press event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MonitorbildEditor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Kreuz entfernen
            RemoveCrossCursor();

            if (e.Button == MouseButtons.Left)
            {
                // Raised for the duration of the selection handling and lowered at the end; the
                // counter is checked outside this method.
                UpdateRunning++;

                // Returns the controls under the click point; an empty array means the click hit
                // empty space.
                Control[] ctrls = FindControlFromMouseCursorPosition(e.X, e.Y);

                int i = ctrls.Length;

                if (i > 0)
                {
                    if (m_SelectedObjects.Count > 0)
                    {
                        // Only the first press records a start point, so repeated presses during
                        // one drag keep the original origin.
                        if (m_ptMoveStartPoint.Equals(new Point(-1,-1)))
                        {
                            m_ptMoveStartPoint = new Point(e.X, e.Y);
                        }
                    }
                }
                else
                {
                    // Objektdaten im Property Grid löschen
                    Control[] removedCtrls = (Control[])m_SelectedObjects.ToArray(typeof(Control));

                    // The removed controls are copied before clearing, so UpdateSelections can
                    // still remove their borders.
                    m_SelectedObjects.Clear();
                    // Both connection point indexes are reset to -1, meaning no connection point
                    // is selected.
                    m_iConnectionPointIndex = new int[] { -1, -1 };
                    UpdateSelections(removedCtrls);
                }

                UpdateRunning--;
            }
        }

        /// <summary>
        /// Removes the selection look from removedCtrls, paints borders on the current selection
        /// and syncs the toolbox: with exactly one selected control the property grid shows it and
        /// its rotation angle; otherwise the grid is cleared and the angle is set to 0.
        /// </summary>
        public void UpdateSelections(Control[] removedCtrls)
        {
            // Kreuz entfernen
            RemoveCrossCursor();

            UpdateRunning++;

            // Each removed control is cast to UiBase, so every entry must derive from it.
            if (removedCtrls != null && removedCtrls.Length > 0)
            {
                int jj = removedCtrls.Length;
                for (int ii = 0; ii < jj; ii++)
                {
                    UiBase ctrlBaseRemovedCtrls = (UiBase)removedCtrls[ii];
                    ctrlBaseRemovedCtrls.PaintSelectionBorder = false;
                    ctrlBaseRemovedCtrls.SelectionRectangleIndex = -1;
                    ctrlBaseRemovedCtrls.Invalidate();
                }
            }

            int counter = m_SelectedObjects.Count;
            UiBase ctrlBase = null;
            // A Bildeinblendung is dropped from the selection whenever other objects are selected
            // with it; counter is re-read after each removal so the loop bound follows the
            // shrinking list.
            for (int i = 0; i < counter; i++)
            {
                ctrlBase = (UiBase)SelectedObjects[i];
                if (ctrlBase is Bildeinblendung && counter > 1)
                {
                    m_SelectedObjects.Remove(ctrlBase);
                    counter = m_SelectedObjects.Count;
                }
            }
            counter = m_SelectedObjects.Count;
            for (int i = 0; i < counter; i++)
            {
                ctrlBase = (UiBase)SelectedObjects[i];
                ctrlBase.PaintSelectionBorder = true;
                ctrlBase.SelectionRectangleIndex = -1;
                ctrlBase.Invalidate();
            }

            // After the loop ctrlBase holds the last selected control, which is the only one when
            // counter is 1.
            if (counter == 1)
            {
                // Objektdaten im Property Grid anzeigen
                m_Toolbox.PropertyGrid.SelectedObject = ctrlBase;
                // Rotation is only offered for a single selection, so the button is enabled here
                // and disabled in the other branch.
                m_Toolbox.EnableDisableDrehwinkelButton = true;
                if (ctrlBase != null)
                {
                    // SetDrehwinkel is called only when the angle differs, avoiding a needless
                    // toolbox update.
                    if (m_Toolbox.Drehwinkel != ctrlBase.RotationAngle)
                    {
                        m_Toolbox.SetDrehwinkel(ctrlBase.RotationAngle);
                    }
                }
            }
            else
            {
                // Objektdaten im Property Grid löschen
                m_Toolbox.PropertyGrid.SelectedObject = null;

                m_Toolbox.EnableDisableDrehwinkelButton = false;
                if (m_Toolbox.Drehwinkel != 0)
                {
                    m_Toolbox.Drehwinkel = 0;
                }
            }

            // Repaints the drawing layer so border changes become visible at once.
            m_extctrl.Invalidate();
            UpdateRunning--;
        }

        /// <summary>
        /// Tracks whether the Ctrl modifier is still held after any key is released; e.Control is
        /// true while Ctrl is down.
        /// </summary>
        private void MonitorbildEditor_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.Control == false)
            {
                // Control key was released
                m_bControlTaste = false;
            }
            else
            {
                m_bControlTaste = true;
            }
        }

        /// <summary>
        /// Puts every UiBase child back at its OldLocation after a layout pass, then repaints the
        /// form and all children.
        /// </summary>
        private void MonitorbildEditor_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
        {
            int cnt = Controls.Count;
            // refresh monitorbild
            for (int i = 0; i < cnt; i++)
            {
                Control toolCtrl = Controls[i];
                UiBase ctrlBase = toolCtrl as UiBase;
                if (ctrlBase != null)
                {
                    // Controls that are not UiBase, such as the magnifier panel, are left where
                    // layout placed them.
                    ctrlBase.SetBaseLocation = new Point(ctrlBase.OldLocation.X, ctrlBase.OldLocation.Y);
                }
            }

            Invalidate(true);
        }

        /// <summary>
        /// Unhooks the form's handlers from the drawing layer and the magnifier panel before base
        /// disposal, so neither calls back into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
                components = null;
            }

            if (this.m_extctrl != null)
            {
                // Every handler is removed before m_extctrl is disposed and set to null, so a
                // second Dispose call skips this block.
                this.m_extctrl.DragDrop -= MonitorbildEditor_DragDrop;
                this.m_extctrl.DragEnter -= MonitorbildEditor_DragEnter;
                this.m_extctrl.DragLeave -= MonitorbildEditor_DragLeave;
                this.m_extctrl.MouseDown -= MonitorbildEditor_MouseDown;
                this.m_extctrl.MouseUp -= MonitorbildEditor_MouseUp;
                this.m_extctrl.MouseMove -= MonitorbildEditor_MouseMove;
                this.m_extctrl.PrePaint -= LayerControl_PrePaint;
                this.m_extctrl.Dispose();
                this.m_extctrl = null;
            }

            // The panel is only unsubscribed and dereferenced here; it sits in Controls, so
            // base.Dispose disposes it with the form's other children.
            if (lupeEingabefeld1 != null)
            {
                lupeEingabefeld1.DragEnterMonitorbild -= LupeEingabefeld1OnDragEnterMonitorbild;
                lupeEingabefeld1.DragLeaveMonitorbild -= LupeEingabefeld1OnDragLeaveMonitorbild;
                lupeEingabefeld1 = null;
            }

            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lupeEingabefeld1 = new ESTW.LupeBerueEingabefeld();
            this.SuspendLayout();
            // 
            // lupeEingabefeld1
            // 
            this.lupeEingabefeld1.BackColor = System.Drawing.Color.Black;
            this.lupeEingabefeld1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lupeEingabefeld1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lupeEingabefeld1.EditorMode = false;
            this.lupeEingabefeld1.Location = new System.Drawing.Point(0, 799);
            this.lupeEingabefeld1.Margin = new System.Windows.Forms.Padding(0);
            this.lupeEingabefeld1.Name = "lupeEingabefeld1";
            this.lupeEingabefeld1.Size = new System.Drawing.Size(1280, 225);
            this.lupeEingabefeld1.TabIndex = 1;
            this.lupeEingabefeld1.EventCloseLe += new System.EventHandler(this.lupeEingabefeld1_EventClose);
            this.lupeEingabefeld1.EventMouseMove += new System.Windows.Forms.MouseEventHandler(this.lupeEingabefeld1_EventMouseMove);
            this.lupeEingabefeld1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.lupeEingabefeld1.MonitorBildType = ESTW.ClientServerInterfaces.MonitorBildType.MagnifyDisplay;
            // 
            // MonitorbildEditor
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(1280, 1024);
            this.Controls.Add(this.lupeEingabefeld1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "MonitorbildEditor";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "MonitorbildEditor";
            this.Load += new System.EventHandler(this.MonitorbildEditor_Load);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseUp);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_Paint);
            this.DragLeave += new System.EventHandler(this.MonitorbildEditor_DragLeave);
            this.MouseEnter += new System.EventHandler(this.MonitorbildEditor_MouseEnter);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.MonitorbildEditor_Layout);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MonitorbildEditor_DragDrop);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MonitorbildEditor_KeyUp);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.MonitorbildEditor_GiveFeedback);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.MonitorbildEditor_QueryContinueDrag);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MonitorbildEditor_MouseMove);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MonitorbildEditor_KeyDown);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.MonitorbildEditor_DragOver);
            this.ResumeLayout(false);

        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Summary description for PropertyGrid.
    /// </summary>
    [Designer(typeof(EstwPropertyGridDesigner))]
    public class MyPropertyGrid : ESTW.EstwPropertyGrid
    {
        /// <summary>
        /// Intercepts the Windows mouse move message (WM_MOUSEMOVE, 0x0200) and raises
        /// EventMouseMove with the cursor in client coordinates; the message is not passed to the
        /// base class, so its own handling of mouse moves is skipped.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]
        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void WndProc(ref Message m)
        {
            int Key = m.Msg;
            if (Key == 0x0200)
            {
                // The position is read from the current cursor rather than from the message
                // parameters.
                Point p = base.PointToClient(Cursor.Position);
                MouseEventArgs me = new MouseEventArgs(Control.MouseButtons, 0, p.X, p.Y, 0);
                if (EventMouseMove != null) EventMouseMove(this, me);
            }
            else
            {
                // All other messages get the normal PropertyGrid handling.
                base.WndProc(ref m);
            }
        }

        [System.Security.Permissions.PermissionSet(System.Security.Permissions.SecurityAction.LinkDemand, Name = "FullTrust")]
        protected override void OnMouseMove(MouseEventArgs me)
        {
            // The base method is not called, so only EventMouseMove subscribers are notified.
            if (EventMouseMove != null) EventMouseMove(this, me);
        }

        /// <summary>
        /// Wires the grid's own mouse events and those of its inner child controls to the ESTW
        /// events.
        /// </summary>
        public MyPropertyGrid()
        {
            MouseMove += MyPropertyGrid_MouseMove;
            MouseEnter += MyPropertyGrid_MouseEnter;
            AddMouseEvents();
        }
        #region MouseEvents
        private void MyPropertyGrid_MouseEnter(object sender, EventArgs e)
        {
            if (EventMouseEnter != null)
                EventMouseEnter(this, e);
        }

        private void MyPropertyGrid_MouseMove(object sender, MouseEventArgs e)
        {
            if (EventMouseMove != null) EventMouseMove(this, e);
        }


        #region PropertyGrid Events
        /// <summary>
        /// These events hide inherited members of the same names, so handlers added through a
        /// base-typed reference do not receive these notifications.
        /// </summary>
        [Category("ESTW Events"),
         Description("MouseMove event of Form")]
        public new event MouseEventHandler EventMouseMove;
        [Category("ESTW Events"),
        Description("MouseEnter event of Form")]
        public new event EventHandler EventMouseEnter;
        #endregion
        #endregion

        /// <summary>
        /// WinForms does not pass mouse events from child controls to their parent, so the grid's
        /// inner controls are found by reflection and hooked one by one.
        /// </summary>
        private void AddMouseEvents()
        {
            Type t = this.GetType().BaseType;

            // Climbs from this class past EstwPropertyGrid to the type that declares the private
            // fields.
            t = t.BaseType;
            // Reads the private fields "doccomment", "gridView" and "hotcommands" by reflection
            // from the type two levels above this class (.NET Framework's PropertyGrid). A field
            // the runtime's PropertyGrid does not have (Mono names them otherwise) is skipped, so
            // moves over that part of the grid are not reported.
            System.Reflection.FieldInfo tt = t.GetField("doccomment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            Control ctrl = (Control)tt?.GetValue(this);
            if (ctrl != null)
            {
            ctrl.MouseMove += fieldData_MouseMove;
            ctrl.MouseEnter += fieldData_MouseEnter;

            Type tttt = ctrl.GetType();
            // The description label sits inside the comment pane, so it is read from that
            // control's own type and hooked as well.
            tt = tttt.GetField("m_labelDesc", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ctrl = (Control)tt?.GetValue(ctrl);
            if (ctrl != null)
            {
            ctrl.MouseMove += fieldData_MouseMove;
            ctrl.MouseEnter += fieldData_MouseEnter;
            }
            }

            tt = t.GetField("gridView", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ctrl = (Control)tt?.GetValue(this);
            if (ctrl != null)
            {
            ctrl.MouseMove += fieldData_MouseMove;
            ctrl.MouseEnter += fieldData_MouseEnter;
            }

            tt = t.GetField("hotcommands", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            ctrl = (Control)tt?.GetValue(this);
            if (ctrl != null)
            {
            ctrl.MouseMove += fieldData_MouseMove;
            ctrl.MouseEnter += fieldData_MouseEnter;
            }
        }

        /// <summary>
        /// Forwards with this grid as sender, so subscribers see the grid and not the inner
        /// control.
        /// </summary>
        private void fieldData_MouseEnter(object sender, EventArgs e)
        {
            if (null != EventMouseEnter)
            {
                EventMouseEnter(this, e);
            }
        }

        /// <summary>
        /// The coordinates in e stay relative to the inner control that raised the move, not to the
        /// grid.
        /// </summary>
        private void fieldData_MouseMove(object sender, MouseEventArgs e)
        {
            if (null != EventMouseMove)
            {
                EventMouseMove(this, e);
            }
        }
    }

    /// <summary>
    /// Holds position, angle, text, color and command data of a text field and records in
    /// IsTextChanged whether text or color were changed after being set.
    /// </summary>
    public class TextfeldObj : IUniqueID, ITextChangeProvider, IDataProvider
    {
        #region Members
        private string m_Id;
        private string m_Text;
        private bool m_bIsTextChanged;
        private int m_xPos;
        private int m_yPos;
        private int m_Winkel;
        private string m_strEstwStellbefehl;
        private string m_strName;
        private bool m_bSupportBhfMenu;
        #endregion Members
        #region Properties
        /// <summary>
        /// Every instance reports itself as a unique ID holder.
        /// </summary>
        public bool IsUniqueID()
        {
            return true;
        }

        /// <summary>
        /// ID and Id read and write the same backing field.
        /// </summary>
        public string ID
        {
            get
            {
                return Id;
            }
            set
            {
                Id = value;
            }
        }
        public string Id
        {
            get
            {
                return m_Id;
            }
            set
            {
                m_Id = value;
            }
        }

        /// <summary>
        /// Text fields start white, so white counts as the unchanged color.
        /// </summary>
        private EstwColor m_TextColor = EstwColor.WhiteColor;
        public EstwColor TextColor
        {
            get
            {
                return m_TextColor;
            }
            set
            {
                if (m_TextColor != value)
                {
                    // Changing to any non-white color sets the flag; changing back to white leaves
                    // it set, because nothing here clears it.
                    if (value != EstwColor.WhiteColor)
                    {
                        IsTextChanged = true;
                    }
                    m_TextColor = value;
                }
            }
        }

        /// <summary>
        /// Pos X
        /// </summary>
        public int XPos
        {
            get
            {
                return m_xPos;
            }
            set
            {
                m_xPos = value;
            }
        }
        /// <summary>
        /// Pos Y
        /// </summary>
        public int YPos
        {
            get
            {
                return m_yPos;
            }
            set
            {
                m_yPos = value;
            }
        }

        public int Winkel
        {
            get
            {
                return m_Winkel;
            }
            set
            {
                m_Winkel = value;
            }
        }

        /// <summary>
        /// not supported, always returns null
        /// </summary>
        public string Stellbefehl
        {
            // Reads always yield null and writes are discarded; EstwStellbefehl holds the actual
            // command.
            get
            {
                return null;
            }
            set
            {
                // not needed
            }
        }

        public string EstwStellbefehl
        {
            get
            {
                return m_strEstwStellbefehl;
            }
            set
            {
                m_strEstwStellbefehl = value;
            }
        }

        public bool SupportBhfMenu
        {
            get
            {
                return m_bSupportBhfMenu;
            }
            set
            {
                m_bSupportBhfMenu = value;
            }
        }

        public string Name
        {
            get
            {
                return m_strName;
            }
            set
            {
                m_strName = value;
            }
        }
        public string Text
        {
            get
            {
                return m_Text;
            }
            set
            {
                if (m_Text != value)
                {
                    // The first assignment from null or empty does not count as a change: null to
                    // "A" leaves the flag as it was, while "A" to "B" sets it.
                    if (string.IsNullOrEmpty(m_Text) == false)
                    {
                        // Ausnahme
                        IsTextChanged = true;
                    }

                    m_Text = value;
                }
            }
        }
        /// <summary>
        /// Set by the Text and TextColor setters and only cleared by writing false here.
        /// </summary>
        public bool IsTextChanged
        {
            get { return m_bIsTextChanged; }
            set { m_bIsTextChanged = value; }
        }
        #endregion Properties
    }
}
