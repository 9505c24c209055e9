/*
 * Implements a WinForms user control that serves as the command and status strip of a signal-box
 * display: a command line, a train-number box, a read-only readout box (VQ), a coloured note line,
 * a status-indicator field and buttons for commands and for switching display pages. Nearly every
 * click, key press and drag over the child controls is passed on through a public event, so the
 * hosting form does the actual work. Here the control only changes visibility, focus, colours and
 * text. CheckFunktionstasten is the shared keyboard path: the PreviewKeyDown handlers call it, and
 * it maps function keys and shortcuts onto those events. A 500 ms timer flips a blink flag,
 * redraws the indicator field from a snapshot taken under a read lock, and refreshes the clock
 * label. The attached editor view is hidden from callers until the Load event has run.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Media;
using System.Drawing.Drawing2D;
using System.IO;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;
using System.Threading;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    public partial class LupeBerueEingabefeld : UserControl
    {
        /// <summary>
        /// Editor view stored by SetMonitorView. It is read through Monitorview, which hides it
        /// until Load has set m_bLoaded.
        /// </summary>
        private IMonitorbildEditor m_view;
        /// <summary>
        /// When true, OnPaint draws a white frame around the control.
        /// </summary>
        private bool m_bEditorMode;
        private bool m_bLoaded;
        /// <summary>
        /// Blink phase, flipped on every timer tick. Blinking indicators are shown only while it is
        /// true, so each tick gives 500 ms on and the next gives 500 ms off.
        /// </summary>
        private bool m_bBlinkState;

        /// <summary>
        /// Makes sure a left-button drag into the exit button fires PerformClick only once per
        /// press. The field is static, so every instance of this control shares the one flag.
        /// </summary>
        static private bool ms_buttonClickProcessed;

        /// <summary>
        /// Picks which buttons and counter labels ActualizeBildType shows.
        /// </summary>
        private MonitorBildType m_MonitorBildType;
        private string m_MBStellbefehl;
        private string m_ESTWName;

        public LupeBerueEingabefeld()
        {
            InitializeComponent();

            // The field is set directly, so ActualizeBildType is not run here. The designer
            // defaults, with Grundstellen hidden and Quittieren and the counter shown, already
            // match Unknown.
            m_MonitorBildType = MonitorBildType.Unknown;

            // An empty object name takes the Clear branch of ShowMerkerText, so the note line
            // starts empty.
            ShowMerkerText("", "", "");
        }

        /// <summary>
        /// Stores the view without checking the load state. Callers still get null from Monitorview
        /// until Load has run.
        /// </summary>
        public void SetMonitorView(IMonitorbildEditor view)
        {
            Monitorview = view;
        }

        /// <summary>
        /// Only OnPaint reads this. Changing it does not trigger a repaint by itself.
        /// </summary>
        public bool EditorMode
        {
            get { return m_bEditorMode; }
            set { m_bEditorMode = value; }
        }

        public MonitorBildType MonitorBildType
        {
            get
            {
                return m_MonitorBildType;
            }
            set
            {
                // The layout is reapplied only on a real change. For example, setting Unknown
                // right after construction does nothing, because the field already holds Unknown.
                if (m_MonitorBildType != value)
                {
                    m_MonitorBildType = value;
                    ActualizeBildType(m_MonitorBildType);
                }
            }
        }

        public string MBStellbefehl
        {
            get
            {
                return m_MBStellbefehl;
            }
            set
            {
                // The field starts as null, so assigning an empty string the first time still
                // counts as a change and writes an empty label text.
                if (m_MBStellbefehl != value)
                {
                    m_MBStellbefehl = value;
                    ActualizeMBStellbefehl(m_MBStellbefehl);
                }
            }
        }

        public string ESTWName
        {
            get
            {
                return m_ESTWName;
            }
            set
            {
                // Follows the same change-only rule as MBStellbefehl: the label is written only
                // when the name differs from the stored one.
                if (m_ESTWName != value)
                {
                    m_ESTWName = value;
                    ActualizeESTWName(m_ESTWName);
                }
            }
        }

        private void ActualizeESTWName(string estwName)
        {
            labelESTWName.Text = estwName;
        }

        private void ActualizeMBStellbefehl(string mbStellbefehl)
        {
            labelMBStellbefehl.Text = mbStellbefehl;
        }

        /// <summary>
        /// Unknown shows Quittieren and the ZW counter. MagnifyDisplay swaps both out for the
        /// Grundstellen button. RangeOverview shows only the counter. Any other value leaves the
        /// current visibility as it was.
        /// </summary>
        private void ActualizeBildType(MonitorBildType monitorBildType)
        {
            if (monitorBildType == MonitorBildType.Unknown)
            {
                buttonGrundstellen.Visible = false;
                buttonQuittieren.Visible = true;
                labelZaehlwerk1.Visible = true;
                labelZW.Visible = true;
            }
            else if (monitorBildType == MonitorBildType.MagnifyDisplay)
            {
                buttonGrundstellen.Visible = true;
                buttonQuittieren.Visible = false;
                labelZaehlwerk1.Visible = false;
                labelZW.Visible = false;
            }
            else if (monitorBildType == MonitorBildType.RangeOverview)
            {
                buttonGrundstellen.Visible = false;
                buttonQuittieren.Visible = false;
                labelZaehlwerk1.Visible = true;
                labelZW.Visible = true;
            }
        }

        public IMonitorbildEditor Monitorview
        {
            get
            {
                // Before Load this returns null even when a view was set. As a result, every
                // RemoveCrossCursor call from the paint handlers is skipped until then.
                if (m_bLoaded)
                {
                    return m_view;
                }
                else
                {
                    return null;
                }
            }
            set { m_view = value; }
        }

        /// <summary>
        /// Raised by LupeEingabefeld_MouseMove, with coordinates converted to this control's client
        /// space.
        /// </summary>
        [Description("MouseMove event of Form")]
        [Category("ESTW Events")]
        public new event MouseEventHandler EventMouseMove;

        [Description("Close event of Form")]
        [Category("ESTW Events")]
        public new event EventHandler EventCloseLe;

        /// <summary>
        /// Raises EventCloseLe with the exit button as sender. This handler is also reached through
        /// PerformClick from the mouse-move path.
        /// </summary>
        private void buttonLEExit_Click(object sender, System.EventArgs e)
        {
            if (EventCloseLe != null)
            {
                EventCloseLe(buttonExit, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Shared MouseMove handler of the control and most of its children. It first may turn a
        /// left-button drag into the exit button into a click; otherwise it passes the move on
        /// through EventMouseMove.
        /// </summary>
        private void LupeEingabefeld_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Any move without the left button re-arms the one-shot exit click for the next press.
            if (e.Button != MouseButtons.Left) ms_buttonClickProcessed = false;
            
            if (buttonExit != null)
            {
                // All four conditions must hold: the pointer is inside the exit button, the left
                // button is down, the event comes from the exit button itself, and no click has
                // been made yet for this press.
                if ((buttonExit.ClientRectangle.Contains(new Point(e.X,e.Y)) && e.Button == MouseButtons.Left && sender == buttonExit && ! ms_buttonClickProcessed))
                {
                    // dirty workaround to contorl click event of exitbutton => click should be executed only if mouse is not clicked arround outside of button pressed (and moved inside button)
                    ms_buttonClickProcessed = true;
                    buttonExit.PerformClick();
                    // Returning here means the move that triggered the click is not forwarded to
                    // EventMouseMove.
                    return;
                }
            }

            if (EventMouseMove != null)
            {
                MouseEventArgs newEventArgs;
                // A child reports coordinates relative to itself, so they are shifted by the
                // child's Location. For example, a move at (5, 4) over the Cmd button at (38, 11)
                // is reported as (43, 15). Moves on the control itself are passed through
                // unchanged.
                if (sender == this)
                {
                    newEventArgs = e;
                }
                else
                {
                    // The cast assumes every sender wired to this handler is a Control, which
                    // holds for all the designer wiring.
                    newEventArgs = new MouseEventArgs(e.Button, e.Clicks,
                    ((Control)sender).Location.X + e.X,
                    ((Control)sender).Location.Y + e.Y,
                    e.Delta);
                }
                EventMouseMove(sender, newEventArgs);
            }
        }

        /// <summary>
        /// Removes the view's cross cursor before the base paint. In editor mode it then draws a
        /// one-pixel white frame; at the designer size of 1024 x 225 the rectangle starts at (0, 0)
        /// and is 1021 x 222.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Monitorview != null)
            {
                Monitorview.RemoveCrossCursor();
            }

            base.OnPaint(e);

            if (EditorMode)
            {
                // The frame is drawn on a Graphics object from CreateGraphics. That object and the
                // pen are both released when their using blocks end.
                using (Graphics g = CreateGraphics())
                {
                    using (Pen frPen = new Pen((Color)EstwColor.WhiteColor)) // draw frame
                    {
                        frPen.Width = 1;
                        g.DrawRectangle(frPen, 0, 0, Size.Width - 3, Size.Height - 3);
                    }
                }
            }
        }

        /// <summary>
        /// Each MouseLeave handler only invalidates its control so it repaints. For the Cmd, KF and
        /// Quittieren buttons, that repaint runs a Paint handler which removes the view's cross
        /// cursor.
        /// </summary>
        private void Cmd_MouseLeave(object sender, System.EventArgs e)
        {
            Cmd.Invalidate();
        }

        private void KF1_MouseLeave(object sender, System.EventArgs e)
        {
            KF1.Invalidate();
        }

        /// <summary>
        /// Also wired to MouseLeave of the Rücknehmen and Abbrechen buttons. In every case it
        /// invalidates KF2, whichever button raised it.
        /// </summary>
        private void KF2_MouseLeave(object sender, System.EventArgs e)
        {
            KF2.Invalidate();
        }

        private void pictureBox3_MouseLeave(object sender, System.EventArgs e)
        {
            pictureBox3.Invalidate();
        }

        private void pictureBox2_MouseLeave(object sender, System.EventArgs e)
        {
            pictureBox2.Invalidate();
        }

        private void pictureBox4_MouseLeave(object sender, System.EventArgs e)
        {
            pictureBox4.Invalidate();
        }

        private void buttonExit_MouseLeave(object sender, System.EventArgs e)
        {
        }

        private void Cmd_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (Monitorview != null)
            {
                Monitorview.RemoveCrossCursor();
            }
        }

        private void KF1_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (Monitorview != null)
            {
                Monitorview.RemoveCrossCursor();
            }
        }

        /// <summary>
        /// Also wired to Paint of the Rücknehmen and Abbrechen buttons, so their repaints clear the
        /// cross cursor too.
        /// </summary>
        private void KF2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (Monitorview != null)
            {
                Monitorview.RemoveCrossCursor();
            }
        }

        private void pictureBox3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
         
        private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        private void pictureBox4_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }
         

        private void buttonExit_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (Monitorview != null)
            {
                Monitorview.RemoveCrossCursor();
            }
        }

        /// <summary>
        /// The base OnPaint raises this Paint event, so each repaint of the control calls
        /// RemoveCrossCursor twice: once in OnPaint and once here.
        /// </summary>
        private void LupeEingabefeld_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            if (Monitorview != null)
            {
                Monitorview.RemoveCrossCursor();
            }
        }

        /// <summary>
        /// Entering or leaving the control invalidates it, so OnPaint and the Paint handler run
        /// again and clear the cross cursor.
        /// </summary>
        private void LupeEingabefeld_MouseEnter(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        private void LupeEingabefeld_MouseLeave(object sender, System.EventArgs e)
        {
            this.Invalidate();
        }

        /// <summary>
        /// Marks the control as loaded, which makes Monitorview return the stored view. It then
        /// puts keyboard focus into the command line so typing goes there first.
        /// </summary>
        private void LupeEingabefeld_Load(object sender, System.EventArgs e)
        {
            m_bLoaded = true;
            if (! CmdLine.Focused)
            {
                CmdLine.Focus();
            }
        }

        [Description("Show Monitorbild 1")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild1;

        /// <summary>
        /// Each of the eight page events is raised with its own button as sender, whether it comes
        /// from a click or from F5 to F12 through CheckFunktionstasten.
        /// </summary>
        private void buttonMonitorbild1_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild1 != null)
            {
                EventShowMonitorbild1(buttonMonitorbild1, EventArgs.Empty);
            }
        }

        [Description("Show Monitorbild 2")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild2;

        private void buttonMonitorbild2_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild2 != null)
            {
                EventShowMonitorbild2(buttonMonitorbild2, EventArgs.Empty);
            }
        }

        [Description("Show Monitorbild 3")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild3;

        private void buttonMonitorbild3_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild3 != null)
            {
                EventShowMonitorbild3(buttonMonitorbild3, EventArgs.Empty);
            }
        }

        [Description("Show Monitorbild 4")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild4;

        private void buttonMonitorbild4_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild4 != null)
            {
                EventShowMonitorbild4(buttonMonitorbild4, EventArgs.Empty);
            }
        }

        [Description("Show Monitorbild 5")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild5;

        private void buttonMonitorbild5_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild5 != null)
            {
                EventShowMonitorbild5(buttonMonitorbild5, EventArgs.Empty);
            }
        }

        [Description("Show Monitorbild 6")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild6;

        private void buttonMonitorbild6_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild6 != null)
            {
                EventShowMonitorbild6(buttonMonitorbild6, EventArgs.Empty);
            }
        }

        [Description("Show Monitorbild 7")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild7;

        private void buttonMonitorbild7_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild7 != null)
            {
                EventShowMonitorbild7(buttonMonitorbild7, EventArgs.Empty);
            }
        }

        [Description("Show Monitorbild 8")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowMonitorbild8;

        private void buttonMonitorbild8_Click(object sender, System.EventArgs e)
        {
            if (EventShowMonitorbild8 != null)
            {
                EventShowMonitorbild8(buttonMonitorbild8, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Every focusable child routes PreviewKeyDown into CheckFunktionstasten, so the shortcuts
        /// work wherever focus is inside the control.
        /// </summary>
        private void textBoxZugnummer_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        /// <summary>
        /// Function keys and shortcuts are handled before Enter. A plain Enter then submits through
        /// Cmd_Click, so EventCmdClick subscribers receive the CmdLine box as sender, not the Cmd
        /// button.
        /// </summary>
        private void CmdLine_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
            if (e.KeyCode == Keys.Enter && ! e.Shift && ! e.Control && ! e.Alt)
            {
                Cmd_Click(sender, EventArgs.Empty);
            }
        }

        private void LupeEingabefeld_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        /// <summary>
        /// Receives every key that reaches CheckFunktionstasten, after any shortcut handling, as a
        /// KeyEventArgs built from the key data.
        /// </summary>
        public new event EventHandler EventMonitorBildEditor;

        [Description("Show Startbildschirm F1")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowStartbildschirmF1;

        [Description("Show Stellwerk Bildauswahl F2")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowStellwerkbildauswahlF2;

        [Description("Show Triebfahrzeuge bedienen F3")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowTriebfahrzeugeBedienenF3;

        [Description("Show Kommunikations-Plattform F4")]
        [Category("ESTW Events")]
        public new event EventHandler EventShowKommunikationsPlattformF4;

        /// <summary>
        /// Maps a key press to one action. Each branch requires an exact set of modifiers, and the
        /// else-if chain allows at most one action per key. F1 to F4 raise their events, F5 to F12
        /// act as page buttons 1 to 8, Alt+K focuses the command line, and Alt+F6 and Alt+F9 act as
        /// KF1 and KF2. Ctrl+C and Ctrl+V copy and paste in the command line.
        /// </summary>
        public void CheckFunktionstasten(PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                if (EventShowStartbildschirmF1 != null)
                {
                    EventShowStartbildschirmF1(this, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.F2 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                if (EventShowStellwerkbildauswahlF2 != null)
                {
                    EventShowStellwerkbildauswahlF2(this, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.F3 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                if (EventShowTriebfahrzeugeBedienenF3 != null)
                {
                    EventShowTriebfahrzeugeBedienenF3(this, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.F4 && !e.Alt && !e.Control && !e.Shift)
            {
                if (EventShowKommunikationsPlattformF4 != null)
                {
                    EventShowKommunikationsPlattformF4(this, EventArgs.Empty);
                }
            }
            else if (e.KeyCode == Keys.F5 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild1_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F6 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild2_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F7 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild3_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F8 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild4_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F9 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild5_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F10 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild6_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F11 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild7_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F12 && ! e.Alt && ! e.Control && ! e.Shift)
            {
                buttonMonitorbild8_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.K && e.Alt && ! e.Control && ! e.Shift)
            {
                CmdLine.Focus();
            }
            else if (e.KeyCode == Keys.F6 && e.Alt && ! e.Control && ! e.Shift)
            {
                KF1_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.F9 && e.Alt && ! e.Control && ! e.Shift)
            {
                KF2_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.C && ! e.Alt && e.Control && ! e.Shift)
            {
                Copy_Click(this, EventArgs.Empty);
            }
            else if (e.KeyCode == Keys.V && ! e.Alt && e.Control && ! e.Shift)
            {
                Paste_Click(this, EventArgs.Empty);
            }
            else if (e.Control && ! e.Shift)
            {
                if (e.KeyValue == 45)
                {
                    Copy_Click(this, EventArgs.Empty);
                }
            }
            else if (! e.Control && e.Shift)
            {
                if (e.KeyValue == 45)
                {
                    Paste_Click(this, EventArgs.Empty);
                }
            }
            // Runs for every key, including ones already handled above, so the editor also sees
            // function keys and shortcuts.
            if (EventMonitorBildEditor != null)
            {
                KeyEventArgs kea = new KeyEventArgs(e.KeyData);
                EventMonitorBildEditor(this, kea);
            }
        }

        /// <summary>
        /// Works only while the command line, or a child of it, has focus. It replaces the
        /// selection with the clipboard text, or appends that text when nothing is selected. Every
        /// call in this file passes this control as berueEingabefeld.
        /// </summary>
        private void Paste_Click(LupeBerueEingabefeld berueEingabefeld, EventArgs empty)
        {
            if (berueEingabefeld.CmdLine.ContainsFocus)
            {
                if (! string.IsNullOrEmpty(berueEingabefeld.CmdLine.SelectedText))
                {
                    berueEingabefeld.CmdLine.SelectedText = Clipboard.GetText();
                }
                else
                {
                    berueEingabefeld.CmdLine.Text += Clipboard.GetText();
                }
            }
        }

        /// <summary>
        /// Copies the selection, or the whole command line when nothing is selected. The empty
        /// checks matter because Clipboard.SetText throws on a null or empty string, so an empty
        /// command line copies nothing.
        /// </summary>
        private void Copy_Click(LupeBerueEingabefeld berueEingabefeld, EventArgs empty)
        {
            if (berueEingabefeld.CmdLine.ContainsFocus)
            {
                if (! string.IsNullOrEmpty(berueEingabefeld.CmdLine.SelectedText))
                {
                    Clipboard.SetText(berueEingabefeld.CmdLine.SelectedText);
                }
                else
                {
                    if (! string.IsNullOrEmpty(berueEingabefeld.CmdLine.Text))
                    {
                        Clipboard.SetText(berueEingabefeld.CmdLine.Text);
                    }
                }
            }
        }

        private void VQ_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void Cmd_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void KF1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void KF2_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonExit_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonMonitorbild1_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonMonitorbild2_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonMonitorbild3_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonMonitorbild4_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        /// <summary>
        /// The designer enables this timer at a 500 ms interval, so it runs from construction on.
        /// Each tick flips the blink phase, redraws the indicator field if it is visible, and
        /// writes the clock label.
        /// </summary>
        private void timerBlinken_Tick(object sender, System.EventArgs e)
        {
            m_bBlinkState = ! m_bBlinkState;

            // A hidden field is skipped, so it keeps its last indicator state until it is visible
            // again on a later tick.
            if (bsaTextFeld1.Visible) ActualizeBsa(ref bsaTextFeld1, m_bBlinkState);

            DateTime now = DateTime.Now;

            // DayOfWeek names are English, so the first two letters are mapped to German: Su to
            // So, Th to Do, Tu to Di, We to Mi. Mo, Fr and Sa are the same in both languages and
            // stay as they are. For example, a Thursday gives Th and then Do.
            string wday = now.DayOfWeek.ToString().Substring(0, 2);
            if (wday == "Su")
            {
                wday = "So";
            }
            else if (wday == "Th")
            {
                wday = "Do";
            }
            else if (wday == "Tu")
            {
                wday = "Di";
            }
            else if (wday == "We")
            {
                wday = "Mi";
            }

            // The date part comes from ToShortDateString and therefore follows the current
            // culture. The time uses HH, mm and ss, with the same DateTime filling all three
            // placeholders; this gives the weekday, two spaces, the date, four spaces and then
            // hours : minutes : seconds.
            string zeitString = string.Format("{0}  {1}    {2:HH} : {3:mm} : {4:ss}", wday, now.ToShortDateString(), now, now, now);

            DateTimeLabel.Text = zeitString;
        }

        /// <summary>
        /// Redraws the indicator field from its BsaValues in two stages. First all fourteen states
        /// are copied while a read lock is held. Then the labels are updated after the lock is
        /// released, so no label is touched while the lock is held.
        /// </summary>
        private void ActualizeBsa(ref BsaTextFeld feld, bool bBlinkState)
        {
            BsaValues bsaVal = feld.BsaValue;
            BsaState Ta;
            BsaState Zl;
            BsaState Ev;
            BsaState Sb;
            BsaState Ls;
            BsaState Sn;
            BsaState Gn;
            BsaState Ds;
            BsaState Bue;
            BsaState Ss;
            BsaState Ws;
            BsaState Wl;
            BsaState Sf;
            BsaState Eg;
            ReaderWriterLockSlim rwl = feld.BsaValue.GetReaderWriterLock();
            try
            {
                bool gotLock = false;
                // Retries in 10 ms attempts until the read lock is granted. The UI thread running
                // the timer tick waits here until then.
                do
                {
                    if (rwl.TryEnterReadLock(10)) 
                    {
                        gotLock = true;
                    }
                } while (!gotLock);
                // Reading into locals keeps the lock short and gives one consistent set of states
                // for the whole redraw.
                Ta = bsaVal.Ta;
                Zl = bsaVal.Zl;
                Ev = bsaVal.Ev;
                Sb = bsaVal.Sb;
                Ls = bsaVal.Ls;
                Sn = bsaVal.Sn;
                Gn = bsaVal.Gn;
                Ds = bsaVal.Ds;
                Bue = bsaVal.Bue;
                Ss = bsaVal.Ss;
                Ws = bsaVal.Ws;
                Wl = bsaVal.Wl;
                Sf = bsaVal.Sf;
                Eg = bsaVal.Eg;
            }
            finally
            {
                rwl.ExitReadLock();
            }

            // Start, Zielaufloesung steht immer weil erst Ueberwachung
            if (Ta == BsaState.Aus)
            {
                feld.labelBSA_TA.Visible = false;
            }
            else if (Ta == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_TA.Text = "T1";
                    feld.labelBSA_TA.Visible = true;
                }
                else
                {
                    feld.labelBSA_TA.Visible = false;
                }
            }
            else if (Ta == BsaState.Ein)
            {
                feld.labelBSA_TA.Text = "T1";
                feld.labelBSA_TA.Visible = true;
            }
            else if (Ta == BsaState.BlinktOrange)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_TA.Text = "N1";
                    feld.labelBSA_TA.Visible = true;
                }
                else
                {
                    feld.labelBSA_TA.Visible = false;
                }
            }
            else if (Ta == BsaState.EinOrange)
            {
                feld.labelBSA_TA.Text = "N1";
                feld.labelBSA_TA.Visible = true;
            }
            // ENDE Start Zielaufloesung

            // Start Zuglenkung
            if (Zl == BsaState.Aus)
            {
                feld.labelBSA_ZL.Visible = false;
            }
            else if (Zl == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_ZL.ForeColor = Color.Lime;
                    feld.labelBSA_ZL.Visible = true;
                }
                else
                {
                    feld.labelBSA_ZL.Visible = false;
                }
            }
            else if (Zl == BsaState.Ein)
            {
                feld.labelBSA_ZL.ForeColor = Color.Lime;
                feld.labelBSA_ZL.Visible = true;
            }
            else if (Zl == BsaState.BlinktOrange)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_ZL.ForeColor = Color.OrangeRed;
                    feld.labelBSA_ZL.Visible = true;
                }
                else
                {
                    feld.labelBSA_ZL.Visible = false;
                }
            }
            else if (Zl == BsaState.EinOrange)
            {
                feld.labelBSA_ZL.ForeColor = Color.OrangeRed;
                feld.labelBSA_ZL.Visible = true;
            }
            // ENDE Zuglenkung

            // Start Einfahrvorzeigung
            if (Ev == BsaState.Aus)
            {
                feld.labelBSA_EV.Visible = false;
            }
            else if (Ev == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_EV.ForeColor = Color.Yellow;
                    feld.labelBSA_EV.Visible = true;
                }
                else
                {
                    feld.labelBSA_EV.Visible = false;
                }
            }
            else if (Ev == BsaState.Ein)
            {
                feld.labelBSA_EV.ForeColor = Color.Yellow;
                feld.labelBSA_EV.Visible = true;
            }
            else if (Ev == BsaState.BlinktOrange)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_EV.ForeColor = Color.OrangeRed;
                    feld.labelBSA_EV.Visible = true;
                }
                else
                {
                    feld.labelBSA_EV.Visible = false;
                }
            }
            else if (Ev == BsaState.EinOrange)
            {
                feld.labelBSA_EV.ForeColor = Color.OrangeRed;
                feld.labelBSA_EV.Visible = true;
            }
            // ENDE Einfahrvorzeigung

            // Start Schlusslichtbetaetigung
            if (Sb == BsaState.Aus)
            {
                // Follows the same Lime and OrangeRed colouring as the Zuglenkung label.
                feld.labelBSA_SB.Visible = false;
            }
            else if (Sb == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_SB.ForeColor = Color.Lime;
                    feld.labelBSA_SB.Visible = true;
                }
                else
                {
                    feld.labelBSA_SB.Visible = false;
                }
            }
            else if (Sb == BsaState.Ein)
            {
                feld.labelBSA_SB.ForeColor = Color.Lime;
                feld.labelBSA_SB.Visible = true;
            }
            else if (Sb == BsaState.BlinktOrange)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_SB.ForeColor = Color.OrangeRed;
                    feld.labelBSA_SB.Visible = true;
                }
                else
                {
                    feld.labelBSA_SB.Visible = false;
                }
            }
            else if (Sb == BsaState.EinOrange)
            {
                feld.labelBSA_SB.ForeColor = Color.OrangeRed;
                feld.labelBSA_SB.Visible = true;
            }
            // ENDE Schlusslichtbetaetigung

            // Start Streckenblockierung
            if (Ls == BsaState.Aus)
            {
                feld.labelBSA_LS.Visible = false;
            }
            else if (Ls == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_LS.Visible = true;
                }
                else
                {
                    feld.labelBSA_LS.Visible = false;
                }
            }
            else if (Ls == BsaState.Ein)
            {
                feld.labelBSA_LS.Visible = true;
            }
            // ENDE Streckenblockierung

            // Start Signalstellung Normalhalt
            if (Sn == BsaState.Aus)
            {
                feld.labelBSA_SN.Visible = false;
            }
            else if (Sn == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_SN.Visible = true;
                }
                else
                {
                    feld.labelBSA_SN.Visible = false;
                }
            }
            else if (Sn == BsaState.Ein)
            {
                feld.labelBSA_SN.Visible = true;
            }
            // ENDE Signalstellung Normalhalt

            // Start Gleisnummer
            if (Gn == BsaState.Aus)
            {
                feld.labelBSA_GN.Visible = false;
            }
            else if (Gn == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_GN.Visible = true;
                }
                else
                {
                    feld.labelBSA_GN.Visible = false;
                }
            }
            else if (Gn == BsaState.Ein)
            {
                feld.labelBSA_GN.Visible = true;
            }
            // ENDE Gleisnummer

            // Start Signalstellung Durchfahrt
            if (Ds == BsaState.Aus)
            {
                feld.labelBSA_DS.Visible = false;
            }
            else if (Ds == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_DS.Visible = true;
                }
                else
                {
                    feld.labelBSA_DS.Visible = false;
                }
            }
            else if (Ds == BsaState.Ein)
            {
                feld.labelBSA_DS.Visible = true;
            }
            // ENDE Signalstellung Durchfahrt

            // Start Bueaerhoehtregelgeschwindigkeit
            if (Bue == BsaState.Aus)
            {
                feld.labelBSA_BUE.Visible = false;
            }
            else if (Bue == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_BUE.ForeColor = Color.Yellow;
                    feld.labelBSA_BUE.Visible = true;
                }
                else
                {
                    feld.labelBSA_BUE.Visible = false;
                }
            }
            else if (Bue == BsaState.Ein)
            {
                feld.labelBSA_BUE.ForeColor = Color.Yellow;
                feld.labelBSA_BUE.Visible = true;
            }
            else if (Bue == BsaState.BlinktOrange)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_BUE.ForeColor = Color.OrangeRed;
                    feld.labelBSA_BUE.Visible = true;
                }
                else
                {
                    feld.labelBSA_BUE.Visible = false;
                }
            }
            else if (Bue == BsaState.EinOrange)
            {
                feld.labelBSA_BUE.ForeColor = Color.OrangeRed;
                feld.labelBSA_BUE.Visible = true;
            }
            // ENDE Bueaerhoehtregelgeschwindigkeit

            // Start Sicherheitsstelltisch entriegelt
            if (Ss == BsaState.Aus)
            {
                feld.labelBSA_SS.Visible = false;
            }
            else if (Ss == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_SS.Visible = true;
                }
                else
                {
                    feld.labelBSA_SS.Visible = false;
                }
            }
            else if (Ss == BsaState.Ein)
            {
                feld.labelBSA_SS.Visible = true;
            }
            // ENDE Sicherheitsstelltisch entriegelt

            // Start Weselzentrale Sonderbetrieb
            if (Ws == BsaState.Aus)
            {
                feld.labelBSA_WS.Visible = false;
            }
            else if (Ws == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_WS.Visible = true;
                }
                else
                {
                    feld.labelBSA_WS.Visible = false;
                }
            }
            else if (Ws == BsaState.Ein)
            {
                feld.labelBSA_WS.Visible = true;
            }
            // ENDE Weselzentrale Sonderbetrieb

            // Start Weselzentrale Lesekontrolle
            if (Wl == BsaState.Aus)
            {
                feld.labelBSA_WL.Visible = false;
            }
            else if (Wl == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_WL.ForeColor = Color.Yellow;
                    feld.labelBSA_WL.Visible = true;
                }
                else
                {
                    feld.labelBSA_WL.Visible = false;
                }
            }
            else if (Wl == BsaState.Ein)
            {
                feld.labelBSA_WL.ForeColor = Color.Yellow;
                feld.labelBSA_WL.Visible = true;
            }
            else if (Wl == BsaState.BlinktOrange)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_WL.ForeColor = Color.OrangeRed;
                    feld.labelBSA_WL.Visible = true;
                }
                else
                {
                    feld.labelBSA_WL.Visible = false;
                }
            }
            else if (Wl == BsaState.EinOrange)
            {
                feld.labelBSA_WL.ForeColor = Color.OrangeRed;
                feld.labelBSA_WL.Visible = true;
            }
            // ENDE Weselzentrale Lesekontrolle

            // Start Sicherungsfahrt
            if (Sf == BsaState.Aus)
            {
                feld.labelBSA_SF.Visible = false;
            }
            else if (Sf == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_SF.Visible = true;
                }
                else
                {
                    feld.labelBSA_SF.Visible = false;
                }
            }
            else if (Sf == BsaState.Ein)
            {
                feld.labelBSA_SF.Visible = true;
            }
            // ENDE Sicherungsfahrt

            // Start Eingleisige Strecke Gegengleis
            if (Eg == BsaState.Aus)
            {
                feld.labelBSA_EG.Visible = false;
            }
            else if (Eg == BsaState.Blinkt)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_EG.ForeColor = Color.Yellow;
                    feld.labelBSA_EG.Visible = true;
                }
                else
                {
                    feld.labelBSA_EG.Visible = false;
                }
            }
            else if (Eg == BsaState.Ein)
            {
                feld.labelBSA_EG.ForeColor = Color.Yellow;
                feld.labelBSA_EG.Visible = true;
            }
            else if (Eg == BsaState.BlinktOrange)
            {
                if (bBlinkState)
                {
                    feld.labelBSA_EG.ForeColor = Color.OrangeRed;
                    feld.labelBSA_EG.Visible = true;
                }
                else
                {
                    feld.labelBSA_EG.Visible = false;
                }
            }
            else if (Eg == BsaState.EinOrange)
            {
                feld.labelBSA_EG.ForeColor = Color.OrangeRed;
                feld.labelBSA_EG.Visible = true;
            }
            // ENDE Eingleisige Strecke Gegengleis
        }

        private void textBoxZugnummer_Enter(object sender, System.EventArgs e)
        {
            // A focused entry box turns dark blue and goes back to black when focus leaves it,
            // showing where typing goes.
            textBoxZugnummer.BackColor = Color.DarkBlue;
        }

        private void CmdLine_Enter(object sender, System.EventArgs e)
        {
            CmdLine.BackColor = Color.DarkBlue;
        }

        private void CmdLine_Leave(object sender, System.EventArgs e)
        {
            CmdLine.BackColor = Color.Black;
        }

        private void textBoxZugnummer_Leave(object sender, System.EventArgs e)
        {
            textBoxZugnummer.BackColor = Color.Black;
        }

        [Description("Cmd Click")]
        [Category("ESTW Events")]
        public new event EventHandler EventCmdClick;

        /// <summary>
        /// Raised by the Cmd button and, with the command line as sender, by a plain Enter in the
        /// command line.
        /// </summary>
        private void Cmd_Click(object sender, EventArgs e)
        {
            if (EventCmdClick != null) EventCmdClick(sender, e);
        }

        [Description("Rücknehmen Click")]
        [Category("ESTW Events")]
        public new event EventHandler EventRuecknehmenClick;

        private void buttonRuecknehmen_Click(object sender, EventArgs e)
        {
            if (EventRuecknehmenClick != null) EventRuecknehmenClick(sender, e);
        }

        [Description("Abbrechen Click")]
        [Category("ESTW Events")]
        public new event EventHandler EventAbbrechenClick;

        /// <summary>
        /// Subscribers run first and can still read VQ. Afterwards VQ is emptied and its scroll
        /// bars are removed.
        /// </summary>
        private void buttonAbbrechen_Click(object sender, EventArgs e)
        {
            if (EventAbbrechenClick != null) EventAbbrechenClick(sender, e);
            VQ.Lines = new string[0];
            VQ.ScrollBars = ScrollBars.None;
        }

        [Description("KF1 Click")]
        [Category("ESTW Events")]
        public new event EventHandler EventKf1Click;

        private void KF1_Click(object sender, EventArgs e)
        {
            if (EventKf1Click != null) EventKf1Click(sender, e);
        }

        [Description("KF2 Click")]
        [Category("ESTW Events")]
        public new event EventHandler EventKf2Click;

        private void KF2_Click(object sender, EventArgs e)
        {
            if (EventKf2Click != null) EventKf2Click(sender, e);
        }

        [Description("CmdLine TextChanged")]
        [Category("ESTW Events")]
        public new event EventHandler EventCmdLineTextChanged;

        private void CmdLine_TextChanged(object sender, EventArgs e)
        {
            // Only a TextBox sender is considered. Any text that begins with KF, including KF1
            // followed by more input, is not passed on.
            if (sender is TextBox)
            {
                TextBox tb = (TextBox)sender;
                // don't invoke the event if the Text is Kf only, because this was done by Kf1_Click or Kf2_Click already
                if (!tb.Text.StartsWith("KF"))
                {
                    if (EventCmdLineTextChanged != null) EventCmdLineTextChanged(sender, e);
                }
            }
        }

        private void labelST_Click(object sender, EventArgs e)
        {

        }

        private void VQ_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Fills the note line by building an RTF document and loading it; an empty or null object
        /// name clears the line instead. The object name is right-aligned in colour 1, which is
        /// white. The marked text follows in colour 2, red, on highlight colour 1. Then comes the
        /// note text, in red with no highlight and without OB prefixes. Last comes the strStmColor
        /// segment in colour 3 in the Symbol font at 11.5 points.
        /// </summary>
        public void ShowMerkerText(string strObjectName, string strMerker, string strMarkierterText)
        {
            if (! string.IsNullOrEmpty(strObjectName))
            {
                using (MemoryStream msMerker = new MemoryStream())
                {

                    ASCIIEncoding enc = new ASCIIEncoding();
 
                    String strInputMerker = strMerker;
                    String strStmColor = "  ";
                    String strMB = "";

                    if (! string.IsNullOrEmpty(strMarkierterText))
                    {
                        if (! string.IsNullOrEmpty(strMerker))
                        {
                            strMB = strMarkierterText.Replace("OB ", ""); //ersetze doppelt "OB " String
                        }
                        else
                        {
                            strMB = strMarkierterText; // enthaelt bereits das OB
                        }
                    }
                    // All OB occurrences are removed from the shown note, and the marker segment
                    // depends on the original note or the marked text. Example: note OB W12 with
                    // no marked text gives strInputMerker W12 plus the escaped Symbol character.
                    // Marked text exactly OB gives an empty strMB and that character with
                    // highlight 1. A note without OB keeps two spaces.
                    if (! string.IsNullOrEmpty(strMerker))
                    {
                        strInputMerker = strMerker.Replace("OB ", "");
                        if (strMerker.IndexOf("OB ") >= 0 || strMarkierterText == "OB ")
                        {
                            if (strMarkierterText == "OB ")
                            {
                                strStmColor = "\\highlight1\\'e0";
                            }
                            else
                            {
                                strStmColor = "\\'e0";
                            }
                        }
                        else
                        {
                            strStmColor = "  ";
                        }
                    }

                    // The colour table starts with an empty entry, so cf1 to cf4 refer to the four
                    // listed colours in order. fs20 means 10 points and fs23 means 11.5 points.
                    String strRtfContent = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang1031{\\fonttbl{\\f0\\fswiss\\fprq2\\fcharset0 Microsoft Sans Serif;}{\\f1\\fnil\\fcharset2 Symbol;}}" + "\r\n" +
                        "{\\colortbl ;\\red255\\green255\\blue255;\\red255\\green0\\blue0;\\red20\\green185\\blue255;\\red255\\green255\\blue255;}" + "\r\n" +
                        "{\\*\\generator Msftedit 5.41.21.2508;}\\viewkind4\\uc1\\pard\\qr\\cf1\\f0\\fs20 " + strObjectName + "\\cf0    \\cf2 \\highlight1"
                        + strMB + "\\highlight0" + strInputMerker + "\\cf3\\f1\\fs23" + strStmColor + "\\cf0\\highlight0\\f0\\fs20\\par}";

                    // convert string to stream
                    int count = enc.GetByteCount(strRtfContent);
                    // ASCIIEncoding writes a question mark for each non-ASCII character. The RTF
                    // markup itself is plain ASCII.
                    byte[] byteRtfContent = enc.GetBytes(strRtfContent);
                    msMerker.Write(byteRtfContent, 0, count);
                    msMerker.Flush();
                    // The stream is rewound so LoadFile reads the document from its first byte.
                    // LoadFile then replaces the whole content of the note box.
                    msMerker.Seek(0, SeekOrigin.Begin); // reset position

                    richTextBoxMerker.LoadFile(msMerker, RichTextBoxStreamType.RichText);
                }
            }
            else
            {
                richTextBoxMerker.Clear();
            }
        }

        [Description("buttonQuittieren Click")]
        [Category("ESTW Events")]
        public new event EventHandler QuittierenClick;

        private void Quittieren_Click(object sender, EventArgs e)
        {
            // Forwards the click as it comes. The button is shown for Unknown and hidden for
            // MagnifyDisplay and RangeOverview.
            if (QuittierenClick != null) QuittierenClick(sender, e);
        }

        private void Quittieren_MouseLeave(object sender, EventArgs e)
        {
            buttonQuittieren.Invalidate();
        }

        private void Quittieren_Paint(object sender, PaintEventArgs e)
        {
            if (Monitorview != null)
            {
                Monitorview.RemoveCrossCursor();
            }
        }

        private void Quittieren_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        [Description("TextBoxZugnummer TextChanged")]
        [Category("ESTW Events")]
        public new event EventHandler EventTextBoxZugnummerChanged;

        private void textBoxZugnummer_TextChanged(object sender, EventArgs e)
        {
            // Unlike the command line, every text change here is passed on, with no prefix filter.
            if (EventTextBoxZugnummerChanged != null) EventTextBoxZugnummerChanged(sender, e);
        }

        private void buttonMonitorbild5_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonMonitorbild6_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonMonitorbild7_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        private void buttonMonitorbild8_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            CheckFunktionstasten(e);
        }

        /// <summary>
        /// The handler receives whether Alt was held and which key from F1 to F8 was released.
        /// </summary>
        public delegate void CopyMoveMonitorbildHandler(bool bAltPressed, Keys keyCode);
        public event CopyMoveMonitorbildHandler CopyMoveToMonitorbild;

        private void CmdLine_KeyUp(object sender, KeyEventArgs e)
        {
            //User is typing a command, e.g. F1 + Stellbefehle

            bool bAltPressed = e.Alt;

            // Key-up of F1 to F8 in the command line raises CopyMoveToMonitorbild. The same keys
            // were already handled on key-down by CheckFunktionstasten, so releasing F5, for
            // example, follows the page-1 event raised on key-down.
            if (e.KeyCode == Keys.F1 || e.KeyCode == Keys.F2 || e.KeyCode == Keys.F3 || e.KeyCode == Keys.F4 || e.KeyCode == Keys.F5 || e.KeyCode == Keys.F6 || e.KeyCode == Keys.F7
                || e.KeyCode == Keys.F8)
            {
                if (CopyMoveToMonitorbild != null)
                {
                    CopyMoveToMonitorbild(bAltPressed, e.KeyCode);
                }
            }
            // Every key-up, not only F1 to F8, is then raised again as this control's own KeyUp,
            // so subscribers to the control see releases made in the command line.
            this.OnKeyUp(e);
        }

        public new event DragEventHandler DragEnterMonitorbild;
        public new event EventHandler DragLeaveMonitorbild;
        /// <summary>
        /// Drag handlers forward to DragEnterMonitorbild or DragLeaveMonitorbild with the original
        /// child as sender and the same event args. A subscriber that sets e.Effect therefore
        /// decides the drop effect over that child.
        /// </summary>
        private void CmdLine_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void LupeEingabefeld_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void bsaTextFeld2_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void bsaTextFeld1_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void bsaTextFeld3_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void textBoxZugnummer_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void VQ_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void buttonExit_DragEnter(object sender, DragEventArgs e)
        {
            if (DragEnterMonitorbild != null)
            {
                DragEnterMonitorbild(sender, e);
            }
        }

        private void CmdLine_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        private void LupeEingabefeld_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        private void bsaTextFeld2_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        private void bsaTextFeld1_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        private void bsaTextFeld3_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        private void textBoxZugnummer_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        private void VQ_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        private void buttonExit_DragLeave(object sender, EventArgs e)
        {
            if (DragLeaveMonitorbild != null)
            {
                DragLeaveMonitorbild(sender, e);
            }
        }

        [Description("Grundstellen Click")]
        [Category("ESTW Events")]
        public new event EventHandler EventGrundstellenClick;

        /// <summary>
        /// The button starts hidden, and only ActualizeBildType for MagnifyDisplay makes it
        /// visible. This event can therefore only come from a click in that mode.
        /// </summary>
        private void buttonGrundstellen_Click(object sender, EventArgs e)
        {
            if (EventGrundstellenClick != null) EventGrundstellenClick(sender, e);
        }

    }
}
