/*
 * Turns context-menu clicks on a crossing element into command text in the shared
 * StateProvider.InputLine. Each command is built from the clicked item's text, the data provider's
 * EstwStellbefehl and Stellbefehl, and, for some commands, a leg code kept in
 * m_strSchenkelStellbefehl. That leg code persists between clicks, so a leg item (AB, CD, A, B)
 * must be clicked before a command that appends it. Closing the menu clears the menu-visible and
 * selection flags. Disposal drops the paint objects and detaches the static blink handler.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Windows.Forms;

namespace ESTW
{
    public sealed partial class Kreuzungsgruppe : UiBase
    {
        /// <summary>
        /// Handles only ToolStripDropDownItem senders and matches the item's text exactly against
        /// the known commands. For example, if EstwStellbefehl were "E" and Stellbefehl "12", and
        /// "AB" had been chosen before, clicking "WU" sets InputLine to "WU,E12AB".
        /// </summary>
        private void OnContextmenueClick(object sender, EventArgs args)
        {
            // A direct cast, so it throws InvalidCastException if DataProvider does not implement
            // IKreuzungsDataprovider.
            IKreuzungsDataprovider kreuzungsDataprovider = (IKreuzungsDataprovider)DataProvider;
            if (sender is ToolStripDropDownItem toolStripDropDownItem)
            {
                // Unlike the other branches, this one appends the element name to the existing
                // input instead of replacing it.
                if (toolStripDropDownItem.Text == kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl)
                {
                    StateProvider.InputLine = StateProvider.InputLine + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "AB")
                {
                    // Leg items only change the stored leg when the element is a crossing switch;
                    // otherwise the earlier value, if any, stays in place.
                    if (kreuzungsDataprovider.IsKreuzungsweiche)
                    {
                        m_strSchenkelStellbefehl = "AB";
                    }
                }
                else if (toolStripDropDownItem.Text == "CD")
                {
                    if (kreuzungsDataprovider.IsKreuzungsweiche)
                    {
                        m_strSchenkelStellbefehl = "CD";
                    }
                }
                else if (toolStripDropDownItem.Text == "A")
                {
                    if (kreuzungsDataprovider.IsKreuzungsweiche)
                    {
                        m_strSchenkelStellbefehl = "A";
                    }
                }
                else if (toolStripDropDownItem.Text == "B")
                {
                    if (kreuzungsDataprovider.IsKreuzungsweiche)
                    {
                        m_strSchenkelStellbefehl = "B";
                    }
                }
                else if (toolStripDropDownItem.Text == "WU")
                {
                    // Appends the stored leg code, which is empty or stale if no leg was chosen on
                    // this element; the same holds for the other commands that append it.
                    StateProvider.InputLine = "WU," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "WX")
                {
                    StateProvider.InputLine = "WX," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "WC")
                {
                    StateProvider.InputLine = "WC," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "GHU")
                {
                    StateProvider.InputLine = "GHU," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "THU")
                {
                    StateProvider.InputLine = "THU," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "FHU")
                {
                    StateProvider.InputLine = "FHU," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "WUS")
                {
                    // WUS, WUE, FAE, FHAE, MA, AZG, FSP and FESP do not use the leg code, so any
                    // stored leg is ignored here.
                    StateProvider.InputLine = "WUS," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "WUE")
                {
                    StateProvider.InputLine = "WUE," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "WHU")
                {
                    StateProvider.InputLine = "WHU," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "AWU")
                {
                    StateProvider.InputLine = "AWU," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "FAE")
                {
                    StateProvider.InputLine = "FAE," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "FHAE")
                {
                    StateProvider.InputLine = "FHAE," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "MA")
                {
                    StateProvider.InputLine = "MA," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "AZG")
                {
                    StateProvider.InputLine = "AZG," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "GLB")
                {
                    StateProvider.InputLine = "GLB," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "GLF")
                {
                    StateProvider.InputLine = "GLF," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl + m_strSchenkelStellbefehl;
                }
                else if (toolStripDropDownItem.Text == "FSP")
                {
                    StateProvider.InputLine = "FSP," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Text == "FESP")
                {
                    StateProvider.InputLine = "FESP," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                else if (toolStripDropDownItem.Tag != null)
                {
                    // Fallback for items not matched by text: the Tag must hold a string prefix,
                    // and a non-string Tag throws on the cast. An item with Tag "X" and text "Y"
                    // yields "XY,E12" with the example values above.
                    StateProvider.InputLine = (string)toolStripDropDownItem.Tag + toolStripDropDownItem.Text + "," + kreuzungsDataprovider.EstwStellbefehl + kreuzungsDataprovider.Stellbefehl;
                }
                // Runs after every drop-down item click, including items that matched no branch.
                ShowSelectState = false;
            }
        }

        /// <summary>
        /// Runs whenever the menu closes, whether or not an item was clicked, so the shared
        /// menu-visible flag and the selection highlight are reset on every path.
        /// </summary>
        private void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
        {
            StateProvider.ContextMenuVisible = false;
            ShowSelectState = false;
        }

        protected override void Dispose(bool disposing)
        {
            // Guards against repeated cleanup when Dispose is called more than once.
            if (!m_bDisposed)
            {
                // The base class is disposed first; the fields below are released only on an
                // explicit dispose, not during finalization.
                base.Dispose(disposing);
                if (disposing)
                {
                    m_PaintObjectKreuzungVorSchenkel1 = null;
                    m_PaintObjectKreuzungVorSchenkel2 = null;
                    m_PaintObjectKreuzungVorSchenkel3 = null;
                    m_PaintObjectKreuzungVorSchenkel4 = null;

                    // UiBase.EventBlink is static, so the handler must be removed or the static
                    // event keeps a reference to this control and goes on calling it.
                    if (m_BlinkEventHandler != null)
                    {
                        UiBase.EventBlink -= m_BlinkEventHandler;
                        m_BlinkEventHandler = null;
                    }
                }
            }
        }
         

        /// <summary>
        /// Runs the full managed cleanup and then tells the runtime that no finalizer call is
        /// needed.
        /// </summary>
        public void Dispose()
        {
            if (!m_bDisposed)
            {
                Dispose(disposing: true);
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Wires the mouse-down handler to this control inside a suspended layout pass.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            MouseDown += new System.Windows.Forms.MouseEventHandler(Kreuzungsgruppe_MouseDown);
            ResumeLayout(false);

        }
    }
}
