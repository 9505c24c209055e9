/*
 * Runs the tool window that sits beside a MonitorbildEditor view and drives it. The window lets
 * the user pick the view's cursor (an arrow or one of five cross-hair kinds), lock dragging to one
 * axis, set grid spacing, vertical grid offset and snap range, rotate the selected symbol, and
 * move ESTW elements between an "available" list and a "placed" list whose entries are dragged
 * onto the view. Nearly every handler goes through m_view, so SetMonitorView must be called before
 * the form loads or any control raises an event. Two ArrayLists mirror the two element list boxes
 * index for index, and the m_bAllowCheckboxCheck flag decides which check-state changes the
 * ItemCheck handler lets through. Mouse moves over child controls, the property grid and the
 * non-client area all end in one EventMouseMove event, and many Paint handlers ask the view to
 * remove its cross cursor whenever parts of the toolbox repaint.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESTW;
using ESTW.ClientServerInterfaces;
using ESTWSpurplanEditor.Properties;

namespace ESTWSpurplanEditor
{
    #region Toolbox()


    /// <summary>
    /// Each instance serves the single view passed to SetMonitorView. The two static cursor fields
    /// are shared by every Toolbox instance, so creating a second toolbox replaces the empty cursor
    /// the first one loaded, and any cursor change in either window overwrites m_currentCursor.
    /// </summary>
    public class Toolbox : System.Windows.Forms.Form
    {
        #region private member variables

        /// <summary>
        /// Starts true and is flipped by buttonHorHilfslinien_Click. SetMonitorView then overwrites
        /// it with the main form's setting, so the initial value only matters until a view is
        /// attached.
        /// </summary>
        private bool m_bShowGrid = true;
        /// <summary>
        /// Horizontal grid line distance in pixels, default 60. Values typed into
        /// horHilfslinienTextbox1 reach it only after passing the 2..500 check in
        /// horHilfslinienTextbox1_Validating.
        /// </summary>
        private int m_horHilfslinienDistance = 60;
        /// <summary>
        /// Vertical grid offset in pixels, default 80. Values typed into vertOffset reach it only
        /// after passing the 0..300 check in vertOffset_Validating.
        /// </summary>
        private int m_vertHilfslinienOffset = 80;

        /// <summary>
        /// Stays null until SetMonitorView runs. Load, the Paint handlers and the cursor buttons
        /// all dereference it without a null check, and only the grid paths test it first.
        /// </summary>
        MonitorbildEditor m_view;
        /// <summary>
        /// Holds the objects behind listBoxElementAuswahl in the same order as the list's display
        /// strings. Every add or remove must touch both lists at the same index, or later lookups
        /// by SelectedIndex will return the wrong object.
        /// </summary>
        readonly ArrayList m_ElementAuswahl;
        /// <summary>
        /// Holds the objects behind checkedListBoxPlatzierteElemente in the same order as its
        /// items. Drag and drop, RemovePlatziertesObject and ItemCheck all index into it with
        /// list-box indices.
        /// </summary>
        readonly ArrayList m_PlatzierteElemente;
        /// <summary>
        /// Index of the chosen entry in the available list. It is -1 when nothing is chosen, and
        /// buttonMoveTo_Click refuses to act on -1.
        /// </summary>
        int m_iElementAuswahl = -1;
        /// <summary>
        /// Index of the chosen entry in the placed list, or -1 when none is chosen. While a drag
        /// runs it is frozen, because m_bAvoidSelectionDuringDragAndDrop suppresses updates from
        /// SelectedIndexChanged.
        /// </summary>
        int m_iPlatziertesElementAuswahl = -1;

        /// <summary>
        /// While true, the ItemCheck handler lets any check change through. It is set only around
        /// code that adds checked items or marks a dropped item as placed, and it is reset to false
        /// right after.
        /// </summary>
        bool m_bAllowCheckboxCheck;
        /// <summary>
        /// Last pointer position seen over the placed list, used for the drag threshold. Starting
        /// at (-1,-1) means a first move to (0,0) differs by only 1 on each axis and starts no
        /// drag, while a move to (5,5) does.
        /// </summary>
        System.Drawing.Point m_oldMousePos=new Point(-1,-1);
        /// <summary>
        /// Set in QueryContinueDrag when a drag is cancelled, and read and cleared in the MouseMove
        /// handler after DoDragDrop returns. This lets the handler tell the user why the drag
        /// ended.
        /// </summary>
        bool m_DragDropCanceled;

        /// <summary>
        /// When true, moves are limited to the horizontal axis. The two axis flags are kept
        /// mutually exclusive by the two toggle button handlers.
        /// </summary>
        bool m_bNurHorizontalBewegungErlaubt;
        bool m_bNurVertikalBewegungErlaubt;

        /// <summary>
        /// Snap range in pixels, default 10. TextboxFangbereich_Validating only accepts 0..20, and
        /// SetMonitorView replaces the default with the main form's value.
        /// </summary>
        private int m_Fangbereich = 10;

        /// <summary>
        /// Rotation angle in degrees. The rotate buttons only step between the twelve values 0, 27,
        /// 63, 90, 117, 153, 180, 207, 243, 270, 297 and 333.
        /// </summary>
        int m_iDrehwinkel=0;
        /// <summary>
        /// True only while DoDragDrop runs. It stops list clicks during the drag from changing
        /// m_iPlatziertesElementAuswahl, so the dragged index stays valid.
        /// </summary>
        bool m_bAvoidSelectionDuringDragAndDrop;

        /// <summary>
        /// Cursor last chosen through the cursor buttons, shared across all instances. For every
        /// cross-hair kind it ends up holding the empty cursor.
        /// </summary>
        public static Cursor m_currentCursor;
        /// <summary>
        /// Cursor loaded from the EmptyCursor resource in the constructor. The cross-hair modes put
        /// it on the view, so only the cross drawn by the view shows.
        /// </summary>
        public static Cursor m_emptyCursor;

        #endregion

        /// <summary>
        /// InitializeComponent must come first, because the grid event subscriptions below need
        /// myPropertyGrid1, which it creates. The empty cursor is built from the embedded resource
        /// bytes inside a using block and stored in the static field.
        /// </summary>
        public Toolbox()
        {
            InitializeComponent();
            m_PlatzierteElemente = new ArrayList();
            m_ElementAuswahl = new ArrayList();
            using (System.IO.MemoryStream cursorStream = new System.IO.MemoryStream(Resources.EmptyCursor))
            {
                m_emptyCursor = new Cursor(cursorStream);
            }
            // Mouse moves over the property grid are passed on as toolbox moves, so EventMouseMove
            // subscribers also see positions while the pointer is over the grid.
            myPropertyGrid1.EventMouseMove += new MouseEventHandler(propertyGrid1_EventMouseMove);
            myPropertyGrid1.EventMouseEnter += new EventHandler(propertyGrid1_EventMouseEnter);
        }

        #region public properties

        /// <summary>
        /// Exposes the Info tab's property grid. The Drehwinkel setter reads its SelectedObject to
        /// decide which symbol to rotate.
        /// </summary>
        public MyPropertyGrid PropertyGrid
        {
            get
            {
                return this.myPropertyGrid1;
            }
        }

        /// <summary>
        /// The setter keeps the textbox's Text and Value in step with the field. Setting Text
        /// raises the textbox's TextChanged, which runs validation and redraws the grid through
        /// horHilfslinienTextbox1_TextChanged. The null check skips the textbox when it has not
        /// been created yet.
        /// </summary>
        public int GridDistance
        {
            get
            {
                return m_horHilfslinienDistance;
            }
            set
            {
                m_horHilfslinienDistance = value;
                if (horHilfslinienTextbox1 != null)
                {
                    horHilfslinienTextbox1.Text = m_horHilfslinienDistance.ToString();
                    horHilfslinienTextbox1.Value = m_horHilfslinienDistance;
                }
            }
        }

        /// <summary>
        /// Same pattern as GridDistance for the vertical offset. Setting vertOffset.Text also runs
        /// vertOffset_TextChanged, which validates and rebuilds the grid.
        /// </summary>
        public int GridVerticalOffset
        {
            get
            {
                return m_vertHilfslinienOffset;
            }
            set
            {
                m_vertHilfslinienOffset = value;
                if (vertOffset != null)
                {
                    vertOffset.Text = m_vertHilfslinienOffset.ToString();
                    vertOffset.Value = m_vertHilfslinienOffset;
                }
            }
        }

        /// <summary>
        /// Read-only from outside. The flag is written directly through the field by the two axis
        /// buttons.
        /// </summary>
        public bool IsNurHorizontalBewegungErlaubt
        {
            get
            {
                return m_bNurHorizontalBewegungErlaubt;
            }			
        }
		
        /// <summary>
        /// Unlike the horizontal flag, this one also has a public setter, and buttonNoHori_Click
        /// goes through it.
        /// </summary>
        public bool IsNurVertikalBewegungErlaubt
        {
            get
            {
                return m_bNurVertikalBewegungErlaubt;
            }
            set
            {
                m_bNurVertikalBewegungErlaubt = value;
            }
        }

        /// <summary>
        /// Drehwinkel which is shown in the Drehwinkelbutton Textfield. 
        /// The property handles the Text and the Int value
        /// </summary>
        public int Drehwinkel
        {
            // Returns the stored angle. The getter never reads the textbox, so its display text
            // has no effect on the value.
            get
            {
                return m_iDrehwinkel;
            }
            set
            {
                // Order matters: the field and text are updated first and the rotation comes
                // after. The cast assumes the property grid shows a UiBase and throws
                // InvalidCastException for any other object, and m_view must already be set. With
                // nothing selected, only the display changes.
                m_iDrehwinkel = value;
                DrehwinkelTextbox.Text = m_iDrehwinkel+"°";

                if (myPropertyGrid1.SelectedObject != null)
                {
                    ESTW.UiBase selectedObject = (ESTW.UiBase)myPropertyGrid1.SelectedObject;
                    m_view.Rotate(m_iDrehwinkel, selectedObject.Name);
                }
            }
        }

        /// <summary>
        /// Updates the angle and its display without calling m_view.Rotate, so no symbol is turned.
        /// For example, SetDrehwinkel(90) shows "90°" and leaves the view untouched.
        /// </summary>
        public void SetDrehwinkel(int newValue)
        {
            m_iDrehwinkel = newValue;
            DrehwinkelTextbox.Text = m_iDrehwinkel + "°"; //The ° character is not necessary but good to see if it's an angle
        }

        /// <summary>
        /// Set or get the fangbereich (in pixel) for ending drag and drop.
        /// Values from 0...20 are allowed.
        /// </summary>
        public int Fangbereich
        {
            // Returns the snap range last accepted through validation or set by SetMonitorView.
            get
            {
                return m_Fangbereich;
            }
            set
            {
                // Assigns without a range check. The 0..20 limit is enforced only when the user
                // types into TextboxFangbereich. Setting Text also raises TextChanged, which calls
                // Validate.
                m_Fangbereich = value;
                if (TextboxFangbereich != null)
                {
                    TextboxFangbereich.Text = m_Fangbereich.ToString();
                    TextboxFangbereich.Value = m_Fangbereich;
                }
            }
        }

        

        #endregion
        //Mouseenter doesn't work once the mouse is hovering a control in the tool box, thus labels and the groupboxes
        //upon the control are refreshed in order to view invalidate effect

        private void propertyGrid1_EventMouseEnter(object sender, EventArgs e)
        {
            // Invalidating the toolbox and all its children causes their Paint handlers to run,
            // and each of those asks the view to remove its cross cursor.
            this.Invalidate(true);
        }

        /// <summary>
        /// Converts the screen pointer into toolbox client coordinates before forwarding. Because
        /// the sender passed on is null, Toolbox_MouseMove builds its own arguments again from
        /// Cursor.Position.
        /// </summary>
        private void propertyGrid1_EventMouseMove(object sender, MouseEventArgs e)
        {
            System.Drawing.Point pt = this.PointToClient(Cursor.Position);
            System.Windows.Forms.MouseEventArgs args = new System.Windows.Forms.MouseEventArgs(Control.MouseButtons, 0, pt.X, pt.Y, 0);

            Toolbox_MouseMove(null, args);
        }
        /// <summary>
        /// Must run before the form is shown, because Toolbox_Load calls PerformRefresh, which uses
        /// m_view. It copies the main form's grid visibility and snap range, and then the
        /// per-picture grid settings.
        /// </summary>
        public void SetMonitorView(MonitorbildEditor view)
        {
            m_view = view;
            // Hands the view to the distance textbox before any grid value is set, so that its own
            // logic can reach the view when the setters below change its text.
            horHilfslinienTextbox1.SetMonitorView(m_view);
            this.ShowGrid = m_view.MainForm.ShowGrid;
            this.Fangbereich = m_view.MainForm.Fangbereich;

            // Magnify displays and range overviews keep separate grid distance and offset values
            // on the main form. For any other picture type the defaults of 60 and 80 stay in
            // place.
            if (m_view.MonitorBildType == MonitorBildType.MagnifyDisplay)
            {
                this.GridDistance = m_view.MainForm.GridDistanceLupe;
                this.GridVerticalOffset = m_view.MainForm.GridVerticalOffsetLupe;
                //Textbox must be resetted first manually
                this.horHilfslinienTextbox1.Text = this.GridDistance.ToString();
                // Setting Text again raises vertOffset_TextChanged, which validates and rebuilds
                // the grid with the new offset.
                this.vertOffset.Text = this.GridVerticalOffset.ToString();
            }
            else if (m_view.MonitorBildType == MonitorBildType.RangeOverview)
            {
                // Range overview pictures read their own stored values, which Toolbox_FormClosing
                // writes back under the same names.
                this.GridDistance = m_view.MainForm.GridDistanceBerue;
                this.GridVerticalOffset = m_view.MainForm.GridVerticalOffsetBerue;
                //Textbox must be resetted first manually
                this.horHilfslinienTextbox1.Text = this.GridDistance.ToString();
                this.vertOffset.Text = this.GridVerticalOffset.ToString();
            }
        }

        /// <summary>
        /// A plain flag. Changing it does not redraw anything; buttonHorHilfslinien_Click and
        /// ActualizeGrid pass it on to the view.
        /// </summary>
        public bool ShowGrid
        {
            get
            {
                return m_bShowGrid;
            }
            set
            {
                m_bShowGrid = value;
            }
        }

        private void trackBarDurchscheinend_Scroll(object sender, EventArgs e)
        {
            // The trackbar runs from 25 to 99, so opacity ranges from 0.25 to 0.99. A value of 98
            // gives 0.98, which leaves the window just short of opaque.
            this.Opacity = trackBarDurchscheinend.Value / 100.0;
        }

        private bool IsToolboxArrowCursorNeeded()
        {
            // Compares the toolbox's location with the view's size, not with the view's screen
            // bounds. For a view of 800×600, a toolbox at (900, 100) returns true and one at (200,
            // 100) returns false.
            if (Location.X > m_view.Size.Width || Location.Y > m_view.Size.Height)
            {
                return true;
            }
            return false;
        }

        // Klick auf Pfeil symbol
        private void buttonPfeil_Click(object sender, EventArgs e)
        {
            // A flat style marks the active tool. Clicking the already-active arrow button
            // therefore does nothing.
            if (buttonPfeil.FlatStyle == FlatStyle.Standard)
            {
                ChangeToArrowCursor();
            }
        }

        private void ChangeToArrowCursor()
        {
            // Clears any drawn cross before switching, so that no leftover cross-hair stays on the
            // view once the arrow cursor is active.
            m_view.RemoveCrossCursor();
		
            // Exactly one of the six cursor buttons is flat at any time, and every ChangeTo method
            // resets the other five to the standard style.
            buttonPfeil.FlatStyle = FlatStyle.Flat;
            buttonFadenkreuz.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz45.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz66.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz9066.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz6690.FlatStyle = FlatStyle.Standard;

            // The arrow is stored both as the current and as the saved cursor of the view, and on
            // the toolbox, so later code that restores the saved cursor also gets the arrow.
            m_view.Cursor = Cursors.Arrow;

            m_view.SavedCursor = Cursors.Arrow;
            this.Cursor = Cursors.Arrow;
            m_currentCursor = this.Cursor;
        }

        // Klick auf Fandenkreuz symbol
        private void buttonFadenkreuz_Click(object sender, EventArgs e)
        {
            // Acts only when the plain cross is not already the active tool.
            if (buttonFadenkreuz.FlatStyle == System.Windows.Forms.FlatStyle.Standard)
            {
                ChangeToCrossCursor();
            }
        }

        // set cross cursor
        private void ChangeToCrossCursor()
        {
            // Sets the plain cross kind on the view, then puts the empty cursor in place of the
            // system pointer so that only the cross drawn by the view is visible.
            m_view.RemoveCrossCursor();
		
            buttonFadenkreuz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonPfeil.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz45.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz66.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz9066.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz6690.FlatStyle = FlatStyle.Standard;

            // NextCursor reads this value to decide which kind comes next, so it must be set here
            // and not only shown by the button styles.
            m_view.FadenkreuzCursorType = FadenkreuzCursorType.Cross;

            // When the toolbox sits beyond the view's width or height, the toolbox keeps its own
            // cursor. Otherwise the toolbox also gets the empty cursor. In both branches
            // SavedCursor becomes the empty cursor.
            if (IsToolboxArrowCursorNeeded())
            {
                m_view.Cursor = Cursors.Arrow;
                m_view.SavedCursor = m_emptyCursor;
            }
            else
            {
                this.Cursor = m_emptyCursor;
                m_view.SavedCursor = m_emptyCursor;
            }

            // After either branch the view's cursor ends as the empty cursor, and m_currentCursor
            // takes the saved cursor, which is the empty cursor in both branches.
            m_view.Cursor = m_emptyCursor;
            m_currentCursor = m_view.SavedCursor;

        }

        // Klick auf Fandenkreuz66 symbol
        private void buttonFadenkreuz66_Click(object sender, EventArgs e)
        {
            // Acts only when the 66 cross is not already active.
            if (buttonFadenkreuz66.FlatStyle == FlatStyle.Standard)
            {
                ChangeToCross66Cursor();
            }
        }

        // set cross cursor 66
        private void ChangeToCross66Cursor()
        {
            // Same sequence as ChangeToCrossCursor, with the kind set to Diagonal66. NextCursor
            // reaches this method from Diagonal45.
            m_view.RemoveCrossCursor();
            buttonFadenkreuz45.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz66.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonFadenkreuz.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            buttonPfeil.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz9066.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz6690.FlatStyle = FlatStyle.Standard;

            // Diagonal66 is the kind NextCursor reads to move on to Schraeglinks.
            m_view.FadenkreuzCursorType = FadenkreuzCursorType.Diagonal66;

            if (IsToolboxArrowCursorNeeded())
            {
                m_view.Cursor = Cursors.Arrow;
                m_view.SavedCursor = m_emptyCursor;
            }
            else
            {
                this.Cursor = m_emptyCursor;
                m_view.SavedCursor = m_emptyCursor;
            }

            m_view.Cursor = m_emptyCursor;
            m_currentCursor = m_view.SavedCursor;
        }

        // Klick auf Fandenkreuz9066 symbol
        private void buttonFadenkreuz9066_Click(object sender, EventArgs e)
        {
            // Acts only when this cross is not already active.
            if (buttonFadenkreuz9066.FlatStyle == FlatStyle.Standard)
            {
                ChangeToCross9066Cursor();
            }
        }

        // set cross cursor 9066
        private void ChangeToCross9066Cursor()
        {
            // Same sequence as the other cross modes, with the kind set to Schraeglinks.
            // NextCursor reaches this method from Diagonal66.
            m_view.RemoveCrossCursor();
            buttonFadenkreuz9066.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonFadenkreuz.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            buttonPfeil.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz45.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz66.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz6690.FlatStyle = FlatStyle.Standard;

            m_view.FadenkreuzCursorType = FadenkreuzCursorType.Schraeglinks;

            if (IsToolboxArrowCursorNeeded())
            {
                m_view.Cursor = Cursors.Arrow;
                m_view.SavedCursor = m_emptyCursor;
            }
            else
            {
                this.Cursor = m_emptyCursor;
                m_view.SavedCursor = m_emptyCursor;
            }

            m_view.Cursor = m_emptyCursor;
            m_currentCursor = m_view.SavedCursor;
        }

        // Klick auf Fandenkreuz6690 symbol
        private void buttonFadenkreuz6690_Click(object sender, EventArgs e)
        {
            // Acts only when this cross is not already active.
            if (buttonFadenkreuz6690.FlatStyle == FlatStyle.Standard)
            {
                ChangeToCross6690Cursor();
            }
        }

        // set cross cursor 6690
        private void ChangeToCross6690Cursor()
        {
            // Same sequence with the kind set to Schraegrechts. NextCursor continues from here
            // back to the plain cross.
            m_view.RemoveCrossCursor();
            buttonFadenkreuz6690.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonFadenkreuz.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            buttonPfeil.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz45.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz66.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz9066.FlatStyle = FlatStyle.Standard;

            m_view.FadenkreuzCursorType = FadenkreuzCursorType.Schraegrechts;

            if (IsToolboxArrowCursorNeeded())
            {
                m_view.Cursor = Cursors.Arrow;
                m_view.SavedCursor = m_emptyCursor;
            }
            else
            {
                this.Cursor = m_emptyCursor;
                m_view.SavedCursor = m_emptyCursor;
            }

            m_view.Cursor = m_emptyCursor;
            m_currentCursor = m_view.SavedCursor;
        }

        private void buttonBildRefresh_Click(object sender, EventArgs e)
        {
            PerformRefresh();
        }
        //Refresh the whole screen
        public void PerformRefresh()
        {
            // Removes the cross first, so that the redrawn symbols are not painted over a stale
            // cross-hair. It then asks the view to update its ESTW symbols and repaints every
            // toolbox control.
            m_view.RemoveCrossCursor();
            m_view.UpdateEstwSymbols();
            this.Invalidate(true);
        }
        // No hori movement allowed
        private void buttonNoHori_Click(object sender, EventArgs e)
        {
            // Toggles vertical-only movement. Turning it on releases a pressed horizontal-only
            // button and clears its flag, so at most one axis lock is ever active.
            if (buttonNoHori.FlatStyle == FlatStyle.Standard)
            {
                buttonNoHori.FlatStyle = FlatStyle.Flat;
                IsNurVertikalBewegungErlaubt = true;
                if (buttonNoVert.FlatStyle == FlatStyle.Flat)
                {
                    buttonNoVert.FlatStyle = FlatStyle.Standard;
                    m_bNurHorizontalBewegungErlaubt = false;
                }
                // Moves focus away from the toggle, so keyboard input no longer goes to the
                // button.
                buttonBildRefresh.Focus();
            }
            else
            {
                buttonNoHori.FlatStyle = FlatStyle.Standard;
                IsNurVertikalBewegungErlaubt = false;
            }
        }

        // No vert movement allowed
        private void buttonNoVert_Click(object sender, EventArgs e)
        {
            // Mirror image of buttonNoHori_Click. It turns on horizontal-only movement and
            // releases the vertical-only lock if that was pressed.
            if (buttonNoVert.FlatStyle == FlatStyle.Standard)
            {
                buttonNoVert.FlatStyle =FlatStyle.Flat;
                m_bNurHorizontalBewegungErlaubt = true;
                if (buttonNoHori.FlatStyle == FlatStyle.Flat)
                {
                    buttonNoHori.FlatStyle = FlatStyle.Standard;
                    IsNurVertikalBewegungErlaubt = false;
                }
                buttonBildRefresh.Focus();
            }
            else
            {
                buttonNoVert.FlatStyle = FlatStyle.Standard;
                m_bNurHorizontalBewegungErlaubt = false;
            }
        }
        #region Event MouseMove: public event System.Windows.Forms.MouseEventHandler EventMouseMove;


        /// <summary>
        /// Raised for pointer moves over the form, its child controls, the property grid and the
        /// non-client area. Nothing is raised when no handler is attached.
        /// </summary>
        [Category("ESTW Events"),
            Description("MouseMove event of Form")]
            public event MouseEventHandler EventMouseMove;

      
        /// <summary>
        /// The designer wires the form and most child controls to this handler. When the form
        /// itself is the sender, the event's own coordinates are passed on. For every other sender,
        /// including the null that the forwarding paths pass, fresh arguments are built from
        /// Cursor.Position.
        /// </summary>
        private void Toolbox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (this.EventMouseMove != null)
            {
                System.Windows.Forms.MouseEventArgs args;
                if (sender == this)
                {
                    args = e;
                }
                else
                {
                    System.Drawing.Point pt = this.PointToClient(Cursor.Position);

                    // The rebuilt arguments carry no button and shift the client point by 3 and
                    // 20. For example, a client point of (10, 5) is reported as (13, 25).
                    args = new System.Windows.Forms.MouseEventArgs(MouseButtons.None, 0, pt.X + 3, pt.Y + 20, 0);
                }
                this.toolStripStatusLabelMousePos.Text = "Pos: abcdefg";
                this.EventMouseMove(sender, args);
            }
        }

        /// <summary>
        /// The LinkDemand requires callers of this override to hold unmanaged-code permission,
        /// matching the base Control.WndProc.
        /// </summary>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.UnmanagedCode)]

        protected override void WndProc(ref Message m)
        {
            // Listen for operating system messages.
            switch (m.Msg)
            {
                   // WM_NCMOUSEMOVE
                case 0xA0:

                    // Non-client moves carry screen coordinates in the message, so the position is
                    // read from Cursor.Position and converted to client coordinates before
                    // forwarding.
                    Point pt = this.PointToClient(Cursor.Position);

                    MouseEventArgs args = new MouseEventArgs(Control.MouseButtons, 0, pt.X, pt.Y, 0);

                    Toolbox_MouseMove(null, args);

                    // Returning here means base.WndProc never sees WM_NCMOUSEMOVE. All other
                    // messages fall through to the default processing below.
                    return;
            }
            base.WndProc(ref m);
        }


        #endregion
        //Invalidate all controls around
        private void Toolbox_Paint(object sender, PaintEventArgs e)
        {
            // Every repaint of the form asks the view to remove its cross cursor. The Invalidate
            // calls in the MouseEnter handlers rely on this.
            m_view.RemoveCrossCursor();
        }
        //Mouseenter doesn't work once the mouse is hovering a control in the tool box, thus labels and the groupboxes
        //upon the control are refreshed in order to view invalidate effect
        #region MouseLeave Functions

        private void buttonPfeil_MouseLeave(object sender, EventArgs e)
        {
            // Invalidates only this button. The whole-form repaint is left to the MouseEnter
            // handlers.
            buttonPfeil.Invalidate();
        }
        private void buttonFadenkreuz_MouseLeave(object sender, EventArgs e)
        {
            buttonFadenkreuz.Invalidate();
        }
        private void buttonFadenkreuz66_MouseLeave(object sender, EventArgs e)
        {
            buttonFadenkreuz66.Invalidate();
        }
        private void buttonFadenkreuz9066_MouseLeave(object sender, EventArgs e)
        {
            buttonFadenkreuz9066.Invalidate();
        }
        private void buttonFadenkreuz6690_MouseLeave(object sender, EventArgs e)
        {
            buttonFadenkreuz6690.Invalidate();
        }
        /// <summary>
        /// Invalidates the form without its children, which is enough to run Toolbox_Paint and
        /// remove the cross from the view.
        /// </summary>
        private void Toolbox_MouseLeave(object sender, EventArgs e)
        {
            this.Invalidate();
        }
        private void tabPageWerkzeuge_MouseLeave(object sender, EventArgs e)
        {
            tabPageWerkzeuge.Invalidate();
        }
        /// <summary>
        /// Like the other Paint handlers in this region, this runs on every repaint of its control,
        /// and each run clears the view's cross cursor.
        /// </summary>
        private void buttonPfeil_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }

        private void buttonFadenkreuz_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void buttonFadenkreuz66_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void buttonFadenkreuz9066_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void buttonFadenkreuz6690_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void tabPageWerkzeuge_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void buttonNoHori_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void buttonNoVert_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void labelEingeschraenkteBewegung_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        /// <summary>
        /// Invalidating the button queues its Paint handler, which then clears the cross on the
        /// view.
        /// </summary>
        private void buttonNoHori_MouseLeave(object sender, EventArgs e)
        {
            buttonNoHori.Invalidate();
        }

        private void buttonNoVert_MouseLeave(object sender, EventArgs e)
        {
            buttonNoVert.Invalidate();
        }
        private void labelEingeschraenkteBewegung_MouseLeave(object sender, EventArgs e)
        {
            labelEingeschraenkteBewegung.Invalidate();
        }
        #endregion
        #region MouseEnter Functions

        /// <summary>
        /// Invalidate(true) repaints every child control, so all of the Paint handlers above run
        /// when the pointer enters this button.
        /// </summary>
        private void buttonFadenkreuz_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        private void buttonPfeil_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        private void buttonFadenkreuz66_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        private void buttonFadenkreuz9066_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }
        private void buttonFadenkreuz6690_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }
        //Mouseenter doesn't work once the mouse is hovering a control in the tool box, thus labels and the groupboxes
        //upon the control are refreshed in order to view invalidate effect
        private void buttonNoHori_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }
        //Mouseenter doesn't work once the mouse is hovering a control in the tool box, thus labels and the groupboxes
        //upon the control are refreshed in order to view invalidate effect
        private void buttonNoVert_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }
        #endregion

        private void buttonHorHilfslinien_Click(object sender, EventArgs e)
        {
            // Toggling ShowGrid and the button style together keeps the flat look tied to "grid
            // on". Calling this handler twice in a row returns both to their earlier state.
            ShowGrid = !ShowGrid;
            if (ShowGrid)
            {
                buttonHorHilfslinien.FlatStyle = FlatStyle.Flat;
            }
            else
            {
                buttonHorHilfslinien.FlatStyle = FlatStyle.Standard;
            }
            // Moving focus to the tab page makes a focused grid textbox lose focus and validate
            // its value before the grid is redrawn.
            tabPageWerkzeuge.Focus();
            if (m_view != null)
            {
                //Let's ... let's create the grid directly when this button is chosen.
                m_view.MainForm.ShowGrid = ShowGrid;
                m_view.SetGrid(ShowGrid);
            }

        }
        #region Mouseenter functions for eliminating the mouseenter bug
        /// <summary>
        /// Repaints all children so that their Paint handlers clear the view's cross.
        /// </summary>
        private void buttonHorHilfslinien_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        private void labelPixel_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }
        #endregion
        #region Mouseenter functions for eliminating the mouseenter bug
        private void buttonHorHilfslinien_MouseLeave(object sender, EventArgs e)
        {
            buttonHorHilfslinien.Invalidate();
        }

        private void labelPixel_MouseLeave(object sender, EventArgs e)
        {
            labelPixel1.Invalidate();
        }
        #endregion

        /// <summary>
        /// Also wired to all three pixel labels. Each repaint of these controls removes the cross
        /// from the view.
        /// </summary>
        private void buttonHorHilfslinien_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }
        private void labelPixel_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }

        #region Event GridDistanceChanged: public event System.EventHandler GridDistanceChanged;


        /// <summary>
        /// Full repaint on enter, like the other textbox handlers.
        /// </summary>
        private void horHilfslinienTextbox1_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        private void horHilfslinienTextbox1_MouseLeave(object sender, EventArgs e)
        {
            horHilfslinienTextbox1.Invalidate();
        }

        /// <summary>
        /// Runs only when Validating did not cancel, so Value here has already been checked against
        /// 2..500. Assigning GridDistance rewrites the textbox text, and the event lets the main
        /// form react.
        /// </summary>
        private void horHilfslinienTextbox1_Validated(object sender, EventArgs e)
        {
            this.GridDistance = horHilfslinienTextbox1.Value;

            if (this.GridDistanceChanged != null)
                this.GridDistanceChanged(this, EventArgs.Empty); //fire event
        }

        [Category("ESTW Events"),
            Description("Grid Distance Changed event")]
            public event EventHandler GridDistanceChanged;
        #endregion
        private void horHilfslinienTextbox1_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text, non-numbers and values outside 2..500 all cancel validation and show the
            // same error. For example, "1" and "501" are rejected, while "60" is stored in Value
            // and clears the error.
            if (!string.IsNullOrEmpty(horHilfslinienTextbox1.Text))
            {
                int number;
                if (Int32.TryParse(horHilfslinienTextbox1.Text, out number))
                {
                    if (number <= 1 || number > 500)
                    {
                        e.Cancel = true;
                        errorProvider1.SetError(horHilfslinienTextbox1, "Zahl zwischen 2 und 500 eingeben!");
                    }
                    else
                    {
                        // Storing the parsed number in Value is what
                        // horHilfslinienTextbox1_Validated later copies into GridDistance.
                        horHilfslinienTextbox1.Value = number;
                        errorProvider1.SetError(horHilfslinienTextbox1, "");
                    }
                }
                else
                {
                    e.Cancel = true;
                    errorProvider1.SetError(horHilfslinienTextbox1, "Zahl zwischen 2 und 500 eingeben!");
                }
            }
            else
            {
                e.Cancel = true;
                errorProvider1.SetError(horHilfslinienTextbox1, "Zahl zwischen 2 und 500 eingeben!");
            }
        }

        /// <summary>
        /// Validate checks the focused control. If it passes, the grid button handler runs twice:
        /// ShowGrid and the button style end as before, but SetGrid runs once with each state, so
        /// the grid is cleared and drawn again with the new distance.
        /// </summary>
        private void horHilfslinienTextbox1_TextChanged(object sender, EventArgs e)
        {
            if (this.Validate())
            {
                buttonHorHilfslinien_Click(null, new EventArgs());
                buttonHorHilfslinien_Click(null, new EventArgs());
            }
        }

        /// <summary>
        /// Puts the snap range into its textbox, which raises TextChanged. Setting the trackbar to
        /// 98 runs ValueChanged, so opacity becomes 0.98. PerformRefresh uses m_view, which
        /// SetMonitorView must already have set.
        /// </summary>
        private void Toolbox_Load(object sender, EventArgs e)
        {
            TextboxFangbereich.Text = m_Fangbereich.ToString();
            trackBarDurchscheinend.Value = 98;
            PerformRefresh();
        }

        /// <summary>
        /// Runs after a successful vertOffset_Validating. It copies the checked value into the
        /// property and raises VerticalOffsetChanged.
        /// </summary>
        private void vertOffset_Validated(object sender, EventArgs e)
        {
            this.GridVerticalOffset = vertOffset.Value;

            if (this.VerticalOffsetChanged != null)
                this.VerticalOffsetChanged(this, EventArgs.Empty); //fire event
        }

        /// <summary>
        /// Accepts 0..300. Empty text, text that does not parse, and for example "-5" or "301"
        /// cancel validation and show an error on the control.
        /// </summary>
        private void vertOffset_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(vertOffset.Text))
            {
                int number;
                if (Int32.TryParse(vertOffset.Text, out number))
                {
                    if (number < 0 || number > 300)
                    {
                        e.Cancel = true;
                        errorProvider1.SetError(vertOffset, "Zahl zwischen 0 und 300 eingeben!");
                    }
                    else
                    {
                        vertOffset.Value = number;
                        errorProvider1.SetError(vertOffset, "");
                    }
                }
                else
                {
                    e.Cancel = true;
                    errorProvider1.SetError(vertOffset, "Zahl zwischen 0 und 300 eingeben!");
                }
            }
            else
            {
                e.Cancel = true;
                errorProvider1.SetError(vertOffset, "Zahl zwischen 0 und 300 eingeben!");
            }
        }

        [Category("ESTW Events"),
            Description("Vertical Offset Changed event")]
            public event EventHandler VerticalOffsetChanged;

        /// <summary>
        /// Same double toggle as the distance textbox: the grid is cleared and drawn again with the
        /// new offset, and ShowGrid ends unchanged.
        /// </summary>
        private void vertOffset_TextChanged(object sender, EventArgs e)
        {
            if (this.Validate())
            {
                buttonHorHilfslinien_Click(null, new EventArgs());
                buttonHorHilfslinien_Click(null, new EventArgs());
            }
        }

        private void vertOffset_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        private void vertOffset_MouseLeave(object sender, EventArgs e)
        {
            vertOffset.Invalidate();
        }

        /// <summary>
        /// Writes the grid settings back under the picture type's own names, mirroring
        /// SetMonitorView, so reopening a toolbox for the same kind of picture restores them. The
        /// snap range is saved for every picture type.
        /// </summary>
        private void Toolbox_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (m_view.MonitorBildType == MonitorBildType.MagnifyDisplay)
            {
                m_view.MainForm.GridDistanceLupe = this.GridDistance;
                m_view.MainForm.GridVerticalOffsetLupe = this.GridVerticalOffset;
            }
            else if (m_view.MonitorBildType == MonitorBildType.RangeOverview)
            {
                m_view.MainForm.GridDistanceBerue = this.GridDistance;
                m_view.MainForm.GridVerticalOffsetBerue = this.GridVerticalOffset;
            }
            m_view.MainForm.Fangbereich = this.Fangbereich;
        }

        #region Objektauswahl ListBox Events 

        /// <summary>
        /// Rebuilds both element lists for the chosen category. For each candidate with a non-empty
        /// name, its ID is looked up in the picture's Ref list for that category: a match adds it
        /// checked to the placed list, otherwise it goes to the available list. Each display string
        /// is added together with its object, which keeps both ArrayLists parallel to their list
        /// boxes.
        /// </summary>
        private void listBoxObjektAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Opens the check gate, so that Items.Add(name, true) below is not reverted by the
            // ItemCheck handler. It is closed again at the end of the method.
            m_bAllowCheckboxCheck = true;
            listBoxElementAuswahl.Items.Clear();
            checkedListBoxPlatzierteElemente.Items.Clear();
            // Both backing lists are cleared together with their list boxes, so the index pairing
            // starts again from zero.
            m_PlatzierteElemente.Clear();
            m_ElementAuswahl.Clear();

            m_iPlatziertesElementAuswahl = -1;
            m_iElementAuswahl = -1;

            listBoxElementAuswahl.SelectedIndex = -1;
            checkedListBoxPlatzierteElemente.SelectedIndex = -1;

            int index;
            // The picture index is looked up with the view's MonitorbildID. The resulting root
            // supplies the Ref arrays for every category below.
            if (m_view.MonitorbildID.StartsWith("LB"))
            {
                index = Form1.m_estwRoot.FindBerueLupenbild(m_view.MonitorbildID);
            }
            else
            {
                index = Form1.m_estwRoot.FindBerueLupenbild(m_view.MonitorbildID);
            }
            ESTWRootMonitorbild root = Form1.m_estwRoot.AllMonitorbilder[index];


            // Collects the Refs of elements already on the picture. Contains is a linear scan, so
            // each lookup costs time in proportion to the number of placed elements.
            List<string> containedIDs = new List<string>();

            // Add and Del stay disabled except for Texte, Bahnsteige and Bildeinblendungen, whose
            // cases enable them again.
            buttonAdd.Enabled = false;
            buttonDel.Enabled = false;

            // Returns null when no category is selected, which matches no case and falls to
            // default, leaving both lists empty.
            switch (SelectedDragDropElement())
            {
                // Lists only switching elements of type Umschalter, and only on pictures whose ID
                // starts with "LB". On other pictures both lists stay empty.
                case "Servoantriebe":
                    {
                        ESTWRootSchaltmittel[] SchaltmittelList = Form1.m_estwRoot.AllSchaltmittel;

                        if (root.Schaltmittelgruppen != null)
                            for (int i = 0; i < root.Schaltmittelgruppen.Length; i++)
                                containedIDs.Add(root.Schaltmittelgruppen[i].Ref);

                        if (SchaltmittelList != null)
                        {
                            if (m_view.MonitorbildID.StartsWith("LB"))
                            {
                                foreach (ESTWRootSchaltmittel schaltmittel in SchaltmittelList)
                                {
                                    if (schaltmittel.Type == ESTWRootSchaltmittelType.Umschalter)
                                    {
                                        if (!string.IsNullOrEmpty(schaltmittel.Name))
                                        {
                                            if (containedIDs.Contains(schaltmittel.ID))
                                            {

                                                checkedListBoxPlatzierteElemente.Items.Add(schaltmittel.Name, true);
                                                m_PlatzierteElemente.Add(schaltmittel);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(schaltmittel.Name);
                                                m_ElementAuswahl.Add(schaltmittel);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Same pattern as Servoantriebe, but for Impulsausgabe elements, and likewise only
                // on "LB" pictures.
                case "Entkupplungsgleise":
                    {
                        ESTWRootSchaltmittel[] SchaltmittelList = Form1.m_estwRoot.AllSchaltmittel;

                        if (root.Schaltmittelgruppen != null)
                            for (int i = 0; i < root.Schaltmittelgruppen.Length; i++)
                                containedIDs.Add(root.Schaltmittelgruppen[i].Ref);

                        if (SchaltmittelList != null)
                        {
                            if (m_view.MonitorbildID.StartsWith("LB"))
                            {
                                foreach (ESTWRootSchaltmittel schaltmittel in SchaltmittelList)
                                {
                                    if (schaltmittel.Type == ESTWRootSchaltmittelType.Impulsausgabe)
                                    {
                                        if (!string.IsNullOrEmpty(schaltmittel.Name))
                                        {
                                            if (containedIDs.Contains(schaltmittel.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(schaltmittel.Name, true);
                                                m_PlatzierteElemente.Add(schaltmittel);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(schaltmittel.Name);
                                                m_ElementAuswahl.Add(schaltmittel);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Every named permission group is listed, with no type filter and on every picture
                // kind.
                case "Erlaubnisgruppen":
                    {
                        ESTWRootErlaubnisgruppe[] ErlaubnisList = Form1.m_estwRoot.AllErlaubnisgruppen;

                        if (root.Erlaubnisgruppen != null)
                            for (int i = 0; i < root.Erlaubnisgruppen.Length; i++)
                                containedIDs.Add(root.Erlaubnisgruppen[i].Ref);
                        if (ErlaubnisList != null)
                        {
                            foreach (ESTWRootErlaubnisgruppe erlaubnis in ErlaubnisList)
                            {
                                if (!string.IsNullOrEmpty(erlaubnis.Name))
                                {
                                    if (containedIDs.Contains(erlaubnis.ID))
                                    {
                                        checkedListBoxPlatzierteElemente.Items.Add(erlaubnis.Name, true);
                                        m_PlatzierteElemente.Add(erlaubnis);
                                    }
                                    else
                                    {
                                        listBoxElementAuswahl.Items.Add(erlaubnis.Name);
                                        m_ElementAuswahl.Add(erlaubnis);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Gleisgruppen":
                    {
                        ESTWRootGleisgruppe[] GleisList = Form1.m_estwRoot.AllGleisgruppen;

                        if (root.Gleisgruppen != null)
                            for (int i = 0; i < root.Gleisgruppen.Length; i++)
                                containedIDs.Add(root.Gleisgruppen[i].Ref);

                        if (GleisList != null)
                        {
                            foreach (ESTWRootGleisgruppe gl in GleisList)
                            {
                                // Track groups with a non-empty UnsichtbaresTeilgleis are skipped
                                // entirely, even when their ID appears among the picture's Refs.
                                if ((!string.IsNullOrEmpty(gl.Name)) && (string.IsNullOrEmpty(gl.UnsichtbaresTeilgleis)))
                                {
                                    if (containedIDs.Contains(gl.ID))
                                    {
                                        checkedListBoxPlatzierteElemente.Items.Add(gl.Name, true);
                                        m_PlatzierteElemente.Add(gl);
                                    }
                                    else
                                    {
                                        listBoxElementAuswahl.Items.Add(gl.Name);
                                        m_ElementAuswahl.Add(gl);
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Weichengruppen":
                    {
                        ESTWRootWeichengruppe[] WeichengruppenList = Form1.m_estwRoot.AllWeichengruppen;

                        if (root.Weichengruppen != null)
                            for (int i = 0; i < root.Weichengruppen.Length; i++)
                                containedIDs.Add(root.Weichengruppen[i].Ref);

                        if (WeichengruppenList != null)
                        {
                            foreach (ESTWRootWeichengruppe weiche in WeichengruppenList)
                            {
                                // On "LB" pictures every switch group is listed. Elsewhere crossing
                                // switches (DKW and EKW) are left out entirely, even when placed.
                                if (m_view.MonitorbildID.StartsWith("LB"))
                                {
                                    if (!string.IsNullOrEmpty(weiche.Name))
                                    {
                                        if (containedIDs.Contains(weiche.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(weiche.Name, true);
                                            m_PlatzierteElemente.Add(weiche);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(weiche.Name);
                                            m_ElementAuswahl.Add(weiche);
                                        }
                                    }
                                }
                                else
                                {
                                    if (weiche.Type != ESTWRootWeichengruppeType.Kreuzungsweiche)
                                    {
                                        if (!string.IsNullOrEmpty(weiche.Name))
                                        {
                                            if (containedIDs.Contains(weiche.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(weiche.Name, true);
                                                m_PlatzierteElemente.Add(weiche);
                                            }
                                            else
                                            {

                                                listBoxElementAuswahl.Items.Add(weiche.Name);
                                                m_ElementAuswahl.Add(weiche);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                case "Signalgruppen":
                    {
                        // Computed once, because four of the type tests below depend on it.
                        bool isLupenbild = m_view.MonitorbildID.StartsWith("LB");
                        ESTWRootSignalgruppe[] SignalList = Form1.m_estwRoot.AllSignalgruppen;

                        if (root.Signalgruppen != null)
                            for (int i = 0; i < root.Signalgruppen.Length; i++)
                                containedIDs.Add(root.Signalgruppen[i].Ref);
                        if (SignalList != null)
                        {
                            // A signal already on the picture is listed as placed whatever its
                            // type. The type filter in the else branch applies only to signals
                            // that are not yet placed.
                            foreach (ESTWRootSignalgruppe signal in SignalList)
                            {
                                if (!string.IsNullOrEmpty(signal.Name))
                                {
                                    //Check if it is already on the view
                                    if (containedIDs.Contains(signal.ID))
                                    {
                                        checkedListBoxPlatzierteElemente.Items.Add(signal.Name, true);
                                        m_PlatzierteElemente.Add(signal);
                                    }
                                    // Only the following signal types can be added
                                    else if ((signal.Type == ESTWRootSignalgruppeType.KSsignal) ||
                                        (signal.Type == ESTWRootSignalgruppeType.HLSignal) ||
                                        (isLupenbild && signal.Type == ESTWRootSignalgruppeType.Ersatzsignal) ||
                                        (signal.Type == ESTWRootSignalgruppeType.Hauptsignal) ||
                                        (signal.Type == ESTWRootSignalgruppeType.Hauptsperrsignal) ||
                                        (isLupenbild && signal.Type == ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer) ||
                                        (isLupenbild && signal.Type == ESTWRootSignalgruppeType.Lichtsperrsignal) ||
                                        (signal.IsSelbstblocksignal == true) ||
                                        (signal.IsZentralblocksignal == true))
                                    {
                                        listBoxElementAuswahl.Items.Add(signal.Name);
                                        m_ElementAuswahl.Add(signal);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Both branches need the first signal group to be absent or KeineSignalGruppe.
                // Shunting routes need nothing more, while Zugstrassen also need RgStart or
                // RgZiel.
                case "RangierstrStartOhneSignal":
                    {
                        ESTWRootFahrstrassengruppe[] FsList = Form1.m_estwRoot.AllFahrstrassengruppen;

                        if (root.RangierstrStartOhneSignal != null)
                            for (int i = 0; i < root.RangierstrStartOhneSignal.Length; i++)
                                containedIDs.Add(root.RangierstrStartOhneSignal[i].Ref);
                        if (FsList != null)
                        {
                            foreach (ESTWRootFahrstrassengruppe fs in FsList)
                            {
                                // Only shunting routes qualify whose first signal group is absent
                                // or KeineSignalGruppe. A Zugstrasse qualifies
                                // only with RgStart or RgZiel.
                                if ((fs.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse &&
                                    (fs.FirstSignalgruppe == null || (fs.FirstSignalgruppe != null && fs.FirstSignalgruppe.ItemElementName == ItemChoiceType2.KeineSignalGruppe))))
                                {
                                    if (!string.IsNullOrEmpty(fs.Name))
                                    {
                                        if (containedIDs.Contains(fs.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(fs.Name, true);
                                            m_PlatzierteElemente.Add(fs);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(fs.Name);
                                            m_ElementAuswahl.Add(fs);
                                        }
                                    }
                                }
                                else if ((fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse &&
                                    (fs.RgStart == true || fs.RgZiel == true)) &&
                                    (fs.FirstSignalgruppe == null || (fs.FirstSignalgruppe != null && fs.FirstSignalgruppe.ItemElementName == ItemChoiceType2.KeineSignalGruppe)))
                                {
                                    if (!string.IsNullOrEmpty(fs.Name))
                                    {
                                        if (containedIDs.Contains(fs.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(fs.Name, true);
                                            m_PlatzierteElemente.Add(fs);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(fs.Name);
                                            m_ElementAuswahl.Add(fs);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Only route sections flagged with IsAusfahrabschnittZielVerwendung are listed.
                case "Streckengruppen":
                    {
                        ESTWRootStreckengruppe[] StreckeList = Form1.m_estwRoot.AllStreckengruppen;

                        if (root.Streckengruppen != null)
                            for (int i = 0; i < root.Streckengruppen.Length; i++)
                                containedIDs.Add(root.Streckengruppen[i].Ref);

                        if (StreckeList != null)
                        {
                            foreach (ESTWRootStreckengruppe str in StreckeList)
                            {
                                if ((str.IsAusfahrabschnittZielVerwendung))
                                {
                                    if (!string.IsNullOrEmpty(str.Name))
                                    {
                                        if (containedIDs.Contains(str.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(str.Name, true);
                                            m_PlatzierteElemente.Add(str);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(str.Name);
                                            m_ElementAuswahl.Add(str);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // The first test wins, so a route group that passes it is never checked against
                // the Zugstrasse test and is added only once.
                case "Fahrstrassengruppen":
                    {
                        ESTWRootFahrstrassengruppe[] FsList = Form1.m_estwRoot.AllFahrstrassengruppen;

                        if (root.Fahrstrassengruppen != null)
                            for (int i = 0; i < root.Fahrstrassengruppen.Length; i++)
                                containedIDs.Add(root.Fahrstrassengruppen[i].Ref);

                        if (FsList != null)
                        {
                            foreach (ESTWRootFahrstrassengruppe fs in FsList)
                            {
                                // Route groups used as exit targets or with Ausfahrsperrmelder
                                // qualify, as do Zugstrassen with ZugStart or ZugZiel.
                                if (fs.IsAusfahrabschnittZielVerwendung || fs.Ausfahrsperrmelder)
                                {
                                    if (!string.IsNullOrEmpty(fs.Name))
                                    {
                                        if (containedIDs.Contains(fs.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(fs.Name, true);
                                            m_PlatzierteElemente.Add(fs);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(fs.Name);
                                            m_ElementAuswahl.Add(fs);
                                        }
                                    }
                                }
                                else if (fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse && (fs.ZugZiel == true || fs.ZugStart == true))
                                {
                                    if (!string.IsNullOrEmpty(fs.Name))
                                    {
                                        if (containedIDs.Contains(fs.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(fs.Name, true);
                                            m_PlatzierteElemente.Add(fs);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(fs.Name);
                                            m_ElementAuswahl.Add(fs);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Lists routes that start without a signal: the three types below qualify when the
                // first signal group is absent or KeineSignalGruppe.
                case "ZugstrStartOhneSignal":
                    {
                        ESTWRootFahrstrassengruppe[] FsList = Form1.m_estwRoot.AllFahrstrassengruppen;

                        if (root.ZugstrStartOhneSignal != null)
                            for (int i = 0; i < root.ZugstrStartOhneSignal.Length; i++)
                                containedIDs.Add(root.ZugstrStartOhneSignal[i].Ref);

                        if (FsList != null)
                        {
                            foreach (ESTWRootFahrstrassengruppe fs in FsList)
                            {
                                // The three train route types qualify only when the first signal
                                // group is absent or KeineSignalGruppe.
                                if ((fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse ||
                                    fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz ||
                                    fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart) &&
                                    (fs.FirstSignalgruppe == null || (fs.FirstSignalgruppe != null && fs.FirstSignalgruppe.ItemElementName == ItemChoiceType2.KeineSignalGruppe)))
                                {
                                    if (!string.IsNullOrEmpty(fs.Name))
                                    {
                                        if (containedIDs.Contains(fs.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(fs.Name, true);
                                            m_PlatzierteElemente.Add(fs);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(fs.Name);
                                            m_ElementAuswahl.Add(fs);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Only on "LB" pictures. Route groups and section groups share the one FUEM Ref
                // list, and both kinds can appear together in either list box.
                case "FuemAspm":
                    {
                        if (m_view.MonitorbildID.StartsWith("LB"))
                        {
                            ESTWRootFahrstrassengruppe[] AsPmList = Form1.m_estwRoot.AllFahrstrassengruppen;

                            ESTWRootStreckengruppe[] ZflList = Form1.m_estwRoot.AllStreckengruppen;

                            if (root.FUEM != null)
                                for (int i = 0; i < root.FUEM.Length; i++)
                                    containedIDs.Add(root.FUEM[i].Ref);

                            if (AsPmList != null)
                            {
                                // Any of the five route types counts, provided ZugStart is set.
                                foreach (ESTWRootFahrstrassengruppe aspm in AsPmList)
                                {
                                    //Show only on ZugStart
                                    if ((aspm.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal ||
                                        aspm.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse ||
                                        aspm.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart ||
                                        aspm.Type == ESTWRootFahrstrassengruppeType.Zugstrasse ||
                                        aspm.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) &&
                                        aspm.ZugStart == true)
                                    {
                                        if (!string.IsNullOrEmpty(aspm.Name))
                                        {
                                            if (containedIDs.Contains(aspm.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(aspm.Name, true);
                                                m_PlatzierteElemente.Add(aspm);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(aspm.Name);
                                                m_ElementAuswahl.Add(aspm);
                                            }
                                        }
                                    }
                                }
                            }

                            //Strecke
                            if (ZflList != null)
                            {
                                // The SB and ZB tests are exclusive by type, so each section is
                                // added at most once.
                                foreach (ESTWRootStreckengruppe zfl in ZflList)
                                {
                                    // A section qualifies as an SB section not used as an exit
                                    // target, or as a ZB section with Ausfahrsperrmelder.
                                    if (zfl.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe && !zfl.IsAusfahrabschnittZielVerwendung)
                                    {
                                        if (!string.IsNullOrEmpty(zfl.Name))
                                        {
                                            if (containedIDs.Contains(zfl.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(zfl.Name, true);
                                                m_PlatzierteElemente.Add(zfl);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(zfl.Name);
                                                m_ElementAuswahl.Add(zfl);
                                            }
                                        }
                                    }
                                    else if (zfl.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe && zfl.Ausfahrsperrmelder == true)
                                    {
                                        if (!string.IsNullOrEmpty(zfl.Name))
                                        {
                                            if (containedIDs.Contains(zfl.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(zfl.Name, true);
                                                m_PlatzierteElemente.Add(zfl);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(zfl.Name);
                                                m_ElementAuswahl.Add(zfl);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Only on "LB" pictures. Section groups, route groups and relay block groups all
                // feed the same lists and share the ZFM Ref list.
                case "Zfm":
                    {
                        if (m_view.MonitorbildID.StartsWith("LB"))
                        {
                            ESTWRootStreckengruppe[] ZflList = Form1.m_estwRoot.AllStreckengruppen;

                            if (root.ZFM != null)
                                for (int i = 0; i < root.ZFM.Length; i++)
                                    containedIDs.Add(root.ZFM[i].Ref);

                            if (ZflList != null)
                            {
                                foreach (ESTWRootStreckengruppe zfl in ZflList)
                                {
                                    // A ZB section whose first signal group is a SignalGruppeREF with an item
                                    // is excluded; an SB section is always listed.
                                    bool is4M8M = (zfl.FirstSignalgruppe != null && zfl.FirstSignalgruppe.Item != null &&
                                        zfl.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF);
                                    // Example: a ZB section whose first signal group is a
                                    // SignalGruppeREF with a non-null item gives is4M8M true and
                                    // is skipped, while an SB section passes whatever its first
                                    // signal group holds.
                                    if ((zfl.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe) || (zfl.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe && !is4M8M))

                                    {
                                        if (!string.IsNullOrEmpty(zfl.Name))
                                        {
                                            if (containedIDs.Contains(zfl.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(zfl.Name, true);
                                                m_PlatzierteElemente.Add(zfl);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(zfl.Name);
                                                m_ElementAuswahl.Add(zfl);
                                            }
                                        }
                                    }
                                }
                            }

                            // Route groups of the five listed types qualify only with ZugZiel set.
                            ESTWRootFahrstrassengruppe[] FsList = Form1.m_estwRoot.AllFahrstrassengruppen;

                            //Show only on ZugZiel side
                            if (FsList != null)
                            {
                                foreach (ESTWRootFahrstrassengruppe fs in FsList)
                                {
                                    if ((fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal ||
                                        fs.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse ||
                                        fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart ||
                                        fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse ||
                                        fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) &&
                                        fs.ZugZiel == true)
                                    {
                                        if (!string.IsNullOrEmpty(fs.Name))
                                        {
                                            if (containedIDs.Contains(fs.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(fs.Name, true);
                                                m_PlatzierteElemente.Add(fs);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(fs.Name);
                                                m_ElementAuswahl.Add(fs);
                                            }
                                        }
                                    }
                                }
                            }

                            ESTWRootRelaisBlockgruppe[] RbList = Form1.m_estwRoot.AllRelaisBlockgruppen;

                            //Show only on ZugZiel side
                            if (RbList != null)
                            {
                                foreach (ESTWRootRelaisBlockgruppe rb in RbList)
                                {
                                    // && binds tighter than ||, so this reads as (Anfangsfeld and
                                    // ZugZiel) or (Endfeld and ShowErlaubnisfeld).
                                    if ((rb.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld && rb.ZugZiel == true) ||
                                        rb.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld && rb.ShowErlaubnisfeld == true)
                                    {
                                        if (!string.IsNullOrEmpty(rb.Name))
                                        {
                                            if (containedIDs.Contains(rb.ID))
                                            {
                                                checkedListBoxPlatzierteElemente.Items.Add(rb.Name, true);
                                                m_PlatzierteElemente.Add(rb);
                                            }
                                            else
                                            {
                                                listBoxElementAuswahl.Items.Add(rb.Name);
                                                m_ElementAuswahl.Add(rb);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Every named level-crossing group is listed, with no type filter.
                case "Bahnuebergangsgruppen":
                    {
                        ESTWRootBahnuebergangsgruppe[] BueList = Form1.m_estwRoot.AllBahnuebergangsgruppen;

                        if (root.Bahnuebergangsgruppen != null)
                            for (int i = 0; i < root.Bahnuebergangsgruppen.Length; i++)
                                containedIDs.Add(root.Bahnuebergangsgruppen[i].Ref);

                        if (BueList != null)
                        {
                            foreach (ESTWRootBahnuebergangsgruppe bue in BueList)
                            {
                                if (!string.IsNullOrEmpty(bue.Name))
                                {
                                    if (containedIDs.Contains(bue.ID))
                                    {
                                        checkedListBoxPlatzierteElemente.Items.Add(bue.Name, true);
                                        m_PlatzierteElemente.Add(bue);
                                    }
                                    else
                                    {
                                        listBoxElementAuswahl.Items.Add(bue.Name);
                                        m_ElementAuswahl.Add(bue);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Every named relay block group is listed. RemovePlatziertesObject treats these
                // differently when the category is Zfm.
                case "RelaisBlockgruppen":
                    {
                        ESTWRootRelaisBlockgruppe[] RbList = Form1.m_estwRoot.AllRelaisBlockgruppen;

                        if (root.RelaisBlockgruppen != null)
                            for (int i = 0; i < root.RelaisBlockgruppen.Length; i++)
                                containedIDs.Add(root.RelaisBlockgruppen[i].Ref);

                        if (RbList != null)
                        {
                            foreach (ESTWRootRelaisBlockgruppe rb in RbList)
                            {
                                if (!string.IsNullOrEmpty(rb.Name))
                                {
                                    if (containedIDs.Contains(rb.ID))
                                    {
                                        checkedListBoxPlatzierteElemente.Items.Add(rb.Name, true);
                                        m_PlatzierteElemente.Add(rb);
                                    }
                                    else
                                    {
                                        listBoxElementAuswahl.Items.Add(rb.Name);
                                        m_ElementAuswahl.Add(rb);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // Every named buffer-stop group is listed.
                case "Prellbockgruppen":
                    {
                        ESTWRootPrellbockgruppe[] PbList = Form1.m_estwRoot.AllPrellbockGruppen;

                        if (root.Prellbockgruppen != null)
                            for (int i = 0; i < root.Prellbockgruppen.Length; i++)
                                containedIDs.Add(root.Prellbockgruppen[i].Ref);

                        if (PbList != null)
                        {
                            foreach (ESTWRootPrellbockgruppe pb in PbList)
                            {
                                if (!string.IsNullOrEmpty(pb.Name))
                                {
                                    if (containedIDs.Contains(pb.ID))
                                    {
                                        checkedListBoxPlatzierteElemente.Items.Add(pb.Name, true);
                                        m_PlatzierteElemente.Add(pb);
                                    }
                                    else
                                    {
                                        listBoxElementAuswahl.Items.Add(pb.Name);
                                        m_ElementAuswahl.Add(pb);
                                    }
                                }
                            }
                        }
                    }
                    break;
                // The root object itself stands for one text, keyed by its GUID and shown under
                // its Name. The other text entries come from the view's user-added TextfeldObj
                // symbols and are shown by their Text.
                case "Texte":
                    {
                        buttonAdd.Enabled = true;
                        buttonDel.Enabled = true;

                        if (root.Texte != null)
                            for (int i = 0; i < root.Texte.Length; i++)
                                containedIDs.Add(root.Texte[i].Ref);

                        if (!string.IsNullOrEmpty(Form1.m_estwRoot.Name))
                        {
                            if (containedIDs.Contains(Form1.m_estwRoot.GUID))
                            {
                                checkedListBoxPlatzierteElemente.Items.Add(Form1.m_estwRoot.Name, true);
                                m_PlatzierteElemente.Add(Form1.m_estwRoot);
                            }
                            else
                            {
                                listBoxElementAuswahl.Items.Add(Form1.m_estwRoot.Name);
                                m_ElementAuswahl.Add(Form1.m_estwRoot);
                            }
                        }
                        // Only TextfeldObj entries are used; other kinds of user-added symbols are
                        // passed over.
                        foreach (object control in m_view.UserAddedSymbols)
                        {

                            TextfeldObj tObj = control as TextfeldObj;
                            if (tObj != null)
                            {
                                if (containedIDs.Contains(tObj.ID))
                                {
                                    checkedListBoxPlatzierteElemente.Items.Add(tObj.Text, true);
                                    m_PlatzierteElemente.Add(tObj);
                                }
                                else
                                {
                                    listBoxElementAuswahl.Items.Add(tObj.Text);
                                    m_ElementAuswahl.Add(tObj);
                                }
                                continue;
                            }
                        }
                    }
                    break;
                // Entries come only from the view's user-added BahnsteigObj symbols and are
                // matched by ID against the picture's platform Refs.
                case "Bahnsteige":
                    {
                        buttonAdd.Enabled = true;
                        buttonDel.Enabled = true;
                        if (root.Bahnsteige != null)
                            for (int i = 0; i < root.Bahnsteige.Length; i++)
                                containedIDs.Add(root.Bahnsteige[i].Ref);

                        //Check if the selected elements are already in the view
                        foreach (object control in m_view.UserAddedSymbols)
                        {
                            BahnsteigObj bObj = control as BahnsteigObj;
                            if (bObj != null)
                            {
                                if (containedIDs.Contains(bObj.ID))
                                {
                                    checkedListBoxPlatzierteElemente.Items.Add(bObj.Text, true);
                                    m_PlatzierteElemente.Add(bObj);
                                }
                                else
                                {
                                    listBoxElementAuswahl.Items.Add(bObj.Text);
                                    m_ElementAuswahl.Add(bObj);
                                }
                                continue;
                            }
                        }
                    }
                    break;
                // This category fills neither list.
                case "Ueberfuehrungen":
                    break;
                // Only train-number groups with IsAnbietefeld set and a non-empty name are listed.
                case "Zugnummernfelder":
                    {
                        ESTWRootZNGruppe[] ZnList = Form1.m_estwRoot.AllZNGruppen;

                        if (root.ZNMerkschildfelder!= null)
                            for (int i = 0; i < root.ZNMerkschildfelder.Length; i++)
                                containedIDs.Add(root.ZNMerkschildfelder[i].Ref);

                        if (ZnList != null)
                        {
                            foreach (ESTWRootZNGruppe zn in ZnList)
                            {
                                if (!string.IsNullOrEmpty(zn.Name))
                                {
                                    if (zn.IsAnbietefeld == true)
                                    {
                                        if (containedIDs.Contains(zn.ID))
                                        {
                                            checkedListBoxPlatzierteElemente.Items.Add(zn.Name, true);
                                            m_PlatzierteElemente.Add(zn);
                                        }
                                        else
                                        {
                                            listBoxElementAuswahl.Items.Add(zn.Name);
                                            m_ElementAuswahl.Add(zn);
                                        }
                                    }
                                }
                            }
                        }
                    }
                    break;
                // This category also fills neither list.
                case "Lupenbereichslinien":
                    break;
                // Picture inserts come from the view's user-added BildeinblendungObj symbols,
                // iterated by index, and are shown by their Text.
                case "Bildeinblendungen":
                    {
                        buttonAdd.Enabled = true;
                        buttonDel.Enabled = true;
                        if (root.Bildeinblendungen != null)
                        {
                            foreach (ESTWRootMonitorbildBilddatei ectBi in root.Bildeinblendungen)
                            {
                                containedIDs.Add(ectBi.Ref);
                            }
                        }
                        //Check if the selected elements are already in the view
                        int nCount = m_view.UserAddedSymbols.Count;
                        for (int i = 0; i < nCount; i++)
                        {
                            BildeinblendungObj bObj = m_view.UserAddedSymbols[i] as BildeinblendungObj;
                            if (bObj != null)
                            {
                                if (containedIDs.Contains(bObj.ID))
                                {
                                    checkedListBoxPlatzierteElemente.Items.Add(bObj.Text, true);
                                    m_PlatzierteElemente.Add(bObj);
                                }
                                else
                                {
                                    listBoxElementAuswahl.Items.Add(bObj.Text);
                                    m_ElementAuswahl.Add(bObj);
                                }
                                continue;
                            }
                        }
                    }
                    break;
                default:
                    break;
            }

            // Closes the check gate, so that from now on user clicks on the check boxes are
            // handled by the ItemCheck handler.
            m_bAllowCheckboxCheck = false;
        }
        #endregion
        #region Selected element with and without index from the listboxes
        //Get the content of the object selection listbox
        public string SelectedDragDropElement()
        {
            // Returns the category string exactly as it is listed in InitializeComponent, or null.
            // The comparisons elsewhere depend on these exact strings.
            return (string)listBoxObjektAuswahl.SelectedItem;
        }

        private void listBoxElementAuswahl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // -1 when the selection is cleared, which buttonMoveTo_Click treats as "nothing
            // chosen".
            m_iElementAuswahl = listBoxElementAuswahl.SelectedIndex;
        }

        private void checkedListBoxPlatzierteElemente_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skipped during a drag, so that clicks or selection changes made during DoDragDrop
            // leave the dragged index unchanged.
            if (!m_bAvoidSelectionDuringDragAndDrop)
                m_iPlatziertesElementAuswahl = checkedListBoxPlatzierteElemente.SelectedIndex;
        }

        #endregion
        #region item transfer buttons
        /// <summary>
        /// Moves the chosen available object to the placed list without changing the view. The new
        /// entry is added unchecked, so it still has to be dragged onto the picture to count as
        /// placed.
        /// </summary>
        private void buttonMoveTo_Click(object sender, EventArgs e)
        {
            if (m_iElementAuswahl >= 0)
            {
                //verfügbares Element in die andere Liste verschieben
                m_PlatzierteElemente.Add(m_ElementAuswahl[m_iElementAuswahl]);
                // The object and the display string are appended at the same position in both
                // lists, which keeps them parallel. Both removals use the same index.
                checkedListBoxPlatzierteElemente.Items.Add(listBoxElementAuswahl.SelectedItem);
                m_ElementAuswahl.RemoveAt(m_iElementAuswahl);
                listBoxElementAuswahl.Items.RemoveAt(m_iElementAuswahl);
                m_iPlatziertesElementAuswahl = -1;
                m_iElementAuswahl = -1;
                //Selektion zurücksetzen
                listBoxElementAuswahl.SelectedIndex = -1;
                checkedListBoxPlatzierteElemente.SelectedIndex = -1;
            }
            else
            {
                MessageBox.Show(this, "Bitte zuvor in der linken Auflistung einen Eintrag auswählen!", "Objekt kann nicht ausgewählt werden", MessageBoxButtons.OK);
            }
        }

        private void buttonMoveFrom_Click(object sender, EventArgs e)
        {
            // The selected item is cast to string, so the placed list must only ever hold strings.
            if ((checkedListBoxPlatzierteElemente.SelectedItem != null) && (!string.IsNullOrEmpty((string)checkedListBoxPlatzierteElemente.SelectedItem)))
            {
                string removeObjectName = (string)checkedListBoxPlatzierteElemente.SelectedItem;
                RemovePlatziertesObject(removeObjectName);
            }
            else
            {
                MessageBox.Show(this, "Bitte zuvor in der rechten Auflistung einen Eintrag auswählen!", "Objekt kann nicht ausgewählt werden", MessageBoxButtons.OK);
            }
        }

        /// <summary>
        /// Looks up the first placed entry whose text equals the argument. With duplicate texts,
        /// only the first one is moved. When nothing matches, nothing happens.
        /// </summary>
        public void RemovePlatziertesObject(string strRemoveObjectId)
        {
            int count = checkedListBoxPlatzierteElemente.Items.Count;
            int index = -1;

            for (int i = 0; i < count; i++)
            {
                if (strRemoveObjectId == (string)checkedListBoxPlatzierteElemente.Items[i])
                {
                    index = i;
                    break;
                }
            }

            // The object goes back to the end of the available list before the placed entry is
            // removed, so both pairs of lists stay parallel.
            if (index >= 0)
            {
                //platziertes Element in andere Liste verschieben
                object temp = m_PlatzierteElemente[index];

                m_ElementAuswahl.Add(temp);
                listBoxElementAuswahl.Items.Add(strRemoveObjectId);

                object platziertesObjekt = m_PlatzierteElemente[index];

                m_PlatzierteElemente.RemoveAt(index);
                checkedListBoxPlatzierteElemente.Items.RemoveAt(index);

                // Picks the view's removal method from the object's runtime type. The type tests
                // run in this order, and an object matching none of them leaves the lists but is
                // not removed from the view.
                if (platziertesObjekt is ESTWRootWeichengruppe)
                {
                    string ID = ((ESTWRootWeichengruppe)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildWeichengruppe(ID);
                }
                else if (platziertesObjekt is ESTWRootGleisgruppe)
                {
                    string ID = ((ESTWRootGleisgruppe)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildGleisgruppe(ID);
                }
                else if (platziertesObjekt is ESTWRootSchaltmittel)
                {
                    string ID = ((ESTWRootSchaltmittel)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildSchaltmittelgruppe(ID);
                }
                else if (platziertesObjekt is ESTWRootSignalgruppe)
                {
                    string ID = ((ESTWRootSignalgruppe)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildSignalgruppe(ID);
                }
                else if (platziertesObjekt is ESTWRootErlaubnisgruppe)
                {
                    string ID = ((ESTWRootErlaubnisgruppe)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildErlaubnisgruppe(ID);
                }
                else if (platziertesObjekt is ESTWRootRelaisBlockgruppe)
                {
                    string ID = ((ESTWRootRelaisBlockgruppe)platziertesObjekt).ID;
                    // In the Zfm category the view's ID is the element ID with "ZFM" appended. For
                    // example, ID "A12" is removed as "A12ZFM".
                    if (SelectedDragDropElement() == "Zfm")
                    {
                        m_view.RemoveMonitorbildZfm(ID + "ZFM");
                    }
                    else
                    {
                        m_view.RemoveMonitorbildRelaisblockgruppe(ID);
                    }
                }
                else if (platziertesObjekt is ESTWRootBahnuebergangsgruppe)
                {
                    string ID = ((ESTWRootBahnuebergangsgruppe)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildBahnuebergangsgruppe(ID);
                }
                else if (platziertesObjekt is ESTWRootFahrstrassengruppe)
                {
                    ESTWRootFahrstrassengruppe fahrstrasse = (ESTWRootFahrstrassengruppe)platziertesObjekt;
                    string ID = fahrstrasse.ID;
                    // FuemAspm entries carry the suffix "FUEM", so "F7" is removed as "F7FUEM".
                    // Outside these two categories, the route is removed from all three route
                    // collections, since the object alone does not show which one holds it.
                    if (SelectedDragDropElement() == "FuemAspm")
                    {
                        m_view.RemoveMonitorbildFuem(ID + "FUEM");
                    }
                    else if (SelectedDragDropElement() == "Zfm")
                    {
                        m_view.RemoveMonitorbildZfm(ID + "ZFM");
                    }
                    else
                    {
                        m_view.RemoveMonitorbildRangierstrgruppeOhneSignal(ID);
                        m_view.RemoveMonitorbildZugstrgruppeOhneSignal(ID);
                        m_view.RemoveMonitorbildFahrstrassengruppe(ID);
                    }
                }
                else if (platziertesObjekt is ESTWRootStreckengruppe)
                {
                    ESTWRootStreckengruppe strecke = (ESTWRootStreckengruppe)platziertesObjekt;
                    string ID = strecke.ID;
                    if (SelectedDragDropElement() == "FuemAspm")
                    {
                        m_view.RemoveMonitorbildFuem(ID + "FUEM");
                    }
                    else if (SelectedDragDropElement() == "Zfm")
                    {
                        m_view.RemoveMonitorbildZfm(ID + "ZFM");
                    }
                    else
                    {
                        m_view.RemoveMonitorbildStreckengruppe(ID);
                    }
                }
                else if (platziertesObjekt is ESTWRootZNGruppe)
                {
                    string ID = ((ESTWRootZNGruppe)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildZnGrp(ID);
                }
                else if (platziertesObjekt is ESTWRootPrellbockgruppe)
                {
                    string ID = ((ESTWRootPrellbockgruppe)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildPrellbock(ID);
                }
                else if (platziertesObjekt is ESTWRoot)
                {
                    // The root stands for one text entry and is keyed by its GUID, matching how
                    // the Texte case matched it.
                    string ID = ((ESTWRoot)platziertesObjekt).GUID;
                    m_view.RemoveMonitorbildText(ID);
                }
                else if (platziertesObjekt is TextfeldObj)
                {
                    string ID = ((TextfeldObj)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildText(ID);
                }
                else if (platziertesObjekt is BahnsteigObj)
                {
                    string ID = ((BahnsteigObj)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildBahnsteig(ID);
                }
                else if (platziertesObjekt is BildeinblendungObj)
                {
                    string ID = ((BildeinblendungObj)platziertesObjekt).ID;
                    m_view.RemoveMonitorbildBildeinblendung(ID);
                }
                // Resets both indices and selections, so a following button press cannot act on a
                // stale index.
                m_iPlatziertesElementAuswahl = -1;
                m_iElementAuswahl = -1;
                //Selektion zurücksetzen
                listBoxElementAuswahl.SelectedIndex = -1;
                checkedListBoxPlatzierteElemente.SelectedIndex = -1;

            }
        }
        #endregion
        #region checkedListBoxPlatzierteElemente-DragAndDrop

        /// <summary>
        /// Shows the "no" cursor while a drag starts from the placed list. Setting
        /// UseDefaultCursors afterwards lets the system cursors take over for the rest of the drag.
        /// </summary>
        private void checkedListBoxPlatzierteElemente_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
            Cursor.Current = Cursors.No;
            e.UseDefaultCursors = true;
        }

        private void checkedListBoxPlatzierteElemente_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {

            // If the dragged row is already checked, meaning it is already on the picture, the
            // drag is cancelled at once and flagged for the MouseMove handler.
            CheckedListBox.CheckedIndexCollection checkedIndices = checkedListBoxPlatzierteElemente.CheckedIndices;

            for (int i = 0; i < checkedIndices.Count; i++)
            {
                if (checkedIndices[i] == checkedListBoxPlatzierteElemente.SelectedIndex)
                {
                    e.Action = DragAction.Cancel;
                    m_DragDropCanceled = true;
                }
            }
            // The system reports Drop when the mouse button is released. Only a release while the
            // view reports a running drag counts as placed: the row is checked with the gate open
            // and the view is told a drop happened.
            if (e.Action == DragAction.Drop && m_view.DragRunning == true)
            {
                m_bAllowCheckboxCheck = true;
                m_view.DropDetected = true;
                // The gate must be open here, otherwise the ItemCheck handler would force the row
                // back to unchecked.
                checkedListBoxPlatzierteElemente.SetItemChecked(checkedListBoxPlatzierteElemente.SelectedIndex, true);
                m_bAllowCheckboxCheck = false;
                m_DragDropCanceled = false;
            }
            else
            {
                // DragAction.Continue is 0, so ordinary ticks during the drag pass through. A Drop
                // away from a running view drag, for example over the toolbox where DragEnter
                // clears DragRunning, or an Escape press, becomes Cancel and is flagged.
                if (e.Action != 0) //So no cancel is called after regularly drop and state is checked already
                {
                    e.Action = DragAction.Cancel;
                    m_DragDropCanceled = true;
                }
            }
        }

        /// <summary>
        /// Starts a drag from the placed list when the left button is held, a placed row is chosen,
        /// and the pointer has moved more than 1 pixel on either axis. For example, going from (10,
        /// 10) to (12, 10) gives a difference of 2 and starts the drag.
        /// </summary>
        private void checkedListBoxPlatzierteElemente_MouseMove(object sender, MouseEventArgs e)
        {
            //drag only with the left mouse button
            if (e.Button == MouseButtons.Left)
            {
                if (m_iPlatziertesElementAuswahl >= 0)
                {
                    //Check threshold for moving is reached
                    if ((Math.Abs(m_oldMousePos.X - e.X) > 1) ||
                        (Math.Abs(m_oldMousePos.Y - e.Y) > 1))
                    {
                        try
                        {
                            // Read before the drag begins, so the cancel message can tell "already
                            // placed" apart from a cancel by the user.
                            bool pressedSimpleClicked = (checkedListBoxPlatzierteElemente.SelectedItem != null) && (checkedListBoxPlatzierteElemente.GetItemCheckState(m_iPlatziertesElementAuswahl) == CheckState.Checked);

                            try
                            {
                                // The flag is reset in finally, so an exception thrown inside
                                // DoDragDrop cannot leave selection tracking switched off.
                                m_bAvoidSelectionDuringDragAndDrop = true;
                                checkedListBoxPlatzierteElemente.DoDragDrop(m_PlatzierteElemente[m_iPlatziertesElementAuswahl], DragDropEffects.Move);
                            }
                            finally
                            {
                                m_bAvoidSelectionDuringDragAndDrop = false;
                            }
                            // handle DragDropCanceled by user
                            if (m_DragDropCanceled == true)
                            {
                                // A checked row means QueryContinueDrag cancelled because the
                                // element is already on the picture. Otherwise the user cancelled,
                                // for example by releasing away from the view.
                                if (pressedSimpleClicked)
                                {
                                    MessageBox.Show(this, "Objekt ist bereits einmal im Bild vorhanden!", "Drag & Drop wurde abgebrochen");
                                }
                                else
                                {
                                    MessageBox.Show(this, "Drag & Drop durch Benutzer abgebrochen! ", "Drag & Drop wurde abgebrochen");
                                }
                                m_DragDropCanceled = false;
                            }
                            // Restores the selection that was frozen during the drag, then redraws
                            // the view and the toolbox.
                            checkedListBoxPlatzierteElemente.SelectedIndex = m_iPlatziertesElementAuswahl;

                            PerformRefresh();
                        }
                        catch (NotImplementedException er)
                        {
                            System.Diagnostics.Debug.WriteLine(er.Message);
                        }
                        catch (System.Runtime.InteropServices.COMException comException)
                        {
                            System.Diagnostics.Debug.WriteLine(comException.Message);
                        }
                        catch (System.Runtime.Serialization.SerializationException serException)
                        {
                            System.Diagnostics.Debug.WriteLine(serException.Message);
                        }
                    }
                }
            }
            // Updated on every move, whatever the button state, so the threshold always compares
            // with the latest position.
            m_oldMousePos = new Point(e.X, e.Y);
        }

        private void Toolbox_DragDrop(object sender, DragEventArgs e)
        {
        }

        /// <summary>
        /// A drag that comes back over the toolbox clears the view's DragRunning flag and shows "no
        /// drop". A release here is then cancelled by QueryContinueDrag instead of being treated as
        /// placement.
        /// </summary>
        private void Toolbox_DragEnter(object sender, DragEventArgs e)
        {
            m_view.DragRunning = false;
            e.Effect = DragDropEffects.None;
        }

        private void Toolbox_DragLeave(object sender, EventArgs e)
        {
        }

        private void Toolbox_DragOver(object sender, DragEventArgs e)
        {
        }

        private void Toolbox_GiveFeedback(object sender, GiveFeedbackEventArgs e)
        {
        }
        #endregion

        private void Toolbox_QueryContinueDrag(object sender, QueryContinueDragEventArgs e)
        {
        }

        /// <summary>
        /// Cycles through the cross kinds: Cross, Diagonal45, Diagonal66, Schraeglinks,
        /// Schraegrechts, and back to Cross. In any other state, such as the arrow, nothing
        /// changes.
        /// </summary>
        public void NextCursor()
        {
            if (m_view.FadenkreuzCursorType == FadenkreuzCursorType.Cross)
            {
                ChangeToCross45Cursor();
            }
            else if (m_view.FadenkreuzCursorType == FadenkreuzCursorType.Diagonal45)
            {
                ChangeToCross66Cursor();
            }
            else if (m_view.FadenkreuzCursorType == FadenkreuzCursorType.Diagonal66)
            {
                ChangeToCross9066Cursor();
            }
            else if (m_view.FadenkreuzCursorType == FadenkreuzCursorType.Schraeglinks)
            {
                ChangeToCross6690Cursor();
            }
            else if (m_view.FadenkreuzCursorType == FadenkreuzCursorType.Schraegrechts)
            {
                ChangeToCrossCursor();
            }
        }

        /// <summary>
        /// Blocks check changes made by the user, who must use drag and drop instead. An unchecked
        /// row is kept unchecked with a message. Clicking a checked row keeps it checked and
        /// selects the matching control on the view.
        /// </summary>
        private void checkedListBoxPlatzierteElemente_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (m_bAllowCheckboxCheck == false)
            {
                if (e.CurrentValue == CheckState.Unchecked)
                {
                    e.NewValue = CheckState.Unchecked;
                    MessageBox.Show(this, "Bitte verwenden Sie Drag & Drop!", "Ändern des Checkbox Zustands nicht erlaubt!");
                }
                else if (e.CurrentValue == CheckState.Checked)
                {
                    e.NewValue = CheckState.Checked;
                    //Select corresponding the UiBase object which has the same ID as the object in our list
                    Control[] oldSelect = m_view.SelectedObjects;
                    // The placed object's ID is compared with each view control's Name. The cast
                    // to IUniqueID throws for any placed object that does not implement it.
                    UiBase[] allContained = m_view.AllControls;
                    Control[] newSelectedObjects = new Control[0];
                    foreach (UiBase ebase in allContained)
                    {
                        if (ebase.Name == ((IUniqueID)m_PlatzierteElemente[e.Index]).ID)
                        {
                            newSelectedObjects = new Control[1];
                            newSelectedObjects[0] = ebase;
                            break;
                        }
                    }
                    //Remove first if identical with next selection
                    if (oldSelect == newSelectedObjects)
                    {
                        newSelectedObjects = new Control[0];
                    }
                    // When no control's Name matches, an empty array is passed, so the view's
                    // selection is changed to nothing.
                    m_view.ChangeSelection(oldSelect, newSelectedObjects);
                }
            }
        }
        //Turn clockwise
        private void buttonDrehenImUhrzeigersinn_Click(object sender, EventArgs e)
        {
            // Steps forward through the twelve angles 0, 27, 63, 90, 117, 153, 180, 207, 243, 270,
            // 297 and 333, wrapping from 333 back to 0. Each assignment goes through the
            // Drehwinkel setter, which also rotates the selected symbol. A value outside this set
            // matches no branch and is left as it is.
            if (Drehwinkel == 0)
            {
                Drehwinkel = 27;
            }
            else if (Drehwinkel == 27)
            {
                Drehwinkel = 63;
            }
            else if (Drehwinkel == 63)
            {
                Drehwinkel = 90;
            }
            else if (Drehwinkel == 90)
            {
                Drehwinkel = 117;
            }
            else if (Drehwinkel == 117)
            {
                Drehwinkel = 153;
            }
            else if (Drehwinkel == 153)
            {
                Drehwinkel = 180;
            }
            else if (Drehwinkel == 180)
            {
                Drehwinkel = 207;
            }
            else if (Drehwinkel == 207)
            {
                Drehwinkel = 243;
            }
            else if (Drehwinkel == 243)
            {
                Drehwinkel = 270;
            }
            else if (Drehwinkel == 270)
            {
                Drehwinkel = 297;
            }
            else if (Drehwinkel == 297)
            {
                Drehwinkel = 333;
            }
            else if (Drehwinkel == 333)
            {
                Drehwinkel = 0;
            }
        }
        //Turn counterclockwise
        private void buttonDrehenGegenUhrzeigersinn_Click(object sender, EventArgs e)
        {
            // Steps backward through the same twelve angles, wrapping from 0 to 333. For example,
            // 90 becomes 63 and 27 becomes 0.
            if (Drehwinkel == 0)
            {
                Drehwinkel = 333;
            }
            else if (Drehwinkel == 333)
            {
                Drehwinkel = 297;
            }
            else if (Drehwinkel == 297)
            {
                Drehwinkel = 270;
            }
            else if (Drehwinkel == 270)
            {
                Drehwinkel = 243;
            }
            else if (Drehwinkel == 243)
            {
                Drehwinkel = 207;
            }
            else if (Drehwinkel == 207)
            {
                Drehwinkel = 180;
            }
            else if (Drehwinkel == 180)
            {
                Drehwinkel = 153;
            }
            else if (Drehwinkel == 153)
            {
                Drehwinkel = 117;
            }
            else if (Drehwinkel == 117)
            {
                Drehwinkel = 90;
            }
            else if (Drehwinkel == 90)
            {
                Drehwinkel = 63;
            }
            else if (Drehwinkel == 63)
            {
                Drehwinkel = 27;
            }
            else if (Drehwinkel == 27)
            {
                Drehwinkel = 0;
            }
        }

        /// <summary>
        /// Write-only switch that enables or disables both rotate buttons together.
        /// </summary>
        public bool EnableDisableDrehwinkelButton
        {
            set
            {
                buttonDrehenGegenUhrzeigersinn.Enabled = value;
                buttonDrehenImUhrzeigersinn.Enabled = value;
            }
        }
        #region Mouseenter functions for eliminating the mouseenter bug

        /// <summary>
        /// Repaints of the rotate buttons also clear the view's cross cursor.
        /// </summary>
        private void buttonDrehenImUhrzeigersinn_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }

        private void buttonDrehenGegenUhrzeigersinn_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }

        private void buttonDrehenImUhrzeigersinn_MouseEnter(object sender, EventArgs e)
        {
            //Better than Refresh becomes then flickering on the Toolbox
            this.Invalidate(true);
        }

        private void buttonDrehenGegenUhrzeigersinn_MouseEnter(object sender, EventArgs e)
        {
            //Better than Refresh becomes then flickering on the Toolbox
            this.Invalidate(true);
        }
        #endregion

        #region Mouseenter functions for eliminating the mouseenter bug

        private void buttonDrehenImUhrzeigersinn_MouseLeave(object sender, EventArgs e)
        {
            buttonDrehenImUhrzeigersinn.Invalidate();
        }

        private void buttonDrehenGegenUhrzeigersinn_MouseLeave(object sender, EventArgs e)
        {
            buttonDrehenGegenUhrzeigersinn.Invalidate();
        }
        #endregion

        #region Mouseenter functions for eliminating the mouseenter bug

        private void DrehwinkelTextbox_MouseEnter(object sender, EventArgs e)
        {
            //Better than Refresh becomes then flickering on the Toolbox
            this.Invalidate(true);
        }

        private void DrehwinkelTextbox_MouseLeave(object sender, EventArgs e)
        {
            DrehwinkelTextbox.Invalidate();
        }
        #endregion

        /// <summary>
        /// Validates on every keystroke, so a valid value reaches Fangbereich and
        /// FangbereichValueChanged at once, without waiting for focus to leave.
        /// </summary>
        private void TextboxFangbereich_TextChanged(object sender, EventArgs e)
        {
            this.Validate();
        }

        /// <summary>
        /// User defined event:
        /// The event FangbereichValueChanged occurs after the validating event and if a text is defined for the textbox
        /// </summary>
        [Category("ESTW Events"),
            Description("Fangbereich Value Changed event")]
            public event EventHandler FangbereichValueChanged;

        /// <summary>
        /// Runs only after TextboxFangbereich_Validating accepted the value, so Fangbereich
        /// receives a number between 0 and 20.
        /// </summary>
        private void TextboxFangbereich_Validated(object sender, EventArgs e)
        {
            this.Fangbereich = TextboxFangbereich.Value; //set the property Fangbereich

            if (this.FangbereichValueChanged != null)
                this.FangbereichValueChanged(this, EventArgs.Empty); //fire event
        }

        /// <summary>
        /// Accepts 0..20. For example, "0" and "20" pass, while an empty field, "abc" or "21"
        /// cancel validation and show the error.
        /// </summary>
        private void TextboxFangbereich_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (!string.IsNullOrEmpty(TextboxFangbereich.Text))
            {
                int number;
                if (Int32.TryParse(TextboxFangbereich.Text, out number))
                {
                    if (number < 0 || number > 20)
                    {
                        e.Cancel = true;
                        errorProvider1.SetError(TextboxFangbereich, "Zahl zwischen 0 und 20 eingeben!");
                    }
                    else
                    {
                        TextboxFangbereich.Value = number;
                        errorProvider1.SetError(TextboxFangbereich, "");
                    }
                }
                else
                {
                    e.Cancel = true;
                    errorProvider1.SetError(TextboxFangbereich, "Zahl zwischen 0 und 20 eingeben!");
                }
            }
            else
            {
                e.Cancel = true;
                errorProvider1.SetError(TextboxFangbereich, "Zahl zwischen 0 und 20 eingeben!");
            }

        }

        private void TextboxFangbereich_MouseEnter(object sender, EventArgs e)
        {
            this.Invalidate(true);
        }

        private void TextboxFangbereich_MouseLeave(object sender, EventArgs e)
        {
            TextboxFangbereich.Invalidate();
        }

        /// <summary>
        /// Also runs when Toolbox_Load sets the value in code, which the Scroll handler alone would
        /// not catch.
        /// </summary>
        private void trackBarDurchscheinend_ValueChanged(object sender, EventArgs e)
        {
            this.Opacity = trackBarDurchscheinend.Value / 100.0;
        }

        /// <summary>
        /// Creates a placeholder entry with a new GUID as its ID and the text "XXX" in the
        /// available list, for the three categories that enable this button. It is placed only by
        /// moving it across and dragging it onto the view.
        /// </summary>
        private void buttonAdd_Click(object sender, EventArgs e)
        {
            if (SelectedDragDropElement() == "Texte")
            {
                TextfeldObj zObj = new TextfeldObj();
                zObj.ID = System.Guid.NewGuid().ToString();
                zObj.Text = "XXX";
                listBoxElementAuswahl.Items.Add(zObj.Text);
                m_ElementAuswahl.Add(zObj);
            }
            else if (SelectedDragDropElement() == "Bahnsteige")
            {
                BahnsteigObj bsObj = new BahnsteigObj();
                bsObj.ID = System.Guid.NewGuid().ToString();
                bsObj.Text = "XXX";
                listBoxElementAuswahl.Items.Add(bsObj.Text);
                m_ElementAuswahl.Add(bsObj);
            }
            else if (SelectedDragDropElement() == "Bildeinblendungen")
            {
                BildeinblendungObj bObj = new BildeinblendungObj();
                bObj.ID = System.Guid.NewGuid().ToString();
                bObj.Text = "XXX";
                // New picture inserts start with a fixed relative file name.
                bObj.PathFileName=@"test.tif";
                listBoxElementAuswahl.Items.Add(bObj.Text);
                m_ElementAuswahl.Add(bObj);
            }
        }

        /// <summary>
        /// Removes the chosen entry from the available list only; placed entries are never touched.
        /// For Texte, the entry whose text equals the root's Name cannot be deleted.
        /// </summary>
        private void buttonDel_Click(object sender, EventArgs e)
        {
            if (SelectedDragDropElement() == "Texte")
            {
                int index = listBoxElementAuswahl.SelectedIndex;
                if (index >= 0 && (string)listBoxElementAuswahl.SelectedItem != Form1.m_estwRoot.Name)
                {
                    listBoxElementAuswahl.Items.RemoveAt(index);
                    m_ElementAuswahl.RemoveAt(index);
                }
            }
            else if (SelectedDragDropElement() == "Bahnsteige")
            {
                int index = listBoxElementAuswahl.SelectedIndex;
                if (index >= 0)
                {
                    listBoxElementAuswahl.Items.RemoveAt(index);
                    m_ElementAuswahl.RemoveAt(index);
                }
            }
            else if (SelectedDragDropElement() == "Bildeinblendungen")
            {
                int index = listBoxElementAuswahl.SelectedIndex;
                if (index >= 0)
                {
                    listBoxElementAuswahl.Items.RemoveAt(index);
                    m_ElementAuswahl.RemoveAt(index);
                }
            }
        }

        /// <summary>
        /// Return and Tab both trigger ActualizeGrid, so a new offset is applied without the mouse.
        /// </summary>
        private void vertOffset_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if ((e.KeyCode == Keys.Return) || (e.KeyCode == Keys.Tab))
            {
                ActualizeGrid();
            }
        }

        /// <summary>
        /// Does nothing while the grid is hidden. Otherwise it moves focus to force validation of
        /// the focused textbox, and then lets the view redraw the grid with the stored values.
        /// </summary>
        public void ActualizeGrid()
        {
            if (this.ShowGrid == true)
            {
                tabPageWerkzeuge.Focus(); // causes validation of values
                //Let's ... let's create the grid directly when this button is chosen.
                if (m_view != null)
                {
                    m_view.SetGrid(this.ShowGrid);
                }
            }
        }
        #region Fadenkreuz 45° plus Mouseenter and Paint Events

        /// <summary>
        /// Acts only when the 45 cross is not already active. Its MouseEnter is wired to the plain
        /// cross button's handler.
        /// </summary>
        private void buttonFadenkreuz45_Click(object sender, EventArgs e)
        {
            if (buttonFadenkreuz45.FlatStyle == FlatStyle.Standard)
            {
                ChangeToCross45Cursor();
            }
        }

        private void buttonFadenkreuz45_MouseLeave(object sender, EventArgs e)
        {
            buttonFadenkreuz45.Invalidate();
        }

        private void buttonFadenkreuz45_Paint(object sender, PaintEventArgs e)
        {
            m_view.RemoveCrossCursor();
        }

        // set cross cursor 45
        private void ChangeToCross45Cursor()
        {
            // Same sequence as the other cross modes, with the kind set to Diagonal45. NextCursor
            // reaches this method from the plain Cross.
            m_view.RemoveCrossCursor();
            buttonFadenkreuz45.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonFadenkreuz66.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            buttonFadenkreuz.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            buttonPfeil.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz9066.FlatStyle = FlatStyle.Standard;
            buttonFadenkreuz6690.FlatStyle = FlatStyle.Standard;
            
            m_view.FadenkreuzCursorType = FadenkreuzCursorType.Diagonal45;

            if (IsToolboxArrowCursorNeeded())
            {
                m_view.Cursor = Cursors.Arrow;
                m_view.SavedCursor = m_emptyCursor;
            }
            else
            {
                this.Cursor = m_emptyCursor;
                m_view.SavedCursor = m_emptyCursor;
            }

            m_view.Cursor = m_emptyCursor;
            m_currentCursor = m_view.SavedCursor;
        }

        #endregion


        #region Component Designer generated code

        /// <summary>
        /// Owns the tooltip and the error provider, which Dispose releases.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMousePos;
        private System.Windows.Forms.TrackBar trackBarDurchscheinend;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageInfo;
        private System.Windows.Forms.TabPage tabPageWerkzeuge;
        private System.Windows.Forms.Button buttonPfeil;
        private System.Windows.Forms.Button buttonFadenkreuz;
        private System.Windows.Forms.Button buttonBildRefresh;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label labelEingeschraenkteBewegung;
        private System.Windows.Forms.Button buttonNoHori;
        private System.Windows.Forms.Button buttonNoVert;
        private System.Windows.Forms.Button buttonFadenkreuz66;
        private System.Windows.Forms.Button buttonFadenkreuz9066;
        private System.Windows.Forms.Button buttonFadenkreuz6690;
        private MyPropertyGrid myPropertyGrid1;
        private System.Windows.Forms.Label labelPixel1;
        private System.Windows.Forms.Button buttonHorHilfslinien;
        private HorHilfslinienTextbox horHilfslinienTextbox1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Label labelOffset;
        private HorHilfslinienTextbox vertOffset;
        private System.Windows.Forms.TabPage tabPageVerfuegbareElemente;
        private System.Windows.Forms.GroupBox groupBoxHilfslinien;
        private System.Windows.Forms.Label labelPixel2;
        private System.Windows.Forms.Label labelAbstand;
        private System.Windows.Forms.GroupBox groupBoxObjektauswahl;
        private System.Windows.Forms.ListBox listBoxObjektAuswahl;
        private System.Windows.Forms.GroupBox groupBoxElementAuswahl;
        private System.Windows.Forms.ListBox listBoxElementAuswahl;
        private System.Windows.Forms.GroupBox groupBoxPlatzierteElemente;
        private System.Windows.Forms.CheckedListBox checkedListBoxPlatzierteElemente;
        private System.Windows.Forms.Button buttonMoveFrom;
        private System.Windows.Forms.Button buttonMoveTo;
        private System.Windows.Forms.GroupBox groupBoxOpacity;
        private System.Windows.Forms.GroupBox groupBoxDrehen;
        private System.Windows.Forms.Button buttonDrehenImUhrzeigersinn;
        private HorHilfslinienTextbox DrehwinkelTextbox;
        private System.Windows.Forms.Button buttonDrehenGegenUhrzeigersinn;
        private HorHilfslinienTextbox TextboxFangbereich;
        private System.Windows.Forms.Label labelFangbereich;
        private System.Windows.Forms.Label labelPixel3;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonDel;
        private System.Windows.Forms.Button buttonFadenkreuz45;

        /// <summary>
        /// Disposes the designer-owned components only when called with disposing true, and then
        /// hands off to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Builds the layout and wires every event used above. The category strings added to
        /// listBoxObjektAuswahl must match the case labels in
        /// listBoxObjektAuswahl_SelectedIndexChanged and the comparisons in
        /// RemovePlatziertesObject, buttonAdd_Click and buttonDel_Click exactly.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelMousePos = new System.Windows.Forms.ToolStripStatusLabel();
            this.trackBarDurchscheinend = new System.Windows.Forms.TrackBar();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPageInfo = new System.Windows.Forms.TabPage();
            this.myPropertyGrid1 = new MyPropertyGrid();
            this.tabPageWerkzeuge = new System.Windows.Forms.TabPage();
            this.groupBoxDrehen = new System.Windows.Forms.GroupBox();
            this.DrehwinkelTextbox = new HorHilfslinienTextbox();
            this.buttonDrehenGegenUhrzeigersinn = new System.Windows.Forms.Button();
            this.buttonDrehenImUhrzeigersinn = new System.Windows.Forms.Button();
            this.groupBoxHilfslinien = new System.Windows.Forms.GroupBox();
            this.buttonHorHilfslinien = new System.Windows.Forms.Button();
            this.horHilfslinienTextbox1 = new HorHilfslinienTextbox();
            this.TextboxFangbereich = new HorHilfslinienTextbox();
            this.vertOffset = new HorHilfslinienTextbox();
            this.labelAbstand = new System.Windows.Forms.Label();
            this.labelFangbereich = new System.Windows.Forms.Label();
            this.labelOffset = new System.Windows.Forms.Label();
            this.labelPixel3 = new System.Windows.Forms.Label();
            this.labelPixel2 = new System.Windows.Forms.Label();
            this.labelPixel1 = new System.Windows.Forms.Label();
            this.buttonFadenkreuz6690 = new System.Windows.Forms.Button();
            this.buttonFadenkreuz9066 = new System.Windows.Forms.Button();
            this.buttonFadenkreuz45 = new System.Windows.Forms.Button();
            this.buttonFadenkreuz66 = new System.Windows.Forms.Button();
            this.buttonNoVert = new System.Windows.Forms.Button();
            this.buttonNoHori = new System.Windows.Forms.Button();
            this.labelEingeschraenkteBewegung = new System.Windows.Forms.Label();
            this.buttonBildRefresh = new System.Windows.Forms.Button();
            this.buttonFadenkreuz = new System.Windows.Forms.Button();
            this.buttonPfeil = new System.Windows.Forms.Button();
            this.tabPageVerfuegbareElemente = new System.Windows.Forms.TabPage();
            this.groupBoxPlatzierteElemente = new System.Windows.Forms.GroupBox();
            this.checkedListBoxPlatzierteElemente = new System.Windows.Forms.CheckedListBox();
            this.buttonDel = new System.Windows.Forms.Button();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonMoveFrom = new System.Windows.Forms.Button();
            this.buttonMoveTo = new System.Windows.Forms.Button();
            this.groupBoxElementAuswahl = new System.Windows.Forms.GroupBox();
            this.listBoxElementAuswahl = new System.Windows.Forms.ListBox();
            this.groupBoxObjektauswahl = new System.Windows.Forms.GroupBox();
            this.listBoxObjektAuswahl = new System.Windows.Forms.ListBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBoxOpacity = new System.Windows.Forms.GroupBox();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDurchscheinend)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPageInfo.SuspendLayout();
            this.tabPageWerkzeuge.SuspendLayout();
            this.groupBoxDrehen.SuspendLayout();
            this.groupBoxHilfslinien.SuspendLayout();
            this.tabPageVerfuegbareElemente.SuspendLayout();
            this.groupBoxPlatzierteElemente.SuspendLayout();
            this.groupBoxElementAuswahl.SuspendLayout();
            this.groupBoxObjektauswahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.groupBoxOpacity.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusStrip1
            // 
            this.statusStrip1.AutoSize = false;
            this.statusStrip1.Dock = System.Windows.Forms.DockStyle.None;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelMousePos});
            this.statusStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.statusStrip1.Location = new System.Drawing.Point(0, 722);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(332, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 0;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // toolStripStatusLabelMousePos
            // 
            this.toolStripStatusLabelMousePos.Name = "toolStripStatusLabelMousePos";
            this.toolStripStatusLabelMousePos.Size = new System.Drawing.Size(29, 15);
            this.toolStripStatusLabelMousePos.Text = "Pos:";
            this.toolStripStatusLabelMousePos.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // trackBarDurchscheinend
            // 
            this.trackBarDurchscheinend.Cursor = System.Windows.Forms.Cursors.Hand;
            this.trackBarDurchscheinend.Location = new System.Drawing.Point(7, 16);
            this.trackBarDurchscheinend.Maximum = 99;
            this.trackBarDurchscheinend.Minimum = 25;
            this.trackBarDurchscheinend.Name = "trackBarDurchscheinend";
            this.trackBarDurchscheinend.Size = new System.Drawing.Size(332, 45);
            this.trackBarDurchscheinend.TabIndex = 1;
            this.trackBarDurchscheinend.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
            this.toolTip1.SetToolTip(this.trackBarDurchscheinend, "Durchsichtigkeit einstellen");
            this.trackBarDurchscheinend.Value = 25;
            this.trackBarDurchscheinend.Scroll += new System.EventHandler(this.trackBarDurchscheinend_Scroll);
            this.trackBarDurchscheinend.ValueChanged += new System.EventHandler(this.trackBarDurchscheinend_ValueChanged);
            this.trackBarDurchscheinend.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPageInfo);
            this.tabControl.Controls.Add(this.tabPageWerkzeuge);
            this.tabControl.Controls.Add(this.tabPageVerfuegbareElemente);
            this.tabControl.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(344, 649);
            this.tabControl.TabIndex = 3;
            this.tabControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // tabPageInfo
            // 
            this.tabPageInfo.Controls.Add(this.myPropertyGrid1);
            this.tabPageInfo.Location = new System.Drawing.Point(4, 22);
            this.tabPageInfo.Name = "tabPageInfo";
            this.tabPageInfo.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageInfo.Size = new System.Drawing.Size(336, 623);
            this.tabPageInfo.TabIndex = 0;
            this.tabPageInfo.Text = "Info";
            this.tabPageInfo.UseVisualStyleBackColor = true;
            this.tabPageInfo.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // myPropertyGrid1
            // 
            this.myPropertyGrid1.DesignMode = false;
            this.myPropertyGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myPropertyGrid1.Location = new System.Drawing.Point(3, 3);
            this.myPropertyGrid1.Name = "myPropertyGrid1";
            this.myPropertyGrid1.Size = new System.Drawing.Size(330, 617);
            this.myPropertyGrid1.TabIndex = 4;
            this.myPropertyGrid1.ToolbarVisible = false;
            // 
            // tabPageWerkzeuge
            // 
            this.tabPageWerkzeuge.Controls.Add(this.groupBoxDrehen);
            this.tabPageWerkzeuge.Controls.Add(this.groupBoxHilfslinien);
            this.tabPageWerkzeuge.Controls.Add(this.buttonFadenkreuz6690);
            this.tabPageWerkzeuge.Controls.Add(this.buttonFadenkreuz9066);
            this.tabPageWerkzeuge.Controls.Add(this.buttonFadenkreuz45);
            this.tabPageWerkzeuge.Controls.Add(this.buttonFadenkreuz66);
            this.tabPageWerkzeuge.Controls.Add(this.buttonNoVert);
            this.tabPageWerkzeuge.Controls.Add(this.buttonNoHori);
            this.tabPageWerkzeuge.Controls.Add(this.labelEingeschraenkteBewegung);
            this.tabPageWerkzeuge.Controls.Add(this.buttonBildRefresh);
            this.tabPageWerkzeuge.Controls.Add(this.buttonFadenkreuz);
            this.tabPageWerkzeuge.Controls.Add(this.buttonPfeil);
            this.tabPageWerkzeuge.Cursor = System.Windows.Forms.Cursors.Hand;
            this.tabPageWerkzeuge.Location = new System.Drawing.Point(4, 22);
            this.tabPageWerkzeuge.Name = "tabPageWerkzeuge";
            this.tabPageWerkzeuge.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageWerkzeuge.Size = new System.Drawing.Size(336, 623);
            this.tabPageWerkzeuge.TabIndex = 1;
            this.tabPageWerkzeuge.Text = "Werkzeuge";
            this.tabPageWerkzeuge.UseVisualStyleBackColor = true;
            this.tabPageWerkzeuge.Paint += new System.Windows.Forms.PaintEventHandler(this.tabPageWerkzeuge_Paint);
            this.tabPageWerkzeuge.MouseLeave += new System.EventHandler(this.tabPageWerkzeuge_MouseLeave);
            this.tabPageWerkzeuge.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // groupBoxDrehen
            // 
            this.groupBoxDrehen.Controls.Add(this.DrehwinkelTextbox);
            this.groupBoxDrehen.Controls.Add(this.buttonDrehenGegenUhrzeigersinn);
            this.groupBoxDrehen.Controls.Add(this.buttonDrehenImUhrzeigersinn);
            this.groupBoxDrehen.Location = new System.Drawing.Point(6, 415);
            this.groupBoxDrehen.Name = "groupBoxDrehen";
            this.groupBoxDrehen.Size = new System.Drawing.Size(325, 82);
            this.groupBoxDrehen.TabIndex = 17;
            this.groupBoxDrehen.TabStop = false;
            this.groupBoxDrehen.Text = "selektiertes Objekt drehen";
            // 
            // DrehwinkelTextbox
            // 
            this.DrehwinkelTextbox.Enabled = false;
            this.DrehwinkelTextbox.Location = new System.Drawing.Point(117, 36);
            this.DrehwinkelTextbox.MaxLength = 3;
            this.DrehwinkelTextbox.Name = "DrehwinkelTextbox";
            this.DrehwinkelTextbox.Size = new System.Drawing.Size(50, 20);
            this.DrehwinkelTextbox.TabIndex = 15;
            this.DrehwinkelTextbox.Text = "0°";
            this.DrehwinkelTextbox.Value = 0;
            this.DrehwinkelTextbox.MouseEnter += new System.EventHandler(this.DrehwinkelTextbox_MouseEnter);
            this.DrehwinkelTextbox.MouseLeave += new System.EventHandler(this.DrehwinkelTextbox_MouseLeave);
            // 
            // buttonDrehenGegenUhrzeigersinn
            // 
            this.buttonDrehenGegenUhrzeigersinn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDrehenGegenUhrzeigersinn.Enabled = false;
            this.buttonDrehenGegenUhrzeigersinn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonDrehenGegenUhrzeigersinn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonDrehenGegenUhrzeigersinn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonDrehenGegenUhrzeigersinn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDrehenGegenUhrzeigersinn.Image = Resources.DrehungGegenUhrzeigersinn;
            this.buttonDrehenGegenUhrzeigersinn.Location = new System.Drawing.Point(64, 21);
            this.buttonDrehenGegenUhrzeigersinn.Name = "buttonDrehenGegenUhrzeigersinn";
            this.buttonDrehenGegenUhrzeigersinn.Size = new System.Drawing.Size(46, 46);
            this.buttonDrehenGegenUhrzeigersinn.TabIndex = 10;
            this.buttonDrehenGegenUhrzeigersinn.UseVisualStyleBackColor = true;
            this.buttonDrehenGegenUhrzeigersinn.Click += new System.EventHandler(this.buttonDrehenGegenUhrzeigersinn_Click);
            this.buttonDrehenGegenUhrzeigersinn.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonDrehenGegenUhrzeigersinn_Paint);
            this.buttonDrehenGegenUhrzeigersinn.MouseEnter += new System.EventHandler(this.buttonDrehenGegenUhrzeigersinn_MouseEnter);
            this.buttonDrehenGegenUhrzeigersinn.MouseLeave += new System.EventHandler(this.buttonDrehenGegenUhrzeigersinn_MouseLeave);
            this.buttonDrehenGegenUhrzeigersinn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonDrehenImUhrzeigersinn
            // 
            this.buttonDrehenImUhrzeigersinn.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonDrehenImUhrzeigersinn.Enabled = false;
            this.buttonDrehenImUhrzeigersinn.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonDrehenImUhrzeigersinn.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonDrehenImUhrzeigersinn.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonDrehenImUhrzeigersinn.Font = new System.Drawing.Font("Microsoft Sans Serif", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDrehenImUhrzeigersinn.Image = Resources.DrehungImUhrzeigersinn;
            this.buttonDrehenImUhrzeigersinn.Location = new System.Drawing.Point(9, 21);
            this.buttonDrehenImUhrzeigersinn.Name = "buttonDrehenImUhrzeigersinn";
            this.buttonDrehenImUhrzeigersinn.Size = new System.Drawing.Size(46, 46);
            this.buttonDrehenImUhrzeigersinn.TabIndex = 10;
            this.buttonDrehenImUhrzeigersinn.UseVisualStyleBackColor = true;
            this.buttonDrehenImUhrzeigersinn.Click += new System.EventHandler(this.buttonDrehenImUhrzeigersinn_Click);
            this.buttonDrehenImUhrzeigersinn.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonDrehenImUhrzeigersinn_Paint);
            this.buttonDrehenImUhrzeigersinn.MouseEnter += new System.EventHandler(this.buttonDrehenImUhrzeigersinn_MouseEnter);
            this.buttonDrehenImUhrzeigersinn.MouseLeave += new System.EventHandler(this.buttonDrehenImUhrzeigersinn_MouseLeave);
            this.buttonDrehenImUhrzeigersinn.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // groupBoxHilfslinien
            // 
            this.groupBoxHilfslinien.Controls.Add(this.buttonHorHilfslinien);
            this.groupBoxHilfslinien.Controls.Add(this.horHilfslinienTextbox1);
            this.groupBoxHilfslinien.Controls.Add(this.TextboxFangbereich);
            this.groupBoxHilfslinien.Controls.Add(this.vertOffset);
            this.groupBoxHilfslinien.Controls.Add(this.labelAbstand);
            this.groupBoxHilfslinien.Controls.Add(this.labelFangbereich);
            this.groupBoxHilfslinien.Controls.Add(this.labelOffset);
            this.groupBoxHilfslinien.Controls.Add(this.labelPixel3);
            this.groupBoxHilfslinien.Controls.Add(this.labelPixel2);
            this.groupBoxHilfslinien.Controls.Add(this.labelPixel1);
            this.groupBoxHilfslinien.Location = new System.Drawing.Point(6, 504);
            this.groupBoxHilfslinien.Name = "groupBoxHilfslinien";
            this.groupBoxHilfslinien.Size = new System.Drawing.Size(325, 113);
            this.groupBoxHilfslinien.TabIndex = 16;
            this.groupBoxHilfslinien.TabStop = false;
            this.groupBoxHilfslinien.Text = "Horizontale Hilfslinien";
            // 
            // buttonHorHilfslinien
            // 
            this.buttonHorHilfslinien.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonHorHilfslinien.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonHorHilfslinien.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonHorHilfslinien.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonHorHilfslinien.Image = Resources.HorHilfslinien;
            this.buttonHorHilfslinien.Location = new System.Drawing.Point(9, 24);
            this.buttonHorHilfslinien.Name = "buttonHorHilfslinien";
            this.buttonHorHilfslinien.Size = new System.Drawing.Size(46, 46);
            this.buttonHorHilfslinien.TabIndex = 10;
            this.buttonHorHilfslinien.UseVisualStyleBackColor = true;
            this.buttonHorHilfslinien.Click += new System.EventHandler(this.buttonHorHilfslinien_Click);
            this.buttonHorHilfslinien.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonHorHilfslinien_Paint);
            this.buttonHorHilfslinien.MouseEnter += new System.EventHandler(this.buttonHorHilfslinien_MouseEnter);
            this.buttonHorHilfslinien.MouseLeave += new System.EventHandler(this.buttonHorHilfslinien_MouseLeave);
            this.buttonHorHilfslinien.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // horHilfslinienTextbox1
            // 
            this.horHilfslinienTextbox1.Location = new System.Drawing.Point(117, 24);
            this.horHilfslinienTextbox1.MaxLength = 3;
            this.horHilfslinienTextbox1.Name = "horHilfslinienTextbox1";
            this.horHilfslinienTextbox1.Size = new System.Drawing.Size(50, 20);
            this.horHilfslinienTextbox1.TabIndex = 13;
            this.horHilfslinienTextbox1.Value = 0;
            this.horHilfslinienTextbox1.TextChanged += new System.EventHandler(this.horHilfslinienTextbox1_TextChanged);
            this.horHilfslinienTextbox1.MouseEnter += new System.EventHandler(this.horHilfslinienTextbox1_MouseEnter);
            this.horHilfslinienTextbox1.MouseLeave += new System.EventHandler(this.horHilfslinienTextbox1_MouseLeave);
            this.horHilfslinienTextbox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            this.horHilfslinienTextbox1.Validating += new System.ComponentModel.CancelEventHandler(this.horHilfslinienTextbox1_Validating);
            this.horHilfslinienTextbox1.Validated += new System.EventHandler(this.horHilfslinienTextbox1_Validated);
            // 
            // TextboxFangbereich
            // 
            this.TextboxFangbereich.Location = new System.Drawing.Point(117, 76);
            this.TextboxFangbereich.MaxLength = 3;
            this.TextboxFangbereich.Name = "TextboxFangbereich";
            this.TextboxFangbereich.Size = new System.Drawing.Size(50, 20);
            this.TextboxFangbereich.TabIndex = 15;
            this.TextboxFangbereich.Value = 0;
            this.TextboxFangbereich.TextChanged += new System.EventHandler(this.TextboxFangbereich_TextChanged);
            this.TextboxFangbereich.MouseEnter += new System.EventHandler(this.TextboxFangbereich_MouseEnter);
            this.TextboxFangbereich.MouseLeave += new System.EventHandler(this.TextboxFangbereich_MouseLeave);
            this.TextboxFangbereich.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            this.TextboxFangbereich.Validating += new System.ComponentModel.CancelEventHandler(this.TextboxFangbereich_Validating);
            this.TextboxFangbereich.Validated += new System.EventHandler(this.TextboxFangbereich_Validated);
            // 
            // vertOffset
            // 
            this.vertOffset.Location = new System.Drawing.Point(117, 50);
            this.vertOffset.MaxLength = 3;
            this.vertOffset.Name = "vertOffset";
            this.vertOffset.Size = new System.Drawing.Size(50, 20);
            this.vertOffset.TabIndex = 15;
            this.vertOffset.Value = 0;
            this.vertOffset.TextChanged += new System.EventHandler(this.vertOffset_TextChanged);
            this.vertOffset.MouseEnter += new System.EventHandler(this.vertOffset_MouseEnter);
            this.vertOffset.MouseLeave += new System.EventHandler(this.vertOffset_MouseLeave);
            this.vertOffset.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            this.vertOffset.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.vertOffset_PreviewKeyDown);
            this.vertOffset.Validating += new System.ComponentModel.CancelEventHandler(this.vertOffset_Validating);
            this.vertOffset.Validated += new System.EventHandler(this.vertOffset_Validated);
            // 
            // labelAbstand
            // 
            this.labelAbstand.Location = new System.Drawing.Point(57, 17);
            this.labelAbstand.Name = "labelAbstand";
            this.labelAbstand.Size = new System.Drawing.Size(53, 32);
            this.labelAbstand.TabIndex = 14;
            this.labelAbstand.Text = "Abstand:";
            this.labelAbstand.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelFangbereich
            // 
            this.labelFangbereich.Location = new System.Drawing.Point(37, 68);
            this.labelFangbereich.Name = "labelFangbereich";
            this.labelFangbereich.Size = new System.Drawing.Size(74, 32);
            this.labelFangbereich.TabIndex = 14;
            this.labelFangbereich.Text = "Fangbereich:";
            this.labelFangbereich.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelOffset
            // 
            this.labelOffset.Location = new System.Drawing.Point(68, 41);
            this.labelOffset.Name = "labelOffset";
            this.labelOffset.Size = new System.Drawing.Size(41, 32);
            this.labelOffset.TabIndex = 14;
            this.labelOffset.Text = "Offset:";
            this.labelOffset.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // labelPixel3
            // 
            this.labelPixel3.AutoSize = true;
            this.labelPixel3.Location = new System.Drawing.Point(192, 76);
            this.labelPixel3.Name = "labelPixel3";
            this.labelPixel3.Size = new System.Drawing.Size(73, 13);
            this.labelPixel3.TabIndex = 12;
            this.labelPixel3.Text = "Pixel (0 = aus)";
            this.labelPixel3.Paint += new System.Windows.Forms.PaintEventHandler(this.labelPixel_Paint);
            this.labelPixel3.MouseEnter += new System.EventHandler(this.labelPixel_MouseEnter);
            this.labelPixel3.MouseLeave += new System.EventHandler(this.labelPixel_MouseLeave);
            this.labelPixel3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // labelPixel2
            // 
            this.labelPixel2.AutoSize = true;
            this.labelPixel2.Location = new System.Drawing.Point(192, 52);
            this.labelPixel2.Name = "labelPixel2";
            this.labelPixel2.Size = new System.Drawing.Size(29, 13);
            this.labelPixel2.TabIndex = 12;
            this.labelPixel2.Text = "Pixel";
            this.labelPixel2.Paint += new System.Windows.Forms.PaintEventHandler(this.labelPixel_Paint);
            this.labelPixel2.MouseEnter += new System.EventHandler(this.labelPixel_MouseEnter);
            this.labelPixel2.MouseLeave += new System.EventHandler(this.labelPixel_MouseLeave);
            this.labelPixel2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // labelPixel1
            // 
            this.labelPixel1.AutoSize = true;
            this.labelPixel1.Location = new System.Drawing.Point(192, 27);
            this.labelPixel1.Name = "labelPixel1";
            this.labelPixel1.Size = new System.Drawing.Size(29, 13);
            this.labelPixel1.TabIndex = 12;
            this.labelPixel1.Text = "Pixel";
            this.labelPixel1.Paint += new System.Windows.Forms.PaintEventHandler(this.labelPixel_Paint);
            this.labelPixel1.MouseEnter += new System.EventHandler(this.labelPixel_MouseEnter);
            this.labelPixel1.MouseLeave += new System.EventHandler(this.labelPixel_MouseLeave);
            this.labelPixel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonFadenkreuz6690
            // 
            this.buttonFadenkreuz6690.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFadenkreuz6690.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonFadenkreuz6690.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz6690.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz6690.Image = Resources.Fadenkreuz6690;
            this.buttonFadenkreuz6690.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonFadenkreuz6690.Location = new System.Drawing.Point(153, 10);
            this.buttonFadenkreuz6690.Name = "buttonFadenkreuz6690";
            this.buttonFadenkreuz6690.Size = new System.Drawing.Size(30, 30);
            this.buttonFadenkreuz6690.TabIndex = 8;
            this.buttonFadenkreuz6690.UseVisualStyleBackColor = true;
            this.buttonFadenkreuz6690.Click += new System.EventHandler(this.buttonFadenkreuz6690_Click);
            this.buttonFadenkreuz6690.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonFadenkreuz6690_Paint);
            this.buttonFadenkreuz6690.MouseEnter += new System.EventHandler(this.buttonFadenkreuz6690_MouseEnter);
            this.buttonFadenkreuz6690.MouseLeave += new System.EventHandler(this.buttonFadenkreuz6690_MouseLeave);
            this.buttonFadenkreuz6690.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonFadenkreuz9066
            // 
            this.buttonFadenkreuz9066.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFadenkreuz9066.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonFadenkreuz9066.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz9066.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz9066.Image = Resources.Fadenkreuz9066;
            this.buttonFadenkreuz9066.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonFadenkreuz9066.Location = new System.Drawing.Point(117, 10);
            this.buttonFadenkreuz9066.Name = "buttonFadenkreuz9066";
            this.buttonFadenkreuz9066.Size = new System.Drawing.Size(30, 30);
            this.buttonFadenkreuz9066.TabIndex = 7;
            this.buttonFadenkreuz9066.UseVisualStyleBackColor = true;
            this.buttonFadenkreuz9066.Click += new System.EventHandler(this.buttonFadenkreuz9066_Click);
            this.buttonFadenkreuz9066.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonFadenkreuz9066_Paint);
            this.buttonFadenkreuz9066.MouseEnter += new System.EventHandler(this.buttonFadenkreuz9066_MouseEnter);
            this.buttonFadenkreuz9066.MouseLeave += new System.EventHandler(this.buttonFadenkreuz9066_MouseLeave);
            this.buttonFadenkreuz9066.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonFadenkreuz45
            // 
            this.buttonFadenkreuz45.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFadenkreuz45.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonFadenkreuz45.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz45.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz45.Image = Resources.Fadenkreuz45;
            this.buttonFadenkreuz45.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonFadenkreuz45.Location = new System.Drawing.Point(189, 10);
            this.buttonFadenkreuz45.Name = "buttonFadenkreuz45";
            this.buttonFadenkreuz45.Size = new System.Drawing.Size(30, 30);
            this.buttonFadenkreuz45.TabIndex = 6;
            this.buttonFadenkreuz45.UseVisualStyleBackColor = true;
            this.buttonFadenkreuz45.Click += new System.EventHandler(this.buttonFadenkreuz45_Click);
            this.buttonFadenkreuz45.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonFadenkreuz45_Paint);
            this.buttonFadenkreuz45.MouseEnter += new System.EventHandler(this.buttonFadenkreuz_MouseEnter);
            this.buttonFadenkreuz45.MouseLeave += new System.EventHandler(this.buttonFadenkreuz45_MouseLeave);
            this.buttonFadenkreuz45.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonFadenkreuz66
            // 
            this.buttonFadenkreuz66.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFadenkreuz66.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonFadenkreuz66.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz66.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz66.Image = Resources.Fadenkreuz66;
            this.buttonFadenkreuz66.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonFadenkreuz66.Location = new System.Drawing.Point(81, 10);
            this.buttonFadenkreuz66.Name = "buttonFadenkreuz66";
            this.buttonFadenkreuz66.Size = new System.Drawing.Size(30, 30);
            this.buttonFadenkreuz66.TabIndex = 6;
            this.buttonFadenkreuz66.UseVisualStyleBackColor = true;
            this.buttonFadenkreuz66.Click += new System.EventHandler(this.buttonFadenkreuz66_Click);
            this.buttonFadenkreuz66.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonFadenkreuz66_Paint);
            this.buttonFadenkreuz66.MouseEnter += new System.EventHandler(this.buttonFadenkreuz66_MouseEnter);
            this.buttonFadenkreuz66.MouseLeave += new System.EventHandler(this.buttonFadenkreuz66_MouseLeave);
            this.buttonFadenkreuz66.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonNoVert
            // 
            this.buttonNoVert.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonNoVert.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonNoVert.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonNoVert.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonNoVert.Image = Resources.MoveHori;
            this.buttonNoVert.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonNoVert.Location = new System.Drawing.Point(139, 49);
            this.buttonNoVert.Name = "buttonNoVert";
            this.buttonNoVert.Size = new System.Drawing.Size(38, 38);
            this.buttonNoVert.TabIndex = 5;
            this.toolTip1.SetToolTip(this.buttonNoVert, "Nur Horizontale Bewegung erlaubt");
            this.buttonNoVert.UseVisualStyleBackColor = true;
            this.buttonNoVert.Click += new System.EventHandler(this.buttonNoVert_Click);
            this.buttonNoVert.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonNoVert_Paint);
            this.buttonNoVert.MouseEnter += new System.EventHandler(this.buttonNoVert_MouseEnter);
            this.buttonNoVert.MouseLeave += new System.EventHandler(this.buttonNoVert_MouseLeave);
            this.buttonNoVert.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonNoHori
            // 
            this.buttonNoHori.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonNoHori.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonNoHori.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonNoHori.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonNoHori.Image = Resources.MoveVert;
            this.buttonNoHori.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.buttonNoHori.Location = new System.Drawing.Point(93, 49);
            this.buttonNoHori.Name = "buttonNoHori";
            this.buttonNoHori.Size = new System.Drawing.Size(38, 38);
            this.buttonNoHori.TabIndex = 4;
            this.toolTip1.SetToolTip(this.buttonNoHori, "Nur Vertikale Bewegung erlaubt");
            this.buttonNoHori.UseVisualStyleBackColor = true;
            this.buttonNoHori.Click += new System.EventHandler(this.buttonNoHori_Click);
            this.buttonNoHori.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonNoHori_Paint);
            this.buttonNoHori.MouseEnter += new System.EventHandler(this.buttonNoHori_MouseEnter);
            this.buttonNoHori.MouseLeave += new System.EventHandler(this.buttonNoHori_MouseLeave);
            this.buttonNoHori.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // labelEingeschraenkteBewegung
            // 
            this.labelEingeschraenkteBewegung.Location = new System.Drawing.Point(6, 49);
            this.labelEingeschraenkteBewegung.Name = "labelEingeschraenkteBewegung";
            this.labelEingeschraenkteBewegung.Size = new System.Drawing.Size(81, 32);
            this.labelEingeschraenkteBewegung.TabIndex = 3;
            this.labelEingeschraenkteBewegung.Text = "eingeschränkte Bewegung:";
            this.labelEingeschraenkteBewegung.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelEingeschraenkteBewegung.Paint += new System.Windows.Forms.PaintEventHandler(this.labelEingeschraenkteBewegung_Paint);
            this.labelEingeschraenkteBewegung.MouseLeave += new System.EventHandler(this.labelEingeschraenkteBewegung_MouseLeave);
            this.labelEingeschraenkteBewegung.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonBildRefresh
            // 
            this.buttonBildRefresh.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonBildRefresh.Location = new System.Drawing.Point(253, 14);
            this.buttonBildRefresh.Name = "buttonBildRefresh";
            this.buttonBildRefresh.Size = new System.Drawing.Size(75, 23);
            this.buttonBildRefresh.TabIndex = 2;
            this.buttonBildRefresh.Text = "Bild Refresh";
            this.buttonBildRefresh.UseVisualStyleBackColor = true;
            this.buttonBildRefresh.Click += new System.EventHandler(this.buttonBildRefresh_Click);
            this.buttonBildRefresh.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonFadenkreuz
            // 
            this.buttonFadenkreuz.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonFadenkreuz.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonFadenkreuz.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonFadenkreuz.Image = Resources.Fadenkreuz;
            this.buttonFadenkreuz.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.buttonFadenkreuz.Location = new System.Drawing.Point(45, 10);
            this.buttonFadenkreuz.Name = "buttonFadenkreuz";
            this.buttonFadenkreuz.Size = new System.Drawing.Size(30, 30);
            this.buttonFadenkreuz.TabIndex = 1;
            this.buttonFadenkreuz.UseVisualStyleBackColor = true;
            this.buttonFadenkreuz.Click += new System.EventHandler(this.buttonFadenkreuz_Click);
            this.buttonFadenkreuz.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonFadenkreuz_Paint);
            this.buttonFadenkreuz.MouseEnter += new System.EventHandler(this.buttonFadenkreuz_MouseEnter);
            this.buttonFadenkreuz.MouseLeave += new System.EventHandler(this.buttonFadenkreuz_MouseLeave);
            this.buttonFadenkreuz.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // buttonPfeil
            // 
            this.buttonPfeil.Cursor = System.Windows.Forms.Cursors.Hand;
            this.buttonPfeil.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.buttonPfeil.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.buttonPfeil.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.buttonPfeil.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPfeil.Image = Resources.Pfeil;
            this.buttonPfeil.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonPfeil.Location = new System.Drawing.Point(10, 10);
            this.buttonPfeil.Name = "buttonPfeil";
            this.buttonPfeil.Size = new System.Drawing.Size(30, 30);
            this.buttonPfeil.TabIndex = 0;
            this.buttonPfeil.UseVisualStyleBackColor = true;
            this.buttonPfeil.Click += new System.EventHandler(this.buttonPfeil_Click);
            this.buttonPfeil.Paint += new System.Windows.Forms.PaintEventHandler(this.buttonPfeil_Paint);
            this.buttonPfeil.MouseEnter += new System.EventHandler(this.buttonPfeil_MouseEnter);
            this.buttonPfeil.MouseLeave += new System.EventHandler(this.buttonPfeil_MouseLeave);
            this.buttonPfeil.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            // 
            // tabPageVerfuegbareElemente
            // 
            this.tabPageVerfuegbareElemente.Controls.Add(this.groupBoxPlatzierteElemente);
            this.tabPageVerfuegbareElemente.Controls.Add(this.buttonDel);
            this.tabPageVerfuegbareElemente.Controls.Add(this.buttonAdd);
            this.tabPageVerfuegbareElemente.Controls.Add(this.buttonMoveFrom);
            this.tabPageVerfuegbareElemente.Controls.Add(this.buttonMoveTo);
            this.tabPageVerfuegbareElemente.Controls.Add(this.groupBoxElementAuswahl);
            this.tabPageVerfuegbareElemente.Controls.Add(this.groupBoxObjektauswahl);
            this.tabPageVerfuegbareElemente.Location = new System.Drawing.Point(4, 22);
            this.tabPageVerfuegbareElemente.Name = "tabPageVerfuegbareElemente";
            this.tabPageVerfuegbareElemente.Size = new System.Drawing.Size(336, 623);
            this.tabPageVerfuegbareElemente.TabIndex = 2;
            this.tabPageVerfuegbareElemente.Text = "Lupen/Berü Symbole";
            this.tabPageVerfuegbareElemente.UseVisualStyleBackColor = true;
            // 
            // groupBoxPlatzierteElemente
            // 
            this.groupBoxPlatzierteElemente.Controls.Add(this.checkedListBoxPlatzierteElemente);
            this.groupBoxPlatzierteElemente.Location = new System.Drawing.Point(186, 222);
            this.groupBoxPlatzierteElemente.Name = "groupBoxPlatzierteElemente";
            this.groupBoxPlatzierteElemente.Size = new System.Drawing.Size(147, 397);
            this.groupBoxPlatzierteElemente.TabIndex = 3;
            this.groupBoxPlatzierteElemente.TabStop = false;
            this.groupBoxPlatzierteElemente.Text = "Platzierte Elemente";
            // 
            // checkedListBoxPlatzierteElemente
            // 
            this.checkedListBoxPlatzierteElemente.Dock = System.Windows.Forms.DockStyle.Fill;
            this.checkedListBoxPlatzierteElemente.FormattingEnabled = true;
            this.checkedListBoxPlatzierteElemente.HorizontalScrollbar = true;
            this.checkedListBoxPlatzierteElemente.Location = new System.Drawing.Point(3, 16);
            this.checkedListBoxPlatzierteElemente.Name = "checkedListBoxPlatzierteElemente";
            this.checkedListBoxPlatzierteElemente.Size = new System.Drawing.Size(141, 378);
            this.checkedListBoxPlatzierteElemente.TabIndex = 0;
            this.checkedListBoxPlatzierteElemente.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.checkedListBoxPlatzierteElemente_ItemCheck);
            this.checkedListBoxPlatzierteElemente.SelectedIndexChanged += new System.EventHandler(this.checkedListBoxPlatzierteElemente_SelectedIndexChanged);
            this.checkedListBoxPlatzierteElemente.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.checkedListBoxPlatzierteElemente_GiveFeedback);
            this.checkedListBoxPlatzierteElemente.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.checkedListBoxPlatzierteElemente_QueryContinueDrag);
            this.checkedListBoxPlatzierteElemente.MouseMove += new System.Windows.Forms.MouseEventHandler(this.checkedListBoxPlatzierteElemente_MouseMove);
            // 
            // buttonDel
            // 
            this.buttonDel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDel.Enabled = false;
            this.buttonDel.Location = new System.Drawing.Point(148, 478);
            this.buttonDel.Name = "buttonDel";
            this.buttonDel.Size = new System.Drawing.Size(35, 23);
            this.buttonDel.TabIndex = 2;
            this.buttonDel.Text = "Del";
            this.buttonDel.UseVisualStyleBackColor = true;
            this.buttonDel.Click += new System.EventHandler(this.buttonDel_Click);
            // 
            // buttonAdd
            // 
            this.buttonAdd.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAdd.Enabled = false;
            this.buttonAdd.Location = new System.Drawing.Point(146, 449);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Size = new System.Drawing.Size(37, 23);
            this.buttonAdd.TabIndex = 2;
            this.buttonAdd.Text = "Add";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            // 
            // buttonMoveFrom
            // 
            this.buttonMoveFrom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveFrom.Location = new System.Drawing.Point(150, 420);
            this.buttonMoveFrom.Name = "buttonMoveFrom";
            this.buttonMoveFrom.Size = new System.Drawing.Size(29, 23);
            this.buttonMoveFrom.TabIndex = 2;
            this.buttonMoveFrom.Text = "<<";
            this.buttonMoveFrom.UseVisualStyleBackColor = true;
            this.buttonMoveFrom.Click += new System.EventHandler(this.buttonMoveFrom_Click);
            // 
            // buttonMoveTo
            // 
            this.buttonMoveTo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveTo.Location = new System.Drawing.Point(151, 391);
            this.buttonMoveTo.Name = "buttonMoveTo";
            this.buttonMoveTo.Size = new System.Drawing.Size(29, 23);
            this.buttonMoveTo.TabIndex = 2;
            this.buttonMoveTo.Text = ">>";
            this.buttonMoveTo.UseVisualStyleBackColor = true;
            this.buttonMoveTo.Click += new System.EventHandler(this.buttonMoveTo_Click);
            // 
            // groupBoxElementAuswahl
            // 
            this.groupBoxElementAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxElementAuswahl.Controls.Add(this.listBoxElementAuswahl);
            this.groupBoxElementAuswahl.Location = new System.Drawing.Point(3, 222);
            this.groupBoxElementAuswahl.Name = "groupBoxElementAuswahl";
            this.groupBoxElementAuswahl.Size = new System.Drawing.Size(142, 397);
            this.groupBoxElementAuswahl.TabIndex = 1;
            this.groupBoxElementAuswahl.TabStop = false;
            this.groupBoxElementAuswahl.Text = "Verfügbare Elemente";
            // 
            // listBoxElementAuswahl
            // 
            this.listBoxElementAuswahl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxElementAuswahl.FormattingEnabled = true;
            this.listBoxElementAuswahl.HorizontalScrollbar = true;
            this.listBoxElementAuswahl.Location = new System.Drawing.Point(3, 16);
            this.listBoxElementAuswahl.Name = "listBoxElementAuswahl";
            this.listBoxElementAuswahl.Size = new System.Drawing.Size(136, 378);
            this.listBoxElementAuswahl.TabIndex = 0;
            this.listBoxElementAuswahl.SelectedIndexChanged += new System.EventHandler(this.listBoxElementAuswahl_SelectedIndexChanged);
            // 
            // groupBoxObjektauswahl
            // 
            this.groupBoxObjektauswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxObjektauswahl.Controls.Add(this.listBoxObjektAuswahl);
            this.groupBoxObjektauswahl.Location = new System.Drawing.Point(3, 3);
            this.groupBoxObjektauswahl.Name = "groupBoxObjektauswahl";
            this.groupBoxObjektauswahl.Size = new System.Drawing.Size(330, 202);
            this.groupBoxObjektauswahl.TabIndex = 0;
            this.groupBoxObjektauswahl.TabStop = false;
            this.groupBoxObjektauswahl.Text = "Objekt auswählen";
            // 
            // listBoxObjektAuswahl
            // 
            this.listBoxObjektAuswahl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listBoxObjektAuswahl.FormattingEnabled = true;
            this.listBoxObjektAuswahl.Items.AddRange(new object[] {
            "Gleisgruppen",
            "Weichengruppen",
            "Signalgruppen",
            "RangierstrStartOhneSignal",
            "ZugstrStartOhneSignal",
            "Fahrstrassengruppen",
            "Streckengruppen",
            "FuemAspm",
            "Zfm",
            "Bahnuebergangsgruppen",
            "RelaisBlockgruppen",
            "Erlaubnisgruppen",
            "Prellbockgruppen",
            "Texte",
            "Bahnsteige",
            "Ueberfuehrungen",
            "Zugnummernfelder",
            "Lupenbereichslinien",
            "Entkupplungsgleise",
            "Servoantriebe",
            "Bildeinblendungen"});
            this.listBoxObjektAuswahl.Location = new System.Drawing.Point(6, 19);
            this.listBoxObjektAuswahl.Name = "listBoxObjektAuswahl";
            this.listBoxObjektAuswahl.Size = new System.Drawing.Size(318, 173);
            this.listBoxObjektAuswahl.TabIndex = 0;
            this.listBoxObjektAuswahl.SelectedIndexChanged += new System.EventHandler(this.listBoxObjektAuswahl_SelectedIndexChanged);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // groupBoxOpacity
            // 
            this.groupBoxOpacity.Controls.Add(this.trackBarDurchscheinend);
            this.groupBoxOpacity.Cursor = System.Windows.Forms.Cursors.Hand;
            this.groupBoxOpacity.Location = new System.Drawing.Point(0, 655);
            this.groupBoxOpacity.Name = "groupBoxOpacity";
            this.groupBoxOpacity.Size = new System.Drawing.Size(344, 64);
            this.groupBoxOpacity.TabIndex = 17;
            this.groupBoxOpacity.TabStop = false;
            this.groupBoxOpacity.Text = "Durchsichtigkeit";
            // 
            // Toolbox
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(344, 764);
            this.ControlBox = false;
            this.Controls.Add(this.groupBoxOpacity);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "Toolbox";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Toolbox";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Toolbox_FormClosing);
            this.Load += new System.EventHandler(this.Toolbox_Load);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Toolbox_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Toolbox_DragEnter);
            this.DragOver += new System.Windows.Forms.DragEventHandler(this.Toolbox_DragOver);
            this.DragLeave += new System.EventHandler(this.Toolbox_DragLeave);
            this.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.Toolbox_GiveFeedback);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.Toolbox_Paint);
            this.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.Toolbox_QueryContinueDrag);
            this.MouseLeave += new System.EventHandler(this.Toolbox_MouseLeave);
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Toolbox_MouseMove);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarDurchscheinend)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPageInfo.ResumeLayout(false);
            this.tabPageWerkzeuge.ResumeLayout(false);
            this.groupBoxDrehen.ResumeLayout(false);
            this.groupBoxDrehen.PerformLayout();
            this.groupBoxHilfslinien.ResumeLayout(false);
            this.groupBoxHilfslinien.PerformLayout();
            this.tabPageVerfuegbareElemente.ResumeLayout(false);
            this.groupBoxPlatzierteElemente.ResumeLayout(false);
            this.groupBoxElementAuswahl.ResumeLayout(false);
            this.groupBoxObjektauswahl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.groupBoxOpacity.ResumeLayout(false);
            this.groupBoxOpacity.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
	}

    #endregion Toolbox()
	
}
