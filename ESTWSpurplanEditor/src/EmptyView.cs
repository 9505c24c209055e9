/*
 * Blank user control with a single-line border and the window background colour.
 */
using System.Windows.Forms;

namespace ESTWSpurplanEditor
{
    public partial class EmptyView : UserControl
    {
        public EmptyView()
        {
            InitializeComponent();
        }
    }
}
