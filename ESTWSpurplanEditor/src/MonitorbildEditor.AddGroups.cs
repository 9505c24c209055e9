/*
 * Builds the editor's display controls for one monitor image: track sections, switching elements,
 * buffer stops, level crossings, permission fields and relay blocks. Each Add method creates a
 * control and, except for the buffer stop, a fresh data provider. It sets position, id, rotation
 * and label, and takes the next tab index from the shared counter m_iTabIndex. It hooks the
 * editor's own mouse and PrePaint handlers, registers the control with the shared layer control
 * m_extctrl, then attaches the provider. The level crossing and buffer stop depend on the current
 * MonitorBildType. Two integer casts convert between the plan's mounting direction and the
 * display's.
 */
using System.Drawing;
using System.Windows.Forms;
using ESTW;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces;
using ESTW.Stellwerk;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : Form, IMonitorbildEditor
    {
        #region Private Methods

        /// <summary>
        /// Adds one track section of the Berue kind, using a GleisBerue control and a
        /// GleisDataprovider. The geometry arrives as two connection point arrays, and the flags
        /// and the command string are copied one to one into the provider. The only derived value
        /// is SupportZugnummer.
        /// </summary>
        private void AddBerueGleisElement(string id, int xPos, int yPos, int winkel, string strName,
            PointF[] points1, PointF[] points2,
            bool isAzGfm, bool isSelbstblock, bool isStrecke, bool supportGfm, bool supportZugnummer,
            bool showVerschlussSymbolLinks, bool showVerschlussSymbolRechts, bool showGfmSymbol1, bool showGfmSymbol2,
            string stellbefehl, bool isForeignEstw, bool onlyShowZn)
        {
            // Each call creates its own control and its own provider, so no two elements share
            // provider state.
            var gleisBerue = new GleisBerue();
            var gleisDataprovider = new ESTW.ClientServerInterfaces.ESTWStellwerk.GleisDataprovider();

            // BeginInit and SuspendLayout open a bracket that EndInit and ResumeLayout close at
            // the end of the method. Keep them paired, because an early return between them would
            // leave the form's layout suspended. The same bracket is used by every Add method
            // here.
            gleisBerue.BeginInit();
            SuspendLayout();

            // Location carries the plan coordinates. OldLocation always starts at the origin,
            // whatever position the element has.
            gleisBerue.Location = new Point(xPos, yPos);
            gleisBerue.Name = id;
            gleisBerue.OldLocation = new Point(0, 0);
            // Post-increment hands out the current counter value and then advances it. If
            // m_iTabIndex is 5, this control gets TabIndex 5 and the next element added gets 6.
            gleisBerue.TabIndex = m_iTabIndex++;
            gleisBerue.RotationAngle = winkel;
            gleisBerue.Text = strName;
            // All mouse and pre-paint events go to the editor's own handlers, so moving and
            // painting are handled centrally and not by the control.
            gleisBerue.MouseDown += MonitorbildEditor_MouseDown;
            gleisBerue.MouseUp += MonitorbildEditor_MouseUp;
            gleisBerue.MouseMove += MonitorbildEditor_MouseMove;
            gleisBerue.PrePaint += MonitorbildEditor_UiBasePrePaint;

            gleisDataprovider.IsAzGfm = isAzGfm;
            gleisDataprovider.IsSelbstblock = isSelbstblock;
            gleisDataprovider.IsStrecke = isStrecke;
            gleisDataprovider.Stellbefehl = stellbefehl;
            gleisDataprovider.SupportGfm = supportGfm;
            // Showing only train numbers forces train number support on. With supportZugnummer
            // false and onlyShowZn true, the provider gets SupportZugnummer true; only when both
            // are false is it false.
            gleisDataprovider.SupportZugnummer = supportZugnummer || onlyShowZn;
            gleisDataprovider.ShowGfmSymbol1 = showGfmSymbol1;
            gleisDataprovider.ShowGfmSymbol2 = showGfmSymbol2;
            gleisDataprovider.ConnectionPoints1 = points1;
            gleisDataprovider.ConnectionPoints2 = points2;
            gleisDataprovider.IsForeignEstw = isForeignEstw;
            gleisDataprovider.OnlyShowZn = onlyShowZn;

            // Every method follows this order: set Layercontrol, register the control with
            // m_extctrl, then attach the DataProvider. New element types should keep that
            // sequence.
            gleisBerue.Layercontrol = m_extctrl;
            m_extctrl.AddControl(gleisBerue);
            gleisBerue.DataProvider = gleisDataprovider;

            // The bracket is closed in reverse order of opening. ResumeLayout(false) resumes
            // layout without forcing an immediate layout pass.
            gleisBerue.EndInit();
            ResumeLayout(false);
        }


        /// <summary>
        /// Chooses the control from smType: Impulsausgabe gives an Entkupplungsgleis and Umschalter
        /// gives a Servoantrieb. Both branches then do the same setup with a
        /// SchaltmittelgruppeDataprovider holding strStellbefehl and strEstwStellbefehl.
        /// </summary>
        private void AddLupeSchaltmittel(string id, int xPos, int yPos, int winkel, string strName, ESTWRootSchaltmittelType smType, string strStellbefehl, string strEstwStellbefehl)
        {
            // A track lock is shown as an Entkupplungsgleis and gets the provider with both commands.
            if (smType == ESTWRootSchaltmittelType.Impulsausgabe)
            {
                // This branch and the Umschalter branch differ only in the control class. Any
                // change to the setup steps must be made in both.
                var entkupplungsgleis = new Entkupplungsgleis();
                var schaltmittelgruppeDataprovider = new ESTW.ClientServerInterfaces.ESTWStellwerk.SchaltmittelgruppeDataprovider();
                entkupplungsgleis.BeginInit();
                SuspendLayout();

                entkupplungsgleis.Location = new Point(xPos, yPos);
                entkupplungsgleis.Name = id;
                entkupplungsgleis.OldLocation = new Point(0, 0);
                entkupplungsgleis.TabIndex = m_iTabIndex++;
                entkupplungsgleis.RotationAngle = winkel;
                entkupplungsgleis.Text = strName;
                entkupplungsgleis.MouseDown += MonitorbildEditor_MouseDown;
                entkupplungsgleis.MouseUp += MonitorbildEditor_MouseUp;
                entkupplungsgleis.MouseMove += MonitorbildEditor_MouseMove;
                entkupplungsgleis.PrePaint += MonitorbildEditor_UiBasePrePaint;

                schaltmittelgruppeDataprovider.Stellbefehl = strStellbefehl;
                schaltmittelgruppeDataprovider.EstwStellbefehl = strEstwStellbefehl;

                entkupplungsgleis.Layercontrol = m_extctrl;
                m_extctrl.AddControl(entkupplungsgleis);
                entkupplungsgleis.DataProvider = schaltmittelgruppeDataprovider;

                entkupplungsgleis.EndInit();
                ResumeLayout(false);
            }
            else if (smType == ESTWRootSchaltmittelType.Umschalter)
            {
                // Any smType other than Impulsausgabe or Umschalter matches neither branch. The
                // call then adds no control and leaves m_iTabIndex unchanged.
                var servoantrieb = new Servoantrieb();
                var schaltmittelgruppeDataprovider = new ESTW.ClientServerInterfaces.ESTWStellwerk.SchaltmittelgruppeDataprovider();
                servoantrieb.BeginInit();
                SuspendLayout();

                servoantrieb.Location = new Point(xPos, yPos);
                servoantrieb.Name = id;
                servoantrieb.OldLocation = new Point(0, 0);
                servoantrieb.TabIndex = m_iTabIndex++;
                servoantrieb.RotationAngle = winkel;
                servoantrieb.Text = strName;
                servoantrieb.MouseDown += MonitorbildEditor_MouseDown;
                servoantrieb.MouseUp += MonitorbildEditor_MouseUp;
                servoantrieb.MouseMove += MonitorbildEditor_MouseMove;
                servoantrieb.PrePaint += MonitorbildEditor_UiBasePrePaint;

                schaltmittelgruppeDataprovider.Stellbefehl = strStellbefehl;
                schaltmittelgruppeDataprovider.EstwStellbefehl = strEstwStellbefehl;

                servoantrieb.Layercontrol = m_extctrl;
                m_extctrl.AddControl(servoantrieb);
                servoantrieb.DataProvider = schaltmittelgruppeDataprovider;

                servoantrieb.EndInit();
                ResumeLayout(false);
            }
        }

        /// <summary>
        /// Adds a buffer stop. It takes only position, rotation and label, and it is the one Add
        /// method here that attaches no DataProvider.
        /// </summary>
        private void AddLupePrellbock(string id, int xPos, int yPos, int winkel, string strName)
        {
            var prellbock = new Prellbock();

            prellbock.BeginInit();
            SuspendLayout();

            prellbock.Location = new Point(xPos, yPos);
            prellbock.Name = id;
            prellbock.OldLocation = new Point(0, 0);
            prellbock.TabIndex = m_iTabIndex++;
            prellbock.RotationAngle = winkel;
            prellbock.Text = strName;
            prellbock.MouseDown += MonitorbildEditor_MouseDown;
            prellbock.MouseUp += MonitorbildEditor_MouseUp;
            prellbock.MouseMove += MonitorbildEditor_MouseMove;
            prellbock.PrePaint += MonitorbildEditor_UiBasePrePaint;

            // The magnifier symbol is used only when the editor's MonitorBildType is
            // MagnifyDisplay; for every other type it is false.
            prellbock.IsLupenSymbol = MonitorBildType == MonitorBildType.MagnifyDisplay;

            // No DataProvider is assigned after registration, so this control has only its layer
            // control and its display properties.
            prellbock.Layercontrol = m_extctrl;
            m_extctrl.AddControl(prellbock);

            prellbock.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a level crossing. The control class is picked from two choices: MonitorBildType
        /// picks the plain or the Berue variant, and isZweigleisig picks the one- or two-track
        /// variant. All four branches fill a BueDataprovider the same way except for the
        /// second-track fields.
        /// </summary>
        private void AddLupeBerueBahnuebergangsgruppe(string id, int xPos, int yPos, int winkel, string strName,
            bool isZweigleisig,
            PointF[] points1, PointF[] points2, PointF[] points3, PointF[] points4,
            string strStellbefehl, string strEstwStellbefehl, string strStellbefehlGleis1, string strStellbefehlGleis2,
            bool bIsSelbstblockGleis1, bool bIsSelbstblockGleis2, bool bSupportGfmGleis1, bool bSupportGfmGleis2, string strKmText,
            BUEType bueType1Nach2, BUEType bueType2Nach1, BUEType bueType3Nach4, BUEType bueType4Nach3,
            SchrankenType schrankenType)
        {
            // Only the magnifier and the overview screen create a crossing. For any
            // other MonitorBildType the call adds nothing and uses no tab index.
            if (this.MonitorBildType == MonitorBildType.MagnifyDisplay)
            {
                // Two tracks need a second set of connection points, commands and flags. The
                // single-track branch below ignores points3, points4 and every Gleis2 and
                // 3Nach4/4Nach3 argument.
                if (isZweigleisig)
                {
                    var bue = new Bahnuebergang2Gleisig();
                    var bueDataprovider = new ESTW.Stellwerk.BueDataprovider();
                    bue.BeginInit();
                    SuspendLayout();

                    bue.Location = new Point(xPos, yPos);
                    bue.Name = id;
                    bue.OldLocation = new Point(0, 0);
                    bue.TabIndex = m_iTabIndex++;
                    bue.RotationAngle = winkel;
                    bue.Text = strName;
                    bue.MouseDown += MonitorbildEditor_MouseDown;
                    bue.MouseUp += MonitorbildEditor_MouseUp;
                    bue.MouseMove += MonitorbildEditor_MouseMove;
                    bue.PrePaint += MonitorbildEditor_UiBasePrePaint;

                    // Four point arrays are stored: points1 and points2 for the first track, and
                    // points3 and points4 for the second.
                    bueDataprovider.ConnectionPoints1 = points1;
                    bueDataprovider.ConnectionPoints2 = points2;
                    bueDataprovider.ConnectionPoints3 = points3;
                    bueDataprovider.ConnectionPoints4 = points4;
                    bueDataprovider.EstwStellbefehl = strEstwStellbefehl;
                    bueDataprovider.Stellbefehl = strStellbefehl;
                    bueDataprovider.StellbefehlGleis1 = strStellbefehlGleis1;
                    bueDataprovider.StellbefehlGleis2 = strStellbefehlGleis2;
                    bueDataprovider.IsSelbstblockGleis1 = bIsSelbstblockGleis1;
                    bueDataprovider.IsSelbstblockGleis2 = bIsSelbstblockGleis2;
                    bueDataprovider.SupportGfmGleis1 = bSupportGfmGleis1;
                    bueDataprovider.SupportGfmGleis2 = bSupportGfmGleis2;
                    bueDataprovider.KmText = strKmText;
                    // Casting between the two enums converts by underlying number, not by name.
                    // Each BUEType value arrives in the BueType member with the same numeric
                    // value.
                    bueDataprovider.BueType1Nach2 = (BueType)bueType1Nach2;
                    bueDataprovider.BueType2Nach1 = (BueType)bueType2Nach1;
                    bueDataprovider.BueType3Nach4 = (BueType)bueType3Nach4;
                    bueDataprovider.BueType4Nach3 = (BueType)bueType4Nach3;
                    bueDataprovider.SchrankenTyp = schrankenType;

                    bue.Layercontrol = m_extctrl;
                    m_extctrl.AddControl(bue);
                    bue.DataProvider = bueDataprovider;

                    bue.EndInit();
                    ResumeLayout(false);
                }
                else
                {
                    // Single track: only ConnectionPoints1 and 2, the Gleis1 command and flags,
                    // and the 1Nach2 and 2Nach1 types are set. The second-track arguments are
                    // dropped.
                    var bue = new Bahnuebergang1Gleisig();
                    var bueDataprovider = new ESTW.Stellwerk.BueDataprovider();
                    bue.BeginInit();
                    SuspendLayout();

                    bue.Location = new Point(xPos, yPos);
                    bue.Name = id;
                    bue.OldLocation = new Point(0, 0);
                    bue.TabIndex = m_iTabIndex++;
                    bue.RotationAngle = winkel;
                    bue.Text = strName;
                    bue.MouseDown += MonitorbildEditor_MouseDown;
                    bue.MouseUp += MonitorbildEditor_MouseUp;
                    bue.MouseMove += MonitorbildEditor_MouseMove;
                    bue.PrePaint += MonitorbildEditor_UiBasePrePaint;

                    bueDataprovider.ConnectionPoints1 = points1;
                    bueDataprovider.ConnectionPoints2 = points2;
                    bueDataprovider.EstwStellbefehl = strEstwStellbefehl;
                    bueDataprovider.Stellbefehl = strStellbefehl;
                    bueDataprovider.StellbefehlGleis1 = strStellbefehlGleis1;
                    bueDataprovider.IsSelbstblockGleis1 = bIsSelbstblockGleis1;
                    bueDataprovider.SupportGfmGleis1 = bSupportGfmGleis1;
                    bueDataprovider.KmText = strKmText;
                    bueDataprovider.BueType1Nach2 = (BueType)bueType1Nach2;
                    bueDataprovider.BueType2Nach1 = (BueType)bueType2Nach1;
                    bueDataprovider.SchrankenTyp = schrankenType;

                    bue.Layercontrol = m_extctrl;
                    m_extctrl.AddControl(bue);
                    bue.DataProvider = bueDataprovider;

                    bue.EndInit();
                    ResumeLayout(false);
                }
            }
            else if (this.MonitorBildType == MonitorBildType.RangeOverview)
            {
                // RangeOverview uses the Berue control classes. The provider assignments match the
                // MagnifyDisplay branches field for field, so a change to one pair belongs in the
                // other too.
                if (isZweigleisig)
                {
                    var bue = new Bahnuebergang2GleisigBerue();
                    var bueDataprovider = new ESTW.Stellwerk.BueDataprovider();
                    bue.BeginInit();
                    SuspendLayout();

                    bue.Location = new Point(xPos, yPos);
                    bue.Name = id;
                    bue.OldLocation = new Point(0, 0);
                    bue.TabIndex = m_iTabIndex++;
                    bue.RotationAngle = winkel;
                    bue.Text = strName;
                    bue.MouseDown += MonitorbildEditor_MouseDown;
                    bue.MouseUp += MonitorbildEditor_MouseUp;
                    bue.MouseMove += MonitorbildEditor_MouseMove;
                    bue.PrePaint += MonitorbildEditor_UiBasePrePaint;

                    bueDataprovider.ConnectionPoints1 = points1;
                    bueDataprovider.ConnectionPoints2 = points2;
                    bueDataprovider.ConnectionPoints3 = points3;
                    bueDataprovider.ConnectionPoints4 = points4;
                    bueDataprovider.EstwStellbefehl = strEstwStellbefehl;
                    bueDataprovider.Stellbefehl = strStellbefehl;
                    bueDataprovider.StellbefehlGleis1 = strStellbefehlGleis1;
                    bueDataprovider.StellbefehlGleis2 = strStellbefehlGleis2;
                    bueDataprovider.IsSelbstblockGleis1 = bIsSelbstblockGleis1;
                    bueDataprovider.IsSelbstblockGleis2 = bIsSelbstblockGleis2;
                    bueDataprovider.SupportGfmGleis1 = bSupportGfmGleis1;
                    bueDataprovider.SupportGfmGleis2 = bSupportGfmGleis2;
                    bueDataprovider.KmText = strKmText;
                    bueDataprovider.BueType1Nach2 = (BueType)bueType1Nach2;
                    bueDataprovider.BueType2Nach1 = (BueType)bueType2Nach1;
                    bueDataprovider.BueType3Nach4 = (BueType)bueType3Nach4;
                    bueDataprovider.BueType4Nach3 = (BueType)bueType4Nach3;
                    bueDataprovider.SchrankenTyp = schrankenType;

                    bue.Layercontrol = m_extctrl;
                    m_extctrl.AddControl(bue);
                    bue.DataProvider = bueDataprovider;

                    bue.EndInit();
                    ResumeLayout(false);
                }
                else
                {
                    // Same as the single-track MagnifyDisplay branch, but with the Berue one-track
                    // control.
                    var bue = new Bahnuebergang1GleisigBerue();
                    var bueDataprovider = new ESTW.Stellwerk.BueDataprovider();
                    bue.BeginInit();
                    SuspendLayout();

                    bue.Location = new Point(xPos, yPos);
                    bue.Name = id;
                    bue.OldLocation = new Point(0, 0);
                    bue.TabIndex = m_iTabIndex++;
                    bue.RotationAngle = winkel;
                    bue.Text = strName;
                    bue.MouseDown += MonitorbildEditor_MouseDown;
                    bue.MouseUp += MonitorbildEditor_MouseUp;
                    bue.MouseMove += MonitorbildEditor_MouseMove;
                    bue.PrePaint += MonitorbildEditor_UiBasePrePaint;

                    bueDataprovider.ConnectionPoints1 = points1;
                    bueDataprovider.ConnectionPoints2 = points2;
                    bueDataprovider.EstwStellbefehl = strEstwStellbefehl;
                    bueDataprovider.Stellbefehl = strStellbefehl;
                    bueDataprovider.StellbefehlGleis1 = strStellbefehlGleis1;
                    bueDataprovider.IsSelbstblockGleis1 = bIsSelbstblockGleis1;
                    bueDataprovider.SupportGfmGleis1 = bSupportGfmGleis1;
                    bueDataprovider.KmText = strKmText;
                    bueDataprovider.BueType1Nach2 = (BueType)bueType1Nach2;
                    bueDataprovider.BueType2Nach1 = (BueType)bueType2Nach1;
                    bueDataprovider.SchrankenTyp = schrankenType;

                    bue.Layercontrol = m_extctrl;
                    m_extctrl.AddControl(bue);
                    bue.DataProvider = bueDataprovider;

                    bue.EndInit();
                    ResumeLayout(false);
                }
            }
        }

        /// <summary>
        /// Adds a permission field for the MagnifyDisplay kind of image, using an Erlaubnisfeld.
        /// Its provider carries only the IsBhfBlock flag.
        /// </summary>
        private void AddLupeErlaubnisgruppe(string id, int xPos, int yPos, int winkel, string strName, bool isBhfBlock)
        {
            var erlaubnisgruppe = new Erlaubnisfeld();
            var erlaubnisgruppeDataprovider = new ESTW.ClientServerInterfaces.ESTWStellwerk.ErlaubnisfeldDataprovider();

            erlaubnisgruppe.BeginInit();
            SuspendLayout();

            erlaubnisgruppe.Location = new Point(xPos, yPos);
            erlaubnisgruppe.Name = id;
            erlaubnisgruppe.OldLocation = new Point(0, 0);
            erlaubnisgruppe.TabIndex = m_iTabIndex++;
            erlaubnisgruppe.RotationAngle = winkel;
            erlaubnisgruppe.Text = strName;
            erlaubnisgruppe.MouseDown += MonitorbildEditor_MouseDown;
            erlaubnisgruppe.MouseUp += MonitorbildEditor_MouseUp;
            erlaubnisgruppe.MouseMove += MonitorbildEditor_MouseMove;
            erlaubnisgruppe.PrePaint += MonitorbildEditor_UiBasePrePaint;

            // IsBhfBlock is the only setting passed to the permission field's provider.
            erlaubnisgruppeDataprovider.IsBhfBlock = isBhfBlock;

            erlaubnisgruppe.Layercontrol = m_extctrl;
            m_extctrl.AddControl(erlaubnisgruppe);
            erlaubnisgruppe.DataProvider = erlaubnisgruppeDataprovider;

            erlaubnisgruppe.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Adds a relay block using a Relaisblock control. The three flags decide whether the
        /// permission field, start field and end field parts are supported.
        /// </summary>
        private void AddLupeRelaisblockgruppe(string id, int xPos, int yPos, int winkel, string strName, bool showErlaubnisfeld, bool supportAnfangsfeld, bool supportEndfeld)
        {
            var relaisblockgruppe = new Relaisblock();
            var relaisblockgruppeDataprovider = new ESTW.ClientServerInterfaces.ESTWStellwerk.RelaisblockDataprovider();

            relaisblockgruppe.BeginInit();
            SuspendLayout();

            // The provider is filled before the control's properties are set. The order is
            // harmless because the provider is only attached after AddControl.
            relaisblockgruppeDataprovider.ShowErlaubnisfeld = showErlaubnisfeld;
            relaisblockgruppeDataprovider.SupportEndfeld = supportEndfeld;
            relaisblockgruppeDataprovider.SupportAnfangsfeld = supportAnfangsfeld;

            relaisblockgruppe.Location = new Point(xPos, yPos);
            relaisblockgruppe.Name = id;
            relaisblockgruppe.OldLocation = new Point(0, 0);
            relaisblockgruppe.TabIndex = m_iTabIndex++;
            relaisblockgruppe.RotationAngle = winkel;
            relaisblockgruppe.Text = strName;
            relaisblockgruppe.MouseDown += MonitorbildEditor_MouseDown;
            relaisblockgruppe.MouseUp += MonitorbildEditor_MouseUp;
            relaisblockgruppe.MouseMove += MonitorbildEditor_MouseMove;
            relaisblockgruppe.PrePaint += MonitorbildEditor_UiBasePrePaint;

            relaisblockgruppe.Layercontrol = m_extctrl;
            m_extctrl.AddControl(relaisblockgruppe);
            relaisblockgruppe.DataProvider = relaisblockgruppeDataprovider;

            relaisblockgruppe.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Same setup as AddLupeRelaisblockgruppe but with a RelaisblockBerue control. The two
        /// methods must be kept in step when the provider gets new settings.
        /// </summary>
        private void AddBerueRelaisblockgruppe(string id, int xPos, int yPos, int winkel, string strName, bool showErlaubnisfeld, bool supportAnfangsfeld, bool supportEndfeld)
        {
            var relaisblockgruppe = new RelaisblockBerue();
            var relaisblockgruppeDataprovider = new ESTW.ClientServerInterfaces.ESTWStellwerk.RelaisblockDataprovider();

            relaisblockgruppe.BeginInit();
            SuspendLayout();

            relaisblockgruppeDataprovider.ShowErlaubnisfeld = showErlaubnisfeld;
            relaisblockgruppeDataprovider.SupportEndfeld = supportEndfeld;
            relaisblockgruppeDataprovider.SupportAnfangsfeld = supportAnfangsfeld;

            relaisblockgruppe.Location = new Point(xPos, yPos);
            relaisblockgruppe.Name = id;
            relaisblockgruppe.OldLocation = new Point(0, 0);
            relaisblockgruppe.TabIndex = m_iTabIndex++;
            relaisblockgruppe.RotationAngle = winkel;
            relaisblockgruppe.Text = strName;
            relaisblockgruppe.MouseDown += MonitorbildEditor_MouseDown;
            relaisblockgruppe.MouseUp += MonitorbildEditor_MouseUp;
            relaisblockgruppe.MouseMove += MonitorbildEditor_MouseMove;
            relaisblockgruppe.PrePaint += MonitorbildEditor_UiBasePrePaint;

            relaisblockgruppe.Layercontrol = m_extctrl;
            m_extctrl.AddControl(relaisblockgruppe);
            relaisblockgruppe.DataProvider = relaisblockgruppeDataprovider;

            relaisblockgruppe.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Same setup as AddLupeErlaubnisgruppe but with an ErlaubnisfeldBerue control.
        /// </summary>
        private void AddBerueErlaubnisgruppe(string id, int xPos, int yPos, int winkel, string strName, bool isBhfBlock)
        {
            var erlaubnisgruppe = new ErlaubnisfeldBerue();
            var erlaubnisgruppeDataprovider = new ESTW.ClientServerInterfaces.ESTWStellwerk.ErlaubnisfeldDataprovider();

            erlaubnisgruppe.BeginInit();
            SuspendLayout();

            erlaubnisgruppe.Location = new Point(xPos, yPos);
            erlaubnisgruppe.Name = id;
            erlaubnisgruppe.OldLocation = new Point(0, 0);
            erlaubnisgruppe.TabIndex = m_iTabIndex++;
            erlaubnisgruppe.RotationAngle = winkel;
            erlaubnisgruppe.Text = strName;
            erlaubnisgruppe.MouseDown += MonitorbildEditor_MouseDown;
            erlaubnisgruppe.MouseUp += MonitorbildEditor_MouseUp;
            erlaubnisgruppe.MouseMove += MonitorbildEditor_MouseMove;
            erlaubnisgruppe.PrePaint += MonitorbildEditor_UiBasePrePaint;

            erlaubnisgruppeDataprovider.IsBhfBlock = isBhfBlock;

            erlaubnisgruppe.Layercontrol = m_extctrl;
            m_extctrl.AddControl(erlaubnisgruppe);
            erlaubnisgruppe.DataProvider = erlaubnisgruppeDataprovider;

            erlaubnisgruppe.EndInit();
            ResumeLayout(false);
        }

        /// <summary>
        /// Maps the mounting direction from the root data onto the display's MountDirection.
        /// </summary>
        private ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection GetMountDirectionFromEinbaurichtung(ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung)
        {
            // Both enums list the same directions in the same order from Undefined = 0 on
            // (Item1nach2 -> Mount_1nach2, Item3linksoben -> Mount_3linksoben, Pos1 -> Mount_Pos1), so
            // each value maps to the member at the same place.
            return (ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection)(int)einbaurichtung;
        }

        /// <summary>
        /// The inverse of GetMountDirectionFromEinbaurichtung, for storing a control's mount
        /// direction in the plan.
        /// </summary>
        private ESTWRootPrellbockgruppeEinbaurichtung GetEinbaurichtungFromMountDirection(ESTW.ClientServerInterfaces.ESTWStellwerk.MountDirection mountDirection)
        {
            // Both directions are plain integer casts, so a round trip returns the starting value.
            // A MountDirection with underlying value 2 becomes the Einbaurichtung with value 2 and
            // maps back to 2. C# enum casts do not check the value, so numbers outside the defined
            // members pass through unchanged.
            return (ESTWRootPrellbockgruppeEinbaurichtung)(int)mountDirection;
        }

        #endregion
    }
}
