/*
 * Drives the neighbour panel of the SpurGruppenAnsicht control: it clears the eight direction
 * picture boxes, the edit-object picture and the connection buttons, moves the tree selection to a
 * connected neighbour, cycles the Einbaurichtung icon through the allowed set, and decides the
 * drag effect when an object is dragged over a neighbour slot. Each navigation handler first asks
 * m_form1.ChangeNodeAllowed(false) and only then calls SelectTreeViewNode with the neighbour's ID.
 * The icon cycling reads and writes the shared fields CurrentIcon, m_AllowedIcons and
 * m_AllowedPictureboxes and ends in Actualize, which the left and right buttons also call after
 * toggling a connector flag. The drag handlers compare the dragged object with the static
 * Form1.m_objCurrentEditObj.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Summary description for SpurGruppenAnsicht.
	/// </summary>
	public partial class SpurGruppenAnsicht : UserControl
	{
        /// <summary>
        /// Shows bt and labels it with the connection point's enum name minus its first two
        /// characters, so the names are expected to carry a two-character prefix; a name shorter
        /// than two characters makes Substring throw ArgumentOutOfRangeException, and a name of
        /// exactly two gives an empty label.
        /// </summary>
        private void SetConnectionPoint(Control bt,ConnectionPoint vbtyp)
        {
            bt.Visible = true;
            string paratext = vbtyp.ToString();
            // Three values get a fixed replacement text before the prefix is cut, so their labels
            // do not come from their long names: CPESTWwechsel becomes "CP<>" and ends as "<>",
            // and the two Schlitten values end as "S1" and "S2".
            if (paratext == ConnectionPoint.CPESTWwechsel.ToString())
            {
                paratext = "CP<>";
            }
            else if(paratext == ConnectionPoint.CPSchlitten1.ToString())
            {
                paratext = "CPS1";
            }
            else if (paratext == ConnectionPoint.CPSchlitten2.ToString())
            {
                paratext = "CPS2";
            }
            // Any other value keeps its own name, so a value named CPx shows x on the button.
            bt.Text = paratext.Substring(2);
        }

        /// <summary>
        /// Returns the panel to its empty state: the direction boxes, the edit-object picture and
        /// the up/down control are hidden, the eight navigation buttons disabled, the six
        /// connection-point buttons hidden, the images released and the error marks cleared.
        /// Whatever fills the panel afterwards has to switch back on exactly the parts it needs.
        /// </summary>
        private void ResetAll()
        {
            pictureBoxLinks.Visible = false;
            pictureBoxLinksUnten.Visible = false;
            pictureBoxLinksOben.Visible = false;
            pictureBoxRechtsUnten.Visible = false;
            pictureBoxRechtsOben.Visible = false;
            pictureBoxRechts.Visible = false;
            pictureBoxUnten.Visible = false;
            pictureBoxOben.Visible = false;
            pictureBoxEditObject.Visible = false;
            // Both flags are cleared, so showing the up/down control again also needs an explicit
            // enable.
            domainUpDown.Visible = false;
            domainUpDown.Enabled = false;

            // The navigation buttons are only disabled, not hidden, so they stay on screen greyed
            // out.
            buttonLeftUp.Enabled = false;
            buttonUp.Enabled = false;
            buttonRightUp.Enabled = false;
            buttonRight.Enabled = false;
            buttonRightDown.Enabled = false;
            buttonDown.Enabled = false;
            buttonLeftDown.Enabled = false;
            buttonLeft.Enabled = false;

            // These are the buttons that SetConnectionPoint makes visible and labels; they are
            // hidden again here.
            buttonCPLinks.Visible = false;
            buttonCPRechts.Visible = false;
            buttonCPLinksOben.Visible = false;
            buttonCPLinksUnten.Visible = false;
            buttonCPRechtsOben.Visible = false;
            buttonCPRechtsUnten.Visible = false;

            // Each picture box's foreground and background image is disposed before the reference
            // is set to null, so the bitmap handle is released now rather than at finalization and
            // the control is not left pointing at a disposed image it would try to paint. The null
            // checks make repeated calls skip boxes that already hold no image.
            if (pictureBoxLinksOben.Image != null)
            {
                pictureBoxLinksOben.Image.Dispose();
                pictureBoxLinksOben.Image = null;
            }
            if (pictureBoxLinksOben.BackgroundImage!=null)
            {
                pictureBoxLinksOben.BackgroundImage.Dispose();
                pictureBoxLinksOben.BackgroundImage = null;
            }

            if (pictureBoxOben.Image!=null)
            {
                pictureBoxOben.Image.Dispose();
                pictureBoxOben.Image = null;
            }
            if (pictureBoxOben.BackgroundImage!=null)
            {
                pictureBoxOben.BackgroundImage.Dispose();
                pictureBoxOben.BackgroundImage = null;
            }

            if (pictureBoxRechtsOben.Image!=null)
            {
                pictureBoxRechtsOben.Image.Dispose();
                pictureBoxRechtsOben.Image = null;
            }
            if (pictureBoxRechtsOben.BackgroundImage!=null)
            {
                pictureBoxRechtsOben.BackgroundImage.Dispose();
                pictureBoxRechtsOben.BackgroundImage = null;
            }

            if (pictureBoxRechts.Image!=null)
            {
                pictureBoxRechts.Image.Dispose();
                pictureBoxRechts.Image = null;
            }
            if (pictureBoxRechts.BackgroundImage!=null)
            {
                pictureBoxRechts.BackgroundImage.Dispose();
                pictureBoxRechts.BackgroundImage = null;
            }

            if (pictureBoxRechtsUnten.Image!=null)
            {
                pictureBoxRechtsUnten.Image.Dispose();
                pictureBoxRechtsUnten.Image = null;
            }
            if (pictureBoxRechtsUnten.BackgroundImage!=null)
            {
                pictureBoxRechtsUnten.BackgroundImage.Dispose();
                pictureBoxRechtsUnten.BackgroundImage = null;
            }

            if (pictureBoxUnten.Image!=null)
            {
                pictureBoxUnten.Image.Dispose();
                pictureBoxUnten.Image = null;
            }
            if (pictureBoxUnten.BackgroundImage!=null)
            {
                pictureBoxUnten.BackgroundImage.Dispose();
                pictureBoxUnten.BackgroundImage = null;
            }

            if (pictureBoxLinksUnten.Image!=null)
            {
                pictureBoxLinksUnten.Image.Dispose();
                pictureBoxLinksUnten.Image = null;
            }
            if (pictureBoxLinksUnten.BackgroundImage!=null)
            {
                pictureBoxLinksUnten.BackgroundImage.Dispose();
                pictureBoxLinksUnten.BackgroundImage = null;
            }

            if (pictureBoxLinks.Image!=null)
            {
                pictureBoxLinks.Image.Dispose();
                pictureBoxLinks.Image = null;
            }
            if (pictureBoxLinks.BackgroundImage!=null)
            {
                pictureBoxLinks.BackgroundImage.Dispose();
                pictureBoxLinks.BackgroundImage = null;
            }

            // When this background was set by domainUpDown_Click it is a clone, so disposing it
            // leaves the bitmap kept in m_AllowedIcons untouched.
            if (pictureBoxEditObject.Image != null)
            {
                pictureBoxEditObject.Image.Dispose();
                pictureBoxEditObject.Image = null;
            }
            if (pictureBoxEditObject.BackgroundImage != null)
            {
                pictureBoxEditObject.BackgroundImage.Dispose();
                pictureBoxEditObject.BackgroundImage = null;
            }

            // An empty message removes the ErrorProvider icon from a control, so no error mark
            // stays beside any of the nine boxes after the reset.
            errorProvider.SetError(pictureBoxLinksOben, "");
            errorProvider.SetError(pictureBoxOben, "");
            errorProvider.SetError(pictureBoxRechtsOben, "");
            errorProvider.SetError(pictureBoxRechts, "");
            errorProvider.SetError(pictureBoxRechtsUnten, "");
            errorProvider.SetError(pictureBoxUnten, "");
            errorProvider.SetError(pictureBoxLinksUnten, "");
            errorProvider.SetError(pictureBoxLinks, "");
            errorProvider.SetError(pictureBoxEditObject, "");

        }

        /// <summary>
        /// Moves the tree selection to the neighbour held in ConnectionObjOben, using its ID as the
        /// node key.
        /// </summary>
        private void buttonUp_Click(object sender, EventArgs e)
        {
            // ChangeNodeAllowed(false) is consulted before leaving the current node; when it
            // returns false the click does nothing and the selection stays where it is.
            if (m_form1.ChangeNodeAllowed(false))
            {
                m_form1.SelectTreeViewNode(ConnectionObjOben.ID, false);
            }
        }

        /// <summary>
        /// Same pattern as buttonUp_Click, for the neighbour held in ConnectionObjUnten.
        /// </summary>
        private void buttonDown_Click(object sender, EventArgs e)
        {if (m_form1.ChangeNodeAllowed(false))
            {
                m_form1.SelectTreeViewNode(ConnectionObjUnten.ID, false);
            }
        }

        /// <summary>
        /// Either navigates to the left neighbour or, when the edited object is an
        /// ESTWRootRichtungswechselgruppe, toggles its IsShowConnector1 flag and redraws with
        /// Actualize. The toggle is chosen when there is no left neighbour, or when there is one
        /// but pictureBoxLinks is hidden; navigation happens only when a left neighbour exists,
        /// m_objRef is set, and either m_objRef is not a Richtungswechselgruppe or the left picture
        /// is visible.
        /// </summary>
        private void buttonLeft_Click(object sender, EventArgs e)
        {
            if (m_form1.ChangeNodeAllowed(false))
            {
                if (ConnectionObjLinks != null)
                {
                    // With a left neighbour but m_objRef null, the click has no effect at all.
                    if (m_objRef != null)
                    {
                        ESTWRootRichtungswechselgruppe rgroup = m_objRef as ESTWRootRichtungswechselgruppe;
                        // A hidden pictureBoxLinks makes the click switch the connector instead of
                        // jumping to the neighbour, even though a neighbour exists.
                        if ((rgroup != null) && !(this.pictureBoxLinks.Visible))
                        {
                            rgroup.IsShowConnector1 = !rgroup.IsShowConnector1;

                            Actualize();
                        }
                        else
                        {
                            m_form1.SelectTreeViewNode(ConnectionObjLinks.ID, false);
                        }
                    }
                }
                else
                {
                    // Without a left neighbour only a Richtungswechselgruppe reacts; for any other
                    // object the click is ignored.
                    ESTWRootRichtungswechselgruppe rgroup = m_objRef as ESTWRootRichtungswechselgruppe;
                    if (rgroup != null)
                    {
                        rgroup.IsShowConnector1 = !rgroup.IsShowConnector1;

                        Actualize();
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of buttonLeft_Click for the right side, checking ConnectionObjRechts and
        /// pictureBoxRechts. It toggles the same IsShowConnector1 flag as the left button, so a
        /// left click and a right click that both toggle bring the flag back to its starting value.
        /// </summary>
        private void buttonRight_Click(object sender, EventArgs e)
        {
            if (m_form1.ChangeNodeAllowed(false))
            {
                if (ConnectionObjRechts != null)
                {
                    if (m_objRef != null)
                    {
                        ESTWRootRichtungswechselgruppe rgroup = m_objRef as ESTWRootRichtungswechselgruppe;
                        // Example: a Richtungswechselgruppe with a right neighbour and
                        // pictureBoxRechts hidden gets its flag toggled; the same object with
                        // pictureBoxRechts visible selects the neighbour's tree node instead.
                        if ((rgroup != null) && !(this.pictureBoxRechts.Visible))
                        {
                            rgroup.IsShowConnector1 = !rgroup.IsShowConnector1;

                            Actualize();
                        }
                        else
                        {
                            m_form1.SelectTreeViewNode(ConnectionObjRechts.ID, false);
                        }
                    }
                }
                else
                {
                    // Without a right neighbour only a Richtungswechselgruppe reacts, by toggling
                    // the flag and calling Actualize.
                    ESTWRootRichtungswechselgruppe rgroup = m_objRef as ESTWRootRichtungswechselgruppe;
                    if (rgroup != null)
                    {
                        rgroup.IsShowConnector1 = !rgroup.IsShowConnector1;

                        Actualize();
                    }
                }
            }
        }

        /// <summary>
        /// Selects the upper-right neighbour; like buttonUp_Click it checks only ChangeNodeAllowed
        /// before reading ConnectionObjRechtsOben.ID.
        /// </summary>
        private void buttonRightUp_Click(object sender, EventArgs e)
        {
            if (m_form1.ChangeNodeAllowed(false))
            {
                m_form1.SelectTreeViewNode(ConnectionObjRechtsOben.ID, false);
            }
        }

        /// <summary>
        /// Selects the upper-left neighbour held in ConnectionObjLinksOben, after the same
        /// ChangeNodeAllowed check.
        /// </summary>
        private void buttonLeftUp_Click(object sender, EventArgs e)
        {
            if (m_form1.ChangeNodeAllowed(false))
            {
                m_form1.SelectTreeViewNode(ConnectionObjLinksOben.ID, false);
            }
        }

        /// <summary>
        /// Selects the lower-left neighbour held in ConnectionObjLinksUnten, after the same
        /// ChangeNodeAllowed check.
        /// </summary>
        private void buttonLeftDown_Click(object sender, EventArgs e)
        {
            if (m_form1.ChangeNodeAllowed(false))
            {
                m_form1.SelectTreeViewNode(ConnectionObjLinksUnten.ID, false);
            }
        }

        /// <summary>
        /// Selects the lower-right neighbour held in ConnectionObjRechtsUnten, after the same
        /// ChangeNodeAllowed check.
        /// </summary>
        private void buttonRightDown_Click(object sender, EventArgs e)
        {
            if (m_form1.ChangeNodeAllowed(false))
            {
                m_form1.SelectTreeViewNode(ConnectionObjRechtsUnten.ID, false);
            }
        }

        /// <summary>
        /// Cycles the Einbaurichtung of the edited object through the keys of m_AllowedIcons, a
        /// keyed list read through IndexOfKey and GetKey whose values are bitmaps. A click in the
        /// upper half of the control steps to the next key and one in the lower half to the
        /// previous key, wrapping at both ends. After the step the matching bitmap is shown as a
        /// clone, only the picture boxes listed for that direction in m_AllowedPictureboxes are
        /// shown, and Actualize runs.
        /// </summary>
        private void domainUpDown_Click(object sender, EventArgs e)
        {
            MouseEventArgs MEA = e as MouseEventArgs;
            // Nothing happens with an empty icon list or when e carries no mouse coordinates,
            // because then the half of the control that was hit is unknown.
            if ((m_AllowedIcons.Count>0)&&(MEA!=null))
            {
                // i is -1 when CurrentIcon is not one of the allowed keys; that case goes to the
                // else branch further down, which starts over at the first key.
                int i = m_AllowedIcons.IndexOfKey(CurrentIcon);
                // Example: with a control 20 pixels high the split is at 10, so Y = 7 steps up and
                // Y = 12 steps down; with a height of 21 the split is still 10 by integer
                // division.
                bool SollHoch = MEA.Y < domainUpDown.Size.Height / 2;
                if (i >=0)
                {
                    // First key: up moves to index 1 if there is one, down wraps to the last key.
                    // With a single key both directions stay at index 0.
                    if (i == 0)
                    {
                        if (SollHoch)
                        {
                            if (m_AllowedIcons.Count > 1)
                            {
                                i++;
                            }
                        }
                        else
                        {
                            i = m_AllowedIcons.Count-1;
                        }
                        CurrentIcon = (ESTWRootPrellbockgruppeEinbaurichtung)m_AllowedIcons.GetKey(i);
                    }
                    else if (i < m_AllowedIcons.Count - 1)
                    {
                        // Middle key: a plain step up or down; here 0 < i < Count - 1, so the
                        // inner checks always pass.
                        if (SollHoch)
                        {
                            if (m_AllowedIcons.Count > 1)
                            {
                                i++;
                            }
                        }
                        else
                        {
                            if (i > 0)
                            {
                                i--;
                            }
                        }
                        CurrentIcon = (ESTWRootPrellbockgruppeEinbaurichtung)m_AllowedIcons.GetKey(i);
                    }
                    else if (i == m_AllowedIcons.Count - 1)
                    {
                        // Last key: up wraps to index 0, down steps back. Example with three keys:
                        // from index 2 an upper-half click gives 0, and from index 0 a lower-half
                        // click gives 2.
                        if (SollHoch)
                        {
                            i = 0;
                        }
                        else
                        {
                            if (i > 0)
                            {
                                i--;
                            }
                        }
                        CurrentIcon = (ESTWRootPrellbockgruppeEinbaurichtung)m_AllowedIcons.GetKey(i);
                    }

                    // The chosen direction is written to m_objRef only in this branch; the else
                    // branch below changes CurrentIcon but leaves m_objRef.Einbaurichtung as it
                    // was.
                    m_objRef.Einbaurichtung = CurrentIcon;
                    Bitmap img = (Bitmap)m_AllowedIcons[CurrentIcon];
                    {
                        // A missing bitmap leaves the previous background picture in place instead
                        // of clearing it.
                        if (((img != null) && (img.RawFormat != null)))
                        {
                            // The old clone is disposed before it is replaced, so repeated clicks
                            // do not leave bitmap handles waiting for finalization.
                            if (pictureBoxEditObject.BackgroundImage != null)
                            {
                                pictureBoxEditObject.BackgroundImage.Dispose();
                                pictureBoxEditObject.BackgroundImage = null;
                            }
                            // The picture box gets its own clone, because the bitmap it was copied
                            // from stays in the shared icon cache.
                            pictureBoxEditObject.BackgroundImage = (Image)img.Clone();
                        }
                    }

                    // All eight direction boxes are hidden first and only those listed for the new
                    // direction are shown again, so boxes belonging to the previous direction
                    // disappear.
                    pictureBoxLinks.Visible = false;
                    pictureBoxLinksUnten.Visible = false;
                    pictureBoxLinksOben.Visible = false;
                    pictureBoxRechtsUnten.Visible = false;
                    pictureBoxRechtsOben.Visible = false;
                    pictureBoxRechts.Visible = false;
                    pictureBoxUnten.Visible = false;
                    pictureBoxOben.Visible = false;

                    // m_AllowedPictureboxes maps each direction key to an array of picture boxes;
                    // the cast and the Length read need an entry for every key of m_AllowedIcons.
                    PictureBox[] Items = (PictureBox[])m_AllowedPictureboxes[CurrentIcon];
                    int Count = Items.Length;
                    for (int i1 = 0; i1 < Count; ++i1)
                    {
                        Items[i1].Visible = true;
                    }

                    // Actualize runs last, after the object and the visible boxes have been set to
                    // the new direction.
                    Actualize();
                }
                else
                {
                    // CurrentIcon was not an allowed key, so the first key is taken regardless of
                    // which half was clicked.
                    if (m_AllowedIcons.Count > 0)
                    {
                        CurrentIcon = (ESTWRootPrellbockgruppeEinbaurichtung)m_AllowedIcons.GetKey(0);
                        // Any exception while fetching or cloning the bitmap is swallowed, so the
                        // picture may stay unchanged while the visible boxes and Actualize still
                        // follow the new CurrentIcon.
                        try
                        {
                            Bitmap img = (Bitmap)m_AllowedIcons[CurrentIcon];
                            {
                                if (((img != null) && (img.RawFormat != null)))
                                {
                                    if (pictureBoxEditObject.BackgroundImage != null)
                                    {
                                        pictureBoxEditObject.BackgroundImage.Dispose();
                                        pictureBoxEditObject.BackgroundImage = null;
                                    }
                                    pictureBoxEditObject.BackgroundImage = (Image)img.Clone();
                                }
                            }
                        }
                        catch(Exception )
                        {
                        }

                    }

                    pictureBoxLinks.Visible = false;
                    pictureBoxLinksUnten.Visible = false;
                    pictureBoxLinksOben.Visible = false;
                    pictureBoxRechtsUnten.Visible = false;
                    pictureBoxRechtsOben.Visible = false;
                    pictureBoxRechts.Visible = false;
                    pictureBoxUnten.Visible = false;
                    pictureBoxOben.Visible = false;

                    // This lookup runs outside the try block, so the first key also needs an entry
                    // in m_AllowedPictureboxes.
                    PictureBox[] Items = (PictureBox[])m_AllowedPictureboxes[CurrentIcon];
                    int Count = Items.Length;
                    for (int i1 = 0; i1 < Count; ++i1)
                    {
                        Items[i1].Visible = true;
                    }

                    Actualize();

                }
            }
        }

        /// <summary>
        /// Decides what a drag over the left slot may do. The effect is None unless the data holds
        /// one of ten element types, the object edited in Form1 is one of the same ten types, and
        /// the dragged object is not that edited object itself. Unlike the four DragOver handlers
        /// below, this one also admits ESTWRootRelaisBlockgruppe on both sides.
        /// </summary>
        private void pictureBoxLinks_DragOver(System.Object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            string[] Formats = e.Data.GetFormats();
            // The dragged object is read under the first format the data lists; only its null-ness
            // and identity are used, while the type test goes through GetDataPresent for each
            // type.
            object objRef = e.Data.GetData(Formats[0]) ;
            ESTWRootRelaisBlockgruppe RBG = objRef as ESTWRootRelaisBlockgruppe;

            if ((objRef != null) &&
                (
                (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)))
                || (e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                ) && 
                ((Form1.m_objCurrentEditObj is ESTWRootWeichengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleisgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleiskontakt)
                || (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootStreckengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootRelaisBlockgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                )
                )
            {
                // The empty then-branch lets a different object pass on to the key-state part;
                // dropping the edited object onto its own slot gets None.
                if (!object.ReferenceEquals(objRef,Form1.m_objCurrentEditObj))
                {
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
                }
            }
            else
            {
                // None also covers data of any other type and an edited object whose type is not
                // listed.
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }
            // KeyState bits are 4 for Shift, 8 for Ctrl and 32 for Alt. Every branch of this
            // chain, the final else included, sets Link, so any drag that passed the checks above
            // shows Link whatever keys are held; the last branch sets Link even when the source's
            // AllowedEffect lacks it.
            if (((e.KeyState & (32+8)) == (32+8))  && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
                    if (((e.KeyState & 32) == 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                    {
                e.Effect = DragDropEffects.Link;

                    }
            else
                if (((e.KeyState & 4) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
                {
                // Shift with Move allowed still yields Link, not Move.
                e.Effect = DragDropEffects.Link;

                }
            else
                    if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                    {
                // Ctrl with Copy allowed likewise yields Link, not Copy.
                e.Effect = DragDropEffects.Link;
                    }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }


            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
			}
		}

        /// <summary>
        /// Same checks and effect as pictureBoxLinks_DragOver for the lower-left slot, but with
        /// nine admitted types: ESTWRootRelaisBlockgruppe is not among the types tested here, on
        /// either side.
        /// </summary>
        private void pictureBoxLinksUnten_DragOver(System.Object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            string[] Formats = e.Data.GetFormats();
            object objRef = e.Data.GetData(Formats[0]) ;
            // A drag is admitted only when the data reports one of the nine types and
            // Form1.m_objCurrentEditObj is an instance of one of them.
            if ((objRef != null) &&
                (
                (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)))
                || (e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                ) && 
                ((Form1.m_objCurrentEditObj is ESTWRootWeichengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleisgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleiskontakt)
                || (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootStreckengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                )
                )
            {
                // The identity test uses ReferenceEquals, so only the very same instance is
                // refused; a distinct object with equal content would pass.
                if (!object.ReferenceEquals(objRef,Form1.m_objCurrentEditObj))
                {
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
                }
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }
            // As in the left handler, the key-state chain ends in Link on every path.
            if (((e.KeyState & (32+8)) == (32+8))  && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
                    if (((e.KeyState & 32) == 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                    {
                e.Effect = DragDropEffects.Link;

                    }
            else
                if (((e.KeyState & 4) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
                {
                e.Effect = DragDropEffects.Link;

                }
            else
                    if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                    {
                e.Effect = DragDropEffects.Link;
                    }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }




            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
			}

		}

        /// <summary>
        /// Upper-left slot, with the same nine-type lists as the lower-left handler.
        /// </summary>
        private void pictureBoxLinksOben_DragOver(System.Object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            string[] Formats = e.Data.GetFormats();
            object objRef = e.Data.GetData(Formats[0]) ;
            if ((objRef != null) &&
                (
                (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)))
                || (e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                ) && 
                ((Form1.m_objCurrentEditObj is ESTWRootWeichengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleisgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleiskontakt)
                || (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootStreckengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                )
                )
            {
                // Setting None here means the object being edited cannot be dropped onto its own
                // upper-left slot.
                if (!object.ReferenceEquals(objRef,Form1.m_objCurrentEditObj))
                {
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
                }
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }
            // The first two branches test Ctrl+Alt and Alt alone with Link allowed; since the
            // later branches also set Link, they give the same result as the fallback.
            if (((e.KeyState & (32+8)) == (32+8))  && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
                    if (((e.KeyState & 32) == 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                    {
                e.Effect = DragDropEffects.Link;

                    }
            else
                if (((e.KeyState & 4) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
                {
                e.Effect = DragDropEffects.Link;

                }
            else
                    if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                    {
                e.Effect = DragDropEffects.Link;
                    }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }




            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
			}

		}

        /// <summary>
        /// Lower-right slot, with the same nine-type admission, self-drop refusal and Link effect
        /// as the left-hand handlers.
        /// </summary>
        private void pictureBoxRechtsUnten_DragOver(System.Object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            string[] Formats = e.Data.GetFormats();
            object objRef = e.Data.GetData(Formats[0]) ;
            // When objRef is null the whole condition is false at its first term and the effect
            // becomes None before any type is tested.
            if ((objRef != null) &&
                (
                (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)))
                || (e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                ) && 
                ((Form1.m_objCurrentEditObj is ESTWRootWeichengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleisgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleiskontakt)
                || (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootStreckengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                )
                )
            {
                if (!object.ReferenceEquals(objRef,Form1.m_objCurrentEditObj))
                {
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
                }
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }
            // Ctrl is bit 8 and Alt bit 32, so (32+8) is the Ctrl+Alt combination, tested first.
            if (((e.KeyState & (32+8)) == (32+8))  && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
                    if (((e.KeyState & 32) == 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                    {
                e.Effect = DragDropEffects.Link;

                    }
            else
                if (((e.KeyState & 4) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
                {
                e.Effect = DragDropEffects.Link;

                }
            else
                    if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                    {
                e.Effect = DragDropEffects.Link;
                    }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }




            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
			}

		}

        /// <summary>
        /// Upper-right slot, with the same rules as the lower-right handler.
        /// </summary>
        private void pictureBoxRechtsOben_DragOver(System.Object sender,
            System.Windows.Forms.DragEventArgs e)
        {
            string[] Formats = e.Data.GetFormats();
            object objRef = e.Data.GetData(Formats[0]) ;
            if ((objRef != null) &&
                (
                (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootRichtungswechselgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootGleiskontakt)))
                || (e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe)))
                || (e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel)))
                ) && 
                ((Form1.m_objCurrentEditObj is ESTWRootWeichengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleisgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootRichtungswechselgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootPrellbockgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootGleiskontakt)
                || (Form1.m_objCurrentEditObj is ESTWRootFahrstrassengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootStreckengruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootBahnuebergangsgruppe)
                || (Form1.m_objCurrentEditObj is ESTWRootSchaltmittel)
                )
                )
            {
                // A distinct object of an admitted type continues to the key checks; the edited
                // object itself stops here with None.
                if (!object.ReferenceEquals(objRef,Form1.m_objCurrentEditObj))
                {
                }
                else
                {
                    e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
                }
            }
            else
            {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }
            // Ctrl+Alt with Link allowed gives Link, as do all later branches.
            if (((e.KeyState & (32+8)) == (32+8))  && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
            {
                e.Effect = DragDropEffects.Link;
            }
            else
                    if (((e.KeyState & 32) == 32) && ((e.AllowedEffect & DragDropEffects.Link) == DragDropEffects.Link))
                    {
                e.Effect = DragDropEffects.Link;

                    }
            else
                if (((e.KeyState & 4) == 4) && ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move))
                {
                e.Effect = DragDropEffects.Link;

                }
            else
                    if (((e.KeyState & 8) == 8) && ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy))
                    {
                e.Effect = DragDropEffects.Link;
                    }
            else
            {
                // Fallback for drags with no matching keys or an AllowedEffect without Link: the
                // effect is still set to Link.
                e.Effect = System.Windows.Forms.DragDropEffects.Link;
            }




            if ((Control.MouseButtons & MouseButtons.Left) == MouseButtons.Left)
			{
			}

        }

	}
}
