/*
 * Contract for an editable monitor picture: an EditorMode switch, the screen, picture type, ID and
 * ESTW name, and RemoveCrossCursor, which returns a Point.
 */
using System;
using System.Drawing;

namespace ESTW.ClientServerInterfaces.ESTWClient
{
    public interface IMonitorbildEditor
    {
        Point RemoveCrossCursor();
        Boolean EditorMode { get; set; }
        MyScreen Screen { get; set; }
        MonitorBildType MonitorBildType { get; set; }
        string MonitorbildID { get; set; }
        string ESTWName { get; set; }
    }
}
