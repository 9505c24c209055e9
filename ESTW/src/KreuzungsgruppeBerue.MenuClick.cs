/*
 * Handles the context menu of a crossing-group element by turning menu clicks into text on the
 * shared input line. A leg item (A, B, AB, CD) only stores a leg code in m_strSchenkelStellbefehl.
 * Most command items then build a line of the form "CODE," plus EstwStellbefehl, Stellbefehl and,
 * for some codes, that stored leg code, so a leg must be chosen before the command for it to be
 * included. Closing the menu resets the menu and selection flags, and disposal drops the paint
 * objects and unsubscribes the blink handler.
 */
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System;
using System.Windows.Forms;

namespace ESTW
{
    public sealed partial class KreuzungsgruppeBerue : UiBase
    {
        void OnContextmenueClick(object sender,EventArgs args)
        {
            // This direct cast requires DataProvider to implement IKreuzungsDataprovider,
            // otherwise an InvalidCastException is thrown before the sender is even checked.
            IKreuzungsDataprovider data = (IKreuzungsDataprovider)DataProvider;

            // Senders that are not drop-down items are ignored completely, so ShowSelectState is
            // not reset for them either.
            ToolStripDropDownItem item = sender as ToolStripDropDownItem;
            if (item != null)
            {
                ToolStripDropDownItem stripItem = item;

                // Items are matched by their exact display text. This first branch appends the
                // element's own command with += instead of replacing the line: with
                // EstwStellbefehl "X" and Stellbefehl "12", an input line "AB" becomes "ABX12".
                if (stripItem.Text == data.EstwStellbefehl + data.Stellbefehl)
                {
                    // Stellbefehl ausgewaehlt
                    StateProvider.InputLine += data.EstwStellbefehl + data.Stellbefehl;
                    }
                else if (stripItem.Text == "AB")
                {
                    // bei Kreuzungsweichen: A und B stellen
                    if (data.IsKreuzungsweiche)
                    {
                        // Leg choices are only stored, not sent. When IsKreuzungsweiche is false,
                        // the previously stored value stays as it was. The stored value persists
                        // until another leg item overwrites it.
                        m_strSchenkelStellbefehl = "AB";
                    }
                }
                else if (stripItem.Text == "CD")
                {
                    // bei Kreuzungsweichen: C und D stellen
                    if (data.IsKreuzungsweiche)
                    {
                        m_strSchenkelStellbefehl = "CD";
                    }
                }
                else if (stripItem.Text == "A")
                {
                    // bei Kreuzungsweichen: A stellen
                    if (data.IsKreuzungsweiche)
                    {
                        m_strSchenkelStellbefehl = "A";
                    }
                }
                else if (stripItem.Text == "B")
                {
                    // bei Kreuzungsweichen: B stellen
                    if (data.IsKreuzungsweiche)
                    {
                        m_strSchenkelStellbefehl = "B";
                    }
                }
                else if (stripItem.Text == "WU")
				{
					// Weichen umstellen
					StateProvider.InputLine = "WU," + data.EstwStellbefehl + data.Stellbefehl +
                                              m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "WX")
				{
					// Weichen umstellen, ohne Zielfehler abzugeben
					StateProvider.InputLine = "WX," + data.EstwStellbefehl + data.Stellbefehl +
                                              m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "WC")
				{
					// Weichen umstellen, ohne automatisch zurück zu melden, nur im Stehen
					StateProvider.InputLine = "WC," + data.EstwStellbefehl + data.Stellbefehl +
                                              m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "GHU")
				{
					// Hilfsschalter: Weichen unverschließen und umstellen
					StateProvider.InputLine = "GHU," + data.EstwStellbefehl + data.Stellbefehl +
                                              m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "THU")
				{
					// Hilfsschalter: Weichen umstellen und nicht verschließen bzw. Rand nach Fahrt unverschlossen stellen
					StateProvider.InputLine = "THU," + data.EstwStellbefehl + data.Stellbefehl +
                                              m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "FHU")
				{
					// FaW umlegen HU
					StateProvider.InputLine = "FHU," + data.EstwStellbefehl + data.Stellbefehl + m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "WUS")
				{
					// Weichen umlegen mit Stammstellung
					StateProvider.InputLine = "WUS," + data.EstwStellbefehl + data.Stellbefehl;
                }
				else if (stripItem.Text == "WUE")
				{
					// Weichen umlegen mit Endstellung
					StateProvider.InputLine = "WUE," + data.EstwStellbefehl + data.Stellbefehl;
                }
				else if (stripItem.Text == "WHU")
				{
					// Weichen umlegen unverschlossen
					StateProvider.InputLine = "WHU," + data.EstwStellbefehl + data.Stellbefehl +
                                              m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "AWU")
				{
					// Weichen unverschließen und umstellen auf Zielzuruecklage
					StateProvider.InputLine = "AWU," + data.EstwStellbefehl + data.Stellbefehl +
                                              m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "FAE")
				{
					// FaW auflösen
					StateProvider.InputLine = "FAE," + data.EstwStellbefehl + data.Stellbefehl;
                }
				else if (stripItem.Text == "FHAE")
				{
					// FaW auflösen (Hintergrundanwender)
					StateProvider.InputLine = "FHAE," + data.EstwStellbefehl + data.Stellbefehl;
                }
				else if (stripItem.Text == "MA")
				{
					// Magnetausschalten
					StateProvider.InputLine = "MA," + data.EstwStellbefehl + data.Stellbefehl;
                }
				else if (stripItem.Text == "AZG")
				{
					// Aufnahme eines Zielgleises
					StateProvider.InputLine = "AZG," + data.EstwStellbefehl + data.Stellbefehl;
                }
				else if (stripItem.Text == "GLB")
				{
					// Gleissperre Berhueren
					StateProvider.InputLine = "GLB," + data.EstwStellbefehl + data.Stellbefehl + m_strSchenkelStellbefehl;
                }
				else if (stripItem.Text == "GLF")
				{
					// Gleissperre Freigeben
					StateProvider.InputLine = "GLF," + data.EstwStellbefehl + data.Stellbefehl + m_strSchenkelStellbefehl;
                }
				else if (stripItem.Tag != null) // z.B. FWA
				{
					// This is the fallback for texts matched by no branch above; the Tag is
					// prefixed to the text. With Tag "F", Text "WA" and command "X12", the line
					// becomes "FWA,X12". A non-string Tag makes the cast throw. An unmatched item
					// without a Tag leaves the input line unchanged.
					StateProvider.InputLine = (string) stripItem.Tag + stripItem.Text + "," + data.EstwStellbefehl +
                                              data.Stellbefehl;
                }

                // The selection highlight is cleared after every drop-down item click, whether or
                // not a command line was written.
                ShowSelectState = false;
            }
		}

