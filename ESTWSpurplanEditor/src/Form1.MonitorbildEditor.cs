using System.Windows.Forms;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// Start of the Monitorbild editor for a Monitorbild node of the tree: "LB…" is a
    /// Lupenbild, "BB…" a Bereichsübersicht. The editor writes every change straight into
    /// m_estwRoot; when it closes, the Monitorbild nodes are brought up to date.
    /// </summary>
    public partial class Form1 : Form
    {
        private void ShowMonitorbildEditor(ESTWRootMonitorbild monitorbild)
        {
            MonitorbildEditor editor = new MonitorbildEditor
            {
                MonitorbildID = monitorbild.ID,
                MonitorBildType = monitorbild.ID.StartsWith("LB") ? MonitorBildType.MagnifyDisplay : MonitorBildType.RangeOverview,
                EditorMode = true,
                ESTWName = m_estwRoot.Name,
                Screen = MyScreen.FromControl(this)
            };
            editor.FormClosed += delegate { UpdateMonitorbilder(); };
            editor.Show();
        }
    }
}
