/*
 * Borderless form, hidden from the taskbar, whose only content is a vertical menu strip of three
 * entries, each with "Neu" and "Löschen" subitems.
 */
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class HwdllKontextMenue : Form
    {
        public HwdllKontextMenue()
        {
            InitializeComponent();
        }
    }
}
