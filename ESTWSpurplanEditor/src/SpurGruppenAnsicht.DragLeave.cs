/*
 * Starts a drag of the referenced object `m_objRef` when the left button moves over the picture
 * box, loading four custom cursors from byte resources for the drag and disposing them afterwards.
 * While `DoDragDrop` runs, `m_bRemoveDrop` is true, and this lets the three `DragLeave` handlers
 * act. When the drag leaves one of the side picture boxes, the handler finds the group connected
 * on that side, removes the connection through `m_form1` and stores the partner's id in
 * `m_strRemovedId`. After the drag ends, the mouse handler selects that id in the tree view and
 * clears it. Every `DragLeave` handler then revalidates the tree's base groups and calls
 * `Actualize`, whether or not anything was removed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Summary description for SpurGruppenAnsicht.
    /// </summary>
    public partial class SpurGruppenAnsicht : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Runs on every mouse move with the left button held; no minimum distance is checked
        /// before the drag starts.
        /// </summary>
        private void pictureBox_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The button state is masked, so the drag also starts when the left button is held
            // together with other buttons.
            if ((e.Button & System.Windows.Forms.MouseButtons.Left) == System.Windows.Forms.MouseButtons.Left)
            {
                System.IO.MemoryStream ms = null;

                try
                {
                    // Any cursor still held in these fields is disposed and nulled before the new
                    // set is created, so the old handles are released before the fields are
                    // overwritten.
                    if (m_myNormalCopyCursor != null)
                    {
                        m_myNormalCopyCursor.Dispose();
                        m_myNormalCopyCursor = null;
                    }
                    if (m_myNormalMoveCursor != null)
                    {
                        m_myNormalMoveCursor.Dispose();
                        m_myNormalMoveCursor = null;
                    }
                    if (m_myNoDropCursor != null)
                    {
                        m_myNoDropCursor.Dispose();
                        m_myNoDropCursor = null;
                    }
                    if (m_myNormalLinkCursor != null)
                    {
                        m_myNormalLinkCursor.Dispose();
                        m_myNormalLinkCursor = null;
                    }

                    // Each cursor is built from a byte-array resource wrapped in a memory stream.
                    // `Cursor_118` becomes the move cursor, `Cursor_119` the copy cursor,
                    // `Cursor_120` the link cursor and `Cursor_122` the no-drop cursor.
                    ms = new System.IO.MemoryStream(Graphics.Cursor_118);
                    m_myNormalMoveCursor = new Cursor(ms);
                    ms.Dispose();
                    // The stream is disposed right after its cursor is built and `ms` is set to
                    // null, so the check in `finally` only finds a stream if a `Cursor`
                    // constructor threw.
                    ms = null;

                    ms = new System.IO.MemoryStream(Graphics.Cursor_119);
                    m_myNormalCopyCursor = new Cursor(ms);
                    ms.Dispose();
                    ms = null;

                    ms = new System.IO.MemoryStream(Graphics.Cursor_120);
                    m_myNormalLinkCursor = new Cursor(ms);
                    ms.Dispose();
                    ms = null;

                    ms = new System.IO.MemoryStream(Graphics.Cursor_122);
                    m_myNoDropCursor = new Cursor(ms);
                    ms.Dispose();
                    ms = null;
                }
                catch
                {
                }
                finally
                {
                    // The drag is started in `finally`, so it still runs if loading a cursor
                    // failed; that cursor field then stays null. `m_bRemoveDrop` is true only
                    // while the blocking `DoDragDrop` call is active. `DragLeave` events raised
                    // during this drag therefore remove connections, and `DragLeave` events at any
                    // other time skip the removal.
                    m_bRemoveDrop = true;
                    // The drag allows copy, move, link and scroll effects and returns only after
                    // the drop completes or the drag is cancelled.
                    DragDropEffects dragDropEffect = pictureBoxLinks.DoDragDrop(m_objRef, DragDropEffects.Copy | DragDropEffects.Move | DragDropEffects.Link | DragDropEffects.Scroll);
                    m_bRemoveDrop = false;

                    // All four cursors are disposed and nulled once the drag is over, so no cursor
                    // handles stay alive between drags.
                    if (m_myNormalCopyCursor != null)
                    {
                        m_myNormalCopyCursor.Dispose();
                        m_myNormalCopyCursor = null;
                    }
                    if (m_myNormalMoveCursor != null)
                    {
                        m_myNormalMoveCursor.Dispose();
                        m_myNormalMoveCursor = null;
                    }
                    if (m_myNoDropCursor != null)
                    {
                        m_myNoDropCursor.Dispose();
                        m_myNoDropCursor = null;
                    }
                    if (m_myNormalLinkCursor != null)
                    {
                        m_myNormalLinkCursor.Dispose();
                        m_myNormalLinkCursor = null;
                    }

                    // `m_strRemovedId` is only filled by the `DragLeave` handlers during the drag.
                    // If several connections were removed in one drag, only the id stored last is
                    // selected. Clearing it afterwards keeps the next drag from selecting a stale
                    // id.
                    if (string.IsNullOrEmpty(m_strRemovedId) == false)
                    {
                        m_form1.SelectTreeView(m_strRemovedId);
                        m_strRemovedId = null;
                    }

                    // Only non-null when a `Cursor` constructor threw after its stream was created
                    // and before that stream was disposed.
                    if (ms != null)
                    {
                        ms.Dispose();
                    }
                }
            }
        }

        //It was not dropped on a valid target IP is left
        private void pictureBoxLinksOben_DragLeave(object sender, System.EventArgs e)
        {
            // Acts only during a drag started by `pictureBox_MouseMove` and only when a parent
            // control exists. Otherwise the handler goes straight to validation and `Actualize`.
            if ((m_parentCtrl != null) && (m_bRemoveDrop))
            {
                // In the upper-left box only switch groups are handled; other object types reach
                // only the validation and refresh steps.
                if (m_objRef is ESTWRootWeichengruppe)
                {
                    ESTWRootWeichengruppe Gruppe = m_objRef as ESTWRootWeichengruppe;

                    if (Gruppe != null)
                    {
                        // The installation direction is checked before the type. A three-way
                        // switch installed as `Item3linksoben` or `linksobenrechtsunten` therefore
                        // disconnects `NextGruppe3`, and `NextGruppe4` is used only for a
                        // three-way switch with any other direction.
                        if (Gruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben)
                        {
                            if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                            {
                                // The stored id is resolved through `GetObjFRomId`. If nothing is
                                // found, or the object does not implement `IRemoveNextGruppe`, no
                                // connection is removed and `m_strRemovedId` keeps its previous
                                // value.
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    // The partner object and the `VerbindungMit` value of the link
                                    // are passed to `m_form1`, which performs the removal.
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe3.VerbindungMit);
                                    // The partner's id is stored so the mouse handler can select
                                    // it in the tree view after the drag.
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                        else if (Gruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten)
                        {
                            if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe3.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                        else if (Gruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if ((Gruppe.NextGruppe4 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe4.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe4.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe4.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                    }
                    // Set for every switch group that reaches this point, even when no link
                    // existed or no partner was found.
                    m_parentCtrl.ValueChanged = true;
                }
            }

            //übergeordnente Gruppe löschen wenn keine Untergruppen mehr vorhanden sind
            m_form1.ValidateTreeViewBasisgruppen();

            // Redraws the control so a removed connection disappears from the view.
            Actualize();
        }

        //It was not dropped on a valid target IP is left
        private void pictureBoxLinksUnten_DragLeave(object sender, System.EventArgs e)
        {
            // Same guard as the upper-left handler; only here are level-crossing groups handled as
            // well.
            if ((m_parentCtrl != null) && (m_bRemoveDrop))
            {
                if (m_objRef is ESTWRootWeichengruppe)
                {
                    ESTWRootWeichengruppe Gruppe = m_objRef as ESTWRootWeichengruppe;

                    if (Gruppe != null)
                    {
                        // For the lower-left box, `Item3linksunten` disconnects `NextGruppe3`,
                        // `linksuntenrechtsoben` disconnects `NextGruppe4`, and a three-way switch
                        // with any other direction disconnects `NextGruppe3`. Transfer tables and
                        // turntables disconnect `NextGruppeSchlitten1`.
                        if (Gruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten)
                        {
                            if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe3.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                        else if (Gruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                        {
                            // This direction uses `NextGruppe4` on the lower-left side, while the
                            // upper-right handler uses `NextGruppe3` for the same direction.
                            if ((Gruppe.NextGruppe4 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe4.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe4.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe4.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                        else if (Gruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe3.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                        else if ((Gruppe.Type == ESTWRootWeichengruppeType.Schiebebuehne) ||
                                 (Gruppe.Type == ESTWRootWeichengruppeType.Drehscheibe))
                        {
                            // Transfer tables and turntables keep their lower-left link in the
                            // slide connection rather than in `NextGruppe3` or `NextGruppe4`.
                            if ((Gruppe.NextGruppeSchlitten1 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppeSchlitten1.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppeSchlitten1.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppeSchlitten1.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                    }
                    m_parentCtrl.ValueChanged = true;
                }
                else if (m_objRef is ESTWRootBahnuebergangsgruppe)
                {
                    // For a level-crossing group, `NextGruppe3` is disconnected without any check
                    // of direction or type.
                    ESTWRootBahnuebergangsgruppe Gruppe = m_objRef as ESTWRootBahnuebergangsgruppe;
                    if (Gruppe != null)
                    {
                        if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                        {
                            IRemoveNextGruppe Remove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                            if (Remove != null)
                            {
                                m_form1.RemoveConnection(
                                    Remove,
                                    Gruppe.NextGruppe3.VerbindungMit);
                                m_strRemovedId = Remove.ID;
                            }
                        }
                    }
                    // Marks the parent as changed even when the level crossing had no link on this
                    // side.
                    m_parentCtrl.ValueChanged = true;
                }
            }

            //übergeordnente Gruppe löschen wenn keine Untergruppen mehr vorhanden sind
            m_form1.ValidateTreeViewBasisgruppen();

            // Runs in every case, including when `m_bRemoveDrop` was false and nothing changed.
            Actualize();
        }


        //It was not dropped on a valid target IP is left
        private void pictureBoxRechtsOben_DragLeave(object sender, System.EventArgs e)
        {
            // Same guard as the other handlers; only switch groups are handled here.
            if ((m_parentCtrl != null) && (m_bRemoveDrop))
            {
                if (m_objRef is ESTWRootWeichengruppe)
                {
                    ESTWRootWeichengruppe Gruppe = m_objRef as ESTWRootWeichengruppe;

                    if (Gruppe != null)
                    {
                        // For the upper-right box, `Item3rechtsoben`, `linksuntenrechtsoben` and,
                        // for any other direction, a three-way switch all disconnect
                        // `NextGruppe3`. Other switch types with other directions remove nothing.
                        if (Gruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben)
                        {
                            if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe3.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                        else if (Gruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben)
                        {
                            if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe3.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                        else if (Gruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            if ((Gruppe.NextGruppe3 != null) && (string.IsNullOrEmpty(Gruppe.NextGruppe3.Item) == false))
                            {
                                IRemoveNextGruppe dremove = Form1.m_estwRoot.GetObjFRomId(Gruppe.NextGruppe3.Item) as IRemoveNextGruppe;
                                if (dremove != null)
                                {
                                    m_form1.RemoveConnection(
                                        dremove,
                                        Gruppe.NextGruppe3.VerbindungMit);
                                    m_strRemovedId = dremove.ID;
                                }
                            }
                        }
                    }
                    // Set for every switch group reaching this point, whether or not a connection
                    // was removed.
                    m_parentCtrl.ValueChanged = true;
                }
            }

            //übergeordnente Gruppe löschen wenn keine Untergruppen mehr vorhanden sind
            m_form1.ValidateTreeViewBasisgruppen();

            // Refreshes the view after the tree validation, so the redraw reflects any groups
            // removed from the tree.
            Actualize();
        }

    }
}
