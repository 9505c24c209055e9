/*
 * Handles drag-and-drop onto the picture boxes of a SpurGruppenAnsicht. The three DragOver
 * handlers decide whether the dragged group may be dropped on the right, bottom or top box, and
 * set e.Effect to None or Link. The drop handler for the upper-left box links the dropped object
 * into a neighbour slot of an ESTWRootWeichengruppe held in m_objRef, then refreshes that box's
 * icon. Acceptance depends on the dragged data type and on the type of Form1.m_objCurrentEditObj,
 * which is static state shared with the form. A drop replaces any existing link: it first calls
 * m_form1.RemoveConnection on the old neighbour, then writes a new NextGruppeType and flags
 * m_parentCtrl as changed. After each drop the tree view is revalidated, the view is redrawn, and
 * a neighbour whose link was removed is selected in the tree.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Decides during a drag over the right-hand picture box whether the data may be dropped.
        /// It leaves e.Effect at None for rejected data and at Link for accepted data.
        /// </summary>
        private void pictureBoxRechts_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Only the first format on the data object is read. The handler assumes at least one
            // format is present, because an empty array would make strFormats[0] throw.
            string[] strFormats = e.Data.GetFormats();
            object objData = e.Data.GetData(strFormats[0]);
            ESTWRootRelaisBlockgruppe tmpESTWRootRelaisBlockgruppe = objData as ESTWRootRelaisBlockgruppe;

            // Accepts only when three things hold. The dragged data must be one of ten group
            // types, including ESTWRootRelaisBlockgruppe, which the bottom and top handlers leave
            // out. The object being edited must be one of the same ten types. The dragged object
            // must not be the edited object itself.
            if (objData != null &&                
                (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))                ||
                e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))                   ||
                e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe))        ||
                e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe))               ||
                e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt))                  ||
                e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))            ||
                e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe))                ||
                e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))          ||
                e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe))             ||
                e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                                            &&
                    (Form1.m_objCurrentEditObj is ESTWRootWeichengruppe      ||
                    Form1.m_objCurrentEditObj is ESTWRootGleisgruppe         ||
                    Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe     ||
                    Form1.m_objCurrentEditObj is ESTWRootGleiskontakt        ||
                    Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe  ||
                    Form1.m_objCurrentEditObj is ESTWRootStreckengruppe      ||
                    Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootRelaisBlockgruppe   ||
                    Form1.m_objCurrentEditObj is ESTWRootSchaltmittel   )
                                            &&
                    objData != Form1.m_objCurrentEditObj
               ) 
            {
            }
            else
            {
                // With None the cursor shows no-drop, and Windows Forms does not raise DragDrop if
                // the button is released here.
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }

            // KeyState bits are 4 Shift, 8 Ctrl and 32 Alt, so 40 means Ctrl and Alt together; a
            // held left button adds 1. Example: dragging with Ctrl gives KeyState 9, which fails
            // 9&40, 9&32 and 9&4 but passes 9&8, so it lands in the Ctrl branch. Every branch,
            // including the fallback, sets Link. An accepted drag therefore always shows Link,
            // whatever keys are held and whatever AllowedEffect allows.
            if (((e.KeyState & 40) == 40) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Link) == System.Windows.Forms.DragDropEffects.Link)
            {
                // Key = Ctrl + Alt
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 32) == 32) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Link) == System.Windows.Forms.DragDropEffects.Link)
            {
                // Key = Alt
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 4) == 4) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
            {
                // Key = shift
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 8) == 8) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy)
            {
                // Key = Ctrl
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }

            if ((System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
            }
        }

        /// <summary>
        /// Decides during a drag over the bottom picture box whether the data may be dropped,
        /// setting e.Effect to None or Link like the right-hand handler.
        /// </summary>
        private void pictureBoxUnten_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] strFormats = e.Data.GetFormats();
            // Reads only the first format, so the data object must offer at least one format.
            object objData = e.Data.GetData(strFormats[0]);

            // Because && binds tighter than ||, the type test is true in three cases. The first is
            // one of nine group types dragged while the edited object is one of the same nine. The
            // second is an ESTWRootSignalgruppe dragged while an ESTWRootFahrstrassengruppe is
            // edited. The third is any non-null data while an ESTWRootSignalgruppe is edited,
            // since that last operand does not look at the dragged type. In every case the dragged
            // object must also differ from the edited one.
            if (objData != null &&
                ((e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)) ||
                e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                &&
                    (Form1.m_objCurrentEditObj is ESTWRootWeichengruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootGleisgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootGleiskontakt ||
                    Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootStreckengruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                ||
                (e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe)) &&
                Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe ||
                Form1.m_objCurrentEditObj is ESTWRootSignalgruppe))
                &&
                    objData != Form1.m_objCurrentEditObj
               )
            {
            }
            else
            {
                // Rejected drags keep the no-drop cursor and end the handler before the key
                // checks.
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;


            }

            // As in the right-hand handler, every key branch and the fallback set Link, so an
            // accepted drag always shows Link.
            if (((e.KeyState & 40) == 40) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Link) == System.Windows.Forms.DragDropEffects.Link)
            {
                // Key = Ctrl + Alt
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 32) == 32) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Link) == System.Windows.Forms.DragDropEffects.Link)
            {
                // Key = Alt
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 4) == 4) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
            {
                // Key = shift
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 8) == 8) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy)
            {
                // Key = Ctrl
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }

            if ((System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
            }
        }

        /// <summary>
        /// Decides during a drag over the top picture box whether the data may be dropped. The
        /// acceptance test is identical to pictureBoxUnten_DragOver.
        /// </summary>
        private void pictureBoxOben_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] strFormats = e.Data.GetFormats();
            // Reads only the first format, so at least one format must be present.
            object objData = e.Data.GetData(strFormats[0]);

            // Same precedence as the bottom handler. Editing an ESTWRootSignalgruppe accepts any
            // non-null dragged data other than the edited object. An ESTWRootSignalgruppe itself
            // is accepted only while an ESTWRootFahrstrassengruppe is edited.
            if (objData != null &&
                ((e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)) ||
                e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)) ||
                e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                &&
                    (Form1.m_objCurrentEditObj is ESTWRootWeichengruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootGleisgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootGleiskontakt ||
                    Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootStreckengruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe ||
                    Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                ||
                (e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe)) &&
                Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe ||
                Form1.m_objCurrentEditObj is ESTWRootSignalgruppe))
                &&
                    objData != Form1.m_objCurrentEditObj
               )
            {
            }
            else
            {
                // Rejection sets None and skips the key handling.
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;


            }

            // Every branch below yields Link, so key state only picks which branch runs, not the
            // effect.
            if (((e.KeyState & 40) == 40) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Link) == System.Windows.Forms.DragDropEffects.Link)
            {
                // Key = Ctrl + Alt
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 32) == 32) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Link) == System.Windows.Forms.DragDropEffects.Link)
            {
                // Key = Alt
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 4) == 4) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Move) == System.Windows.Forms.DragDropEffects.Move)
            {
                // Key = shift
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else if (((e.KeyState & 8) == 8) && (e.AllowedEffect & System.Windows.Forms.DragDropEffects.Copy) == System.Windows.Forms.DragDropEffects.Copy)
            {
                // Key = Ctrl
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }

            if ((System.Windows.Forms.Control.MouseButtons & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
            }
        }



        private void buttonCPRechtsOben_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonCPRechts_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonCPRechtsUnten_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonCPLinksUnten_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonCPLinks_Click(object sender, System.EventArgs e)
        {
        }

        private void buttonCPLinksOben_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Handles a drop on the upper-left picture box. It links the dropped object into the
        /// matching neighbour slot of the ESTWRootWeichengruppe in m_objRef, redraws that box's
        /// icon, and then refreshes the tree and view.
        /// </summary>
        private void pictureBoxLinksOben_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
        {
            string[] strFormats = e.Data.GetFormats();
            // Dropped objects that are not IUniqueID become null here and are ignored, because the
            // link stores the object's ID.
            IUniqueID objData = e.Data.GetData(strFormats[0]) as IUniqueID;
            if (objData != null)
            {
                // This test differs from the DragOver handlers. It does not include
                // ESTWRootRelaisBlockgruppe or ESTWRootSignalgruppe, and it does not compare the
                // dropped object with the edited one.
                if (
                    ( 
                        e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))                ||
                        e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))                  ||
                        e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe))       ||
                        e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe))              ||
                        e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt))                 ||
                        e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))           ||
                        e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe))               ||
                        e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))         ||
                        e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))         ||
                        e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel))                 
                    )
                                                                                            &&
                    (
                        Form1.m_objCurrentEditObj is ESTWRootWeichengruppe                  ||
                        Form1.m_objCurrentEditObj is ESTWRootGleisgruppe                    ||
                        Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe         ||
                        Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe                ||
                        Form1.m_objCurrentEditObj is ESTWRootGleiskontakt                   ||
                        Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe             ||
                        Form1.m_objCurrentEditObj is ESTWRootStreckengruppe                 ||
                        Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe           ||
                        Form1.m_objCurrentEditObj is ESTWRootSchaltmittel
                    )
                   )
                {
                    // Only a Link drop changes anything. e.Effect carries the effect last set
                    // while dragging over this target.
                    if (e.Effect == System.Windows.Forms.DragDropEffects.Link)
                    {
                        if (m_parentCtrl != null)
                        {
                            // Only an m_objRef that is an ESTWRootWeichengruppe gets a link. For
                            // any other m_objRef nothing is written, but the refresh after this
                            // block still runs.
                            if (m_objRef is ESTWRootWeichengruppe)
                            {

                                ESTWRootWeichengruppe tmpESTWRootWeichengruppe = m_objRef as ESTWRootWeichengruppe;
                                // The slot for the upper-left connector depends on mounting.
                                // Item3linksoben and linksobenrechtsunten both use NextGruppe3
                                // with CP3. A Dreiwegeweiche in any other direction uses
                                // NextGruppe4 with CP4. Because the direction checks come first, a
                                // Dreiwegeweiche mounted Item3linksoben still uses NextGruppe3.
                                if (tmpESTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben)
                                {
                                    // An existing link with a non-empty Item is undone first,
                                    // using the connector stored in VerbindungMit. Its ID is kept
                                    // in m_strRemovedId so the old neighbour is selected in the
                                    // tree after the drop.
                                    if (tmpESTWRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(tmpESTWRootWeichengruppe.NextGruppe3.Item))
                                    {
                                        IRemoveNextGruppe tmpRemoveownObj = Form1.m_estwRoot.GetObjFRomId(tmpESTWRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                        // If the stored ID resolves to nothing, or to an object
                                        // without IRemoveNextGruppe, RemoveConnection is skipped
                                        // and the old link is simply overwritten below.
                                        if (tmpRemoveownObj != null)
                                        {
                                            m_form1.RemoveConnection(tmpRemoveownObj, tmpESTWRootWeichengruppe.NextGruppe3.VerbindungMit);
                                            m_strRemovedId = tmpRemoveownObj.ID;
                                        }
                                    }

                                    // A fresh NextGruppeType replaces the old one. ItemElementName
                                    // records the kind of the dropped object. VerbindungMit comes
                                    // from AddCpInNextGruppe for the upper-left position and CP3.
                                    tmpESTWRootWeichengruppe.NextGruppe3 = new NextGruppeType();
                                    tmpESTWRootWeichengruppe.NextGruppe3.Item = objData.ID;
                                    tmpESTWRootWeichengruppe.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(objData);
                                    tmpESTWRootWeichengruppe.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksOben, objData, ConnectionPoint.CP3);
                                    // Flags the parent control as modified after the slot is
                                    // rewritten.
                                    m_parentCtrl.ValueChanged = true;

                                    // A dropped ESTWRootRichtungswechselgruppe is set to direction
                                    // Item2nach1 and gets connector 1 hidden.
                                    ESTWRootRichtungswechselgruppe tmp = objData as ESTWRootRichtungswechselgruppe;
                                    if (tmp != null)
                                    {
                                        tmp.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        tmp.IsShowConnector1 = false;
                                    } 
                                }
                                else if (tmpESTWRootWeichengruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                                {
                                    // Same replace-then-link sequence as the Item3linksoben
                                    // branch, on the same NextGruppe3 slot.
                                    if (tmpESTWRootWeichengruppe.NextGruppe3 != null && !string.IsNullOrEmpty(tmpESTWRootWeichengruppe.NextGruppe3.Item))
                                    {
                                        IRemoveNextGruppe tmpRemoveownObj = Form1.m_estwRoot.GetObjFRomId(tmpESTWRootWeichengruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                        if (tmpRemoveownObj != null)
                                        {
                                            m_form1.RemoveConnection(tmpRemoveownObj, tmpESTWRootWeichengruppe.NextGruppe3.VerbindungMit);
                                            m_strRemovedId = tmpRemoveownObj.ID;
                                        }
                                    }

                                    tmpESTWRootWeichengruppe.NextGruppe3 = new NextGruppeType();
                                    tmpESTWRootWeichengruppe.NextGruppe3.Item = objData.ID;
                                    tmpESTWRootWeichengruppe.NextGruppe3.ItemElementName = CreateItemChoiceTypeFromObj(objData);
                                    // Uses the upper-left position with CP3, matching the
                                    // Item3linksoben branch.
                                    tmpESTWRootWeichengruppe.NextGruppe3.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksOben, objData, ConnectionPoint.CP3);
                                    m_parentCtrl.ValueChanged = true;

                                    ESTWRootRichtungswechselgruppe tmp = objData as ESTWRootRichtungswechselgruppe;
                                    if (tmp != null)
                                    {
                                        tmp.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        tmp.IsShowConnector1 = false;
                                    }
                                }
                                else if (tmpESTWRootWeichengruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                                {
                                    // For a Dreiwegeweiche the upper-left connector is the fourth
                                    // one, so NextGruppe4 is torn down and rewritten. This branch
                                    // is reached only when neither direction above matched.
                                    if (tmpESTWRootWeichengruppe.NextGruppe4 != null && !string.IsNullOrEmpty(tmpESTWRootWeichengruppe.NextGruppe4.Item))
                                    {
                                        IRemoveNextGruppe tmpRemoveownObj = Form1.m_estwRoot.GetObjFRomId(tmpESTWRootWeichengruppe.NextGruppe4.Item) as IRemoveNextGruppe;
                                        if (tmpRemoveownObj != null)
                                        {
                                            m_form1.RemoveConnection(tmpRemoveownObj, tmpESTWRootWeichengruppe.NextGruppe4.VerbindungMit);
                                            m_strRemovedId = tmpRemoveownObj.ID;
                                        }
                                    }

                                    tmpESTWRootWeichengruppe.NextGruppe4 = new NextGruppeType();
                                    tmpESTWRootWeichengruppe.NextGruppe4.Item = objData.ID;
                                    tmpESTWRootWeichengruppe.NextGruppe4.ItemElementName = CreateItemChoiceTypeFromObj(objData);
                                    // The connector passed here is CP4, matching the NextGruppe4
                                    // slot.
                                    tmpESTWRootWeichengruppe.NextGruppe4.VerbindungMit = AddCpInNextGruppe(ConnectionPointPosition.CpLinksOben, objData, ConnectionPoint.CP4);
                                    m_parentCtrl.ValueChanged = true;
                                    
                                    // The same Richtungswechselgruppe adjustment as in the other
                                    // two branches.
                                    ESTWRootRichtungswechselgruppe tmp = objData as ESTWRootRichtungswechselgruppe;
                                    if (tmp != null)
                                    {
                                        tmp.Einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                                        tmp.IsShowConnector1 = false;
                                    }
                                }
                                else
                                {
                                    // No slot is written here, yet the parent is still flagged as
                                    // changed and the icon below is still refreshed.
                                    m_parentCtrl.ValueChanged = true;
                                }

                                // The dropped object is looked up again by ID in Form1.m_estwRoot
                                // and kept in ConnectionObjLinksOben. An object without
                                // IIconSelection leaves the picture box as it was.
                                ConnectionObjLinksOben = Form1.m_estwRoot.GetObjFRomId(objData.ID) as IIconSelection;
                                if (ConnectionObjLinksOben != null)
                                {
                                    SortedList IconItems = new SortedList();
                                    IconItems.Clear();
                                    // The direction is read after the Richtungswechselgruppe
                                    // adjustment above, and is stored in the field for the
                                    // upper-left box.
                                    m_currentEstwRootPrellbockgruppeEinbaurichtungLinksOben = ConnectionObjLinksOben.Einbaurichtung;
                                    SortedList BitmapItems = null;
                                    // IconItems starts empty and BitmapItems null. Both go by ref
                                    // to ActualizeSpurplanIcon together with pictureBoxLinksOben
                                    // and the stored direction.
                                    ActualizeSpurplanIcon(ref IconItems, ref BitmapItems, ref pictureBoxLinksOben, m_currentEstwRootPrellbockgruppeEinbaurichtungLinksOben, ConnectionObjLinksOben);
                                }
                            }

                        }
                    }
                }
            }
            // Runs for every drop, accepted or not, so the tree and the view are refreshed even
            // when nothing was linked.
            m_form1.ValidateTreeViewBasisgruppen();
            Actualize();
           
            // m_strRemovedId is a field, so it is cleared after selecting. Otherwise a later drop
            // that removes nothing would select the same entry again.
            if (!string.IsNullOrEmpty(m_strRemovedId))
            {
                m_form1.SelectTreeView(m_strRemovedId);
                m_strRemovedId = null;
            }
        }
    }
}
