/*
 * Copies or moves the one selected element of the open monitor picture onto another picture of the
 * same kind, chosen with F1 to F8, and removes elements from the current picture's model.
 * CopyMoveToMonitorbild turns the key into a position in the list of pictures whose IDs share the
 * current type's prefix. It then branches on the control's runtime type and calls the matching Add
 * method on the target ESTWRootMonitorbild with the control's position, rotation and, where
 * needed, a mounting direction. When Alt is held, the element is afterwards removed from this
 * picture through a Remove method. The Remove methods here first call RemoveLupenElement, then
 * update the model picture found by MonitorbildID, and finally refresh the main form and repaint.
 * Every step works on the shared Form1.m_estwRoot.
 */
using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : Form, IMonitorbildEditor
    {
        /// <summary>
        /// Handles one key press: keycode picks the target picture and bAltpressed chooses move
        /// over copy. Nothing is changed and no message appears when the root has no picture list,
        /// when the editor type is neither MagnifyDisplay nor RangeOverview, or when the selection
        /// does not hold exactly one element.
        /// </summary>
        private void CopyMoveToMonitorbild(bool bAltpressed, Keys keycode)
        {
            // Zero-based index into the filtered picture list. F1 to F8 give 0 to 7, and any other
            // key leaves it at 0, so that key acts like F1.
            int ibildindex = 0;
            if (keycode == Keys.F1)
            {
                ibildindex = 0;
            }
            else if (keycode == Keys.F2)
            {
                ibildindex = 1;
            }
            else if (keycode == Keys.F3)
            {
                ibildindex = 2;
            }
            else if (keycode == Keys.F4)
            {
                ibildindex = 3;
            }
            else if (keycode == Keys.F5)
            {
                ibildindex = 4;
            }
            else if (keycode == Keys.F6)
            {
                ibildindex = 5;
            }
            else if (keycode == Keys.F7)
            {
                ibildindex = 6;
            }
            else if (keycode == Keys.F8)
            {
                ibildindex = 7;
            }

            // Holds pictures of every kind. The filtered list below keeps their order, so the
            // F-key numbering follows the order of AllMonitorbilder.
            var monitorbilder = Form1.m_estwRoot.AllMonitorbilder;
            var berueMonitorbilder = new List<ESTWRootMonitorbild>();

            // Stays null on every path that must not change anything; the whole copy block below
            // is guarded by a non-null check on it.
            ESTWRootMonitorbild targetmonitor = null;
            if (monitorbilder != null)
            {
                // Candidates are chosen by ID prefix: a magnify display uses pictures starting
                // with "LB", a range overview those starting with "BB". For any other type the
                // list stays empty, so every key falls into the not-found branch, which also has
                // no message for that type.
                if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                {
                    // The current picture itself is part of this list. A plain copy onto its own
                    // key is therefore passed to the Add call for this same picture.
                    berueMonitorbilder
                        .AddRange(monitorbilder.Where(t => t.ID.StartsWith("LB")));
                }
                else if (MonitorBildType == MonitorBildType.RangeOverview)
                {
                    berueMonitorbilder
                        .AddRange(monitorbilder.Where(t => t.ID.StartsWith("BB")));
                }

                // Example: with AllMonitorbilder IDs BB1, LB1, LB2 in a magnify display, the list
                // is LB1, LB2. F2 gives index 1 and targets LB2. F3 gives index 2, which equals
                // the count, so the not-found message for picture 3 is shown.
                if (ibildindex < berueMonitorbilder.Count)
                {
                    // The comparison with MonitorbildID below only applies to a move. A copy onto
                    // the own picture keeps targetmonitor set.
                    targetmonitor = berueMonitorbilder[ibildindex];
                    // Moving onto this same screen would remove what was just added, so it is skipped.
                    if (bAltpressed && targetmonitor.ID == MonitorbildID)
                    {
                        targetmonitor = null;
                    }
                }
                else
                {
                    // The number in each message is the index plus one, so it matches the pressed
                    // F-key. Only the title changes between move and copy. targetmonitor stays
                    // null, so nothing below runs.
                    if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                    {
                        if (bAltpressed)
                        {
                            MessageBox.Show(this, "Nicht Erfolgreich. Lupenbild " + (ibildindex + 1) + " existiert nicht.", "Verschieben auf anderes Lupenbild", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(this, "Nicht Erfolgreich. Lupenbild " + (ibildindex + 1) + " existiert nicht.", "Kopieren auf anderes Lupenbild", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                    else if (MonitorBildType == MonitorBildType.RangeOverview)
                    {
                        if (bAltpressed)
                        {
                            // Same message pattern as for magnify displays, worded for range
                            // overview pictures.
                            MessageBox.Show(this, "Nicht Erfolgreich. Berü Bild " + (ibildindex + 1) + " existiert nicht.", "Verschieben auf anderes Berü Bild", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(this, "Nicht Erfolgreich. Berü Bild " + (ibildindex + 1) + " existiert nicht.", "Kopieren auf anderes Berü Bild", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                    }
                }
            }

            // copy control to different monitorbild
            if (targetmonitor != null)
            {
                // Only a single selected element is handled. With none or several selected, the
                // key press leaves the model unchanged and shows nothing.
                if (m_SelectedObjects.Count == 1)
                {
                    // The control's name serves as the element ID for both the Add call on the
                    // target and the Remove call on this picture. A move therefore removes the
                    // entry whose ID equals this name.
                    var selected = (ESTW.UiBase)m_SelectedObjects[0];
                    string selecteduibase = selected.Name;
                    // Local alias of the shared root; only the station label branch reads it,
                    // while the other branches reach the root through Form1 directly.
                    ESTWRoot erRoot = Form1.m_estwRoot;
                    // The type tests run in order and the first match wins. A type deriving from
                    // one tested earlier would land in that earlier branch, so a branch for a
                    // subclass has to stand above the branch for its base.
                    if (selected is Textfeld)
                    {
                        var textfeld = (Textfeld)selected;
                        // A text field keeps its rotation, text and colour on the target. Add
                        // always comes before Remove, so during a move the element already exists
                        // on the target before it leaves this picture.
                        targetmonitor.AddMonitorbildText(selecteduibase, selected.Location.X, selected.Location.Y, textfeld.RotationAngle, textfeld.Text, selected.TextColor);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildText(selecteduibase);
                        }

                        // The four text-like branches refresh the main form themselves, for both
                        // copy and move, and do not invalidate m_extctrl here.
                        MainForm.UpdateMonitorbilder();
                    }
                    else if (selected is BahnhofText)
                    {
                        // The station label is stored under the root's GUID, with the root's name
                        // as text, rotation 0 and white colour. The copy therefore shows the
                        // station name from the model rather than anything read from the control,
                        // and only the removal uses the control's name.
                        targetmonitor.AddMonitorbildText(erRoot.GUID, selected.Location.X, selected.Location.Y, 0,
                            erRoot.Name, EstwColor.WhiteColor);
                        if (bAltpressed)
                        {
                            // Removal goes by the control's name, not by the GUID used for the
                            // added entry; both are text entries, so the same removal method
                            // serves.
                            RemoveMonitorbildText(selecteduibase);
                        }

                        MainForm.UpdateMonitorbilder();
                    }
                    else if (selected is Bahnsteig)
                    {
                        var bahnsteig = (Bahnsteig)selected;
                        // A platform passes its text, its field count and its display mode,
                        // converted to its int value. Rotation is always stored as 0, whatever
                        // angle the control has.
                        targetmonitor.AddMonitorbildBahnsteig(selecteduibase, selected.Location.X, selected.Location.Y, 0,
                            bahnsteig.Text, bahnsteig.Feldanzahl, (int)bahnsteig.Darstellung);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildBahnsteig(selecteduibase);
                        }

                        MainForm.UpdateMonitorbilder();
                    }
                    else if (selected is Bildeinblendung)
                    {
                        var bildeinblendung = (Bildeinblendung)selected;
                        // The interpolated string yields the same text as selecteduibase. The
                        // inserted picture carries its caption and its PathFileName, but no
                        // rotation.
                        targetmonitor.AddMonitorbildBildeinblendung($"{selecteduibase}", selected.Location.X, selected.Location.Y,
                            bildeinblendung.Text, bildeinblendung.PathFileName);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildBildeinblendung(selecteduibase);
                        }

                        MainForm.UpdateMonitorbilder();
                    }
                    else if (selected is WeichenGruppe)
                    {
                        var weichenGruppe = (WeichenGruppe)selected;
                        // Switch groups, crossings, three-way switches and track locks, each in a
                        // normal and a range overview variant, all go into the target as
                        // Weichengruppe entries. The control's Mountdirection is converted with
                        // GetEinbaurichtungFromMountDirection, and all of them are removed with
                        // RemoveMonitorbildWeichengruppe.
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is WeichenGruppeBerue)
                    {
                        var weichenGruppe = (WeichenGruppeBerue)selected;
                        // Same handling as the plain switch group. The variant only changes the
                        // control type that is cast, not the entry kind written to the target.
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is Drehscheibe)
                    {
                        // A turntable has no mounting direction of its own and is always stored as
                        // Undefined.
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, ESTWRootPrellbockgruppeEinbaurichtung.Undefined);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is Kreuzungsgruppe)
                    {
                        var weichenGruppe = (Kreuzungsgruppe)selected;
                        // Crossing groups share the Weichengruppe entry kind with switches; only
                        // their Mountdirection is read from a different control type.
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is KreuzungsgruppeBerue)
                    {
                        var weichenGruppe = (KreuzungsgruppeBerue)selected;
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is Dreiwegeweiche)
                    {
                        var weichenGruppe = (Dreiwegeweiche)selected;
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is DreiwegeweicheBerue)
                    {
                        var weichenGruppe = (DreiwegeweicheBerue)selected;
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is Gleissperre)
                    {
                        var weichenGruppe = (Gleissperre)selected;
                        // Track locks follow the same pattern: position, rotation and converted
                        // mount direction go to a Weichengruppe entry.
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is GleissperreBerue)
                    {
                        var weichenGruppe = (GleissperreBerue)selected;
                        targetmonitor.AddMonitorbildWeichengruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, GetEinbaurichtungFromMountDirection(weichenGruppe.Mountdirection));
                        if (bAltpressed)
                        {
                            RemoveMonitorbildWeichengruppe(selecteduibase);
                        }
                    }
                    else if (selected is Hauptsperrsignal)
                    {
                        // Item2nach1 is the fallback direction if the ID is not found in the root or is
                        // not a signal group. Otherwise the direction comes from the model, not
                        // from the control.
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        // The direction is written next to the control's rotation, so the target
                        // receives the model's direction even if the control shows something else.
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            // RemoveMonitorbildSignalgruppe, defined below, refreshes the main
                            // form and invalidates m_extctrl itself, so this branch needs no
                            // refresh of its own.
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is ZugstrStartZielMitSignalBerue)
                    {
                        // Repeats the signal group lookup described above. Every signal kind from
                        // here down to AlleinstehenderRichtungsanzeiger is stored as a
                        // Signalgruppe entry and removed with RemoveMonitorbildSignalgruppe.
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is HLsignal)
                    {
                        // Example: if GetObjFRomId returns an object that is not an
                        // ESTWRootSignalgruppe, er keeps Item2nach1 and that value is written to
                        // the target.
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is HlVorsignal)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is KsSignal)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Sperrsignal)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is RangierstrStartZielMitSignalBerue)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Wartesignal)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is AlleinstehendesKsVorsignal)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is AlleinstehendesVorsignal)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is AlleinstehenderGleiswechselanzeiger)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is AlleinstehenderGeschwindigkeitsvoranzeiger)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is AlleinstehenderGeschwindigkeitsanzeiger)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is AlleinstehenderRichtungsanzeiger)
                    {
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootSignalgruppe)
                        {
                            var gruppenelement = (ESTWRootSignalgruppe)gruppe;
                            er = gruppenelement.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildSignalgruppe(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSignalgruppe(selecteduibase);
                        }
                    }
                    else if (selected is RangierstrStartZielOhneSignal)
                    {
                        // Shunting start/end points without a signal take their direction from a
                        // Fahrstrassengruppe, with the same Item2nach1 fallback.
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootFahrstrassengruppe elementgruppeFahrstrasse)
                        {
                            er = elementgruppeFahrstrasse.Einbaurichtung;
                        }
                        // Example: if the ID resolves to a signal group instead of a
                        // Fahrstrassengruppe, the pattern test fails and er keeps Item2nach1.
                        targetmonitor.AddMonitorbildRgStartOhneSignal(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildRangierstrgruppeOhneSignal(selecteduibase);
                        }
                    }
                    else if (selected is RangierstrStartZielOhneSignalBerue)
                    {
                        // The range overview variant takes the same lookup, the same entry kind
                        // and the same removal as the plain one.
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootFahrstrassengruppe elementgruppeFahrstrasse)
                        {
                            er = elementgruppeFahrstrasse.Einbaurichtung;
                        }
                        targetmonitor.AddMonitorbildRgStartOhneSignal(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildRangierstrgruppeOhneSignal(selecteduibase);
                        }
                    }
                    else if (selected is ZugstrStartZielOhneSignal)
                    {
                        // Train route start/end points without a signal split on the model object.
                        // A Streckengruppe becomes a Streckengruppenelement without any direction.
                        // Any other result becomes a ZugStartOhneSignal entry with er.
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootFahrstrassengruppe elementgruppeFahrstrasse)
                        {
                            er = elementgruppeFahrstrasse.Einbaurichtung;
                        }

                        // In this branch er is not used; it only takes effect in the else branch
                        // below.
                        if (gruppe is ESTWRootStreckengruppe)
                        {
                            targetmonitor.AddMonitorbildStreckengruppenelement(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle);
                            if (bAltpressed)
                            {
                                // RemoveMonitorbildStreckengruppe, defined below, refreshes the
                                // main form and repaints after the removal.
                                RemoveMonitorbildStreckengruppe(selecteduibase);
                            }
                        }
                        else
                        {
                            // This branch is reached both for a Fahrstrassengruppe, with its own
                            // direction, and for any other result, with the Item2nach1 fallback.
                            targetmonitor.AddMonitorbildZugStartOhneSignal(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                            if (bAltpressed)
                            {
                                RemoveMonitorbildZugstrgruppeOhneSignal(selecteduibase);
                            }
                        }
                    }
                    else if (selected is ZugstrStartZielOhneSignalBerue)
                    {
                        // Same split as for ZugstrStartZielOhneSignal: the model object decides
                        // between a line group element and a signal-less train route start.
                        var er = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                        var gruppe = Form1.m_estwRoot.GetObjFRomId(selecteduibase);
                        if (gruppe is ESTWRootFahrstrassengruppe elementgruppeFahrstrasse)
                        {
                            er = elementgruppeFahrstrasse.Einbaurichtung;
                        }

                        if (gruppe is ESTWRootStreckengruppe)
                        {
                            targetmonitor.AddMonitorbildStreckengruppenelement(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle);
                            if (bAltpressed)
                            {
                                RemoveMonitorbildStreckengruppe(selecteduibase);
                            }
                        }
                        else
                        {
                            targetmonitor.AddMonitorbildZugStartOhneSignal(selecteduibase, selected.Location.X, selected.Location.Y,
                            selected.RotationAngle, er);
                            if (bAltpressed)
                            {
                                RemoveMonitorbildZugstrgruppeOhneSignal(selecteduibase);
                            }
                        }
                    }
                    else if (selected is FuemMelder)
                    {
                        var fuemitem = (FuemMelder)selected;
                        // The target gets the ID without the "FUEM" text. Replace removes every
                        // occurrence, so a name "FUEM12" gives "12". The removal still uses the
                        // full control name.
                        string fuemid = fuemitem.Name.Replace("FUEM", "");
                        targetmonitor.AddMonitorbildFuem(fuemid, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildFuem(selecteduibase);
                        }
                    }
                    else if (selected is ZfmMelder)
                    {
                        var zfmitem = (ZfmMelder)selected;
                        // Same pattern with "ZFM": a name "ZFM3" is added to the target as "3" and
                        // removed from this picture as "ZFM3".
                        string zfmid = zfmitem.Name.Replace("ZFM", "");
                        targetmonitor.AddMonitorbildZfm(zfmid, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildZfm(selecteduibase);
                        }
                    }
                    else if (selected is Gleis)
                    {
                        // The track, buffer stop, uncoupling track, permission field and level
                        // crossing branches store only position and rotation. Each kind has its
                        // own Add and Remove pair.
                        targetmonitor.AddMonitorbildGleisgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildGleisgruppe(selecteduibase);
                        }
                    }
                    else if (selected is GleisBerue)
                    {
                        // The range overview track uses the same Gleisgruppe entry as the plain
                        // track.
                        targetmonitor.AddMonitorbildGleisgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildGleisgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Prellbock)
                    {
                        targetmonitor.AddMonitorbildPrellbock(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildPrellbock(selecteduibase);
                        }
                    }
                    else if (selected is Entkupplungsgleis)
                    {
                        // An uncoupling track goes into the target as a Schaltmittel entry. On a
                        // move, RemoveMonitorbildSchaltmittelgruppe, defined below, takes it off
                        // this picture and refreshes the views.
                        targetmonitor.AddMonitorbildSchaltmittel(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildSchaltmittelgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Erlaubnisfeld)
                    {
                        // Both permission field variants map to one Erlaubnisgruppe entry kind.
                        targetmonitor.AddMonitorbildErlaubnisgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildErlaubnisgruppe(selecteduibase);
                        }
                    }
                    else if (selected is ErlaubnisfeldBerue)
                    {
                        targetmonitor.AddMonitorbildErlaubnisgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildErlaubnisgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Bahnuebergang1Gleisig)
                    {
                        // Single-track and double-track level crossings, plain and range overview,
                        // all share the Bahnuebergangsgruppe entry kind and its removal.
                        targetmonitor.AddMonitorbildBahnuebergangsgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildBahnuebergangsgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Bahnuebergang2Gleisig)
                    {
                        targetmonitor.AddMonitorbildBahnuebergangsgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildBahnuebergangsgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Bahnuebergang1GleisigBerue)
                    {
                        targetmonitor.AddMonitorbildBahnuebergangsgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildBahnuebergangsgruppe(selecteduibase);
                        }
                    }
                    else if (selected is Bahnuebergang2GleisigBerue)
                    {
                        targetmonitor.AddMonitorbildBahnuebergangsgruppe(selecteduibase, selected.Location.X, selected.Location.Y, selected.RotationAngle);
                        if (bAltpressed)
                        {
                            RemoveMonitorbildBahnuebergangsgruppe(selecteduibase);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Removes an element by ID from this picture and refreshes. The Remove methods below take
        /// the same steps and differ only in the model call on the current picture.
        /// </summary>
        public void RemoveMonitorbildFahrstrassengruppe(string id)
        {
            // RemoveLupenElement runs first, whatever the picture ID, before the model picture is
            // looked up.
            RemoveLupenElement(id);
            ESTWRootMonitorbild currentMonitor = null;
            // Unlike the copy path, which filters by MonitorBildType, this lookup goes by the
            // prefix of MonitorbildID. The "LB" and "BB" branches make the same FindBerueLupenbild
            // call and use its result directly as an index into AllMonitorbilder.
            if (MonitorbildID.StartsWith("LB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            else if (MonitorbildID.StartsWith("BB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            // For an ID with neither prefix, currentMonitor stays null and the model picture is
            // left unchanged, but the refresh below still runs.
            currentMonitor?.RemoveMonitorbildFahrstrassengruppe(id);

            // The main form's pictures are refreshed first, then m_extctrl is invalidated so this
            // editor repaints without the element.
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }
        /// <summary>
        /// Same steps as RemoveMonitorbildFahrstrassengruppe, for switching elements.
        /// CopyMoveToMonitorbild calls it when an uncoupling track is moved.
        /// </summary>
        public void RemoveMonitorbildSchaltmittelgruppe(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild currentMonitor = null;
            if (MonitorbildID.StartsWith("LB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            else if (MonitorbildID.StartsWith("BB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            // The model call is skipped when no current picture was found; the refresh and repaint
            // below still happen.
            currentMonitor?.RemoveMonitorbildSchaltmittelgruppe(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }
        /// <summary>
        /// Same steps, for line group elements. A move of a signal-less train route point whose ID
        /// resolves to a Streckengruppe ends here.
        /// </summary>
        public void RemoveMonitorbildStreckengruppe(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild currentMonitor = null;
            if (MonitorbildID.StartsWith("LB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            else if (MonitorbildID.StartsWith("BB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            // The ID is the full control name, as passed by the copy path.
            currentMonitor?.RemoveMonitorbildStreckengruppe(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Same steps, for signal groups. Every signal kind that CopyMoveToMonitorbild moves is
        /// removed through this method, after the target has received its entry.
        /// </summary>
        public void RemoveMonitorbildSignalgruppe(string id)
        {
            RemoveLupenElement(id);
            ESTWRootMonitorbild currentMonitor = null;
            if (MonitorbildID.StartsWith("LB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            else if (MonitorbildID.StartsWith("BB"))
            {
                var index = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
                currentMonitor = Form1.m_estwRoot.AllMonitorbilder[index];
            }
            // Only the current picture found by MonitorbildID is changed; the target of a move is
            // left as the Add call made it.
            currentMonitor?.RemoveMonitorbildSignalgruppe(id);
            MainForm.UpdateMonitorbilder();
            m_extctrl.Invalidate();
        }
    }
}