		/// <summary>
		/// Closing the menu, with or without a choice, clears both the shared menu-visible flag and
		/// the local selection highlight.
		/// </summary>
		void OnContextmenueClosed(object sender, ToolStripDropDownClosedEventArgs args)
		{
			StateProvider.ContextMenuVisible = false;
			ShowSelectState = false;
		}

		/// <summary>
		/// The base class is disposed first; the local cleanup below runs only for explicit
		/// disposal, not from a finalizer.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (!m_bDisposed)
			{
				base.Dispose(disposing);
				
				if (disposing)
				{
					m_PaintObjectKreuzungVorSchenkel1 = null;
					m_PaintObjectKreuzungVorSchenkel2 = null;
					m_PaintObjectKreuzungVorSchenkel3 = null;
					m_PaintObjectKreuzungVorSchenkel4 = null;
					
					// Unsubscribing removes the event source's reference to this control, so it
					// stops receiving blink callbacks after disposal.
					if (m_BlinkEventHandler != null)
					{
						EventBlink -= m_BlinkEventHandler;
						m_BlinkEventHandler = null;
					}
				}
			}
		}
		
		/// <summary>
		/// Because this uses new, it hides the base Dispose. Calls made through a base-class
		/// reference do not reach it.
		/// </summary>
		public new void Dispose()
		{
			if (!m_bDisposed)
			{
				Dispose(true);
				GC.SuppressFinalize(this);
			}
		}
		
		/// <summary>
		/// Only the mouse-down handler is wired here. ResumeLayout(false) skips an immediate layout
		/// pass.
		/// </summary>
		void InitializeComponent()
		{
			SuspendLayout();
			MouseDown += Kreuzungsgruppe_MouseDown;
			ResumeLayout(false);
		}
	}
}
