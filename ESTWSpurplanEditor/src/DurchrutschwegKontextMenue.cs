/*
 * Borderless form, hidden from the taskbar, holding a menu with Neu and Löschen entries for a
 * slip-path element.
 */
using System.Windows.Forms;
using System.Diagnostics;

namespace ESTWSpurplanEditor
{
    [DebuggerDisplay("DurchrutschwegKontextMenue")]
    public partial class DurchrutschwegKontextMenue : Form
    {
        public DurchrutschwegKontextMenue()
        {
            InitializeComponent();
        }
    }
}
