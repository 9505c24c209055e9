/*
 * Handles mouse-button release on the Monitorbild editor form: left clicks change the selection or
 * finish a drag, right clicks pick or re-attach a connection point, and middle clicks move the
 * single selected control so its picked connection point lands at the mouse. The left branch reads
 * the drag origin from m_ptMoveStartPoint and resets it to (-1, -1) when done. A right click
 * stores the picked point in m_iConnectionPointIndex and m_ptMoveStartPoint2, and a later middle
 * click uses them. Moves are snapped by GetNearestControlCp and CalculateRastPosition, which both
 * take their candidate points from GetConnectionPointsOfGivenControl, and are then applied through
 * MoveObj.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Editor for editing, displaying and maintaining Monitorbild content
    /// </summary>
    public partial class MonitorbildEditor : Form, ESTW.ClientServerInterfaces.ESTWClient.IMonitorbildEditor
    {
        #region Events

        /// <summary>
        /// Splits on the released button. m_SelectedObjects, m_iConnectionPointIndex (one slot for
        /// each of up to two selected controls), m_ptMoveStartPoint and m_ptMoveStartPoint2 are
        /// shared between the branches and with the other mouse handlers of this form.
        /// </summary>
        private void MonitorbildEditor_MouseUp(object sender, MouseEventArgs e)
        {
            RemoveCrossCursor();
            if (e.Button == MouseButtons.Left)
            {
                // UpdateRunning is raised for the whole left-button branch and lowered again
                // before it ends, so the selection and move calls below run while it is above
                // zero.
                UpdateRunning++;
                // (-1, -1) is the value meaning no drag origin is recorded; the left branch always
                // writes it back at its end, so a plain click with no recorded origin is handled
                // here as a pure selection change.
                if (m_ptMoveStartPoint == new Point(-1, -1))
                {
                    Control[] ctrls = FindControlFromMouseCursorPosition(e.X, e.Y);
                    int iCount = ctrls.Length;
                    if (iCount > 0)
                    {
                        // With the control key held, each control under the cursor is toggled on
                        // its own: ones already selected are removed, others added.
                        // UpdateSelections gets null because no list of removed controls is kept
                        // here.
                        if (m_bControlTaste)
                        {
                            for (int i = 0; i < iCount; i++)
                            {
                                if (m_SelectedObjects.Contains(ctrls[i]))
                                {
                                    m_SelectedObjects.Remove(ctrls[i]);
                                }
                                else
                                {
                                    m_SelectedObjects.Add(ctrls[i]);
                                }
                            }
                            UpdateSelections(null);
                        }
                        else
                        {
                            // Without the control key, the old selection and the hit controls are
                            // passed to ChangeSelection, which decides the new selection.
                            Control[] selected = (Control[])m_SelectedObjects.ToArray(typeof(Control));
                            ChangeSelection(selected, ctrls);
                        }
                    }
                    else
                    {
                        // A click on empty space clears the selection and both connection-point
                        // slots; the previous selection is copied first so UpdateSelections can
                        // redraw the controls that lost their selection.
                        Control[] removed = (Control[])m_SelectedObjects.ToArray(typeof(Control));
                        //Aktuelle Selektion aufheben
                        m_SelectedObjects.Clear();
                        m_iConnectionPointIndex = [-1, -1];
                        //GUI aktualisieren
                        UpdateSelections(removed);
                    }
                }
                else
                {
                    // A drag origin exists; a release at a different point is a move, a release at
                    // the same point is treated as a click.
                    if (m_ptMoveStartPoint != new Point(e.X, e.Y))
                    {
                        //Objekt(e) verschieben
                        int iCount = m_SelectedObjects.Count;
                        if (iCount > 0)
                        {
                            //Wenn Rastpunkt eingeschaltet ist
                            Point numpoint = new Point(e.X, e.Y);
                            Point calculated = numpoint;
                            // Snapping runs only when Fangbereich is above zero; otherwise the raw
                            // mouse position is the target. The first selected control decides the
                            // snap, and the whole selection then follows the same offset.
                            if (m_Toolbox.Fangbereich > 0)
                            {
                                calculated = CalculateRastPosition(numpoint, (ESTW.UiBase)m_SelectedObjects[0]);
                            }
                            //Verschiebungswert berechnen
                            int iXDif = calculated.X - m_ptMoveStartPoint.X;
                            // Example: origin (100, 50), snapped release (130, 58) gives an offset
                            // of (30, 8); with horizontal-only movement this becomes (30, 0), and
                            // with vertical-only movement (0, 8). If both flags are set, the
                            // offset is (0, 0).
                            int iYDif = calculated.Y - m_ptMoveStartPoint.Y;
                            //Wenn User eine Verschiebung vorgegeben hat, die Verschiebung setzen
                            if (m_Toolbox.IsNurHorizontalBewegungErlaubt)
                            {
                                iYDif = 0;//in diese Richtung sind keine Bewegungen erlaubt
                            }
                            if (m_Toolbox.IsNurVertikalBewegungErlaubt)
                            {
                                iXDif = 0;//in diese Richtung sind keine Bewegungen erlaubt
                            }
                            // Every selected control is moved by the same offset, addressed
                            // through its Name for MoveObj.
                            for (int i = 0; i < iCount; i++)
                            {
                                ESTW.UiBase ctrl = (ESTW.UiBase)SelectedObjects[i];
                                string name = ctrl.Name;
                                MoveObj(iXDif, iYDif, name);
                            }
                        }
                    }
                    else
                    {
                        Control[] ctrls = FindControlFromMouseCursorPosition(e.X, e.Y);
                        int iCount = ctrls.Length;
                        if (iCount > 0)
                        {
                            if (m_bControlTaste)
                            {
                                for (int i = 0; i < iCount; i++)
                                {
                                    if (m_SelectedObjects.Contains(ctrls[i]))
                                    {
                                        m_SelectedObjects.Remove(ctrls[i]);
                                    }
                                    else
                                    {
                                        m_SelectedObjects.Add(ctrls[i]);
                                    }
                                }
                                UpdateSelections(null);
                            }
                            else
                            {
                                // Without the control key, the selection is rebuilt from the hit
                                // controls, but a hit control equal to the first entry of the old
                                // selection is left out. Clicking again on the control that was
                                // selected first therefore deselects it, while other hit controls
                                // become the new selection.
                                Control[] removed = (Control[])m_SelectedObjects.ToArray(typeof(Control));
                                //Aktuelle Selektion aufheben
                                m_SelectedObjects.Clear();
                                m_iConnectionPointIndex = [-1, -1];
                                for (int i = 0; i < iCount; i++)
                                {
                                    if (removed.Length > 0 && removed[0] == ctrls[i])
                                    {
                                    }
                                    else
                                    {
                                        m_SelectedObjects.Add(ctrls[i]);
                                    }
                                }
                                //GUI aktualisieren
                                UpdateSelections(removed);
                            }
                        }
                        else
                        {
                            Control[] removed = (Control[])m_SelectedObjects.ToArray(typeof(Control));
                            //Aktuelle Selektion aufheben
                            m_SelectedObjects.Clear();
                            m_iConnectionPointIndex = [-1, -1];
                            //GUI aktualisieren
                            UpdateSelections(removed);
                        }
                    }
                }
                // The drag origin is reset for every left release, so the next release without a
                // new origin counts as a click.
                m_ptMoveStartPoint = new Point(-1, -1);
                UpdateRunning--;
            }
            else if (e.Button == MouseButtons.Right)
            {//R
                // Connection points are only handled with one or two controls selected, matching
                // the two slots of m_iConnectionPointIndex; any other count clears both slots
                // below.
                if (m_SelectedObjects.Count == 1 || m_SelectedObjects.Count == 2)
                {
                    bool bPointFound = false;
                    for (int j = 0; j < m_SelectedObjects.Count; j++)
                    {
                        ESTW.UiBase ctrl = (ESTW.UiBase)m_SelectedObjects[j];
                        PointF[] connectionPoints = ctrl.ConnectionPoints;
                        int iPointCount = connectionPoints.Length;
                        if (iPointCount > 0)
                        {
                            for (int i = 0; i < iPointCount; i++)
                            {
                                float x = connectionPoints[i].X;
                                float y = connectionPoints[i].Y;
                                // Stays (0, 0) when m_extctrl is disposed, so the hit box is then
                                // built around the form origin.
                                PointF shifted = new(0, 0);
                                if (!m_extctrl.IsDisposed)
                                {
                                    // Rebuilds the control's drawing transform (translate to
                                    // RotationFixPoint, rotate by RotationAngle, scale by
                                    // ScaleFactor) to map the point from control coordinates into
                                    // rotated, scaled coordinates. Adding Location then gives form
                                    // coordinates comparable with the mouse position.
                                    using (System.Drawing.Graphics graphics = ctrl.CreateGraphics())
                                    {
                                        graphics.ResetTransform();

                                        graphics.TranslateTransform(ctrl.RotationFixPoint.X, ctrl.RotationFixPoint.Y);
                                        graphics.RotateTransform(ctrl.RotationAngle);
                                        graphics.ScaleTransform(ctrl.ScaleFactor, ctrl.ScaleFactor);
                                        Matrix matrix = graphics.Transform;
                                        PointF[] pointsToRotate = [new PointF(x, y)];
                                        matrix.TransformPoints(pointsToRotate);

                                        shifted = pointsToRotate[0];
                                        shifted.X += ctrl.Location.X;
                                        shifted.Y += ctrl.Location.Y;

                                    }
                                }
                                // Hit box around the transformed point: 5 pixels to the left and
                                // above, 10 wide and 9 high. Example: point (200, 80) accepts
                                // mouse X 195 to 205 and Y 75 to 84.
                                RectangleF temp = new(shifted.X - 5, shifted.Y - 5, 10, 9);
                                if (temp.Contains(new PointF(e.X, e.Y)))
                                {
                                    bPointFound = true;
                                    // Toggles the pick: an unmarked control records point i in its
                                    // slot and stores the point's form position as
                                    // m_ptMoveStartPoint2; an already marked control clears both.
                                    // SelectionRectangleIndex mirrors the slot so the control can
                                    // show the marked point after Invalidate.
                                    if (ctrl.SelectionRectangleIndex == -1)
                                    {
                                        m_iConnectionPointIndex[j] = i;
                                        m_ptMoveStartPoint2 = new Point((int)shifted.X, (int)shifted.Y);
                                        ctrl.SelectionRectangleIndex = m_iConnectionPointIndex[j];
                                    }
                                    else
                                    {
                                        m_iConnectionPointIndex[j] = -1;
                                        m_ptMoveStartPoint2 = new Point(-1, -1);
                                        ctrl.SelectionRectangleIndex = m_iConnectionPointIndex[j];
                                    }
                                    ctrl.Invalidate();
                                }
                            }
                        }
                        else
                        {
                            // A control without connection points cannot hold a pick, so its slot
                            // and marker are cleared.
                            m_iConnectionPointIndex[j] = -1;
                            ctrl.SelectionRectangleIndex = m_iConnectionPointIndex[j];
                        }
                    }
                    // A right click that hits no connection point while the first control has a
                    // picked point re-attaches that point. The target is the nearest snap point
                    // from GetNearestControlCp, or the rounded mouse position if none is in range.
                    // Only slot 0 is used here.
                    if (!bPointFound && m_iConnectionPointIndex[0] != -1 && m_SelectedObjects.Count > 0)
                    {
                        ESTW.UiBase ctrl = (ESTW.UiBase)m_SelectedObjects[0];
                        PointF neareatPoint = GetNearestControlCp(new PointF(e.X, e.Y), ctrl);
                        ChangeConnectionPoint(ctrl.Name, m_iConnectionPointIndex[0], false, neareatPoint);
                    }
                }
                else
                {
                    m_iConnectionPointIndex = [-1, -1];
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {//M
                // The middle button acts only with exactly one selected control and moves it so
                // the picked connection point ends at the clicked spot.
                if (m_SelectedObjects.Count == 1)
                {
                    ESTW.UiBase ctrl = (ESTW.UiBase)m_SelectedObjects[0];
                    string name = ctrl.Name;
                    // The mouse position is first snapped to a connection point of another
                    // control, or of m_extctrl, within Fangbereich; the selected control itself is
                    // excluded.
                    PointF neareatPoint = GetNearestControlCp(new PointF(e.X, e.Y), ctrl);
                    // If no point was picked, m_ptMoveStartPoint2 is (-1, -1) and no move is
                    // made.
                    if (m_ptMoveStartPoint2 != new Point(-1, -1) && m_ptMoveStartPoint2 != new Point(e.X, e.Y))
                    {
                        //Objekt(e) verschieben
                        int iCount = m_SelectedObjects.Count;
                        if (iCount > 0)
                        {
                            //Wenn Rastpunkt eingeschaltet ist
                            Point numpoint = new((int)neareatPoint.X, (int)neareatPoint.Y);
                            Point calculated = numpoint;
                            if (m_Toolbox.Fangbereich > 0)
                            {
                                calculated = CalculateRastPosition(numpoint, (ESTW.UiBase)m_SelectedObjects[0]);
                            }
                            //Verschiebungswert berechnen
                            int iXDif = calculated.X - m_ptMoveStartPoint2.X;
                            // The offset runs from the picked point's stored position to the
                            // snapped target. Example: picked at (120, 60), snapped target (150,
                            // 60) gives (30, 0), which is then limited by the same horizontal and
                            // vertical flags as a left drag.
                            int iYDif = calculated.Y - m_ptMoveStartPoint2.Y;
                            //Wenn User eine Verschiebung vorgegeben hat, die Verschiebung setzen
                            if (m_Toolbox.IsNurHorizontalBewegungErlaubt)
                            {
                                iYDif = 0;//in diese Richtung sind keine Bewegungen erlaubt
                            }
                            if (m_Toolbox.IsNurVertikalBewegungErlaubt)
                            {
                                iXDif = 0;//in diese Richtung sind keine Bewegungen erlaubt
                            }
                            MoveObj(iXDif, iYDif, name);
                        }
                    }
                    // The pick is cleared after every middle click, whether or not a move was
                    // made, so each move needs a new right-click pick.
                    m_iConnectionPointIndex = [-1, -1];
                    ctrl.SelectionRectangleIndex = -1;
                }
            }
        }

        /// <summary>
        /// Returns a snap target for mousePoint. Points are collected from every layered control of
        /// m_extctrl except ignoreContrl, then from m_extctrl itself. The first point in that order
        /// lying inside a square of half-width Fangbereich around the mouse wins, which need not be
        /// the closest one. The result is rounded to whole pixels either way.
        /// </summary>
        private PointF GetNearestControlCp(PointF mousePoint, Control ignoreContrl)
        {
            PointF neareatPoint = mousePoint;
            List<PointF> allPoints = [];

            //add all connection points of layeredcontrols
            int count = m_extctrl.LayerControlCount;
            for (int i = 0; i < count; i++)
            {
                ESTW.UiBase temp = m_extctrl.GetLayeredControl(i);
                if (temp != ignoreContrl)
                {
                    PointF[] cpoints = GetConnectionPointsOfGivenControl(temp);
                    allPoints.AddRange(cpoints);
                }
            }

            // add connection points of this
            PointF[] cpoints2 = GetConnectionPointsOfGivenControl(m_extctrl);
            allPoints.AddRange(cpoints2);

            //check all connwction points for fitting smatching mousePoint
            int iCountAll = allPoints.Count;
            bool bPointFound = false;

            if (iCountAll > 0)
            {
                // The loop stops at the first match, so when candidates overlap, layer order
                // decides. With Fangbereich 0 only an exact coordinate match counts.
                for (int j = 0; j < iCountAll && !bPointFound; j++)
                {
                    PointF pt = allPoints[j];
                    float y = mousePoint.Y;
                    float x = mousePoint.X;
                    // Example with Fangbereich 5: mouse (102.4, 47) and candidate (100, 50) differ
                    // by 2.4 and 3, both within 5, so (100, 50) is returned.
                    if (y >= pt.Y - m_Toolbox.Fangbereich && y <= pt.Y + m_Toolbox.Fangbereich && x >= pt.X - m_Toolbox.Fangbereich && x <= pt.X + m_Toolbox.Fangbereich)
                    {
                        bPointFound = true;
                        neareatPoint.Y = pt.Y;
                        neareatPoint.X = pt.X;
                    }
                }
            }
            // Halves round away from zero: with no match, mouse (102.4, 47.5) becomes (102, 48),
            // and (-2.5, 0) becomes (-3, 0).
            neareatPoint.X = (float)Math.Round(neareatPoint.X, 0, MidpointRounding.AwayFromZero);
            neareatPoint.Y = (float)Math.Round(neareatPoint.Y, 0, MidpointRounding.AwayFromZero);
            return neareatPoint;
        }

        /// <summary>
        /// Adjusts a drag end position so the dragged control lands exactly on another control's
        /// connection point, or failing that on a horizontal grid line. ctrl's connection points
        /// are taken at its current place and shifted by the drag offset from m_ptMoveStartPoint to
        /// position. The first pair within Fangbereich wins, and position is corrected by the
        /// remaining gap.
        /// </summary>
        private Point CalculateRastPosition(Point position, ESTW.UiBase ctrl)
        {
            Point newParameter = position;
            PointF[] ptsWeiche = GetConnectionPointsOfGivenControl(ctrl);

            int nCount = ptsWeiche.Length;
            bool bPointFound = false;
            // Drag offset so far; adding it to a connection point gives where that point would
            // land if the control were dropped at position.
            float iYVar = position.Y - m_ptMoveStartPoint.Y;
            float iXVar = position.X - m_ptMoveStartPoint.X;

            //add all connection points of layeredcontrols
            List<PointF> gleise = [];
            int count = m_extctrl.LayerControlCount;
            for (int i = 0; i < count; i++)
            {
                ESTW.UiBase layerControl = m_extctrl.GetLayeredControl(i);
                // The dragged control's own points are excluded so it cannot snap to itself.
                if (layerControl != ctrl)
                {
                    PointF[] cps = GetConnectionPointsOfGivenControl(layerControl);
                    gleise.AddRange(cps);
                }
            }

            int nMax = gleise.Count;
            if (nCount > 0 && nMax > 0)
            {
                for (int j = 0; j < nCount && !bPointFound; j++)
                {
                    for (int k = 0; k < nMax && !bPointFound; k++)
                    {
                        PointF gleis = gleise[k];
                        float yPositionMove = ptsWeiche[j].Y + iYVar;
                        float xPositionMove = ptsWeiche[j].X + iXVar;
                        // Both axes must fall within Fangbereich of the target, so the capture
                        // area is a square, not a circle.
                        if (yPositionMove >= gleis.Y - m_Toolbox.Fangbereich && yPositionMove <= gleis.Y + m_Toolbox.Fangbereich && xPositionMove >= gleis.X - m_Toolbox.Fangbereich && xPositionMove <= gleis.X + m_Toolbox.Fangbereich)
                        {
                            bPointFound = true;
                            float z = yPositionMove - gleis.Y;
                            // Ceiling(z + 0.5) - 1 is z rounded to the nearest integer. Example: z
                            // = 2.3 gives Ceiling(2.8) - 1 = 2, so Y moves up by 2 and the point
                            // lands on the target; z = -2.3 gives Ceiling(-1.8) - 1 = -2, so Y
                            // moves down by 2.
                            newParameter.Y -= (int)Math.Ceiling(z + 0.5) - 1;
                            float z2 = xPositionMove - gleis.X;
                            newParameter.X -= (int)Math.Ceiling(z2 + 0.5) - 1;
                        }
                    }
                }
            }

            // Grid snapping is only tried when no connection point matched, and only on the Y axis
            // against m_extctrl.GridYPositions; X stays where the mouse left it.
            if (!bPointFound)
            {
                int[] arrY = m_extctrl.GridYPositions;
                int nMax2 = arrY.Length;
                bool bGridFound = false;
                if (nMax2 > 0 && nCount > 0)
                {
                    for (int j = 0; j < nCount && !bGridFound; j++)
                    {
                        for (int k = 0; k < nMax2 && !bGridFound; k++)
                        {
                            float gridPos = arrY[k];
                            float yPositionMove = ptsWeiche[j].Y + iYVar;
                            if (yPositionMove >= gridPos - m_Toolbox.Fangbereich && yPositionMove <= gridPos + m_Toolbox.Fangbereich)
                            {
                                bGridFound = true;
                                float z = yPositionMove - gridPos;
                                newParameter.Y -= (int)Math.Ceiling(z + 0.5) - 1;
                            }
                        }
                    }
                }
            }
            newParameter.X = (int)Math.Round((double)newParameter.X, 0, MidpointRounding.AwayFromZero);
            newParameter.Y = (int)Math.Round((double)newParameter.Y, 0, MidpointRounding.AwayFromZero);
            return newParameter;
        }

        /// <summary>
        /// Returns candidate snap points for one control in the coordinate space the snap methods
        /// compare against. Most types give one point at Location plus 100 on each axis. Types with
        /// their own connection points give each point offset by Location plus 100. A LayerControl
        /// gives its connection points unchanged.
        /// </summary>
        private PointF[] GetConnectionPointsOfGivenControl(ESTW.UiBase ctrl)
        {
            List<PointF> iCpoints = [];
            // The branches are tested in order with is-checks, so a type deriving from an earlier
            // listed type takes that earlier branch.
            if (ctrl is ESTW.AlleinstehenderGeschwindigkeitsanzeiger)
            {
                // One fixed point per control for this group: Location (30, 40) yields (130, 140).
                // The same holds for every single-point branch below.
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.AlleinstehenderGeschwindigkeitsvoranzeiger)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.AlleinstehenderGleiswechselanzeiger)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.AlleinstehenderRichtungsanzeiger)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.AlleinstehendesKsVorsignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.AlleinstehendesVorsignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.AnbietenAnnehmenVoranzeigefeld)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.BahnhofText)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Bahnuebergang1Gleisig)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                // Each connection point is shifted by Location and by 100 on each axis: point (10,
                // 0) on a control at (30, 40) yields (140, 140). The same mapping is repeated in
                // every branch of this form below.
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Bahnuebergang1GleisigBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Bahnuebergang2Gleisig)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Bahnuebergang2GleisigBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Dreiwegeweiche)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.DreiwegeweicheBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Gleis)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.GleisBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Gleissperre)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.GleissperreBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Hauptsperrsignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.ZugstrStartZielMitSignalBerue)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.HLsignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.HlVorsignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Kreuzungsgruppe)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.KreuzungsgruppeBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.KsSignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.RangierstrStartZielOhneSignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.RangierstrStartZielOhneSignalBerue)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Sperrsignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.RangierstrStartZielMitSignalBerue)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Wartesignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Entkupplungsgleis)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.WeichenGruppe)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.WeichenGruppeBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Drehscheibe)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.ZugstrStartZielOhneSignal)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.ZugstrStartZielOhneSignalBerue)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Prellbock)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.ZfmMelder)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.FuemMelder)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Erlaubnisfeld)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Relaisblock)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.RelaisblockBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.ErlaubnisfeldBerue)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                iCpoints.AddRange(cps.Select(t => new PointF(t.X + ctrl.Location.X + 100, t.Y + ctrl.Location.Y + 100)));
            }
            else if (ctrl is ESTW.Textfeld)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Bahnsteig)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.Bildeinblendung)
            {
                iCpoints.Add(new PointF(ctrl.Location.X + 100, ctrl.Location.Y + 100));
            }
            else if (ctrl is ESTW.LayerControl)
            {
                PointF[] cps = ctrl.ConnectionPoints;
                // LayerControl points are copied without an offset, which differs from all other
                // branches.
                iCpoints.AddRange(cps.Select(t => new PointF(t.X, t.Y)));
            }
            else
            {
                // An unlisted UiBase type stops debug builds at this assert; otherwise it
                // contributes no points and the empty array below is returned.
                Debug.Assert(false, "Von UiBase abgeleitetes Control ist unbekannt: " + ctrl);
            }
            // Callers get an empty array rather than null when there are no points, so their loops
            // and AddRange calls need no null check.
            if (iCpoints.Count == 0)
            {
                return [];
            }
            return [.. iCpoints];
        }
        #endregion
    }
}
