/*
 * Writes a back link from a neighbouring element to the group held in m_objRef. AddCpInNextGruppe
 * looks up the neighbour's instance in Form1.m_estwRoot using the ID of o. It picks one of that
 * instance's numbered NextGruppe slots and fills it with m_objRef's ID, a value from
 * CreateItemChoiceTypeFromObj, and the connection point cp. The slot depends on the neighbour's
 * runtime type, on its ChangeIcon or Einbaurichtung, and on the side named by
 * connectionPointPosition. Where several slots fit, a VerbindungspunktNachfrageDialog asks the
 * user to pick one. The method returns the slot it wrote, or CPESTWwechsel without writing
 * anything when o matches none of the tested types.
 */
using ESTWSpurplanEditor.Properties;
using Microsoft.Win32;
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using ESTWSpurplanEditor.InstallHelper;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : UserControl
    {
        /// <summary>
        /// Chooses which connection slot on neighbour o should point back to m_objRef, writes the
        /// link there and returns that slot. connectionPointPosition names the side of o involved.
        /// CpLinks, CpLinksOben and CpLinksUnten count as the left side in the type branches. The
        /// right-side values, and any value not tested, fall into the else branches. cp is stored
        /// unchanged as VerbindungMit. Each branch fills at most one slot and returns at once. An
        /// existing link in the chosen slot is replaced, not kept.
        /// </summary>
        private ConnectionPoint AddCpInNextGruppe(ConnectionPointPosition connectionPointPosition, IUniqueID o, ConnectionPoint cp)
        {
            // Weiche
            if (o is ESTWRootWeichengruppe)
            {
                ESTWRootWeichengruppe obj;
                // The Weiche is fetched from Form1.m_estwRoot.AllWeichengruppen, using the index
                // that FindWeiche gives for o's ID, instead of being cast from o. The slot below
                // is therefore written on the instance held in that collection. The lookup expects
                // o's ID to exist there. The ChangeIcon tests that follow use the same enum as
                // Einbaurichtung.
                obj = Form1.m_estwRoot.AllWeichengruppen[Form1.m_estwRoot.FindWeiche(o.ID)];
                // 3wege weiche kann an anfang/ende zweigleisig, zusätzlicher Verbindungspunkt vorhanden sein
                if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben)
                {
                    // Item3rechtsoben layout: the three left-side positions have two possible
                    // slots, CP2 and CP3, and the user must choose between them. Any other
                    // position, CpRechts and the offset right positions included, reaches the
                    // final else of this layout and is bound to CP1 without a question.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinksOben)
                    {
                        // The dialog exists only for this one question. The return statements sit
                        // inside the using block, so the dialog is disposed when the method leaves
                        // through any of them, whichever slot is chosen.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // In every call of GetConnectionPoint in this method, the four flags
                            // line up with CP1 to CP4 of the branches that follow. Here the second
                            // and third flags are true, matching the CP2 and CP3 slots this branch
                            // can write. The neighbour's Type and Einbaurichtung are passed along
                            // with them.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            // Only CP2 is tested. Every other answer, whatever the dialog returns,
                            // is treated as CP3 in the else branch, so this position always ends
                            // with one slot written and a value returned.
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                // A fresh NextGruppeType replaces any link that CP2 of the
                                // neighbour held before. An earlier connection in that slot is
                                // dropped, not merged with the new one.
                                obj.NextGruppe2 = new NextGruppeType();
                                // The slot refers to its target only through m_objRef's ID, so the
                                // link stays bound to that ID.
                                obj.NextGruppe2.Item = m_objRef.ID;
                                // ItemElementName is computed from m_objRef, the same object whose
                                // ID was just stored, so both target fields of the slot are taken
                                // from one object.
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                // cp is copied in as received. This method does not compare it
                                // with the slot it picked on the neighbour.
                                obj.NextGruppe2.VerbindungMit = cp;
                                // The returned CP2 tells the caller which slot of the neighbour
                                // now holds the back link.
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                // Reached for every dialog answer other than CP2. The CP3 slot
                                // receives the same three fields as the CP2 branch above, and any
                                // previous CP3 link is replaced.
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                // CP3 is returned even if the dialog answered something outside
                                // the CP2/CP3 pair, because the else branch does not check the
                                // answer.
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        // CpLinksUnten under Item3rechtsoben repeats the CpLinksOben handling
                        // exactly: same flags and same CP2/CP3 choice. The vertical offset of the
                        // left position therefore has no effect on the slot.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            // Example: if the user picks CP2, NextGruppe2 is written and CP2 is
                            // returned. A pick of CP3, or any other value, ends in the else branch
                            // and returns CP3.
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                // The lower-left position writes NextGruppe3 exactly as the
                                // upper-left one does, so both offsets can end up in the same
                                // slot.
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinks)
                    {
                        // The plain CpLinks position is handled like the two offset left
                        // positions. For this layout all three left values share one outcome and
                        // the same prompt.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // Same flags as the offset left positions: second and third set, for
                            // the CP2/CP3 choice.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                // As above, any answer that is not CP2 is stored in NextGruppe3.
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else
                    {
                        // All positions not among the three left variants go to the single slot
                        // CP1, with no prompt. This includes CpRechts, CpRechtsOben, CpRechtsUnten
                        // and any other value.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        // Connecting on the right of an Item3rechtsoben Weiche therefore never
                        // prompts the user. It always rewrites NextGruppe1.
                        return ConnectionPoint.CP1;
                    }
                }
                // 3wege
                else if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                {
                    // Item3rechtsunten follows the same rule as Item3rechtsoben: left-side
                    // positions ask for CP2 or CP3, everything else becomes CP1. The two constants
                    // have separate branches, but their outcomes are identical position by
                    // position.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinksOben)
                    {
                        // The upper-left prompt here uses the same flags and the same CP2/CP3
                        // handling as the Item3rechtsoben branch.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            // CP2 writes NextGruppe2. Anything else falls through to CP3 below.
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        // The lower-left position asks the same CP2-or-CP3 question, so the
                        // vertical offset makes no difference for this layout either.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinks)
                    {
                        // Plain CpLinks completes the left group of Item3rechtsunten with the same
                        // prompt.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                // An answer other than CP2 gives NextGruppe3 here as well.
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else
                    {
                        // Right-side and unlisted positions of Item3rechtsunten go straight to
                        // CP1, as for Item3rechtsoben.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                }
                // 3wege
                else if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                {
                    // Item3linksunten mirrors the right-handed layouts. Here the right-side
                    // positions (CpRechtsOben, CpRechtsUnten, CpRechts) prompt for CP2 or CP3, and
                    // the left side falls to CP1 in the final else.
                    if (connectionPointPosition == ConnectionPointPosition.CpRechtsOben)
                    {
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // The flag pattern does not change with the side. Only the set of
                            // positions that reach the prompt is mirrored.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                // Any answer other than CP2 writes NextGruppe3 for the upper-right
                                // position.
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsUnten)
                    {
                        // The lower-right position repeats the upper-right prompt unchanged.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechts)
                    {
                        // Plain CpRechts completes the right group of Item3linksunten.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else
                    {
                        // All left-side positions, and any value not tested above, end here for
                        // Item3linksunten. They are bound to CP1 without a question.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                }
                // 3wege
                else if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben)
                {
                    // Item3linksoben gets the same treatment as Item3linksunten: the right side
                    // chooses CP2 or CP3, and the left side is CP1.
                    if (connectionPointPosition == ConnectionPointPosition.CpRechtsOben)
                    {
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // The flags match the CP2/CP3 pair again, as in every three-way
                            // ChangeIcon branch before this one.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsUnten)
                    {
                        // Lower right repeats upper right for this layout.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechts)
                    {
                        // The plain right position shares the same prompt and slots.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else
                    {
                        // For Item3linksoben every left or unlisted position is mapped to
                        // NextGruppe1.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                }
                // mLS/mSH
                else if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                {
                    // linksuntenrechtsoben offers two slots on each side. Left positions choose
                    // between CP2 and CP3, right positions between CP1 and CP4, and unlisted
                    // values join the right side.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinksOben)
                    {
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // On the left side the second and third flags are set, for the CP2/CP3
                            // pair.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        // The lower-left position gets the same CP2/CP3 question as the upper-left
                        // one.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinks)
                    {
                        // Plain CpLinks uses the same left-side question.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsOben)
                    {
                        // The upper-right position switches to the other pair of slots.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // On the right side the first and fourth flags are set, matching the
                            // CP1/CP4 pair written below. This pair is disjoint from the CP2/CP3
                            // pair the left side uses.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, true, false, false, true);
                            // Here CP1 is the tested answer. Any other result, not only CP4,
                            // writes NextGruppe4.
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                            {
                                obj.NextGruppe1 = new NextGruppeType();
                                obj.NextGruppe1.Item = m_objRef.ID;
                                obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe1.VerbindungMit = cp;
                                return ConnectionPoint.CP1;
                            }
                            else
                            {
                                // Slot 4 is reachable in this layout only from the right-side
                                // positions.
                                obj.NextGruppe4 = new NextGruppeType();
                                obj.NextGruppe4.Item = m_objRef.ID;
                                obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe4.VerbindungMit = cp;
                                return ConnectionPoint.CP4;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsUnten)
                    {
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // The lower-right position asks the same CP1-or-CP4 question.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, true, false, false, true);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                            {
                                obj.NextGruppe1 = new NextGruppeType();
                                obj.NextGruppe1.Item = m_objRef.ID;
                                obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe1.VerbindungMit = cp;
                                return ConnectionPoint.CP1;
                            }
                            else
                            {
                                obj.NextGruppe4 = new NextGruppeType();
                                obj.NextGruppe4.Item = m_objRef.ID;
                                obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe4.VerbindungMit = cp;
                                return ConnectionPoint.CP4;
                            }
                        }
                    }
                    else
                    {
                        // The final else covers CpRechts and any value not tested before. It asks
                        // the same CP1/CP4 question as the two offset right positions.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, true, false, false, true);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                            {
                                obj.NextGruppe1 = new NextGruppeType();
                                obj.NextGruppe1.Item = m_objRef.ID;
                                obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe1.VerbindungMit = cp;
                                return ConnectionPoint.CP1;
                            }
                            else
                            {
                                // Example: a connection at CpRechts answered with CP4 writes
                                // NextGruppe4 and returns CP4.
                                obj.NextGruppe4 = new NextGruppeType();
                                obj.NextGruppe4.Item = m_objRef.ID;
                                obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe4.VerbindungMit = cp;
                                return ConnectionPoint.CP4;
                            }
                        }
                    }
                }
                // mRV/mSH
                else if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                {
                    // linksobenrechtsunten swaps the pairs of linksuntenrechtsoben. The left side
                    // now chooses between CP1 and CP4, and the right side between CP2 and CP3.
                    // Example: CpLinksOben answered with CP4 writes NextGruppe4 and returns CP4.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinksOben)
                    {
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // First and fourth flags are set, because the left side of this layout
                            // handles CP1 and CP4.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, true, false, false, true);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                            {
                                obj.NextGruppe1 = new NextGruppeType();
                                obj.NextGruppe1.Item = m_objRef.ID;
                                obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe1.VerbindungMit = cp;
                                return ConnectionPoint.CP1;
                            }
                            else
                            {
                                obj.NextGruppe4 = new NextGruppeType();
                                obj.NextGruppe4.Item = m_objRef.ID;
                                obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe4.VerbindungMit = cp;
                                return ConnectionPoint.CP4;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        // The lower-left position keeps the CP1/CP4 choice.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, true, false, false, true);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                            {
                                obj.NextGruppe1 = new NextGruppeType();
                                obj.NextGruppe1.Item = m_objRef.ID;
                                obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe1.VerbindungMit = cp;
                                return ConnectionPoint.CP1;
                            }
                            else
                            {
                                obj.NextGruppe4 = new NextGruppeType();
                                obj.NextGruppe4.Item = m_objRef.ID;
                                obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe4.VerbindungMit = cp;
                                return ConnectionPoint.CP4;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinks)
                    {
                        // Plain CpLinks gets the same CP1/CP4 question.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, true, false, false, true);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                            {
                                obj.NextGruppe1 = new NextGruppeType();
                                obj.NextGruppe1.Item = m_objRef.ID;
                                obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe1.VerbindungMit = cp;
                                return ConnectionPoint.CP1;
                            }
                            else
                            {
                                // Any answer other than CP1 is stored as CP4.
                                obj.NextGruppe4 = new NextGruppeType();
                                obj.NextGruppe4.Item = m_objRef.ID;
                                obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe4.VerbindungMit = cp;
                                return ConnectionPoint.CP4;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsOben)
                    {
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // The right side of this layout uses the second and third flags for
                            // the CP2/CP3 pair.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsUnten)
                    {
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            // The lower-right position repeats the upper-right CP2/CP3 prompt.
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                    else
                    {
                        // Unlisted positions, CpRechts included, are handled with the right side
                        // and offered CP2 or CP3.
                        using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                        {
                            ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, false);
                            if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                            {
                                obj.NextGruppe2 = new NextGruppeType();
                                obj.NextGruppe2.Item = m_objRef.ID;
                                obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe2.VerbindungMit = cp;
                                return ConnectionPoint.CP2;
                            }
                            else
                            {
                                // Anything but CP2 is written into NextGruppe3.
                                obj.NextGruppe3 = new NextGruppeType();
                                obj.NextGruppe3.Item = m_objRef.ID;
                                obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                obj.NextGruppe3.VerbindungMit = cp;
                                return ConnectionPoint.CP3;
                            }
                        }
                    }
                }
                else if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                {
                    // For Item1nach2 the left side holds the choice. A Dreiwegeweiche there is
                    // asked for CP2, CP3 or CP4, while any other Weiche type is given CP2 at once.
                    // The right side always gets CP1.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinksOben)
                    {
                        // Only obj.Type decides whether a prompt appears, so two Weichen with the
                        // same ChangeIcon can behave differently.
                        if (obj.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            // This test reads m_objRef.Einbaurichtung, the element being
                            // connected, not the neighbour. The three sub-branches make identical
                            // dialog calls and write the same slots, so the result does not depend
                            // on which one is taken.
                            if(m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // Flags two to four are all set, matching the three-way choice
                                    // of CP2, CP3 or CP4 that follows.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    // Three outcomes are possible, so CP2 and CP3 are tested one
                                    // after the other and the remainder is handled last.
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if(nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        // Whatever is neither CP2 nor CP3 lands on CP4. An answer
                                        // of CP1 would therefore also write NextGruppe4.
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                            {
                                // With linksobenrechtsunten on m_objRef the same three-way prompt
                                // is shown as for Item3linksoben.
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        // CP3 goes into NextGruppe3, exactly as in the sub-branch
                                        // above.
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else
                            {
                                // Every other Einbaurichtung of m_objRef also gets the three-way
                                // prompt, so the upper-left connection to a Dreiwegeweiche always
                                // asks the user.
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Weichen of any type other than Dreiwegeweiche are bound to CP2 on
                            // the upper left without a dialog.
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        // CpLinksUnten follows the CpLinksOben pattern. Its sub-branches test
                        // Item3linksunten and linksuntenrechtsoben instead, but all three again
                        // call the dialog in the same way.
                        if (obj.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // The same three flags are set, for the CP2, CP3 or CP4
                                    // choice.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        // As before, any answer that is not CP2 or CP3 ends on
                                        // NextGruppe4.
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // For linksuntenrechtsoben on m_objRef the prompt and the slot
                                    // mapping are the same as in the Item3linksunten sub-branch.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // All other Einbaurichtung values of m_objRef reach this
                                    // fallback with the identical prompt.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A lower-left connection to a non-three-way Weiche writes CP2
                            // directly.
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinks)
                    {
                        // For the plain left position, four Einbaurichtung values of m_objRef are
                        // tested in turn, followed by a fallback. Each of the five paths shows the
                        // same three-way prompt.
                        if (obj.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // Same flags as every other Dreiwegeweiche prompt in this
                                    // method: CP2, CP3 and CP4 are enabled.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // Item3linksunten on m_objRef, reached here through CpLinks,
                                    // gives the same result as through CpLinksUnten.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // linksobenrechtsunten on m_objRef is tested a second time
                                    // here, with the same three-way outcome.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // linksuntenrechtsoben is handled with the identical prompt as
                                    // well.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // The fallback covers every remaining Einbaurichtung and asks
                                    // the same question.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside the three-way case, plain CpLinks writes CP2, like the
                            // offset left positions.
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                    else if(connectionPointPosition == ConnectionPointPosition.CpRechtsOben || connectionPointPosition == ConnectionPointPosition.CpRechtsUnten)
                    {
                        // For Item1nach2 both offset right positions are bound to CP1 without a
                        // prompt.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                    else
                    {
                        // The remaining positions, CpRechts among them, also go to CP1. Every
                        // non-left position of Item1nach2 therefore has the same result.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                }
                else if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                {
                    // Item2nach1 reverses Item1nach2. The offset left positions go straight to
                    // CP1, and the choice of slot moves to the right side.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpLinks)
                    {
                        // Plain CpLinks has a branch of its own, but gives the same CP1 as the
                        // offset left positions.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsOben)
                    {
                        // On the upper right, a Dreiwegeweiche asks for CP2, CP3 or CP4. The
                        // sub-branches test Item3rechtsoben and linksuntenrechtsoben on m_objRef,
                        // then fall back, all with the same call.
                        if (obj.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // CP2 to CP4 are enabled, as for the left side of Item1nach2.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        // Any answer other than CP2 or CP3 writes NextGruppe4.
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // linksuntenrechtsoben on m_objRef leads to the same three-way
                                    // prompt.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // The fallback for other Einbaurichtung values of m_objRef
                                    // also asks the user.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-three-way Weiche is bound to CP2 on the upper right without a
                            // prompt.
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                    else if (connectionPointPosition == ConnectionPointPosition.CpRechtsUnten)
                    {
                        // Lower right mirrors upper right. The sub-branches test Item3rechtsunten
                        // and linksobenrechtsunten on m_objRef, and every path still shows the
                        // same dialog.
                        if (obj.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // The three-way flags are the same as in the upper-right case.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // linksobenrechtsunten on m_objRef gives the same three slots
                                    // to choose from.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // Every other Einbaurichtung of m_objRef reaches this fallback
                                    // prompt.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A non-three-way Weiche on the lower right is bound to CP2.
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                    else
                    {
                        // This else catches CpRechts and any unlisted value. For a Dreiwegeweiche
                        // it tests four Einbaurichtung values of m_objRef plus a fallback, each
                        // path with the same three-way prompt.
                        if (obj.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // Item3rechtsoben on m_objRef: CP2, CP3 or CP4 can be chosen.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // Item3rechtsunten on m_objRef leads to the identical choice.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // linksuntenrechtsoben on m_objRef is handled the same way.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else if (m_objRef.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // linksobenrechtsunten on m_objRef is handled the same way
                                    // too.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                            else
                            {
                                using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                                {
                                    // All remaining Einbaurichtung values get the same question.
                                    ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj.Type, obj.Einbaurichtung, false, true, true, true);
                                    if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                                    {
                                        obj.NextGruppe2 = new NextGruppeType();
                                        obj.NextGruppe2.Item = m_objRef.ID;
                                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe2.VerbindungMit = cp;
                                        return ConnectionPoint.CP2;
                                    }
                                    else if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP3)
                                    {
                                        obj.NextGruppe3 = new NextGruppeType();
                                        obj.NextGruppe3.Item = m_objRef.ID;
                                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe3.VerbindungMit = cp;
                                        return ConnectionPoint.CP3;
                                    }
                                    else
                                    {
                                        obj.NextGruppe4 = new NextGruppeType();
                                        obj.NextGruppe4.Item = m_objRef.ID;
                                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                                        obj.NextGruppe4.VerbindungMit = cp;
                                        return ConnectionPoint.CP4;
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Outside the three-way case, the remaining positions of Item2nach1
                            // are bound to CP2.
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                }
                // Schiebebühnen
                else if(obj.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                {
                    // Reached only when ChangeIcon matched none of the eight layouts above, so a
                    // Schiebebuehne with such a ChangeIcon is handled there instead. Here
                    // obj.Einbaurichtung serves as the position. On the left side Pos n maps to
                    // the even slot 2n; for example Pos1 gives CP2 and Pos7 gives CP14.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        // Pos1 on the left: 2×1 = 2, so NextGruppe2.
                        if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                        {
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                        {
                            // Pos2 on the left: 2×2 = 4.
                            obj.NextGruppe4 = new NextGruppeType();
                            obj.NextGruppe4.Item = m_objRef.ID;
                            obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe4.VerbindungMit = cp;
                            return ConnectionPoint.CP4;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                        {
                            // Pos3 on the left: 2×3 = 6, so NextGruppe6.
                            obj.NextGruppe6 = new NextGruppeType();
                            obj.NextGruppe6.Item = m_objRef.ID;
                            obj.NextGruppe6.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe6.VerbindungMit = cp;
                            return ConnectionPoint.CP6;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                        {
                            obj.NextGruppe8 = new NextGruppeType();
                            obj.NextGruppe8.Item = m_objRef.ID;
                            obj.NextGruppe8.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe8.VerbindungMit = cp;
                            return ConnectionPoint.CP8;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                        {
                            // Pos5 on the left: 2×5 = 10.
                            obj.NextGruppe10 = new NextGruppeType();
                            obj.NextGruppe10.Item = m_objRef.ID;
                            obj.NextGruppe10.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe10.VerbindungMit = cp;
                            return ConnectionPoint.CP10;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                        {
                            obj.NextGruppe12 = new NextGruppeType();
                            obj.NextGruppe12.Item = m_objRef.ID;
                            obj.NextGruppe12.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe12.VerbindungMit = cp;
                            return ConnectionPoint.CP12;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                        {
                            obj.NextGruppe14 = new NextGruppeType();
                            obj.NextGruppe14.Item = m_objRef.ID;
                            obj.NextGruppe14.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe14.VerbindungMit = cp;
                            return ConnectionPoint.CP14;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                        {
                            // Pos8 on the left: 2×8 = 16.
                            obj.NextGruppe16 = new NextGruppeType();
                            obj.NextGruppe16.Item = m_objRef.ID;
                            obj.NextGruppe16.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe16.VerbindungMit = cp;
                            return ConnectionPoint.CP16;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                        {
                            obj.NextGruppe18 = new NextGruppeType();
                            obj.NextGruppe18.Item = m_objRef.ID;
                            obj.NextGruppe18.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe18.VerbindungMit = cp;
                            return ConnectionPoint.CP18;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                        {
                            obj.NextGruppe20 = new NextGruppeType();
                            obj.NextGruppe20.Item = m_objRef.ID;
                            obj.NextGruppe20.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe20.VerbindungMit = cp;
                            return ConnectionPoint.CP20;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                        {
                            obj.NextGruppe22 = new NextGruppeType();
                            obj.NextGruppe22.Item = m_objRef.ID;
                            obj.NextGruppe22.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe22.VerbindungMit = cp;
                            return ConnectionPoint.CP22;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                        {
                            // Pos12 is the highest position this chain tests. It gives 2×12 = 24,
                            // the last even slot reached here.
                            obj.NextGruppe24 = new NextGruppeType();
                            obj.NextGruppe24.Item = m_objRef.ID;
                            obj.NextGruppe24.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe24.VerbindungMit = cp;
                            return ConnectionPoint.CP24;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                        {
                            // Item2nach1 as an Einbaurichtung does not select a numbered slot. It
                            // selects the first Schlitten slot instead.
                            obj.NextGruppeSchlitten1 = new NextGruppeType();
                            obj.NextGruppeSchlitten1.Item = m_objRef.ID;
                            obj.NextGruppeSchlitten1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppeSchlitten1.VerbindungMit = cp;
                            return ConnectionPoint.CPSchlitten1;
                        }
                        else
                        {
                            // Any other Einbaurichtung lands on the second Schlitten slot. This
                            // includes Pos13 and above and values that are not positions, so this
                            // chain always writes some slot.
                            obj.NextGruppeSchlitten2 = new NextGruppeType();
                            obj.NextGruppeSchlitten2.Item = m_objRef.ID;
                            obj.NextGruppeSchlitten2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppeSchlitten2.VerbindungMit = cp;
                            return ConnectionPoint.CPSchlitten2;
                        }
                    }
                    else
                    {
                        // The right side, meaning any position not in the left group, maps Pos n
                        // to the odd slot 2n − 1. Example: Pos1 gives CP1 and Pos12 gives CP23.
                        // Each position's two slots are neighbours, such as CP9 and CP10 for Pos5.
                        if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                        {
                            // Pos1 on the right: 2×1 − 1 = 1.
                            obj.NextGruppe1 = new NextGruppeType();
                            obj.NextGruppe1.Item = m_objRef.ID;
                            obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe1.VerbindungMit = cp;
                            return ConnectionPoint.CP1;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                        {
                            obj.NextGruppe3 = new NextGruppeType();
                            obj.NextGruppe3.Item = m_objRef.ID;
                            obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe3.VerbindungMit = cp;
                            return ConnectionPoint.CP3;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                        {
                            // Pos3 on the right: 2×3 − 1 = 5.
                            obj.NextGruppe5 = new NextGruppeType();
                            obj.NextGruppe5.Item = m_objRef.ID;
                            obj.NextGruppe5.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe5.VerbindungMit = cp;
                            return ConnectionPoint.CP5;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                        {
                            obj.NextGruppe7 = new NextGruppeType();
                            obj.NextGruppe7.Item = m_objRef.ID;
                            obj.NextGruppe7.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe7.VerbindungMit = cp;
                            return ConnectionPoint.CP7;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                        {
                            // Pos5 on the right: 2×5 − 1 = 9, the partner of CP10 on the left.
                            obj.NextGruppe9 = new NextGruppeType();
                            obj.NextGruppe9.Item = m_objRef.ID;
                            obj.NextGruppe9.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe9.VerbindungMit = cp;
                            return ConnectionPoint.CP9;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                        {
                            obj.NextGruppe11 = new NextGruppeType();
                            obj.NextGruppe11.Item = m_objRef.ID;
                            obj.NextGruppe11.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe11.VerbindungMit = cp;
                            return ConnectionPoint.CP11;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                        {
                            obj.NextGruppe13 = new NextGruppeType();
                            obj.NextGruppe13.Item = m_objRef.ID;
                            obj.NextGruppe13.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe13.VerbindungMit = cp;
                            return ConnectionPoint.CP13;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                        {
                            obj.NextGruppe15 = new NextGruppeType();
                            obj.NextGruppe15.Item = m_objRef.ID;
                            obj.NextGruppe15.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe15.VerbindungMit = cp;
                            return ConnectionPoint.CP15;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                        {
                            // Pos9 on the right: 2×9 − 1 = 17.
                            obj.NextGruppe17 = new NextGruppeType();
                            obj.NextGruppe17.Item = m_objRef.ID;
                            obj.NextGruppe17.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe17.VerbindungMit = cp;
                            return ConnectionPoint.CP17;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                        {
                            obj.NextGruppe19 = new NextGruppeType();
                            obj.NextGruppe19.Item = m_objRef.ID;
                            obj.NextGruppe19.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe19.VerbindungMit = cp;
                            return ConnectionPoint.CP19;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                        {
                            obj.NextGruppe21 = new NextGruppeType();
                            obj.NextGruppe21.Item = m_objRef.ID;
                            obj.NextGruppe21.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe21.VerbindungMit = cp;
                            return ConnectionPoint.CP21;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                        {
                            // Pos12 on the right: 2×12 − 1 = 23, the last odd slot this chain can
                            // reach.
                            obj.NextGruppe23 = new NextGruppeType();
                            obj.NextGruppe23.Item = m_objRef.ID;
                            obj.NextGruppe23.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe23.VerbindungMit = cp;
                            return ConnectionPoint.CP23;
                        }
                        else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                        {
                            // Item2nach1 selects Schlitten1 on this side as well. Both sides lead
                            // to the same Schlitten slots, so a second connection there replaces
                            // the first.
                            obj.NextGruppeSchlitten1 = new NextGruppeType();
                            obj.NextGruppeSchlitten1.Item = m_objRef.ID;
                            obj.NextGruppeSchlitten1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppeSchlitten1.VerbindungMit = cp;
                            return ConnectionPoint.CPSchlitten1;
                        }
                        else
                        {
                            // Every untested Einbaurichtung ends on Schlitten2, exactly as on the
                            // left side.
                            obj.NextGruppeSchlitten2 = new NextGruppeType();
                            obj.NextGruppeSchlitten2.Item = m_objRef.ID;
                            obj.NextGruppeSchlitten2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppeSchlitten2.VerbindungMit = cp;
                            return ConnectionPoint.CPSchlitten2;
                        }
                    }
                }
                else
                {
                    // All remaining Weichen: the slot number equals the position number from Pos1
                    // to Pos48, and the side of the connection is ignored. Example: Pos17 writes
                    // NextGruppe17 and returns CP17, whether the link is on the left or the right.
                    if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos1)
                    {
                        // Pos1 maps to slot 1 directly, unlike the Schiebebuehne, where Pos1 maps
                        // to slot 1 or 2 depending on the side.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos2)
                    {
                        obj.NextGruppe2 = new NextGruppeType();
                        obj.NextGruppe2.Item = m_objRef.ID;
                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe2.VerbindungMit = cp;
                        return ConnectionPoint.CP2;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos3)
                    {
                        obj.NextGruppe3 = new NextGruppeType();
                        obj.NextGruppe3.Item = m_objRef.ID;
                        obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe3.VerbindungMit = cp;
                        return ConnectionPoint.CP3;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos4)
                    {
                        obj.NextGruppe4 = new NextGruppeType();
                        obj.NextGruppe4.Item = m_objRef.ID;
                        obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe4.VerbindungMit = cp;
                        return ConnectionPoint.CP4;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos5)
                    {
                        obj.NextGruppe5 = new NextGruppeType();
                        obj.NextGruppe5.Item = m_objRef.ID;
                        obj.NextGruppe5.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe5.VerbindungMit = cp;
                        return ConnectionPoint.CP5;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos6)
                    {
                        obj.NextGruppe6 = new NextGruppeType();
                        obj.NextGruppe6.Item = m_objRef.ID;
                        obj.NextGruppe6.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe6.VerbindungMit = cp;
                        return ConnectionPoint.CP6;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos7)
                    {
                        obj.NextGruppe7 = new NextGruppeType();
                        obj.NextGruppe7.Item = m_objRef.ID;
                        obj.NextGruppe7.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe7.VerbindungMit = cp;
                        return ConnectionPoint.CP7;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos8)
                    {
                        obj.NextGruppe8 = new NextGruppeType();
                        obj.NextGruppe8.Item = m_objRef.ID;
                        obj.NextGruppe8.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe8.VerbindungMit = cp;
                        return ConnectionPoint.CP8;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos9)
                    {
                        obj.NextGruppe9 = new NextGruppeType();
                        obj.NextGruppe9.Item = m_objRef.ID;
                        obj.NextGruppe9.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe9.VerbindungMit = cp;
                        return ConnectionPoint.CP9;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos10)
                    {
                        obj.NextGruppe10 = new NextGruppeType();
                        obj.NextGruppe10.Item = m_objRef.ID;
                        obj.NextGruppe10.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe10.VerbindungMit = cp;
                        return ConnectionPoint.CP10;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos11)
                    {
                        obj.NextGruppe11 = new NextGruppeType();
                        obj.NextGruppe11.Item = m_objRef.ID;
                        obj.NextGruppe11.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe11.VerbindungMit = cp;
                        return ConnectionPoint.CP11;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos12)
                    {
                        obj.NextGruppe12 = new NextGruppeType();
                        obj.NextGruppe12.Item = m_objRef.ID;
                        obj.NextGruppe12.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe12.VerbindungMit = cp;
                        return ConnectionPoint.CP12;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos13)
                    {
                        // From Pos13 on, only this branch handles these positions, because the
                        // Schiebebuehne chain stops at Pos12.
                        obj.NextGruppe13 = new NextGruppeType();
                        obj.NextGruppe13.Item = m_objRef.ID;
                        obj.NextGruppe13.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe13.VerbindungMit = cp;
                        return ConnectionPoint.CP13;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos14)
                    {
                        obj.NextGruppe14 = new NextGruppeType();
                        obj.NextGruppe14.Item = m_objRef.ID;
                        obj.NextGruppe14.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe14.VerbindungMit = cp;
                        return ConnectionPoint.CP14;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos15)
                    {
                        obj.NextGruppe15 = new NextGruppeType();
                        obj.NextGruppe15.Item = m_objRef.ID;
                        obj.NextGruppe15.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe15.VerbindungMit = cp;
                        return ConnectionPoint.CP15;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos16)
                    {
                        obj.NextGruppe16 = new NextGruppeType();
                        obj.NextGruppe16.Item = m_objRef.ID;
                        obj.NextGruppe16.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe16.VerbindungMit = cp;
                        return ConnectionPoint.CP16;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos17)
                    {
                        obj.NextGruppe17 = new NextGruppeType();
                        obj.NextGruppe17.Item = m_objRef.ID;
                        obj.NextGruppe17.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe17.VerbindungMit = cp;
                        return ConnectionPoint.CP17;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos18)
                    {
                        obj.NextGruppe18 = new NextGruppeType();
                        obj.NextGruppe18.Item = m_objRef.ID;
                        obj.NextGruppe18.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe18.VerbindungMit = cp;
                        return ConnectionPoint.CP18;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos19)
                    {
                        obj.NextGruppe19 = new NextGruppeType();
                        obj.NextGruppe19.Item = m_objRef.ID;
                        obj.NextGruppe19.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe19.VerbindungMit = cp;
                        return ConnectionPoint.CP19;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos20)
                    {
                        obj.NextGruppe20 = new NextGruppeType();
                        obj.NextGruppe20.Item = m_objRef.ID;
                        obj.NextGruppe20.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe20.VerbindungMit = cp;
                        return ConnectionPoint.CP20;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos21)
                    {
                        obj.NextGruppe21 = new NextGruppeType();
                        obj.NextGruppe21.Item = m_objRef.ID;
                        obj.NextGruppe21.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe21.VerbindungMit = cp;
                        return ConnectionPoint.CP21;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos22)
                    {
                        obj.NextGruppe22 = new NextGruppeType();
                        obj.NextGruppe22.Item = m_objRef.ID;
                        obj.NextGruppe22.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe22.VerbindungMit = cp;
                        return ConnectionPoint.CP22;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos23)
                    {
                        obj.NextGruppe23 = new NextGruppeType();
                        obj.NextGruppe23.Item = m_objRef.ID;
                        obj.NextGruppe23.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe23.VerbindungMit = cp;
                        return ConnectionPoint.CP23;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos24)
                    {
                        obj.NextGruppe24 = new NextGruppeType();
                        obj.NextGruppe24.Item = m_objRef.ID;
                        obj.NextGruppe24.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe24.VerbindungMit = cp;
                        return ConnectionPoint.CP24;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos25)
                    {
                        // Slots 25 to 48 can be reached only through this one-to-one mapping.
                        obj.NextGruppe25 = new NextGruppeType();
                        obj.NextGruppe25.Item = m_objRef.ID;
                        obj.NextGruppe25.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe25.VerbindungMit = cp;
                        return ConnectionPoint.CP25;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos26)
                    {
                        obj.NextGruppe26 = new NextGruppeType();
                        obj.NextGruppe26.Item = m_objRef.ID;
                        obj.NextGruppe26.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe26.VerbindungMit = cp;
                        return ConnectionPoint.CP26;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos27)
                    {
                        obj.NextGruppe27 = new NextGruppeType();
                        obj.NextGruppe27.Item = m_objRef.ID;
                        obj.NextGruppe27.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe27.VerbindungMit = cp;
                        return ConnectionPoint.CP27;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos28)
                    {
                        obj.NextGruppe28 = new NextGruppeType();
                        obj.NextGruppe28.Item = m_objRef.ID;
                        obj.NextGruppe28.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe28.VerbindungMit = cp;
                        return ConnectionPoint.CP28;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos29)
                    {
                        obj.NextGruppe29 = new NextGruppeType();
                        obj.NextGruppe29.Item = m_objRef.ID;
                        obj.NextGruppe29.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe29.VerbindungMit = cp;
                        return ConnectionPoint.CP29;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos30)
                    {
                        obj.NextGruppe30 = new NextGruppeType();
                        obj.NextGruppe30.Item = m_objRef.ID;
                        obj.NextGruppe30.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe30.VerbindungMit = cp;
                        return ConnectionPoint.CP30;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos31)
                    {
                        obj.NextGruppe31 = new NextGruppeType();
                        obj.NextGruppe31.Item = m_objRef.ID;
                        obj.NextGruppe31.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe31.VerbindungMit = cp;
                        return ConnectionPoint.CP31;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos32)
                    {
                        obj.NextGruppe32 = new NextGruppeType();
                        obj.NextGruppe32.Item = m_objRef.ID;
                        obj.NextGruppe32.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe32.VerbindungMit = cp;
                        return ConnectionPoint.CP32;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos33)
                    {
                        obj.NextGruppe33 = new NextGruppeType();
                        obj.NextGruppe33.Item = m_objRef.ID;
                        obj.NextGruppe33.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe33.VerbindungMit = cp;
                        return ConnectionPoint.CP33;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos34)
                    {
                        obj.NextGruppe34 = new NextGruppeType();
                        obj.NextGruppe34.Item = m_objRef.ID;
                        obj.NextGruppe34.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe34.VerbindungMit = cp;
                        return ConnectionPoint.CP34;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos35)
                    {
                        obj.NextGruppe35 = new NextGruppeType();
                        obj.NextGruppe35.Item = m_objRef.ID;
                        obj.NextGruppe35.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe35.VerbindungMit = cp;
                        return ConnectionPoint.CP35;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos36)
                    {
                        obj.NextGruppe36 = new NextGruppeType();
                        obj.NextGruppe36.Item = m_objRef.ID;
                        obj.NextGruppe36.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe36.VerbindungMit = cp;
                        return ConnectionPoint.CP36;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos37)
                    {
                        obj.NextGruppe37 = new NextGruppeType();
                        obj.NextGruppe37.Item = m_objRef.ID;
                        obj.NextGruppe37.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe37.VerbindungMit = cp;
                        return ConnectionPoint.CP37;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos38)
                    {
                        obj.NextGruppe38 = new NextGruppeType();
                        obj.NextGruppe38.Item = m_objRef.ID;
                        obj.NextGruppe38.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe38.VerbindungMit = cp;
                        return ConnectionPoint.CP38;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos39)
                    {
                        obj.NextGruppe39 = new NextGruppeType();
                        obj.NextGruppe39.Item = m_objRef.ID;
                        obj.NextGruppe39.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe39.VerbindungMit = cp;
                        return ConnectionPoint.CP39;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos40)
                    {
                        // Pos40 maps to NextGruppe40, as the pattern implies.
                        obj.NextGruppe40 = new NextGruppeType();
                        obj.NextGruppe40.Item = m_objRef.ID;
                        obj.NextGruppe40.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe40.VerbindungMit = cp;
                        return ConnectionPoint.CP40;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos41)
                    {
                        obj.NextGruppe41 = new NextGruppeType();
                        obj.NextGruppe41.Item = m_objRef.ID;
                        obj.NextGruppe41.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe41.VerbindungMit = cp;
                        return ConnectionPoint.CP41;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos42)
                    {
                        obj.NextGruppe42 = new NextGruppeType();
                        obj.NextGruppe42.Item = m_objRef.ID;
                        obj.NextGruppe42.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe42.VerbindungMit = cp;
                        return ConnectionPoint.CP42;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos43)
                    {
                        obj.NextGruppe43 = new NextGruppeType();
                        obj.NextGruppe43.Item = m_objRef.ID;
                        obj.NextGruppe43.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe43.VerbindungMit = cp;
                        return ConnectionPoint.CP43;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos44)
                    {
                        obj.NextGruppe44 = new NextGruppeType();
                        obj.NextGruppe44.Item = m_objRef.ID;
                        obj.NextGruppe44.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe44.VerbindungMit = cp;
                        return ConnectionPoint.CP44;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos45)
                    {
                        obj.NextGruppe45 = new NextGruppeType();
                        obj.NextGruppe45.Item = m_objRef.ID;
                        obj.NextGruppe45.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe45.VerbindungMit = cp;
                        return ConnectionPoint.CP45;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos46)
                    {
                        obj.NextGruppe46 = new NextGruppeType();
                        obj.NextGruppe46.Item = m_objRef.ID;
                        obj.NextGruppe46.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe46.VerbindungMit = cp;
                        return ConnectionPoint.CP46;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos47)
                    {
                        obj.NextGruppe47 = new NextGruppeType();
                        obj.NextGruppe47.Item = m_objRef.ID;
                        obj.NextGruppe47.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe47.VerbindungMit = cp;
                        return ConnectionPoint.CP47;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Pos48)
                    {
                        // Pos48 is the last numbered position tested. Anything beyond it uses the
                        // Schlitten slots below.
                        obj.NextGruppe48 = new NextGruppeType();
                        obj.NextGruppe48.Item = m_objRef.ID;
                        obj.NextGruppe48.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe48.VerbindungMit = cp;
                        return ConnectionPoint.CP48;
                    }
                    else if (obj.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                    {
                        // Item2nach1 selects Schlitten1 here too, regardless of the side.
                        obj.NextGruppeSchlitten1 = new NextGruppeType();
                        obj.NextGruppeSchlitten1.Item = m_objRef.ID;
                        obj.NextGruppeSchlitten1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppeSchlitten1.VerbindungMit = cp;
                        return ConnectionPoint.CPSchlitten1;
                    }
                    else
                    {
                        // Any value past Pos48, or any value that is not a Pos value, ends on
                        // Schlitten2. This chain therefore never leaves the method without writing
                        // a slot.
                        obj.NextGruppeSchlitten2 = new NextGruppeType();
                        obj.NextGruppeSchlitten2.Item = m_objRef.ID;
                        obj.NextGruppeSchlitten2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppeSchlitten2.VerbindungMit = cp;
                        return ConnectionPoint.CPSchlitten2;
                    }
                }
            }
            // Gleis
            else if (o is ESTWRootGleisgruppe)
            {
                ESTWRootGleisgruppe obj;
                // Gleise are looked up in AllGleisgruppen through FindGleisGruppe. Each kind of
                // element in this method pairs its own Find method with its own collection, and
                // the index is valid only for the collection it came from.
                obj = Form1.m_estwRoot.AllGleisgruppen[Form1.m_estwRoot.FindGleisGruppe(o.ID)];
                // A Gleis has two slots. A left-side connection writes CP2 and anything else
                // writes CP1, without a prompt.
                if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                {
                    // A new NextGruppeType replaces any earlier CP2 link of this Gleis.
                    obj.NextGruppe2 = new NextGruppeType();
                    obj.NextGruppe2.Item = m_objRef.ID;
                    obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                    obj.NextGruppe2.VerbindungMit = cp;
                    return ConnectionPoint.CP2;
                }
                else
                {
                    // Right-side and unlisted positions are bound to CP1.
                    obj.NextGruppe1 = new NextGruppeType();
                    obj.NextGruppe1.Item = m_objRef.ID;
                    obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                    obj.NextGruppe1.VerbindungMit = cp;
                    return ConnectionPoint.CP1;
                }
            }
            // Richtungswechsel
            else if (o is ESTWRootRichtungswechselgruppe)
            {
                ESTWRootRichtungswechselgruppe obj;
                // Richtungswechsel groups come from AllRichtungswechselGruppen, using the index
                // from FindRichtungswechselGruppe.
                obj = Form1.m_estwRoot.AllRichtungswechselGruppen[Form1.m_estwRoot.FindRichtungswechselGruppe(o.ID)];
                // Both sides lead to the same two-way question, so the side does not limit which
                // slot can be picked.
                if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                {
                    using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                    {
                        // Unlike the Weiche calls, this call passes the whole object instead of
                        // its Type. The first and second flags match the CP1/CP2 choice that
                        // follows.
                        ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj, obj.Einbaurichtung, true, true, false, false);
                        // CP1 is tested, and every other answer writes NextGruppe2.
                        if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                        {
                            obj.NextGruppe1 = new NextGruppeType();
                            obj.NextGruppe1.Item = m_objRef.ID;
                            obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe1.VerbindungMit = cp;
                            return ConnectionPoint.CP1;
                        }
                        else
                        {
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                }
                else
                {
                    // The right side asks the identical question. For a Richtungswechsel either
                    // slot can be picked from either side.
                    using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                    {
                        ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj, obj.Einbaurichtung, true, true, false, false);
                        if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                        {
                            obj.NextGruppe1 = new NextGruppeType();
                            obj.NextGruppe1.Item = m_objRef.ID;
                            obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe1.VerbindungMit = cp;
                            return ConnectionPoint.CP1;
                        }
                        else
                        {
                            // Any answer other than CP1 is stored as CP2.
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                    }
                }
            }
            // Prellbock
            else if (o is ESTWRootPrellbockgruppe)
            {
                ESTWRootPrellbockgruppe obj;
                // Prellbock groups are fetched from AllPrellbockGruppen, using the index from
                // FindPrellbockGruppe.
                obj = Form1.m_estwRoot.AllPrellbockGruppen[Form1.m_estwRoot.FindPrellbockGruppe(o.ID)];
                // A Prellbock has a single slot. CP1 is written whatever side
                // connectionPointPosition names, and any earlier CP1 link is replaced.
                obj.NextGruppe1 = new NextGruppeType();
                obj.NextGruppe1.Item = m_objRef.ID;
                obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                obj.NextGruppe1.VerbindungMit = cp;
                return ConnectionPoint.CP1;
            }
            // Gleiskontakt
            else if (o is ESTWRootGleiskontakt)
            {
                ESTWRootGleiskontakt obj;
                // Gleiskontakte come from AllGleiskontakte, using the index from
                // FindGleiskontaktGruppe.
                obj = Form1.m_estwRoot.AllGleiskontakte[Form1.m_estwRoot.FindGleiskontaktGruppe(o.ID)];
                // A Gleiskontakt follows the Gleis rule: left side to CP2, everything else to CP1.
                if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                {
                    obj.NextGruppe2 = new NextGruppeType();
                    obj.NextGruppe2.Item = m_objRef.ID;
                    obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                    obj.NextGruppe2.VerbindungMit = cp;
                    return ConnectionPoint.CP2;
                }
                else
                {
                    // Right-side and unlisted positions are bound to CP1.
                    obj.NextGruppe1 = new NextGruppeType();
                    obj.NextGruppe1.Item = m_objRef.ID;
                    obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                    obj.NextGruppe1.VerbindungMit = cp;
                    return ConnectionPoint.CP1;
                }
            }
            // Fahrstrasse
            else if (o is ESTWRootFahrstrassengruppe)
            {
                ESTWRootFahrstrassengruppe obj;
                // Fahrstrassengruppen are taken from AllFahrstrassengruppen, using the index from
                // FindFahrstrGruppe.
                obj = Form1.m_estwRoot.AllFahrstrassengruppen[Form1.m_estwRoot.FindFahrstrGruppe(o.ID)];
                // For Fahrstrassen ChangeIcon flips the mapping. With Item1nach2 the left side is
                // CP2 and the right side CP1. With any other value the left side is CP1 and the
                // right side CP2.
                if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                {
                    if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        obj.NextGruppe2 = new NextGruppeType();
                        obj.NextGruppe2.Item = m_objRef.ID;
                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe2.VerbindungMit = cp;
                        return ConnectionPoint.CP2;
                    }
                    else
                    {
                        // The Item1nach2 orientation binds right-side positions to CP1.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                }
                else
                {
                    // The default orientation applies to every ChangeIcon other than Item1nach2.
                    // Example: a CpLinks connection here writes NextGruppe1 and returns CP1.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                    else
                    {
                        // In the default orientation right-side positions go to CP2.
                        obj.NextGruppe2 = new NextGruppeType();
                        obj.NextGruppe2.Item = m_objRef.ID;
                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe2.VerbindungMit = cp;
                        return ConnectionPoint.CP2;
                    }
                }
            }
            // Strecke
            else if (o is ESTWRootStreckengruppe)
            {
                ESTWRootStreckengruppe obj;
                // Streckengruppen come from AllStreckengruppen, using the index from
                // FindStreckenGruppe.
                obj = Form1.m_estwRoot.AllStreckengruppen[Form1.m_estwRoot.FindStreckenGruppe(o.ID)];
                // A Strecke uses the same ChangeIcon flip as a Fahrstrasse: Item1nach2 puts the
                // left side on CP2, any other value puts it on CP1.
                if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                {
                    if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        obj.NextGruppe2 = new NextGruppeType();
                        obj.NextGruppe2.Item = m_objRef.ID;
                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe2.VerbindungMit = cp;
                        return ConnectionPoint.CP2;
                    }
                    else
                    {
                        // With Item1nach2, right-side positions are bound to CP1.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                }
                else
                {
                    // For every other ChangeIcon the left side is CP1 and the right side CP2.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                    else
                    {
                        // Right-side positions in the default orientation write NextGruppe2.
                        obj.NextGruppe2 = new NextGruppeType();
                        obj.NextGruppe2.Item = m_objRef.ID;
                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe2.VerbindungMit = cp;
                        return ConnectionPoint.CP2;
                    }
                }
            }
            // Relaisblock
            else if (o is ESTWRootRelaisBlockgruppe)
            {
                ESTWRootRelaisBlockgruppe obj;
                // Relaisblockgruppen are fetched from AllRelaisBlockgruppen, using the index from
                // FindRelaisblockGruppe.
                obj = Form1.m_estwRoot.AllRelaisBlockgruppen[Form1.m_estwRoot.FindRelaisblockGruppe(o.ID)];
                // A Relaisblock follows the fixed Gleis rule (left side to CP2, otherwise CP1),
                // with no ChangeIcon check.
                if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                {
                    obj.NextGruppe2 = new NextGruppeType();
                    obj.NextGruppe2.Item = m_objRef.ID;
                    obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                    obj.NextGruppe2.VerbindungMit = cp;
                    return ConnectionPoint.CP2;
                }
                else
                {
                    // Right-side and unlisted positions go to CP1.
                    obj.NextGruppe1 = new NextGruppeType();
                    obj.NextGruppe1.Item = m_objRef.ID;
                    obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                    obj.NextGruppe1.VerbindungMit = cp;
                    return ConnectionPoint.CP1;
                }
            }
            // Bahnübergang
            else if (o is ESTWRootBahnuebergangsgruppe)
            {
                ESTWRootBahnuebergangsgruppe obj;
                // Bahnuebergangsgruppen come from AllBahnuebergangsgruppen, using the index from
                // FindBahnuebergangGruppe.
                obj = Form1.m_estwRoot.AllBahnuebergangsgruppen[Form1.m_estwRoot.FindBahnuebergangGruppe(o.ID)];
                // A Bahnuebergang has two slots on each side, so both sides ask the user, each
                // with a different pair of slots.
                if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                {
                    using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                    {
                        // On the left, the second and fourth flags are set, for the CP2/CP4 pair.
                        // The whole object is passed, as for Richtungswechsel.
                        ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj, obj.Einbaurichtung, false, true, false, true);
                        // CP2 is tested, and any other answer writes NextGruppe4.
                        if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP2)
                        {
                            obj.NextGruppe2 = new NextGruppeType();
                            obj.NextGruppe2.Item = m_objRef.ID;
                            obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe2.VerbindungMit = cp;
                            return ConnectionPoint.CP2;
                        }
                        else
                        {
                            obj.NextGruppe4 = new NextGruppeType();
                            obj.NextGruppe4.Item = m_objRef.ID;
                            obj.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe4.VerbindungMit = cp;
                            return ConnectionPoint.CP4;
                        }
                    }
                }
                else
                {
                    using (VerbindungspunktNachfrageDialog dialog = new VerbindungspunktNachfrageDialog())
                    {
                        // On the right, the flags switch to the first and third, for the CP1/CP3
                        // pair. Left connections therefore reach only the even slots and right
                        // connections only the odd ones.
                        ConnectionPoint nextgruppeTypeVerbindungMit = dialog.GetConnectionPoint(obj, obj.Einbaurichtung, true, false, true, false);
                        // CP1 is tested, and every other answer is stored as CP3.
                        if (nextgruppeTypeVerbindungMit == ConnectionPoint.CP1)
                        {
                            obj.NextGruppe1 = new NextGruppeType();
                            obj.NextGruppe1.Item = m_objRef.ID;
                            obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe1.VerbindungMit = cp;
                            return ConnectionPoint.CP1;
                        }
                        else
                        {
                            obj.NextGruppe3 = new NextGruppeType();
                            obj.NextGruppe3.Item = m_objRef.ID;
                            obj.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                            obj.NextGruppe3.VerbindungMit = cp;
                            return ConnectionPoint.CP3;
                        }
                    }
                }
            }
            // Schaltmittel
            else if (o is ESTWRootSchaltmittel)
            {
                ESTWRootSchaltmittel obj;
                // Schaltmittel come from AllSchaltmittel, using the index from
                // FindSchaltmittelGruppe.
                obj = Form1.m_estwRoot.AllSchaltmittel[Form1.m_estwRoot.FindSchaltmittelGruppe(o.ID)];
                // Schaltmittel use the same ChangeIcon flip as Fahrstrassen and Strecken:
                // Item1nach2 maps left to CP2 and right to CP1, and any other value maps left to
                // CP1 and right to CP2.
                if (obj.ChangeIcon == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                {
                    if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        obj.NextGruppe2 = new NextGruppeType();
                        obj.NextGruppe2.Item = m_objRef.ID;
                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe2.VerbindungMit = cp;
                        return ConnectionPoint.CP2;
                    }
                    else
                    {
                        // With Item1nach2, right-side positions go to CP1.
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                }
                else
                {
                    // In the default orientation a left-side connection writes NextGruppe1.
                    if (connectionPointPosition == ConnectionPointPosition.CpLinks || connectionPointPosition == ConnectionPointPosition.CpLinksOben || connectionPointPosition == ConnectionPointPosition.CpLinksUnten)
                    {
                        obj.NextGruppe1 = new NextGruppeType();
                        obj.NextGruppe1.Item = m_objRef.ID;
                        obj.NextGruppe1.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe1.VerbindungMit = cp;
                        return ConnectionPoint.CP1;
                    }
                    else
                    {
                        // Right-side positions in the default orientation go to CP2.
                        obj.NextGruppe2 = new NextGruppeType();
                        obj.NextGruppe2.Item = m_objRef.ID;
                        obj.NextGruppe2.ItemElementName = CreateItemChoiceTypeFromObj(this.m_objRef);
                        obj.NextGruppe2.VerbindungMit = cp;
                        return ConnectionPoint.CP2;
                    }
                }
            }
            // ESTW-Wechsel
            else
            {
                // Any o that matches none of the tested types, which the comment above names
                // ESTW-Wechsel, gets no slot written. The method only returns CPESTWwechsel.
                return ConnectionPoint.CPESTWwechsel;
            }
        }
    }
}
