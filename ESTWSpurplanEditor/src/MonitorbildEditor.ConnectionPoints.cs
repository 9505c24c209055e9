/*
 * Edits the connection points stored per slot on the switch, track and level-crossing groups of
 * the current monitor image, then pushes the edited points into the matching drawn elements so
 * they repaint. ChangeConnectionPoint finds the monitor image in Form1.m_estwRoot and the group
 * whose Ref equals the element id. It adds or removes one point in the chosen slot and hands the
 * group to UpdateConnectionPoints. That method walks the layered controls of m_extctrl, turns each
 * slot's stored string coordinates into PointF arrays and assigns them to the element's data
 * provider according to its provider interface. FindControlFromMouseCursorPosition separately
 * collects every layered element whose selection rectangle contains a given point.
 */
using ESTW;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : Form, IMonitorbildEditor
    {
        /// <summary>
        /// Adds or removes one point in slot iCpIndex of the group whose Ref equals strId, then
        /// refreshes the drawn element. Each slot behaves like a stack of at most three points:
        /// adding fills the first empty one of Cp1, Cp2, Cp3, and deleting clears the last filled
        /// one of Cp3, Cp2, Cp1. For example, with Cp1 and Cp2 set, a delete clears Cp2, while an
        /// add fills Cp3 and a further add then changes nothing. The id's leading letters pick the
        /// group list: W for Weichengruppen, G for Gleisgruppen, BUE for Bahnuebergangsgruppen.
        /// </summary>
        private void ChangeConnectionPoint(string strId, int iCpIndex, bool cpDelete, PointF cp)
        {
            // Stays -1 unless the monitor id begins with LB or BB, which makes the check below end
            // the method.
            int index = -1;
            // Set before any lookup, so the document counts as changed even when the monitor image
            // or the group is not found and nothing is edited.
            Form1.EstwChanged = true;
            if (MonitorbildID.StartsWith("LB"))
            {
                // The returned position indexes AllMonitorbilder below; both prefixes resolve
                // through this same lookup on the root model.
                index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
            }
            else if (MonitorbildID.StartsWith("BB"))
            {
                index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
            }
            // A negative index means the monitor id had neither prefix or the lookup found
            // nothing; no group is touched and no refresh runs.
            if (index < 0)
                return;

            ESTWRootMonitorbild mon = Form1.m_estwRoot.AllMonitorbilder[index];
            // Read once here and passed on, so the refresh loop covers the layered controls that
            // exist at this moment.
            int iCtrlCount = m_extctrl.LayerControlCount;
            // Stays null when no group matches strId or the id has none of the three prefixes,
            // which makes the later refresh skip every control.
            IConnectionPoints itfConnectionPoints = null;
            // Only the first matching prefix branch runs, in the order W, G, BUE.
            if (strId.StartsWith("W"))
            {
                for (int k = 0, kMax = mon.Weichengruppen.Length; k < kMax; k++)
                {
                    // String == compares ordinally and case-sensitively, so the id must match Ref
                    // character for character.
                    if (mon.Weichengruppen[k].Ref == strId)
                    {
                        // The whole group is kept for the refresh, which reads back all of its
                        // slots, not only the one edited here.
                        itfConnectionPoints = mon.Weichengruppen[k];
                        if (cpDelete)
                        {
                            // An empty slot gets a fresh holder even on delete, so afterwards the
                            // slot is non-null but holds no points.
                            if (mon.Weichengruppen[k][iCpIndex] == null)
                            {
                                mon.Weichengruppen[k][iCpIndex] = new ConnectionsPointsType();
                            }
                            // Only the highest filled point is cleared, so each delete request
                            // removes exactly one point, and a slot with no points stays as it is.
                            if (mon.Weichengruppen[k][iCpIndex].Cp3 != null)
                            {
                                mon.Weichengruppen[k][iCpIndex].Cp3 = null;
                            }
                            else if (mon.Weichengruppen[k][iCpIndex].Cp2 != null)
                            {
                                mon.Weichengruppen[k][iCpIndex].Cp2 = null;
                            }
                            else if (mon.Weichengruppen[k][iCpIndex].Cp1 != null)
                            {
                                mon.Weichengruppen[k][iCpIndex].Cp1 = null;
                            }
                        }
                        else
                        {
                            // Creating the holder lets the first add to an unused slot go straight
                            // into Cp1.
                            if (mon.Weichengruppen[k][iCpIndex] == null)
                            {
                                mon.Weichengruppen[k][iCpIndex] = new ConnectionsPointsType();
                            }
                            // When Cp1, Cp2 and Cp3 are all set, none of these branches runs and
                            // the new point is dropped without any signal to the caller.
                            if (mon.Weichengruppen[k][iCpIndex].Cp1 == null)
                            {
                                mon.Weichengruppen[k][iCpIndex].Cp1 = new ConnectionsPointsTypeCP1();
                                // The int cast drops the fraction toward zero before formatting,
                                // so for switch groups a point at (12.7, 40.2) is stored as "12"
                                // and "40".
                                mon.Weichengruppen[k][iCpIndex].Cp1.xPos = ((int)(cp.X)).ToString();
                                mon.Weichengruppen[k][iCpIndex].Cp1.yPos = ((int)(cp.Y)).ToString();
                            }
                            else if (mon.Weichengruppen[k][iCpIndex].Cp2 == null)
                            {
                                mon.Weichengruppen[k][iCpIndex].Cp2 = new ConnectionsPointsTypeCP2();
                                mon.Weichengruppen[k][iCpIndex].Cp2.xPos = ((int)(cp.X)).ToString();
                                mon.Weichengruppen[k][iCpIndex].Cp2.yPos = ((int)(cp.Y)).ToString();
                            }
                            else if (mon.Weichengruppen[k][iCpIndex].Cp3 == null)
                            {
                                mon.Weichengruppen[k][iCpIndex].Cp3 = new ConnectionsPointsTypeCP3();
                                mon.Weichengruppen[k][iCpIndex].Cp3.xPos = ((int)(cp.X)).ToString();
                                mon.Weichengruppen[k][iCpIndex].Cp3.yPos = ((int)(cp.Y)).ToString();
                            }
                        }
                        // Ends the search at the first matching group; any later group with the
                        // same Ref is never edited.
                        break;
                    }
                }
            }
            else if (strId.StartsWith("G"))
            {
                for (int k = 0, kMax = mon.Gleisgruppen.Length; k < kMax; k++)
                {
                    if (mon.Gleisgruppen[k].Ref == strId)
                    {
                        itfConnectionPoints = mon.Gleisgruppen[k];
                        if (cpDelete)
                        {
                            // As for switch groups, a delete on an empty slot leaves an empty
                            // holder behind.
                            if (mon.Gleisgruppen[k][iCpIndex] == null)
                            {
                                mon.Gleisgruppen[k][iCpIndex] = new ConnectionsPointsType();
                            }
                            if (mon.Gleisgruppen[k][iCpIndex].Cp3 != null)
                            {
                                mon.Gleisgruppen[k][iCpIndex].Cp3 = null;
                            }
                            else if (mon.Gleisgruppen[k][iCpIndex].Cp2 != null)
                            {
                                mon.Gleisgruppen[k][iCpIndex].Cp2 = null;
                            }
                            else if (mon.Gleisgruppen[k][iCpIndex].Cp1 != null)
                            {
                                mon.Gleisgruppen[k][iCpIndex].Cp1 = null;
                            }
                        }
                        else
                        {
                            if (mon.Gleisgruppen[k][iCpIndex] == null)
                            {
                                mon.Gleisgruppen[k][iCpIndex] = new ConnectionsPointsType();
                            }
                            // Same stack order as for switch groups: first empty of Cp1, Cp2, Cp3.
                            if (mon.Gleisgruppen[k][iCpIndex].Cp1 == null)
                            {
                                mon.Gleisgruppen[k][iCpIndex].Cp1 = new ConnectionsPointsTypeCP1();
                                // Track-group coordinates are not cast to int, so (12.7, 40.2) is
                                // stored as "12.7" and "40.2" in the current culture's number
                                // format, the same culture float.Parse uses when the refresh reads
                                // them back.
                                mon.Gleisgruppen[k][iCpIndex].Cp1.xPos = cp.X.ToString();
                                mon.Gleisgruppen[k][iCpIndex].Cp1.yPos = cp.Y.ToString();
                            }
                            else if (mon.Gleisgruppen[k][iCpIndex].Cp2 == null)
                            {
                                mon.Gleisgruppen[k][iCpIndex].Cp2 = new ConnectionsPointsTypeCP2();
                                mon.Gleisgruppen[k][iCpIndex].Cp2.xPos = cp.X.ToString();
                                mon.Gleisgruppen[k][iCpIndex].Cp2.yPos = cp.Y.ToString();
                            }
                            else if (mon.Gleisgruppen[k][iCpIndex].Cp3 == null)
                            {
                                mon.Gleisgruppen[k][iCpIndex].Cp3 = new ConnectionsPointsTypeCP3();
                                mon.Gleisgruppen[k][iCpIndex].Cp3.xPos = cp.X.ToString();
                                mon.Gleisgruppen[k][iCpIndex].Cp3.yPos = cp.Y.ToString();
                            }
                        }
                        break;
                    }
                }
            }
            else if (strId.StartsWith("BUE"))
            {
                // Level-crossing groups follow the same add and delete rules and the same
                // unrounded coordinate form as track groups.
                for (int k = 0, kMax = mon.Bahnuebergangsgruppen.Length; k < kMax; k++)
                {
                    if (mon.Bahnuebergangsgruppen[k].Ref == strId)
                    {
                        // Kept for the refresh exactly as in the other two branches.
                        itfConnectionPoints = mon.Bahnuebergangsgruppen[k];
                        if (cpDelete)
                        {
                            if (mon.Bahnuebergangsgruppen[k][iCpIndex] == null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex] = new ConnectionsPointsType();
                            }
                            if (mon.Bahnuebergangsgruppen[k][iCpIndex].Cp3 != null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp3 = null;
                            }
                            else if (mon.Bahnuebergangsgruppen[k][iCpIndex].Cp2 != null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp2 = null;
                            }
                            else if (mon.Bahnuebergangsgruppen[k][iCpIndex].Cp1 != null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp1 = null;
                            }
                        }
                        else
                        {
                            if (mon.Bahnuebergangsgruppen[k][iCpIndex] == null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex] = new ConnectionsPointsType();
                            }
                            if (mon.Bahnuebergangsgruppen[k][iCpIndex].Cp1 == null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp1 = new ConnectionsPointsTypeCP1();
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp1.xPos = cp.X.ToString();
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp1.yPos = cp.Y.ToString();
                            }
                            else if (mon.Bahnuebergangsgruppen[k][iCpIndex].Cp2 == null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp2 = new ConnectionsPointsTypeCP2();
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp2.xPos = cp.X.ToString();
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp2.yPos = cp.Y.ToString();
                            }
                            else if (mon.Bahnuebergangsgruppen[k][iCpIndex].Cp3 == null)
                            {
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp3 = new ConnectionsPointsTypeCP3();
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp3.xPos = cp.X.ToString();
                                mon.Bahnuebergangsgruppen[k][iCpIndex].Cp3.yPos = cp.Y.ToString();
                            }
                        }
                        break;
                    }
                }
            }
            // Runs for every prefix, also when no group matched; with a null interface it only
            // removes the cross cursor and leaves every control unchanged.
            UpdateConnectionPoints(strId, iCtrlCount, itfConnectionPoints);
        }

        /// <summary>
        /// Copies the stored points of a group into the data provider of each layered control named
        /// strId, then invalidates that control and the layer container so both redraw. Each
        /// non-null slot becomes a PointF array of CpCount entries read through GetPos, and a pair
        /// with an empty part becomes (0,0). Which provider property receives which slot depends on
        /// the provider interface, tested in the order three-way switch, switch, crossing, Gs,
        /// track; the level-crossing test stands outside that chain.
        /// </summary>
        private void UpdateConnectionPoints(string strId, int ctrlCount, IConnectionPoints itfConnectionPoints)
        {
            // Runs on every call, including those where no group matched and nothing else changes.
            RemoveCrossCursor();

            // Raised for the whole loop and lowered at the end, so it stays above its entry value
            // while providers are reassigned and controls invalidated.
            UpdateRunning++;
            for (int k = 0; k < ctrlCount; k++)
            {
                UiBase uiBase = m_extctrl.GetLayeredControl(k);
                // Every control whose Name matches is updated, not just the first, and a null
                // group skips all of them.
                if (uiBase.Name == strId && itfConnectionPoints != null)
                {
                    // Tested before the plain switch interface, so a provider that passes both
                    // tests gets this four-slot mapping, including the middle position.
                    if (uiBase.DataProvider is IDreiwegeWeichenDataprovider)
                    {
                        IDreiwegeWeichenDataprovider tmpDataprovider = (IDreiwegeWeichenDataprovider)uiBase.DataProvider;
                        // Slot 0 goes to WeichenVorspitze, 1 to WeichenVorSchenkelRechts, 2 to
                        // WeichenVorSchenkelLinks and 3 to WeichenVorMittellage.
                        if (itfConnectionPoints[0] != null)
                        {
                            // The array length follows the slot's CpCount, so the provider
                            // receives as many entries as the slot reports.
                            int iCount = itfConnectionPoints[0].CpCount;
                            PointF[] pts = new PointF[iCount];
                            // Declared outside the loop and passed by ref to GetPos for each index
                            // in turn.
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[0].GetPos(i, ref xPos, ref yPos);
                                // Both parts must be non-empty before parsing; float.Parse reads
                                // the string in the current culture, matching the ToString used
                                // when the point was stored.
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    // Point.Empty converts implicitly to a PointF of (0,0), so an
                                    // incomplete pair still occupies its index and does not
                                    // shorten the array.
                                    pts[i] = Point.Empty;
                                }
                            }
                            // The new array replaces the provider's points for this slot; a null
                            // slot skips its block, so the provider keeps whatever it already held
                            // there.
                            tmpDataprovider.WeichenVorspitze = pts;
                        }
                        if (itfConnectionPoints[1] != null)
                        {
                            int iCount = itfConnectionPoints[1].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[1].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.WeichenVorSchenkelRechts = pts;
                        }
                        if (itfConnectionPoints[2] != null)
                        {
                            int iCount = itfConnectionPoints[2].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[2].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.WeichenVorSchenkelLinks = pts;
                        }
                        if (itfConnectionPoints[3] != null)
                        {
                            int iCount = itfConnectionPoints[3].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[3].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            // Only this three-way branch reads the fourth slot; the plain switch
                            // branch below stops at slot 2.
                            tmpDataprovider.WeichenVorMittellage = pts;
                        }
                        // After the provider is assigned back, both the element and the layer
                        // container are invalidated so both repaint with the new points.
                        uiBase.DataProvider = tmpDataprovider;
                        uiBase.Invalidate();
                        m_extctrl.Invalidate();
                    }
                    else if (uiBase.DataProvider is IWeichenDataprovider)
                    {
                        // Plain switches read slots 0 to 2 into WeichenVorspitze,
                        // WeichenVorSchenkelRechts and WeichenVorSchenkelLinks.
                        IWeichenDataprovider tmpDataprovider = (IWeichenDataprovider)uiBase.DataProvider;

                        if (itfConnectionPoints[0] != null)
                        {
                            int iCount = itfConnectionPoints[0].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[0].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.WeichenVorspitze = pts;
                        }
                        if (itfConnectionPoints[1] != null)
                        {
                            int iCount = itfConnectionPoints[1].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[1].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.WeichenVorSchenkelRechts = pts;
                        }
                        if (itfConnectionPoints[2] != null)
                        {
                            int iCount = itfConnectionPoints[2].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[2].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.WeichenVorSchenkelLinks = pts;
                        }
                        // Here the container is invalidated before the element, the reverse of the
                        // three-way branch; both are invalidated either way.
                        uiBase.DataProvider = tmpDataprovider;
                        m_extctrl.Invalidate();
                        uiBase.Invalidate();
                    }
                    else if (uiBase.DataProvider is IKreuzungsDataprovider)
                    {
                        // Crossings map slots 0 to 3 in order onto KreuzungVorSchenkel1 to
                        // KreuzungVorSchenkel4.
                        IKreuzungsDataprovider tmpDataprovider = (IKreuzungsDataprovider)uiBase.DataProvider;

                        if (itfConnectionPoints[0] != null)
                        {
                            int iCount = itfConnectionPoints[0].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[0].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.KreuzungVorSchenkel1 = pts;
                        }
                        if (itfConnectionPoints[1] != null)
                        {
                            int iCount = itfConnectionPoints[1].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[1].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.KreuzungVorSchenkel2 = pts;
                        }
                        if (itfConnectionPoints[2] != null)
                        {
                            int iCount = itfConnectionPoints[2].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[2].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.KreuzungVorSchenkel3 = pts;
                        }
                        if (itfConnectionPoints[3] != null)
                        {
                            int iCount = itfConnectionPoints[3].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[3].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.KreuzungVorSchenkel4 = pts;
                        }
                        uiBase.DataProvider = tmpDataprovider;
                        m_extctrl.Invalidate();
                        uiBase.Invalidate();
                    }
                    else if (uiBase.DataProvider is IGsDataprovider)
                    {
                        // Gs providers read only slots 0 and 1: slot 0 into GsVorspitze and slot 1
                        // into GsVorSchenkelGerade.
                        IGsDataprovider tmpDataprovider = (IGsDataprovider)uiBase.DataProvider;

                        if (itfConnectionPoints[0] != null)
                        {
                            int iCount = itfConnectionPoints[0].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[0].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.GsVorspitze = pts;
                        }
                        if (itfConnectionPoints[1] != null)
                        {
                            int iCount = itfConnectionPoints[1].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[1].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.GsVorSchenkelGerade = pts;
                        }
                        uiBase.DataProvider = tmpDataprovider;
                        m_extctrl.Invalidate();
                        uiBase.Invalidate();
                    }
                    else if (uiBase.DataProvider is IGleisDataprovider)
                    {
                        // Track providers read only slots 0 and 1, into ConnectionPoints1 and
                        // ConnectionPoints2; any further slots of the group are not passed on.
                        IGleisDataprovider tmpDataprovider = (IGleisDataprovider)uiBase.DataProvider;

                        if (itfConnectionPoints[0] != null)
                        {
                            int iCount = itfConnectionPoints[0].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[0].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.ConnectionPoints1 = pts;
                        }
                        if (itfConnectionPoints[1] != null)
                        {
                            int iCount = itfConnectionPoints[1].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[1].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.ConnectionPoints2 = pts;
                        }
                        uiBase.DataProvider = tmpDataprovider;
                        m_extctrl.Invalidate();
                        uiBase.Invalidate();
                    }
                    // A separate if, not part of the else-if chain above, so it is evaluated after
                    // whichever branch matched. A provider that passes an earlier test and this
                    // one is updated twice, the second time with four slots into ConnectionPoints1
                    // to ConnectionPoints4.
                    if (uiBase.DataProvider is IBueDataprovider)
                    {
                        IBueDataprovider tmpDataprovider = (IBueDataprovider)uiBase.DataProvider;

                        if (itfConnectionPoints[0] != null)
                        {
                            int iCount = itfConnectionPoints[0].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[0].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.ConnectionPoints1 = pts;
                        }
                        if (itfConnectionPoints[1] != null)
                        {
                            int iCount = itfConnectionPoints[1].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[1].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.ConnectionPoints2 = pts;
                        }
                        if (itfConnectionPoints[2] != null)
                        {
                            int iCount = itfConnectionPoints[2].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[2].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.ConnectionPoints3 = pts;
                        }
                        if (itfConnectionPoints[3] != null)
                        {
                            int iCount = itfConnectionPoints[3].CpCount;
                            PointF[] pts = new PointF[iCount];
                            string xPos = "";
                            string yPos = "";
                            for (int i = 0; i < iCount; i++)
                            {
                                itfConnectionPoints[3].GetPos(i, ref xPos, ref yPos);
                                if (!string.IsNullOrEmpty(xPos) && !string.IsNullOrEmpty(yPos))
                                {
                                    pts[i].X = float.Parse(xPos);
                                    pts[i].Y = float.Parse(yPos);
                                }
                                else
                                {
                                    pts[i] = Point.Empty;
                                }
                            }
                            tmpDataprovider.ConnectionPoints4 = pts;
                        }
                        uiBase.DataProvider = tmpDataprovider;
                        uiBase.Invalidate();
                        m_extctrl.Invalidate();
                    }

                }
            }
            // Brings the counter back to its entry value once every control has been checked.
            UpdateRunning--;
        }

        /// <summary>
        /// Returns every layered element whose selection rectangle contains the point (ixPos,
        /// iyPos), in the layer's index order, so overlapping elements are all included. When
        /// nothing is hit, the result is an empty array, not null.
        /// </summary>
        private System.Windows.Forms.Control[] FindControlFromMouseCursorPosition(int ixPos, int iyPos)
        {
            // Returned when nothing is found, so callers can loop over the result without a null
            // check.
            System.Windows.Forms.Control[] ab = { };

            List<System.Windows.Forms.Control> foundControls = new List<System.Windows.Forms.Control>();
            // The scan runs backward from the last child control and stops at the first
            // LayerControl it meets, so only that one layer container is searched even if the form
            // holds several.
            for (int k = Controls.Count - 1; k >= 0; k--)
            {
                LayerControl lc = Controls[k] as LayerControl;
                if (lc != null)
                {
                    LayerControl l = (LayerControl)lc;
                    // kk holds the control count read once at loop start, and j walks indices 0 to
                    // kk-1, so hits are collected in the layer's own index order.
                    for (int kk = l.LayerControlCount, j = 0; j < kk; j++)
                    {
                        UiBase ui = l.GetLayeredControl(j);
                        // Rectangle.Contains includes the left and top edges but not the right and
                        // bottom ones: for a rectangle at (10,10) of size 20x20, the point (29,15)
                        // is a hit and (30,15) is not.
                        if (ui.GetSelectionRectangle().Contains(new Point(ixPos, iyPos)))
                        {
                            // Each UiBase is added to a list of Control, so the caller receives
                            // the elements as plain controls.
                            foundControls.Add(ui);
                        }
                    }
                    break;
                }
            }

            // ToArray copies the hits into a new array sized to the number found.
            if (foundControls.Count > 0)
                return foundControls.ToArray();
            return ab;
        }
    }

}
