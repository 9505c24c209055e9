using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    /// <summary>
    /// The main window. This part holds the open track plan (the document) that the data model,
    /// the panels, the route wizard and the Monitorbild editor read.
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>The track plan being edited; null while none is open.</summary>
        public static ESTWRoot m_estwRoot;

        /// <summary>The one main window.</summary>
        public static Form1 m_uniqueInstance;

        /// <summary>Set on every change of the plan; cleared when it is saved or loaded.</summary>
        public static bool EstwChanged;

        private static bool ms_bShowUpdateErrorMessageBox = true;

        /// <summary>True while a track plan is open.</summary>
        public static bool EstwExist
        {
            get { return m_estwRoot != null; }
        }

        /// <summary>Turns the error message boxes of the Update* methods off (during a batch) and on again.</summary>
        public static void ShowUpdateErrorMessageBox(bool bShow)
        {
            ms_bShowUpdateErrorMessageBox = bShow;
        }

        /// <summary>Shows an error that ended the program.</summary>
        public static void RaiseFatalError(string strTitle, string strDetails)
        {
            MessageBox.Show(strDetails, strTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>
        /// Removes the far end of a connection: obj drops its NextGruppe slot that is joined at vb.
        /// The caller has emptied its own slot before, so the two RemoveNextGruppe calls end.
        /// </summary>
        public void RemoveConnection(IRemoveNextGruppe obj, ConnectionPoint vb)
        {
            obj.RemoveNextGruppe(vb, this);
        }
    }
}
