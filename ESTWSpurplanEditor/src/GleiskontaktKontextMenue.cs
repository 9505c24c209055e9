/*
 * Borderless form, hidden from the taskbar, that hosts a vertical menu with a "Gleiskontakt" item
 * whose drop-down offers "Neu" and "Löschen".
 */
#region Using-Direktiven

using System.Windows.Forms;

#endregion

namespace ESTWSpurplanEditor
{
    [System.Diagnostics.DebuggerDisplay("GleiskontaktKontextMenue")]
    public partial class GleiskontaktKontextMenue : Form
    {
        #region Konstruktoren

        public GleiskontaktKontextMenue()
        {
            // Creates the menu and its items, so they are null until this call.
            InitializeComponent();
        }

        #endregion
    } // class GleiskontaktKontextMenue

} // namespace
