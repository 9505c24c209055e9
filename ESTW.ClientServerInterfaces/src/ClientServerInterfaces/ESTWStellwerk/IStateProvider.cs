/*
 * Holds the shared interactive state behind a Monitorbild. This covers command and Zn input lines
 * with their WinForms text boxes, activated overlay controls, context menu type and visibility,
 * start and destination signal values, D-Weg and U-Weg choices, overlay colour and the last ESTW
 * number. Overlays are added with StoreActivatedOverlay and removed singly or through the
 * Deactivate methods. They are read back through OverlayCount and GetOverlayControl.
 */
using System.Windows.Forms;

namespace ESTW.ClientServerInterfaces.ESTWStellwerk
{
    public interface IStateProvider
    {
        void AktualizeKfState(IEstwMonitorbild ifcMonitorbild);

        string[] AnbietefeldAuswahl
        {
            get;
            set;
        }

        int StartSignalActivatedFromMonitorbild
        {
            get;
            set;
        }

        int DestinationSignalActivatedFromMonitorbild
        {
            get;
            set;
        }

        bool ContextMenuVisible
        {
            get;
            set;
        }

        void StoreActivatedOverlay(IUiBase control);

        void RemoveActivatedOverlay(IUiBase control);

        ContextMenuTypes GetCurrentContextMenuType();

        void SetCurrentContextMenuType(ContextMenuTypes menuTypes, int iMonitorbildIndex);

        string InputLine
        {
            get;
            set;
        }

        TextBox CmdTextBox
        {
            get;
            set;
        }

        string ZnInputLine
        {
            get;
            set;
        }

        TextBox ZnTextBox
        {
            get;
            set;
        }

        string RemoveLastInput();

        void RemoveAllInput(bool bIsTopLevelWindow);

        int OverlayCount
        {
            get;
        }

        /// <summary>
        /// Index access that goes with OverlayCount. The interface fixes no behaviour for an index
        /// outside that count.
        /// </summary>
        IUiBase GetOverlayControl(int iIndex);

        void DeactivateAllOverlayControls();

        void DeactivateDestinationAndRoadControls();

        void ChangeOverlayColorOfAllControls(EstwColor color);

        /// <summary>
        /// Each Support flag sits before its route array, and the arrays can be set whatever the
        /// flag holds.
        /// </summary>
        bool SupportDWege
        {
            get;
            set;
        }

        string[] DWege
        {
            get;
            set;
        }

        bool SupportUWege
        {
            get;
            set;
        }

        string[] UWege
        {
            get;
            set;
        }

        string FahrstrasseStellbefehl
        {
            get;
            set;
        }

        void RemoveUWegFromInputLine();

        EstwColor OverlayColor
        {
            get;
            set;
        }

        IEstwMonitorbild Monitorbild
        {
            get;
            set;
        }

        void DeactivateOnlyRoadControls();

        void SetEinZeileFocus(bool bIsTopLevelWindow);

        string LastEstwNr
        {
            get;
            set;
        }
    }
}
