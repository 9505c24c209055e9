/*
 * Moves one element of a Monitorbild by a pixel offset and keeps the stored model and the
 * on-screen controls in step. The Monitorbild is found through MonitorbildID, and the requested
 * offset is first narrowed so that the element's selection rectangle stays inside the form. The
 * element's id prefix then picks the single model collection whose string X/Y coordinates are
 * shifted. For some groups, every stored connection point is shifted as well. Afterwards every
 * layered control with the same name is moved by the same narrowed offset, the view is repainted,
 * and UpdateConnectionPoints runs with the matched switch or track group, or with null for any
 * other element.
 */
using ESTW;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : System.Windows.Forms.Form, ESTW.ClientServerInterfaces.ESTWClient.IMonitorbildEditor
    {

        /// <summary>
        /// Shifts the element whose control name and model Ref equal strId. The step arguments are
        /// used directly as pixel offsets, with no scaling. The offset actually applied can be
        /// smaller than requested because of the clamp loop. That same clamped value is written
        /// into the model coordinates and into the control location, so both agree afterwards. An
        /// id that matches no model entry changes no data, but a control with that name is still
        /// moved.
        /// </summary>
        private void MoveObj(int xDeltaSteps, int yDeltaSteps, string strId)
        {
            // Stays -1 unless MonitorbildID carries one of the two prefixes tested below; any
            // other id makes the method return at the index check.
            int nMonitorbildIndex = -1;
            // Working copies of the requested offsets. The clamp loop narrows them, and every
            // coordinate update and the control relocation then use these narrowed values, not the
            // parameters.
            int xDelta = xDeltaSteps;
            int yDelta = yDeltaSteps;
            // Dateiänderung wird festgestellt
            Form1.EstwChanged = true;
            // Both prefixes resolve through the same FindBerueLupenbild lookup, so they differ
            // only in the id text passed to it.
            if (MonitorbildID.StartsWith("LB"))
                nMonitorbildIndex = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
            else if (MonitorbildID.StartsWith("BB"))
                nMonitorbildIndex = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
            // The change flag was set before this check, so returning here still leaves the data
            // marked as changed even though nothing was moved.
            if (nMonitorbildIndex < 0) return;        // Monitorbild nicht gefunden

            // All branches below read and write the coordinate arrays of this entry; the arrays
            // are reached again by index on every access rather than through a local variable.
            ESTWRootMonitorbild BerueRootMonitorbild = Form1.m_estwRoot.AllMonitorbilder[nMonitorbildIndex];


            // Read once. The relocation loop and the final UpdateConnectionPoints call reuse this
            // count, so it reflects the layer list as it was before the move.
            int controlCount = m_extctrl.LayerControlCount;

            // Zunächst wird festgestellt, wieviel Pixel maximal noch verschoben werden darf!, bevor das Element gegen die Fensterwand stößt.
            IConnectionPoints mConnectionPoints = null;
            // Every control named strId takes part in the clamp. With several matches, each one
            // can narrow the offset again: the right and bottom tests only lower a delta, and the
            // left and top tests only raise it.
            for (int i = 0; i < controlCount; i++)
            {

                UiBase b = m_extctrl.GetLayeredControl(i);
                if (b.Name == strId)
                {
                    // The limits are taken from the selection rectangle, not from Location, so
                    // they follow the drawn extent of the element.
                    Rectangle r = b.GetSelectionRectangle();
                    // Right edge, checked against the form's Size property. Example: r.X = 10,
                    // r.Width = 20, Size.Width = 100 and xDelta = 80 give 10 + 20 + 80 = 110 >
                    // 100, so xDelta becomes 100 − 30 = 70 and the right edge lands exactly on the
                    // width.
                    if ((r.X + r.Width + xDelta) > Size.Width)
                        xDelta = Size.Width - (r.X + r.Width);
                    // Bottom edge, leaving room for lupeEingabefeld1. Example: Size.Height = 600,
                    // field height 40, r.Y = 500, r.Height = 50 and yDelta = 30 give 580 > 560, so
                    // yDelta becomes 560 − 550 = 10.
                    if ((r.Y + r.Height + yDelta) > Size.Height - lupeEingabefeld1.Size.Height)
                        yDelta = (Size.Height - lupeEingabefeld1.Size.Height) - (r.Y + r.Height);

                    // Left and top are tested after right and bottom, so for an element wider than
                    // the space the left limit wins. Example: r.X = 10, Width = 120, Size.Width =
                    // 100 and xDelta = 0 first give −30, then 10 − 30 < 0 resets it to −10. A
                    // plain case: r.X = 10 and xDelta = −15 give −5, so xDelta becomes −10 and the
                    // element stops at x = 0.
                    if ((r.X + xDelta) < 0)
                        xDelta = 0 - r.X;
                    if ((r.Y + yDelta) < 0)
                        yDelta = 0 - r.Y;
                }
            }

            // Only one branch runs. Order matters: ST and SM are tested before plain S, and the
            // ZFM/FUEM suffix cases come before their plain group, because the shorter test would
            // otherwise take those ids. Each condition also requires the target array to be
            // non-null. When it is null, the id goes on to the following tests instead of being
            // skipped.
            if ((strId.StartsWith("PB")) && (BerueRootMonitorbild.Prellbockgruppen != null))
            {
                int ppb = BerueRootMonitorbild.Prellbockgruppen.Length;
                for (int i = 0; i < ppb; i++)
                {
                    // Only the first entry whose Ref equals strId is moved; the break below ends
                    // the search at that entry.
                    if (BerueRootMonitorbild.Prellbockgruppen[i].Ref == strId)
                    {
                        // X and Y are held as strings. Int32.Parse throws on text that is not an
                        // integer, and the exception leaves this method after EstwChanged was set
                        // and before any control moved. Example: X = "120" with xDelta = 70 is
                        // stored back as "190".
                        int xPos = Int32.Parse(BerueRootMonitorbild.Prellbockgruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Prellbockgruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Prellbockgruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Prellbockgruppen[i].Y = ypos.ToString();

                        break;
                    }
                }
            }
            else if (strId.StartsWith("BUE") && BerueRootMonitorbild.Bahnuebergangsgruppen != null)
            {
                // Level crossing groups shift their anchor and every stored connection point, up
                // to four ConnectionPoint slots with up to three points each. All of them get the
                // same xDelta/yDelta, so each point keeps its offset to X/Y.
                int pBue = BerueRootMonitorbild.Bahnuebergangsgruppen.Length;
                for (int i = 0; i < pBue; i++)
                {
                    if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].Ref == strId)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Bahnuebergangsgruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Bahnuebergangsgruppen[i].Y = ypos.ToString();

                        // Each slot and each point inside it is optional, and the null checks skip
                        // absent ones. xPos and ypos are reused as scratch values for every point,
                        // so each point starts from its own parsed value.
                        if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1 != null)
                        {
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint1.Cp3.yPos = ypos.ToString();
                            }
                        }
                        // The second slot is handled exactly like the first: each present point is
                        // parsed, offset and written back as a string.
                        if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2 != null)
                        {
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint2.Cp3.yPos = ypos.ToString();
                            }
                        }
                        // Third slot; a slot that is null leaves the remaining slots to be checked
                        // independently.
                        if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3 != null)
                        {
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint3.Cp3.yPos = ypos.ToString();
                            }
                        }
                        // Fourth and last slot checked for level crossings.
                        if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4 != null)
                        {
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Bahnuebergangsgruppen[i].ConnectionPoint4.Cp3.yPos = ypos.ToString();
                            }
                        }
                        // Unlike the switch and track branches, this branch leaves
                        // mConnectionPoints null, so UpdateConnectionPoints receives null for
                        // level crossings.
                        break;
                    }
                }
            }
            else if (strId.StartsWith("ST") && strId.EndsWith("ZFM") && BerueRootMonitorbild.ZFM != null)
            {
                // ZFM Gruppe für Streckenabschnitt
                string strStrecke = strId.Replace("ZFM", "");
                // ZFM entries are keyed by the id without its suffix: strId "ST12ZFM" becomes
                // "ST12" and is compared with ZFM[i].Ref. Replace removes every occurrence of the
                // text, not only the trailing one.
                int ploop = BerueRootMonitorbild.ZFM.Length;
                for (int i = 0; i < ploop; i++)
                {
                    // First matching ZFM entry only; only its X/Y are shifted, because no
                    // connection points are handled for ZFM.
                    if (BerueRootMonitorbild.ZFM[i].Ref == strStrecke)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.ZFM[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.ZFM[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.ZFM[i].X = xPos.ToString();
                        BerueRootMonitorbild.ZFM[i].Y = ypos.ToString();
                        break;
                    }
                }
            }
            else if (strId.StartsWith("ST") && strId.EndsWith("FUEM") && BerueRootMonitorbild.FUEM != null)
            {
                // FUEM Gruppe für Streckenabschnitt
                string strStrecke = strId.Replace("FUEM", "");
                // Same scheme for FUEM: "ST12FUEM" is looked up as "ST12" in the FUEM array, and
                // the first match is moved.
                int ploop = BerueRootMonitorbild.FUEM.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.FUEM[i].Ref == strStrecke)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.FUEM[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.FUEM[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.FUEM[i].X = xPos.ToString();
                        BerueRootMonitorbild.FUEM[i].Y = ypos.ToString();
                        break;
                    }
                }
            }
            else if (strId.StartsWith("ST") && BerueRootMonitorbild.Streckengruppen != null)
            {
                // Plain ST ids end here. ST…ZFM or ST…FUEM ids whose ZFM or FUEM array is null
                // also end here, and they are compared in full against Streckengruppen.
                int ploop = BerueRootMonitorbild.Streckengruppen.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.Streckengruppen[i].Ref == strId)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.Streckengruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Streckengruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Streckengruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Streckengruppen[i].Y = ypos.ToString();

                        break;
                    }
                }
            }
            else if (strId.StartsWith("ZN") && BerueRootMonitorbild.ZNMerkschildfelder != null)
            {
                // ZN ids move the first matching entry in ZNMerkschildfelder, X and Y only.
                int ploop = BerueRootMonitorbild.ZNMerkschildfelder.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.ZNMerkschildfelder[i].Ref == strId)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.ZNMerkschildfelder[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.ZNMerkschildfelder[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.ZNMerkschildfelder[i].X = xPos.ToString();
                        BerueRootMonitorbild.ZNMerkschildfelder[i].Y = ypos.ToString();

                        break;
                    }
                }
            }
            else if (strId.StartsWith("SM") && BerueRootMonitorbild.Schaltmittelgruppen != null)
            {
                // SM ids shift only the X/Y of the first matching Schaltmittel group; no
                // connection points are stored or moved for these here.
                int ploop = BerueRootMonitorbild.Schaltmittelgruppen.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.Schaltmittelgruppen[i].Ref == strId)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.Schaltmittelgruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Schaltmittelgruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Schaltmittelgruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Schaltmittelgruppen[i].Y = ypos.ToString();

                        break;
                    }
                }
            }
            else if (strId.StartsWith("S") && BerueRootMonitorbild.Signalgruppen != null)
            {
                // Takes the remaining S ids, including ST or SM ids whose own array was null, and
                // compares them in full with Signalgruppen.
                int ploop = BerueRootMonitorbild.Signalgruppen.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.Signalgruppen[i].Ref == strId)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.Signalgruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Signalgruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Signalgruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Signalgruppen[i].Y = ypos.ToString();

                        break;
                    }
                }
            }
            else if (strId.StartsWith("F") && strId.EndsWith("ZFM") && BerueRootMonitorbild.ZFM != null)
            {
                // ZFM Gruppe für Fahrstrasse
                string strStrecke = strId.Replace("ZFM", "");
                // Fahrstrasse variant of the ZFM lookup. It searches the same ZFM array as the ST
                // and BLG variants, so suffix-stripped ids of all three kinds are matched against
                // one set of Ref values.
                int ploop = BerueRootMonitorbild.ZFM.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.ZFM[i].Ref == strStrecke)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.ZFM[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.ZFM[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.ZFM[i].X = xPos.ToString();
                        BerueRootMonitorbild.ZFM[i].Y = ypos.ToString();
                        break;
                    }
                }
            }
            else if (strId.StartsWith("F") && strId.EndsWith("FUEM") && BerueRootMonitorbild.FUEM != null)
            {
                // FUEM Gruppe für Fahrstrasse
                string strStrecke = strId.Replace("FUEM", "");
                // Shares the FUEM array with the ST variant; the id stripped of "FUEM" is the key.
                int ploop = BerueRootMonitorbild.FUEM.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.FUEM[i].Ref == strStrecke)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.FUEM[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.FUEM[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.FUEM[i].X = xPos.ToString();
                        BerueRootMonitorbild.FUEM[i].Y = ypos.ToString();
                        break;
                    }
                }
            }
            else if (strId.StartsWith("F"))
            {
                // bFound chains three searches: RangierstrStartOhneSignal first, then
                // ZugstrStartOhneSignal, then Fahrstrassengruppen. The first array holding the Ref
                // wins, and the later arrays are skipped, so a Ref present in two of them moves
                // only once.
                bool bFound = false;
                // A null array here does not set bFound, so the search simply falls through to the
                // next array.
                if (BerueRootMonitorbild.RangierstrStartOhneSignal != null)
                {
                    int ploop = BerueRootMonitorbild.RangierstrStartOhneSignal.Length;
                    for (int i = 0; i < ploop; i++)
                    {
                        if (BerueRootMonitorbild.RangierstrStartOhneSignal[i].Ref == strId)
                        {
                            bFound = true;
                            int xPos = Int32.Parse(BerueRootMonitorbild.RangierstrStartOhneSignal[i].X);
                            int ypos = Int32.Parse(BerueRootMonitorbild.RangierstrStartOhneSignal[i].Y);
                            xPos = xPos + xDelta;
                            ypos = ypos + yDelta;
                            BerueRootMonitorbild.RangierstrStartOhneSignal[i].X = xPos.ToString();
                            BerueRootMonitorbild.RangierstrStartOhneSignal[i].Y = ypos.ToString();
                            break;
                        }
                    }
                }
                // Reached with bFound false only if the previous array was null or held no
                // matching Ref.
                if (!bFound)
                {
                    if (BerueRootMonitorbild.ZugstrStartOhneSignal != null)
                    {
                        int ploop = BerueRootMonitorbild.ZugstrStartOhneSignal.Length;
                        for (int i = 0; i < ploop; i++)
                        {
                            if (BerueRootMonitorbild.ZugstrStartOhneSignal[i].Ref == strId)
                            {
                                bFound = true;
                                int xPos = Int32.Parse(BerueRootMonitorbild.ZugstrStartOhneSignal[i].X);
                                int ypos = Int32.Parse(BerueRootMonitorbild.ZugstrStartOhneSignal[i].Y);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.ZugstrStartOhneSignal[i].X = xPos.ToString();
                                BerueRootMonitorbild.ZugstrStartOhneSignal[i].Y = ypos.ToString();
                                break;
                            }
                        }
                    }
                }

                // Fahrstrassengruppen is the last fallback. Its loop does not set bFound because
                // nothing after it reads the flag.
                if (!bFound)
                {
                    // An F id found in none of the three arrays leaves the model unchanged, but
                    // the control loop below still moves a control with that name.
                    if (BerueRootMonitorbild.Fahrstrassengruppen != null)
                    {
                        int ploop = BerueRootMonitorbild.Fahrstrassengruppen.Length;
                        for (int i = 0; i < ploop; i++)
                        {
                            if (BerueRootMonitorbild.Fahrstrassengruppen[i].Ref == strId)
                            {
                                int xPos = Int32.Parse(BerueRootMonitorbild.Fahrstrassengruppen[i].X);
                                int ypos = Int32.Parse(BerueRootMonitorbild.Fahrstrassengruppen[i].Y);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Fahrstrassengruppen[i].X = xPos.ToString();
                                BerueRootMonitorbild.Fahrstrassengruppen[i].Y = ypos.ToString();
                                break;
                            }
                        }
                    }
                }
            }
            else if (strId.StartsWith("W") && BerueRootMonitorbild.Weichengruppen != null)
            {
                // Switch groups are matched on the full id; the first match is moved along with
                // all of its connection points.
                int ploop = BerueRootMonitorbild.Weichengruppen.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.Weichengruppen[i].Ref == strId)
                    {
                        // Keeps a reference to the matched switch group so UpdateConnectionPoints
                        // can use it after the controls are moved. mConnectionPoints is assigned
                        // only here and in the track branch.
                        mConnectionPoints = BerueRootMonitorbild.Weichengruppen[i];
                        int xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Weichengruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Weichengruppen[i].Y = ypos.ToString();
                        // Switches use the same four-slot layout as level crossings, and every
                        // present point gets the same offset as the anchor. Example: a point at
                        // ("40", "200") with xDelta 10 and yDelta −5 becomes ("50", "195").
                        if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1 != null)
                        {
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint1.Cp3.yPos = ypos.ToString();
                            }
                        }
                        if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2 != null)
                        {
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint2.Cp3.yPos = ypos.ToString();
                            }
                        }
                        if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3 != null)
                        {
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint3.Cp3.yPos = ypos.ToString();
                            }
                        }
                        if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4 != null)
                        {
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Weichengruppen[i].ConnectionPoint4.Cp3.yPos = ypos.ToString();
                            }
                        }
                        // Ends the search after the first switch whose Ref matches, so any later
                        // entry with the same Ref keeps its coordinates.
                        break;
                    }
                }
            }
            else if (strId.StartsWith("G") && BerueRootMonitorbild.Gleisgruppen != null)
            {
                // Track groups are matched on the full id, and the first match is moved.
                int ploop = BerueRootMonitorbild.Gleisgruppen.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.Gleisgruppen[i].Ref == strId)
                    {
                        // The matched track group is passed on to UpdateConnectionPoints, just
                        // like a matched switch group.
                        mConnectionPoints = BerueRootMonitorbild.Gleisgruppen[i];
                        int xPos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Gleisgruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Gleisgruppen[i].Y = ypos.ToString();
                        // Only ConnectionPoint1 and ConnectionPoint2 are shifted for track groups;
                        // any other slot is left as it is in this method.
                        if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1 != null)
                        {
                            if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint1.Cp3.yPos = ypos.ToString();
                            }
                        }
                        if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2 != null)
                        {
                            if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp1 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp1.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp1.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp1.xPos = xPos.ToString();
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp1.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp2 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp2.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp2.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp2.xPos = xPos.ToString();
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp2.yPos = ypos.ToString();
                            }
                            if (BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp3 != null)
                            {
                                xPos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp3.xPos);
                                ypos = Int32.Parse(BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp3.yPos);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp3.xPos = xPos.ToString();
                                BerueRootMonitorbild.Gleisgruppen[i].ConnectionPoint2.Cp3.yPos = ypos.ToString();
                            }
                        }
                        // The first matching track group ends the search.
                        break;
                    }
                }
            }
            else if (strId.StartsWith("BLG") && strId.EndsWith("ZFM") && BerueRootMonitorbild.ZFM != null)
            {
                // ZFM Gruppe für Blockgruppe
                string strBlock = strId.Replace("ZFM", "");
                // Reached only for BLG…ZFM ids while ZFM is non-null. The id stripped of "ZFM" is
                // matched in the shared ZFM array. There is no BLG…FUEM case, so such an id is
                // matched in full as a block id in the next branch.
                int ploop = BerueRootMonitorbild.ZFM.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.ZFM[i].Ref == strBlock)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.ZFM[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.ZFM[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.ZFM[i].X = xPos.ToString();
                        BerueRootMonitorbild.ZFM[i].Y = ypos.ToString();
                        break;
                    }
                }
            }
            else if (strId.StartsWith("BLG") && BerueRootMonitorbild.RelaisBlockgruppen != null)
            {
                // Relay block groups are matched on the full id. This also covers BLG…ZFM ids when
                // the ZFM array is null, and BLG…FUEM ids.
                int ploop = BerueRootMonitorbild.RelaisBlockgruppen.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.RelaisBlockgruppen[i].Ref == strId)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.RelaisBlockgruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.RelaisBlockgruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.RelaisBlockgruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.RelaisBlockgruppen[i].Y = ypos.ToString();

                        break;

                    }
                }
            }
            else if (strId.StartsWith("ERL") && BerueRootMonitorbild.Erlaubnisgruppen != null)
            {
                // ERL ids move the first matching Erlaubnis group, X and Y only.
                int ploop = BerueRootMonitorbild.Erlaubnisgruppen.Length;
                for (int i = 0; i < ploop; i++)
                {
                    if (BerueRootMonitorbild.Erlaubnisgruppen[i].Ref == strId)
                    {
                        int xPos = Int32.Parse(BerueRootMonitorbild.Erlaubnisgruppen[i].X);
                        int ypos = Int32.Parse(BerueRootMonitorbild.Erlaubnisgruppen[i].Y);
                        xPos = xPos + xDelta;
                        ypos = ypos + yDelta;
                        BerueRootMonitorbild.Erlaubnisgruppen[i].X = xPos.ToString();
                        BerueRootMonitorbild.Erlaubnisgruppen[i].Y = ypos.ToString();

                        break;
                    }
                }
            }
            else
            {
                // Every id that no prefix test claimed ends here. CanConvertFrom(typeof(string))
                // asks whether the converter type accepts strings at all, not whether strId is a
                // GUID, so this block is entered for any remaining id.
                var guidConverter = new System.ComponentModel.GuidConverter();
                if (guidConverter.CanConvertFrom(typeof(string)))
                {
                    // planzahl is reused as the loop bound for each of the three arrays in turn.
                    int planzahl = 0;
                    if(BerueRootMonitorbild.Texte != null)
                    {
                        planzahl = BerueRootMonitorbild.Texte.Length;
                        for (int i = 0; i < planzahl; i++)
                        {
                            // No break here: every text whose Ref matches is moved, and the search
                            // continues through Bahnsteige and Bildeinblendungen as well. Equal
                            // Refs in several arrays therefore all shift by the same delta.
                            if (BerueRootMonitorbild.Texte[i].Ref == strId)
                            {
                                int xPos = Int32.Parse(BerueRootMonitorbild.Texte[i].X);
                                int ypos = Int32.Parse(BerueRootMonitorbild.Texte[i].Y);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Texte[i].X = xPos.ToString();
                                BerueRootMonitorbild.Texte[i].Y = ypos.ToString();
                            }
                        }
                    }
                    // Platforms are searched independently of the text result, so a platform
                    // sharing the Ref of a text moves too.
                    if (BerueRootMonitorbild.Bahnsteige != null)
                    {
                        planzahl = BerueRootMonitorbild.Bahnsteige.Length;
                        for (int i = 0; i < planzahl; i++)
                        {
                            if (BerueRootMonitorbild.Bahnsteige[i].Ref == strId)
                            {
                                int xPos = Int32.Parse(BerueRootMonitorbild.Bahnsteige[i].X);
                                int ypos = Int32.Parse(BerueRootMonitorbild.Bahnsteige[i].Y);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bahnsteige[i].X = xPos.ToString();
                                BerueRootMonitorbild.Bahnsteige[i].Y = ypos.ToString();
                            }
                        }
                    }
                    // Inserted images are the last array searched; a null array is skipped without
                    // affecting the others.
                    if (BerueRootMonitorbild.Bildeinblendungen != null)
                    {
                        planzahl = BerueRootMonitorbild.Bildeinblendungen.Length;
                        for (int i = 0; i < planzahl; i++)
                        {
                            if (BerueRootMonitorbild.Bildeinblendungen[i].Ref == strId)
                            {
                                int xPos = Int32.Parse(BerueRootMonitorbild.Bildeinblendungen[i].X);
                                int ypos = Int32.Parse(BerueRootMonitorbild.Bildeinblendungen[i].Y);
                                xPos = xPos + xDelta;
                                ypos = ypos + yDelta;
                                BerueRootMonitorbild.Bildeinblendungen[i].X = xPos.ToString();
                                BerueRootMonitorbild.Bildeinblendungen[i].Y = ypos.ToString();
                            }
                        }
                    }
                }
            
            }

            // Runs for every id after the model edit, including ids that matched no model entry,
            // and before any control is relocated.
            RemoveCrossCursor();


            // UpdateRunning is raised around the control relocation and lowered before
            // UpdateConnectionPoints runs. Because it is a counter, nested raise/lower pairs stay
            // balanced.
            UpdateRunning++;

            // Walks the layer list from the last index to the first and moves every control named
            // strId, not just the first. Controls are only relocated, never removed, so no index
            // is skipped.
            for (int i = controlCount - 1; i >= 0; i--)
            {
                UiBase b = m_extctrl.GetLayeredControl(i);
                if (b.Name == strId)
                {
                    // Location is a Point value, so it is copied, changed and assigned back; C#
                    // does not allow changing b.Location.X in place. Example: a control at (10, 5)
                    // with xDelta 70 and yDelta 0 ends at (80, 5).
                    Point p = b.Location;
                    p.X += xDelta;
                    p.Y += yDelta;
                    b.Location = p;
                    // Each moved control is invalidated, and the container is invalidated after
                    // the loop, so both the element and the area it left are repainted.
                    b.Invalidate();
                }
            }

            m_extctrl.Invalidate();
            UpdateRunning--;
            // Receives the same id and control count as above. It also gets the matched switch or
            // track group; for every other kind of element mConnectionPoints is still null.
            UpdateConnectionPoints(strId, controlCount, mConnectionPoints);
        }
    }
}
