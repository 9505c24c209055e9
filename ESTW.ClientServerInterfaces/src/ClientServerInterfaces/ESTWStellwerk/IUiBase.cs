/*
 * Common surface of the display controls. Overlay and select-state flags, brush, overlay colour
 * and selection rectangle index are settable, while ConnectionPoints and IsOnlyMonitorView are
 * read-only.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IUiBase
    {
        bool ShowOverlay
        {
            get;
            set;
        }

        bool ShowSelectState
        {
            get;
            set;
        }

        EstwColor OverlayColor
        {
            get;
            set;
        }

        int SelectionRectangleIndex
        {
            get;
            set;
        }

        PointF[] ConnectionPoints
        {
            get;
        }

        SelectStateBrushType SelectStateBrush
        {
            get;
            set;
        }

        bool IsOnlyMonitorView
        {
            get;
        }
    }
}
