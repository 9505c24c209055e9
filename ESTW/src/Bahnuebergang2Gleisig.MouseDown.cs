/*
 * Handles mouse clicks on a two-track level-crossing symbol. It rebuilds the symbol's drawing
 * transform (translate, rotate, scale) and uses it to convert the click into the symbol's own
 * unrotated, unscaled coordinates. The converted point is then tested against the hit boxes in a
 * fixed order: label, then arrange area or track 1, then symbol or track 2. A right click hatches
 * the selection of the matched tracks and opens a context menu. A left click appends a command
 * string to the state provider's input line.
 */
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
    public sealed partial class Bahnuebergang2Gleisig
    {
        private void Bahnuebergang2Gleisig_MouseDown(object sender, MouseEventArgs e)
        {
            var eMouseEventKey = e.Button;
#region Hitbox fuer Label
            // Built before the transform so all boxes are in symbol-local coordinates, the same
            // space the converted mouse point ends up in.
            var hitBoxLabelRectangle = new Rectangle(TextHitOffsetPoint, TextHitSize);
#endregion
#region Hitbox fuer Rangierung
            var hitBoxArrangeRailwayRectangle = new Rectangle(
                m_arrangeRailwayHitOffsetPoint,
                m_arrangeRailwayHitSize);
#endregion
#region Hitbox fuer Symbol
            var hitBoxSymbolRectangle = new Rectangle(
                m_symbolHitOffsetPoint,
                m_symbolHitSize);
#endregion

#region Hitbox für Gleise     
            // Track 1 spans x -50..50 and y -8..8 around the fix point; track 2 lies 60 units
            // lower, at y 52..68.
            var hitBoxGleis1Rectangle = new Rectangle(
                new Point(-50, -8),
                new Size(100,16));
            var hitBoxGleis2Rectangle = new Rectangle(
                new Point(-50,  52),
                new Size(100,16));
#endregion

#region Rotieren der Maus an der Hitbox
            // TransformPoints rewrites an array in place, so the single point is wrapped in one.
            var aMousePoint = new Point[1];
            using (var canv = CreateGraphics())
            {
                canv.ResetTransform();
                canv.TranslateTransform(
                    RotationFixPoint.X + Location.X,
                    RotationFixPoint.Y + Location.Y);
                canv.RotateTransform((float) RotationAngle);
                canv.ScaleTransform(ScaleFactor, ScaleFactor);
                aMousePoint[0] = e.Location;
                // Converting from Device to World space applies the inverse of the transform
                // above, e.g. undoing the rotation and then dividing by ScaleFactor.
                canv.TransformPoints(System.Drawing.Drawing2D.CoordinateSpace.World,
                    System.Drawing.Drawing2D.CoordinateSpace.Device, aMousePoint);
            }
#endregion


            // cBue is null unless DataProvider implements the interface; the check below keeps it
            // from being dereferenced then.
            var cBue = DataProvider as ClientServerInterfaces.ESTWStellwerk.IBueDataprovider;
            if (DataProvider is ClientServerInterfaces.ESTWStellwerk.IBueDataprovider && StateProvider != null)
            {
#region HitBox Label gedrueckt
                // Only the first matching box reacts, so where boxes overlap the label wins over
                // the tracks.
                if (hitBoxLabelRectangle.Contains(aMousePoint[0]))
                {

                    if (eMouseEventKey == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowGleis1SelectState = true;
                        ShowGleis2SelectState = true;
                        
                        // The menu is placed at the raw control position, not the converted point.
                        ShowContextMenueBue(e.Location);
                    }
                    else if (eMouseEventKey == MouseButtons.Left)
                    {
                        // Appends to any text already in InputLine rather than replacing it.
                        StateProvider.InputLine += cBue.EstwStellbefehl + cBue.Stellbefehl;
                    }

                }
#endregion

#region HitBox Rangierung oder Gleis 1 gedrueckt
                else if (hitBoxArrangeRailwayRectangle.Contains(aMousePoint[0]) ||
                         hitBoxGleis1Rectangle.Contains(aMousePoint[0]))
                {
                    if (eMouseEventKey == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowGleis1SelectState = true;
                        
                        ShowContextMenueGleis(e.Location, true); }
                    else if (eMouseEventKey == MouseButtons.Left)
                    {
                        
                        StateProvider.InputLine += cBue.EstwStellbefehl + cBue.StellbefehlGleis1;
                    }
                }
#endregion
#region Hitbox Symbol oder Gleis 2 gedrueckt
                else if ((hitBoxSymbolRectangle.Contains(aMousePoint[0])) ||
                         (hitBoxGleis2Rectangle.Contains(aMousePoint[0])))
                {
                    if (eMouseEventKey == MouseButtons.Right)
                    {
                        SelectStateBrush = SelectStateBrushType.Hatch;
                        ShowGleis2SelectState = true;
                        
                        ShowContextMenueGleis(e.Location, false);
                    }
                    else if (eMouseEventKey == MouseButtons.Left)
                    {
                       
                        StateProvider.InputLine += cBue.EstwStellbefehl + cBue.StellbefehlGleis2;
                    }
                }
#endregion
            }
        }

    }
}
