/*
 * Builds one track-element control for the editor canvas and registers it with the shared layer
 * control m_extctrl. wgType picks the control class and data provider: a plain switch, a crossing,
 * a crossing switch, a three-way switch, a track lock or a turntable. Each branch sets the same
 * sequence: position, name, tab index, and (except the turntable) rotation and mount direction. It
 * then routes the control's mouse and pre-paint events to the form's handlers, fills the provider
 * from the caller's flags and point arrays, and adds the control to m_extctrl. Only after that is
 * the provider assigned, and initialization and layout are resumed.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using ESTW;
using ESTW.Stellwerk;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    using Point = System.Drawing.Point;

    public partial class MonitorbildEditor : Form, ESTW.ClientServerInterfaces.ESTWClient.IMonitorbildEditor
    {
        /// <summary>
        /// The four PointF arrays have no fixed meaning; each branch maps them to different
        /// provider slots, and some branches ignore some of them. For example, points4 is used only
        /// for crossings, crossing switches and three-way switches. Likewise, each branch reads
        /// only the flags that belong to it. A wgType matching none of the branches creates
        /// nothing, adds nothing to m_extctrl and leaves m_iTabIndex unchanged.
        /// </summary>
        private void AddLupeWeichenElement(string id, int xPos, int yPos,
             int winkel, ESTWRootWeichengruppeType wgType, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung, string strName,
             PointF[] points1, PointF[] points2, PointF[] points3, PointF[] points4, bool isAzGfm, bool isStrecke,
             KreuzungsweichenTyp crossingSwitchtype, int driveCount, string strStellbefehl,
             //Weiche
             bool supportGfmWeichenSpitze,   
             bool supportGfmWeichenVorSchenkelLinks,   
             bool supportGfmWeichenVorSchenkelRechts,
             bool supportGfmWeichenVorMittellage,  
             //Kreuzung
             bool supportGfmStrang1, 
             bool supportGfmStrang2, 
             bool supportGfmStrang3, 
             bool supportGfmStrang4,
             //Weiche
             bool showWeichenVorspitzeGfmSymbol,   
             bool showWeichenVorSchenkelLinksGfmSymbol,   
             bool showWeichenVorSchenkelRechtsGfmSymbol,
             bool showWeichenVorMittellageGfmSymbol,   
             //Kreuzung
             bool showWeichenVorSchenkel1GfmSymbol,  
             bool showWeichenVorSchenkel2GfmSymbol,  
             bool showWeichenVorSchenkel3GfmSymbol,  
             bool showWeichenVorSchenkel4GfmSymbol,
             EkwType ekwType
             )
        {
            // Plain switch: points1 becomes the tip, points2 the right leg and points3 the left
            // leg; points4 and the middle-position flags are not passed on.
            if (wgType == ESTWRootWeichengruppeType.Weiche)
            {
                // The control and its data provider are built separately and only joined near the
                // end of the branch, after the control has been added to m_extctrl.
                ESTW.WeichenGruppe currentWeg = new WeichenGruppe();
                WeichenDataprovider dp = new WeichenDataprovider();

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).BeginInit();
                // BeginInit and SuspendLayout open a batch of property changes; they are closed in
                // reverse order by EndInit and ResumeLayout at the end of the branch, and every
                // branch keeps that pairing.
                this.SuspendLayout();
                // 
                // currentWeg
                // 
                currentWeg.Location = new Point(xPos, yPos);
                // The id given by the caller becomes the control's Name.
                currentWeg.Name = id;
                currentWeg.OldLocation = new Point(0, 0);
                // Post-increment: the element takes the current counter and the shared field moves
                // on by one. With m_iTabIndex at 5, this element gets 5 and the next one 6.
                currentWeg.TabIndex = m_iTabIndex++;
                currentWeg.RotationAngle = winkel;
                // The placement direction from the input is converted by
                // GetMountDirectionFromEinbaurichtung; only the turntable branch skips this.
                currentWeg.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
                currentWeg.Text = strName;

                // All four handlers are the form's own methods, and every branch attaches the same
                // set, so input and pre-painting on any element type reach one shared code path.
                currentWeg.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
                currentWeg.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
                currentWeg.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
                currentWeg.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);

                // Only the left and right leg symbol and support flags plus the tip flags reach a
                // plain switch's provider.
                dp.IsAzGfm = isAzGfm;
                dp.IsStrecke = isStrecke;
                dp.SupportGfmWeichenSpitze = supportGfmWeichenSpitze;
                dp.SupportGfmWeichenVorSchenkelLinks = supportGfmWeichenVorSchenkelLinks;
                dp.SupportGfmWeichenVorSchenkelRechts = supportGfmWeichenVorSchenkelRechts;
                dp.ShowWeichenVorSchenkelLinksGfmSymbol = showWeichenVorSchenkelLinksGfmSymbol;
                dp.ShowWeichenVorSchenkelRechtsGfmSymbol = showWeichenVorSchenkelRechtsGfmSymbol;
                dp.ShowWeichenVorspitzeGfmSymbol = showWeichenVorspitzeGfmSymbol;

                // The caller's command string is copied to the provider in every branch, including
                // the turntable.
                dp.Stellbefehl = strStellbefehl;
                dp.WeichenVorspitze = points1;
                dp.WeichenVorSchenkelRechts = points2;
                dp.WeichenVorSchenkelLinks = points3;

                // 
                // currentWeg.Layercontrol
                // 
                currentWeg.Layercontrol = m_extctrl;
                // The element is registered with the layer control after it references that
                // control through Layercontrol, so both directions of the link exist before the
                // provider is attached.
                m_extctrl.AddControl(currentWeg);

                // The provider is assigned last, just before EndInit, so it is already in place
                // when initialization ends.
                currentWeg.DataProvider = dp;

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).EndInit();
                // ResumeLayout(false) ends the suspension without forcing an immediate layout
                // pass.
                this.ResumeLayout(false);
            }
            else if (wgType == ESTWRootWeichengruppeType.Kreuzung)
            {
                // A plain crossing uses the same control and provider classes as a crossing
                // switch; the two branches differ only in the drive count, the IsKreuzungsweiche
                // flag and which switch data reaches the provider.
                ESTW.Kreuzungsgruppe currentWeg = new Kreuzungsgruppe();
                KreuzungsDataprovider dp = new KreuzungsDataprovider();

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).BeginInit();
                this.SuspendLayout();
                // 
                // currentWeg
                // 
                currentWeg.Location = new Point(xPos, yPos);
                currentWeg.Name = id;
                currentWeg.OldLocation = new Point(0, 0);
                currentWeg.TabIndex = m_iTabIndex++;
                currentWeg.RotationAngle = winkel;
                // A plain crossing always gets type DKW with zero drives, so its control carries no
                // drives.
                currentWeg.CrossingSwitchtype = ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW;
                // The value written to the control stays 0 here, whatever driveCount the caller
                // passed.
                currentWeg.DriveCount = 0;
                currentWeg.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
                currentWeg.Text = strName;

                currentWeg.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
                currentWeg.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
                currentWeg.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
                currentWeg.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);

                dp.IsAzGfm = isAzGfm;
                dp.IsStrecke = isStrecke;
                dp.SupportGfmStrang1 = supportGfmStrang1;
                dp.SupportGfmStrang2 = supportGfmStrang2;
                dp.SupportGfmStrang3 = supportGfmStrang3;
                dp.SupportGfmStrang4 = supportGfmStrang4;

                dp.ShowWeichenVorSchenkel1GfmSymbol = showWeichenVorSchenkel1GfmSymbol;
                dp.ShowWeichenVorSchenkel2GfmSymbol = showWeichenVorSchenkel2GfmSymbol;
                dp.ShowWeichenVorSchenkel3GfmSymbol = showWeichenVorSchenkel3GfmSymbol;
                dp.ShowWeichenVorSchenkel4GfmSymbol = showWeichenVorSchenkel4GfmSymbol;

                dp.Stellbefehl = strStellbefehl;
                // Marks the provider as a plain crossing; crossingSwitchtype, ekwType and
                // driveCount are not passed on in this branch.
                dp.IsKreuzungsweiche = false;
                // points1 to points4 map in order to legs 1 to 4 of the crossing.
                dp.KreuzungVorSchenkel1 = points1;
                dp.KreuzungVorSchenkel2 = points2;
                dp.KreuzungVorSchenkel3 = points3;
                dp.KreuzungVorSchenkel4 = points4;

                // 
                // currentWeg.Layercontrol
                // 
                currentWeg.Layercontrol = m_extctrl;
                m_extctrl.AddControl(currentWeg);

                currentWeg.DataProvider = dp;

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).EndInit();
                this.ResumeLayout(false);
            }
            else if (wgType == ESTWRootWeichengruppeType.Kreuzungsweiche)
            {
                // Crossing switch: same setup as the plain crossing, but with drives and the
                // caller's switch data on the provider.
                ESTW.Kreuzungsgruppe currentWeg = new Kreuzungsgruppe();
                KreuzungsDataprovider dp = new KreuzungsDataprovider();

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).BeginInit();
                this.SuspendLayout();
                // 
                // currentWeg
                // 
                currentWeg.Location = new Point(xPos, yPos);
                currentWeg.Name = id;
                currentWeg.OldLocation = new Point(0, 0);
                currentWeg.TabIndex = m_iTabIndex++;
                currentWeg.RotationAngle = winkel;
                currentWeg.CrossingSwitchtype = ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW;
                // The control gets a fixed type DKW and a fixed count of 2 regardless of the
                // arguments. The caller's crossingSwitchtype and driveCount go only to the
                // provider below, so a caller passing 1 drive leaves the control at 2 and the
                // provider at 1.
                currentWeg.DriveCount = 2;
                currentWeg.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
                currentWeg.Text = strName;

                currentWeg.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
                currentWeg.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
                currentWeg.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
                currentWeg.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);

                dp.IsAzGfm = isAzGfm;
                dp.IsStrecke = isStrecke;
                dp.SupportGfmStrang1 = supportGfmStrang1;
                dp.SupportGfmStrang2 = supportGfmStrang2;
                dp.SupportGfmStrang3 = supportGfmStrang3;
                dp.SupportGfmStrang4 = supportGfmStrang4;

                dp.ShowWeichenVorSchenkel1GfmSymbol = showWeichenVorSchenkel1GfmSymbol;
                dp.ShowWeichenVorSchenkel2GfmSymbol = showWeichenVorSchenkel2GfmSymbol;
                dp.ShowWeichenVorSchenkel3GfmSymbol = showWeichenVorSchenkel3GfmSymbol;
                dp.ShowWeichenVorSchenkel4GfmSymbol = showWeichenVorSchenkel4GfmSymbol;

                dp.Stellbefehl = strStellbefehl;
                // Only this branch passes crossingSwitchtype, ekwType and driveCount on.
                dp.CrossingSwitchtype = crossingSwitchtype;
                dp.EkwTyp = ekwType;
                dp.DriveCount = driveCount;
                // Set to true here and to false in the plain crossing branch; this is the only
                // provider field that tells the two apart.
                dp.IsKreuzungsweiche = true;
                dp.KreuzungVorSchenkel1 = points1;
                dp.KreuzungVorSchenkel2 = points2;
                dp.KreuzungVorSchenkel3 = points3;
                dp.KreuzungVorSchenkel4 = points4;

                // 
                // currentWeg.Layercontrol
                // 
                currentWeg.Layercontrol = m_extctrl;
                m_extctrl.AddControl(currentWeg);

                currentWeg.DataProvider = dp;

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).EndInit();
                this.ResumeLayout(false);
            }
            else if (wgType == ESTWRootWeichengruppeType.Dreiwegeweiche)
            {
                // The three-way switch uses all four point arrays and all four switch support and
                // symbol flags, including the middle-position ones that the plain switch branch
                // ignores.
                ESTW.Dreiwegeweiche currentWeg = new Dreiwegeweiche();
                DreiwegeWeichenDataprovider dp = new DreiwegeWeichenDataprovider();

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).BeginInit();
                this.SuspendLayout();
                // 
                // currentWeg
                // 
                currentWeg.Location = new Point(xPos, yPos);
                currentWeg.Name = id;
                currentWeg.OldLocation = new Point(0, 0);
                currentWeg.TabIndex = m_iTabIndex++;
                currentWeg.RotationAngle = winkel;
                currentWeg.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
                currentWeg.Text = strName;

                currentWeg.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
                currentWeg.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
                currentWeg.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
                currentWeg.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);

                dp.IsAzGfm = isAzGfm;
                dp.IsStrecke = isStrecke;
                dp.SupportGfmWeichenSpitze = supportGfmWeichenSpitze;
                dp.SupportGfmWeichenVorSchenkelLinks = supportGfmWeichenVorSchenkelLinks;
                dp.SupportGfmWeichenVorSchenkelRechts = supportGfmWeichenVorSchenkelRechts;
                dp.SupportGfmWeichenVorMittellage = supportGfmWeichenVorMittellage;
                dp.ShowWeichenVorspitzeGfmSymbol = showWeichenVorspitzeGfmSymbol;
                dp.ShowWeichenVorSchenkelRechtsGfmSymbol = showWeichenVorSchenkelRechtsGfmSymbol;
                dp.ShowWeichenVorSchenkelLinksGfmSymbol = showWeichenVorSchenkelLinksGfmSymbol;
                dp.ShowWeichenVorMittellageGfmSymbol = showWeichenVorMittellageGfmSymbol;

                dp.Stellbefehl = strStellbefehl;
                dp.WeichenVorspitze = points1;
                dp.WeichenVorSchenkelRechts = points2;
                dp.WeichenVorSchenkelLinks = points3;
                // points4 is the middle position here; points1 to points3 keep the same mapping as
                // the plain switch.
                dp.WeichenVorMittellage = points4;

                // 
                // currentWeg.Layercontrol
                // 
                currentWeg.Layercontrol = m_extctrl;
                m_extctrl.AddControl(currentWeg);

                currentWeg.DataProvider = dp;

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).EndInit();
                this.ResumeLayout(false);
            }
            else if (wgType == ESTWRootWeichengruppeType.Gleissperre)
            {
                // The track lock has only two sections, so it reads just two of the switch flag
                // pairs and two point arrays, and sets no IsStrecke.
                ESTW.Gleissperre currentWeg = new Gleissperre();
                GsDataprovider dp = new GsDataprovider();

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).BeginInit();
                this.SuspendLayout();
                // 
                // currentWeg
                // 
                currentWeg.Location = new Point(xPos, yPos);
                currentWeg.Name = id;
                currentWeg.OldLocation = new Point(0, 0);
                currentWeg.TabIndex = m_iTabIndex++;
                currentWeg.RotationAngle = winkel;
                currentWeg.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
                currentWeg.Text = strName;

                currentWeg.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
                currentWeg.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
                currentWeg.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
                currentWeg.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);

                dp.IsAzGfm = isAzGfm;
                // The tip flags map to the lock's tip, while the middle-position flags, not the
                // leg flags, map to its straight section.
                dp.SupportGfmGsSpitze = supportGfmWeichenSpitze;
                dp.SupportGfmGsVorSchenkelGerade = supportGfmWeichenVorMittellage;
                dp.ShowGsVorSchenkelGeradeGfmSymbol = showWeichenVorMittellageGfmSymbol;
                dp.ShowGsVorspitzeGfmSymbol = showWeichenVorspitzeGfmSymbol;

                dp.Stellbefehl = strStellbefehl;
                // points2, which is the right leg for a switch, becomes the lock's straight
                // section; points3 and points4 are not used.
                dp.GsVorSchenkelGerade = points2;
                dp.GsVorspitze = points1;

                // 
                // currentWeg.Layercontrol
                // 
                currentWeg.Layercontrol = m_extctrl;
                m_extctrl.AddControl(currentWeg);

                currentWeg.DataProvider = dp;

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).EndInit();
                this.ResumeLayout(false);
            }
            else if (wgType == ESTWRootWeichengruppeType.Drehscheibe)
            {
                // The turntable reuses the plain switch provider but fills it with constants, so
                // only id, position, name and strStellbefehl come from the caller.
                ESTW.Drehscheibe currentWeg = new Drehscheibe();
                WeichenDataprovider dp = new WeichenDataprovider();

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).BeginInit();
                this.SuspendLayout();
                // 
                // currentWeg
                // 
                currentWeg.Location = new Point(xPos, yPos);
                currentWeg.Name = id;
                currentWeg.OldLocation = new Point(0, 0);
                currentWeg.TabIndex = m_iTabIndex++;
                // No RotationAngle or Mountdirection is set for the turntable, so winkel and
                // einbaurichtung have no effect in this branch.
                currentWeg.Text = strName;

                currentWeg.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
                currentWeg.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
                currentWeg.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
                currentWeg.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);

                // Every flag is forced to false whatever the caller passed.
                dp.IsAzGfm = false;
                dp.IsStrecke = false;
                dp.SupportGfmWeichenSpitze = false;
                dp.SupportGfmWeichenVorSchenkelLinks = false;
                dp.SupportGfmWeichenVorSchenkelRechts = false;
                dp.ShowWeichenVorSchenkelLinksGfmSymbol = false;
                dp.ShowWeichenVorSchenkelRechtsGfmSymbol = false;
                dp.ShowWeichenVorspitzeGfmSymbol = false;

                dp.Stellbefehl = strStellbefehl;
                // The point arrays are left null, so no leg geometry reaches the turntable
                // provider.
                dp.WeichenVorspitze = null;
                dp.WeichenVorSchenkelRechts = null;
                dp.WeichenVorSchenkelLinks = null;

                // 
                // currentWeg.Layercontrol
                // 
                currentWeg.Layercontrol = m_extctrl;
                m_extctrl.AddControl(currentWeg);

                currentWeg.DataProvider = dp;

                ((System.ComponentModel.ISupportInitialize)(currentWeg)).EndInit();
                // Closes the batch opened by SuspendLayout in this branch, as in all others.
                this.ResumeLayout(false);
            }
        }
    }
}
