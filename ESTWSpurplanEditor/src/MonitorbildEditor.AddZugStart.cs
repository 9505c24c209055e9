/*
 * Builds one start/target element without a signal for the monitor image editor, fills its
 * position, name, tab order and rotation, and hooks its mouse and pre-paint events to the editor's
 * shared handlers. Its flags go into a new HauptsperrsignalDataprovider. The element is added to
 * the layer control m_extctrl and gets its data provider afterwards, all between BeginInit/EndInit
 * and SuspendLayout/ResumeLayout.
 */
using ESTW;
using ESTW.Stellwerk;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.ESTWClient;

namespace ESTWSpurplanEditor
{
	public partial class MonitorbildEditor : Form, IMonitorbildEditor
	{
        private void AddBerueZugStartOhneSignalElement(string id, int xPos, int yPos, int winkel, string strName, bool bColoredTextField, bool isElokSchutz,
            bool isZugstrasseZielAllowed, bool isMittelweichenStart, string strStellbefehl, bool supportSb, bool supportZl, bool isLinksVomGleis,
            bool isBluemOkZustand, bool bSupportSperrsignal, bool bIsGruppenAusfahrt)
        {
            ZugstrStartZielOhneSignalBerue newElement = new ZugstrStartZielOhneSignalBerue();
            HauptsperrsignalDataprovider dataprovider = new HauptsperrsignalDataprovider();

            // Paired with EndInit at the end, so all properties and the data provider are set
            // inside one initialisation bracket.
            newElement.BeginInit();

            SuspendLayout();

            newElement.Location = new Point(xPos, yPos);
            newElement.Name = id;
            newElement.OldLocation = new Point(0, 0);
            // Post-increment of the shared m_iTabIndex counter: if it is 5, this element gets 5
            // and the next added element gets 6.
            newElement.TabIndex = m_iTabIndex++;

            newElement.RotationAngle = winkel;

            newElement.Text = strName;

            newElement.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
            newElement.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
            newElement.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
            newElement.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
            newElement.ColoredTextfield = bColoredTextField;

            newElement.SupportSperrsignal = bSupportSperrsignal;
            
            // Set to true on the element whatever isMittelweichenStart is; that parameter reaches
            // only the data provider.
            newElement.IsMittelweichenStartStellbar = true;

            //Eigenschaften aus ZW-Element 
            dataprovider.IsElokSchutz = isElokSchutz;
            // Hauptsperrsignal, block, Ersatzsignal, Kennlicht and Vorsichtsignal flags are fixed
            // to false; only the parameter-driven flags vary per element.
            dataprovider.IsHauptsperrsignal = false;
            dataprovider.IsMittelweichenStart = isMittelweichenStart;
            dataprovider.IsSelbstBlocksignal = false;
            dataprovider.IsZentralBlocksignal = false;
            dataprovider.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
            dataprovider.IsLinksVomGleis = isLinksVomGleis;
            dataprovider.IsGruppenAusfahrt = bIsGruppenAusfahrt;
            dataprovider.Stellbefehl = strStellbefehl;
            dataprovider.SupportErsatzsignal = false;
            dataprovider.SupportKennlicht = false;
            dataprovider.SupportSb = supportSb;
            dataprovider.SupportVorsichtsignal = false;
            dataprovider.SupportZl = supportZl;
            dataprovider.SupportSperrsignal = bSupportSperrsignal;

            newElement.Layercontrol = m_extctrl;
            m_extctrl.AddControl(newElement);

            // The data provider is assigned after the element has joined the layer control and
            // before EndInit.
            newElement.DataProvider = dataprovider;

            newElement.EndInit();
            // Passing false resumes layout without forcing an immediate layout pass.
            ResumeLayout(false);
        }
	}
}
