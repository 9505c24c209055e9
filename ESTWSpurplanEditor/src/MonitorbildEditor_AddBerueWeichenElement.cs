/*
 * Builds and removes the interactive track elements placed on a Monitorbild in the editor. Each
 * add method follows one pattern. It creates a display control and a matching data provider, then
 * sets position, id, the next tab index, rotation and caption inside a BeginInit/EndInit and
 * SuspendLayout/ResumeLayout bracket. It then hooks the editor's mouse and PrePaint handlers,
 * fills the provider from the arguments, and registers the control with the shared layer control
 * m_extctrl before giving it the provider. Removal reverses this: RemoveLupenElement takes the
 * control out of m_extctrl (or out of the form's Controls for the id "LayerControl"), unhooks the
 * same handlers and clears the provider. RemoveMonitorbildWeichengruppe also drops the entry from
 * the matching Monitorbild in Form1.m_estwRoot and refreshes the views. All methods share
 * m_iTabIndex and m_extctrl with the rest of the partial class.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.Stellwerk;
using ESTWSpurplanEditor;



namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : System.Windows.Forms.Form, IMonitorbildEditor
    {
		/// <summary>
		/// Chooses one of six construction branches from wgType; any other value adds nothing and
		/// leaves m_iTabIndex unchanged. points1 to points4 and the many flags are shared by all
		/// branches, and each branch reads only the subset its provider uses. For example, Weiche
		/// uses points1 to points3, Dreiwegeweiche uses all four, Gleissperre uses points1 and
		/// points2, and Drehscheibe uses none. Every branch that runs ends with the control
		/// registered in m_extctrl and holding its provider.
		/// </summary>
		private void AddBerueWeichenElement(string id, int xPos, int yPos, int winkel, ESTWRootWeichengruppeType wgType, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung, string strName, System.Drawing.PointF[] points1, System.Drawing.PointF[] points2, System.Drawing.PointF[] points3, System.Drawing.PointF[] points4, bool isAzGfm, bool isStrecke, ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp crossingSwitchtype, int driveCount, string strStellbefehl, bool supportGfmWeichenSpitze, bool supportGfmWeichenVorSchenkelLinks, bool supportGfmWeichenVorSchenkelRechts, bool supportGfmWeichenVorMittellage, bool supportGfmStrang1, bool supportGfmStrang2, bool supportGfmStrang3, bool supportGfmStrang4, bool showWeichenVorspitzeGfmSymbol, bool showWeichenVorSchenkelLinksGfmSymbol, bool showWeichenVorSchenkelRechtsGfmSymbol, bool showWeichenVorMittellageGfmSymbol, bool showWeichenVorSchenkel1GfmSymbol, bool showWeichenVorSchenkel2GfmSymbol, bool showWeichenVorSchenkel3GfmSymbol, bool showWeichenVorSchenkel4GfmSymbol, ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType ekwType)
		{
			if (wgType == ESTWRootWeichengruppeType.Weiche)
			{
				// The control and its provider are created together, but the provider is assigned
				// only after the control has been added to m_extctrl further down.
				ESTW.WeichenGruppeBerue weichenGruppeBerue = new ESTW.WeichenGruppeBerue();
				ESTW.Stellwerk.WeichenDataprovider weichenDataprovider = new ESTW.Stellwerk.WeichenDataprovider();
				((System.ComponentModel.ISupportInitialize)(weichenGruppeBerue)).BeginInit();
				// BeginInit and SuspendLayout open a bracket that EndInit and ResumeLayout(false)
				// close at the end of the branch, so the property changes below are applied as one
				// batch. ResumeLayout(false) ends the suspension without forcing an immediate
				// layout pass.
				this.SuspendLayout();
				// 
				// weichenGruppeBerue
				// 
				weichenGruppeBerue.Location = new System.Drawing.Point(xPos, yPos);
				// The id becomes the control's Name; RemoveLupenElement later passes the same id
				// to m_extctrl.RemoveControl to find this element again.
				weichenGruppeBerue.Name = id;
				weichenGruppeBerue.OldLocation = new System.Drawing.Point(0, 0);
				// Post-increment hands out tab indices in creation order: if m_iTabIndex is 5,
				// this element gets 5 and the field becomes 6 for the next element added by any
				// method here.
				weichenGruppeBerue.TabIndex = m_iTabIndex++;
				weichenGruppeBerue.RotationAngle = winkel;
				// The einbaurichtung value from the data model is converted by
				// GetMountDirectionFromEinbaurichtung before it reaches the control.
				weichenGruppeBerue.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
				weichenGruppeBerue.Text = strName;
				// The element's mouse events are routed to the editor's MonitorbildEditor_Mouse*
				// handlers. RemoveLupenElement detaches exactly these three subscriptions plus
				// PrePaint, so any handler added here must also be removed there.
				weichenGruppeBerue.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
				weichenGruppeBerue.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
				weichenGruppeBerue.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
				// Every element built in this file raises PrePaint into the same handler, which
				// calls RemoveCrossCursor.
				weichenGruppeBerue.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
				// weichenDataprovider
				// 
				weichenDataprovider.IsAzGfm = isAzGfm;
				weichenDataprovider.IsStrecke = isStrecke;
				weichenDataprovider.SupportGfmWeichenSpitze = supportGfmWeichenSpitze;
				weichenDataprovider.SupportGfmWeichenVorSchenkelLinks = supportGfmWeichenVorSchenkelLinks;
				weichenDataprovider.SupportGfmWeichenVorSchenkelRechts = supportGfmWeichenVorSchenkelRechts;
				weichenDataprovider.Stellbefehl = strStellbefehl;
				// Point arrays map by position: points1 is the Vorspitze, points2 the right
				// Schenkel and points3 the left Schenkel. This branch sets no Show*GfmSymbol flag
				// and no Mittellage support, so those keep the provider's own defaults.
				weichenDataprovider.WeichenVorspitze = points1;
				weichenDataprovider.WeichenVorSchenkelRechts = points2;
				weichenDataprovider.WeichenVorSchenkelLinks = points3;
				// Weichengruppe
				// 
				weichenGruppeBerue.Layercontrol = m_extctrl;
				// Layercontrol is set and the control is registered before DataProvider is
				// assigned. Every add method in this file uses this same order.
				m_extctrl.AddControl(weichenGruppeBerue);
				weichenGruppeBerue.DataProvider = weichenDataprovider;
				((System.ComponentModel.ISupportInitialize)(weichenGruppeBerue)).EndInit();
				this.ResumeLayout(false);
			}
			else if (wgType == ESTWRootWeichengruppeType.Kreuzung)
			{
				ESTW.KreuzungsgruppeBerue kreuzungsgruppeBerue = new ESTW.KreuzungsgruppeBerue();
				ESTW.Stellwerk.KreuzungsDataprovider kreuzungsDataprovider = new ESTW.Stellwerk.KreuzungsDataprovider();
				((System.ComponentModel.ISupportInitialize)(kreuzungsgruppeBerue)).BeginInit();
				this.SuspendLayout();
				// 
				// kreuzungsgruppeBerue
				// 
				kreuzungsgruppeBerue.Location = new System.Drawing.Point(xPos, yPos);
				kreuzungsgruppeBerue.Name = id;
				kreuzungsgruppeBerue.OldLocation = new System.Drawing.Point(0, 0);
				kreuzungsgruppeBerue.TabIndex = m_iTabIndex++;
				kreuzungsgruppeBerue.RotationAngle = winkel;
				// A plain Kreuzung always gets CrossingSwitchtype DKW and DriveCount 0 on the
				// control. The crossingSwitchtype, driveCount and ekwType arguments are not read
				// in this branch.
				kreuzungsgruppeBerue.CrossingSwitchtype = ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW;
				kreuzungsgruppeBerue.DriveCount = 0;
				kreuzungsgruppeBerue.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
				kreuzungsgruppeBerue.Text = strName;
				kreuzungsgruppeBerue.MouseDown +=new MouseEventHandler(MonitorbildEditor_MouseDown);
				kreuzungsgruppeBerue.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
				kreuzungsgruppeBerue.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
				kreuzungsgruppeBerue.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
				// kreuzungsDataprovider
				// 
				kreuzungsDataprovider.IsAzGfm = isAzGfm;
				kreuzungsDataprovider.IsStrecke = isStrecke;
				// Strang and Schenkel flags map one to one by number, and points1 to points4
				// become KreuzungVorSchenkel1 to KreuzungVorSchenkel4.
				kreuzungsDataprovider.SupportGfmStrang1 = supportGfmStrang1;
				kreuzungsDataprovider.SupportGfmStrang2 = supportGfmStrang2;
				kreuzungsDataprovider.SupportGfmStrang3 = supportGfmStrang3;
				kreuzungsDataprovider.SupportGfmStrang4 = supportGfmStrang4;
				kreuzungsDataprovider.ShowWeichenVorSchenkel1GfmSymbol = showWeichenVorSchenkel1GfmSymbol;
				kreuzungsDataprovider.ShowWeichenVorSchenkel2GfmSymbol = showWeichenVorSchenkel2GfmSymbol;
				kreuzungsDataprovider.ShowWeichenVorSchenkel3GfmSymbol = showWeichenVorSchenkel3GfmSymbol;
				kreuzungsDataprovider.ShowWeichenVorSchenkel4GfmSymbol = showWeichenVorSchenkel4GfmSymbol;
				kreuzungsDataprovider.Stellbefehl = strStellbefehl;
				// IsKreuzungsweiche false marks this provider as a plain crossing; the
				// Kreuzungsweiche branch uses the same control and provider classes with this flag
				// set to true.
				kreuzungsDataprovider.IsKreuzungsweiche = false;
				kreuzungsDataprovider.KreuzungVorSchenkel1 = points1;
				kreuzungsDataprovider.KreuzungVorSchenkel2 = points2;
				kreuzungsDataprovider.KreuzungVorSchenkel3 = points3;
				kreuzungsDataprovider.KreuzungVorSchenkel4 = points4;
				// 
				// Kreuzungsgruppe
				// 
				kreuzungsgruppeBerue.Layercontrol = m_extctrl;
				m_extctrl.AddControl(kreuzungsgruppeBerue);
				kreuzungsgruppeBerue.DataProvider = kreuzungsDataprovider;
				((System.ComponentModel.ISupportInitialize)(kreuzungsgruppeBerue)).EndInit();
				this.ResumeLayout(false);
			}
			else if (wgType == ESTWRootWeichengruppeType.Kreuzungsweiche)
			{
				ESTW.KreuzungsgruppeBerue kreuzungsgruppeBerue = new ESTW.KreuzungsgruppeBerue();
				ESTW.Stellwerk.KreuzungsDataprovider kreuzungsDataprovider = new ESTW.Stellwerk.KreuzungsDataprovider();
				((System.ComponentModel.ISupportInitialize)(kreuzungsgruppeBerue)).BeginInit();
				this.SuspendLayout();
				// 
				// kreuzungsgruppeBerue
				// 
				kreuzungsgruppeBerue.Location = new System.Drawing.Point(xPos, yPos);
				kreuzungsgruppeBerue.Name = id;
				kreuzungsgruppeBerue.OldLocation = new System.Drawing.Point(0, 0);
				kreuzungsgruppeBerue.TabIndex = m_iTabIndex++;
				kreuzungsgruppeBerue.RotationAngle = winkel;
				// The control is fixed to DKW with DriveCount 2, while the provider receives the
				// caller's crossingSwitchtype, ekwType and driveCount. The two can therefore
				// differ: with driveCount 4, the control holds 2 and the provider holds 4.
				kreuzungsgruppeBerue.CrossingSwitchtype = ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW;
				kreuzungsgruppeBerue.DriveCount = 2;
				kreuzungsgruppeBerue.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
				kreuzungsgruppeBerue.Text = strName;
				kreuzungsgruppeBerue.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
				kreuzungsgruppeBerue.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
				kreuzungsgruppeBerue.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
				kreuzungsgruppeBerue.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
				// kreuzungsDataprovider
				// 
				kreuzungsDataprovider.IsAzGfm = isAzGfm;
				kreuzungsDataprovider.IsStrecke = isStrecke;
				kreuzungsDataprovider.SupportGfmStrang1 = supportGfmStrang1;
				kreuzungsDataprovider.SupportGfmStrang2 = supportGfmStrang2;
				kreuzungsDataprovider.SupportGfmStrang3 = supportGfmStrang3;
				kreuzungsDataprovider.SupportGfmStrang4 = supportGfmStrang4;
				kreuzungsDataprovider.ShowWeichenVorSchenkel1GfmSymbol = showWeichenVorSchenkel1GfmSymbol;
				kreuzungsDataprovider.ShowWeichenVorSchenkel2GfmSymbol = showWeichenVorSchenkel2GfmSymbol;
				kreuzungsDataprovider.ShowWeichenVorSchenkel3GfmSymbol = showWeichenVorSchenkel3GfmSymbol;
				kreuzungsDataprovider.ShowWeichenVorSchenkel4GfmSymbol = showWeichenVorSchenkel4GfmSymbol;
				kreuzungsDataprovider.Stellbefehl = strStellbefehl;
				kreuzungsDataprovider.CrossingSwitchtype = crossingSwitchtype;
				kreuzungsDataprovider.EkwTyp = ekwType;
				kreuzungsDataprovider.DriveCount = driveCount;
				// This flag is the provider-side difference from the plain Kreuzung branch, which
				// otherwise copies the same Strang, Show and point settings.
				kreuzungsDataprovider.IsKreuzungsweiche = true;
				kreuzungsDataprovider.KreuzungVorSchenkel1 = points1;
				kreuzungsDataprovider.KreuzungVorSchenkel2 = points2;
				kreuzungsDataprovider.KreuzungVorSchenkel3 = points3;
				kreuzungsDataprovider.KreuzungVorSchenkel4 = points4;
				// 
				// Kreuzungsgruppe
				// 
				kreuzungsgruppeBerue.Layercontrol = m_extctrl;
				m_extctrl.AddControl(kreuzungsgruppeBerue);
				kreuzungsgruppeBerue.DataProvider = kreuzungsDataprovider;
				((System.ComponentModel.ISupportInitialize)(kreuzungsgruppeBerue)).EndInit();
				this.ResumeLayout(false);
			}
			else if (wgType == ESTWRootWeichengruppeType.Dreiwegeweiche)
			{
				// Only this branch reads supportGfmWeichenVorMittellage and
				// showWeichenVorMittellageGfmSymbol as Mittellage settings of a switch, and it
				// assigns points4 to WeichenVorMittellage.
				ESTW.DreiwegeweicheBerue dreiwegeweicheBerue = new ESTW.DreiwegeweicheBerue();
				ESTW.Stellwerk.DreiwegeWeichenDataprovider dreiwegeWeichenDataprovider = new ESTW.Stellwerk.DreiwegeWeichenDataprovider();
				((System.ComponentModel.ISupportInitialize)(dreiwegeweicheBerue)).BeginInit();
				this.SuspendLayout();
				// 
				// weichenGruppeBerue
				// 
				dreiwegeweicheBerue.Location = new System.Drawing.Point(xPos, yPos);
				dreiwegeweicheBerue.Name = id;
				dreiwegeweicheBerue.OldLocation = new System.Drawing.Point(0, 0);
				dreiwegeweicheBerue.TabIndex = m_iTabIndex++;
				dreiwegeweicheBerue.RotationAngle = winkel;
				dreiwegeweicheBerue.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
				dreiwegeweicheBerue.Text = strName;
				dreiwegeweicheBerue.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
				dreiwegeweicheBerue.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
				dreiwegeweicheBerue.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
				dreiwegeweicheBerue.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
				// weichenDataprovider
				// 
				dreiwegeWeichenDataprovider.IsAzGfm = isAzGfm;
				dreiwegeWeichenDataprovider.IsStrecke = isStrecke;
				dreiwegeWeichenDataprovider.SupportGfmWeichenSpitze = supportGfmWeichenSpitze;
				dreiwegeWeichenDataprovider.SupportGfmWeichenVorSchenkelLinks = supportGfmWeichenVorSchenkelLinks;
				dreiwegeWeichenDataprovider.SupportGfmWeichenVorSchenkelRechts = supportGfmWeichenVorSchenkelRechts;
				dreiwegeWeichenDataprovider.SupportGfmWeichenVorMittellage = supportGfmWeichenVorMittellage;
				dreiwegeWeichenDataprovider.ShowWeichenVorspitzeGfmSymbol = showWeichenVorspitzeGfmSymbol;
				dreiwegeWeichenDataprovider.ShowWeichenVorSchenkelRechtsGfmSymbol = showWeichenVorSchenkelRechtsGfmSymbol;
				dreiwegeWeichenDataprovider.ShowWeichenVorSchenkelLinksGfmSymbol = showWeichenVorSchenkelLinksGfmSymbol;
				dreiwegeWeichenDataprovider.ShowWeichenVorMittellageGfmSymbol = showWeichenVorMittellageGfmSymbol;
				dreiwegeWeichenDataprovider.Stellbefehl = strStellbefehl;
				// Points map like the Weiche branch, with points4 added: points1 is the Vorspitze,
				// points2 the right Schenkel, points3 the left Schenkel and points4 the
				// Mittellage.
				dreiwegeWeichenDataprovider.WeichenVorspitze = points1;
				dreiwegeWeichenDataprovider.WeichenVorSchenkelRechts = points2;
				dreiwegeWeichenDataprovider.WeichenVorSchenkelLinks = points3;
				dreiwegeWeichenDataprovider.WeichenVorMittellage = points4;
				// 
				// Weichengruppe
				// 
				dreiwegeweicheBerue.Layercontrol = m_extctrl;
				m_extctrl.AddControl(dreiwegeweicheBerue);
				dreiwegeweicheBerue.DataProvider = dreiwegeWeichenDataprovider;
				((System.ComponentModel.ISupportInitialize)(dreiwegeweicheBerue)).EndInit();
				this.ResumeLayout(false);
			}
			else if (wgType == ESTWRootWeichengruppeType.Gleissperre)
			{
				ESTW.GleissperreBerue gleissperreBerue = new ESTW.GleissperreBerue();
				ESTW.Stellwerk.GsDataprovider gsDataprovider = new ESTW.Stellwerk.GsDataprovider();
				((System.ComponentModel.ISupportInitialize)(gleissperreBerue)).BeginInit();
				this.SuspendLayout();
				// 
				// gleissperreBerue
				// 
				gleissperreBerue.Location = new System.Drawing.Point(xPos, yPos);
				gleissperreBerue.Name = id;
				gleissperreBerue.OldLocation = new System.Drawing.Point(0, 0);
				gleissperreBerue.TabIndex = m_iTabIndex++;
				gleissperreBerue.RotationAngle = winkel;
				gleissperreBerue.Mountdirection = GetMountDirectionFromEinbaurichtung(einbaurichtung);
				gleissperreBerue.Text = strName;
				gleissperreBerue.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
				gleissperreBerue.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
				gleissperreBerue.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
				gleissperreBerue.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
				// gsDataprovider
				// 
				gsDataprovider.IsAzGfm = isAzGfm;
				// Switch-named arguments are reused for the Gleissperre. The Spitze support and
				// the Vorspitze symbol come from the Weichen flags. The straight-Schenkel support
				// and symbol come from the Mittellage flags. isStrecke is not read here.
				gsDataprovider.SupportGfmGsSpitze = supportGfmWeichenSpitze;
				gsDataprovider.SupportGfmGsVorSchenkelGerade = supportGfmWeichenVorMittellage;
				gsDataprovider.ShowGsVorSchenkelGeradeGfmSymbol = showWeichenVorMittellageGfmSymbol;
				gsDataprovider.ShowGsVorspitzeGfmSymbol = showWeichenVorspitzeGfmSymbol;
				gsDataprovider.Stellbefehl = strStellbefehl;
				// points2 becomes the straight Schenkel and points1 the Vorspitze; points3 and
				// points4 are ignored.
				gsDataprovider.GsVorSchenkelGerade = points2;
				gsDataprovider.GsVorspitze = points1;
				// 
				// Gleissperre
				// 
				gleissperreBerue.Layercontrol = m_extctrl;
				m_extctrl.AddControl(gleissperreBerue);
				gleissperreBerue.DataProvider = gsDataprovider;
				((System.ComponentModel.ISupportInitialize)(gleissperreBerue)).EndInit();
				this.ResumeLayout(false);
			}
			else if (wgType == ESTWRootWeichengruppeType.Drehscheibe)
			{
				// A Drehscheibe gets no RotationAngle and no Mountdirection, so winkel and
				// einbaurichtung are not read in this branch.
				ESTW.Drehscheibe drehscheibe = new ESTW.Drehscheibe();
				ESTW.Stellwerk.WeichenDataprovider weichenDataprovider = new ESTW.Stellwerk.WeichenDataprovider();
				((System.ComponentModel.ISupportInitialize)(drehscheibe)).BeginInit();
				this.SuspendLayout();
				// 
				// drehscheibe
				// 
				drehscheibe.Location = new System.Drawing.Point(xPos, yPos);
				drehscheibe.Name = id;
				drehscheibe.OldLocation = new System.Drawing.Point(0, 0);
				drehscheibe.TabIndex = m_iTabIndex++;
				drehscheibe.Text = strName;
				drehscheibe.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
				drehscheibe.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
				drehscheibe.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
				drehscheibe.PrePaint += new System.Windows.Forms.PaintEventHandler(this.MonitorbildEditor_UiBasePrePaint);
				// weichenDataprovider
				// 
				weichenDataprovider.IsAzGfm = false;
				weichenDataprovider.IsStrecke = false;
				weichenDataprovider.SupportGfmWeichenSpitze = false;
				weichenDataprovider.SupportGfmWeichenVorSchenkelLinks = false;
				weichenDataprovider.SupportGfmWeichenVorSchenkelRechts = false;
				weichenDataprovider.ShowWeichenVorSchenkelLinksGfmSymbol = false;
				weichenDataprovider.ShowWeichenVorSchenkelRechtsGfmSymbol = false;
				weichenDataprovider.ShowWeichenVorspitzeGfmSymbol = false;
				weichenDataprovider.Stellbefehl = strStellbefehl;
				weichenDataprovider.WeichenVorspitze = null;
				weichenDataprovider.WeichenVorSchenkelRechts = null;
				weichenDataprovider.WeichenVorSchenkelLinks = null;
				// 
				// Drehscheibe
				// 
				drehscheibe.Layercontrol = m_extctrl;
				m_extctrl.AddControl(drehscheibe);
				drehscheibe.DataProvider = weichenDataprovider;
				((System.ComponentModel.ISupportInitialize)(drehscheibe)).EndInit();
				this.ResumeLayout(false);
			}
		}

		/// <summary>
		/// Runs whenever an element added by this file raises PrePaint; it ignores sender and event
		/// args and only calls RemoveCrossCursor.
		/// </summary>
		private void MonitorbildEditor_UiBasePrePaint(object sender, PaintEventArgs e)
		{
			RemoveCrossCursor();
		}

        /// <summary>
        /// Removes a Weichengruppe element from the editor view and from the data model, then
        /// refreshes the Monitorbild views.
        /// </summary>
        public void RemoveMonitorbildWeichengruppe(string id)
        {
            // The view is updated first. The boolean result is ignored, so the model removal below
            // still runs when no control with this id was found.
            RemoveLupenElement(id);

            ESTWRootMonitorbild monitorbild = null;
            // The Monitorbild is chosen by the prefix of MonitorbildID. An id starting with
            // neither "LB" nor "BB" leaves monitorbild null, and only the view removal and the
            // refresh take place.
            if (MonitorbildID.StartsWith("LB"))
            {
                // Both prefix branches look up the index with FindBerueLupenbild and use it to
                // index Form1.m_estwRoot.AllMonitorbilder.
                int idx = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);

                monitorbild = Form1.m_estwRoot.AllMonitorbilder[idx];
            }
            else if (MonitorbildID.StartsWith("BB"))
            {
                int idx = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);

                monitorbild = Form1.m_estwRoot.AllMonitorbilder[idx];
            }


            if (monitorbild != null)
            {
                monitorbild.RemoveMonitorbildWeichengruppe(id);
            }


            // The views are refreshed after the model change, and m_extctrl is invalidated so the
            // layer control repaints without the removed element.
            MainForm.UpdateMonitorbilder();

            m_extctrl.Invalidate();
        }

        /// <summary>
        /// Returns true when a control was taken out of the form or out of m_extctrl, and false
        /// when nothing matched the id.
        /// </summary>
        public bool RemoveLupenElement(string id)
        {
            // The project is flagged as changed before any lookup, so it counts as modified even
            // when this method returns false.
            Form1.EstwChanged = true;

			// The id "LayerControl" is handled apart: it is searched among the form's own Controls
			// rather than inside m_extctrl.
			if (id == "LayerControl")
			{
				// Find with searchAllChildren false looks only at direct children. The control is
				// removed only when exactly one match exists; zero or several matches return false
				// and nothing changes.
				Control[] arr = Controls.Find(id, false);
				if (arr.Length == 1)
				{
					arr[0].MouseDown -= MonitorbildEditor_MouseDown;
					arr[0].MouseUp -= MonitorbildEditor_MouseUp;
					arr[0].MouseMove -= MonitorbildEditor_MouseMove;
					// Only a UiBase carries PrePaint and DataProvider, so any other control found
					// here only has its three mouse handlers detached.
					if (arr[0] is UiBase) 
					{
						((UiBase)arr[0]).PrePaint -= MonitorbildEditor_UiBasePrePaint;
						((UiBase)arr[0]).DataProvider = null;
                    }
					Controls.Remove(arr[0]);
					return true;
				}

				return false;
			}
			
			// Every other id goes through m_extctrl.RemoveControl, which yields the removed UiBase
			// or null when no element has that id.
			UiBase removedControl = m_extctrl.RemoveControl(id);
			if (removedControl != null)
			{
				// These unsubscriptions mirror the subscriptions made in the add methods, so a
				// removed element no longer calls into the editor's handlers.
				removedControl.MouseDown -= MonitorbildEditor_MouseDown;
				removedControl.MouseUp -= MonitorbildEditor_MouseUp;
				removedControl.MouseMove -= MonitorbildEditor_MouseMove;
				removedControl.PrePaint -= MonitorbildEditor_UiBasePrePaint;
                // Clearing DataProvider drops the removed control's link to the provider object it
                // was given when it was added.
                removedControl.DataProvider = null;

                // For ids starting with "BLG", RemoveControl is called a second time with the same
                // id, and any control it returns is detached in the same way as the first.
                if (id.StartsWith("BLG"))
				{
					UiBase removedControlBLG = m_extctrl.RemoveControl(id);
					if (removedControlBLG != null)
					{
						removedControlBLG.MouseDown -= MonitorbildEditor_MouseDown;
						removedControlBLG.MouseUp -= MonitorbildEditor_MouseUp;
						removedControlBLG.MouseMove -= MonitorbildEditor_MouseMove;
						removedControlBLG.PrePaint -= MonitorbildEditor_UiBasePrePaint;
                        removedControlBLG.DataProvider = null;
                    }
				}
				return true;
			}
			
			return false;
        }

        /// <summary>
        /// Adds a RangierstrStartZielOhneSignal with a SperrsignalDataprovider. Apart from
        /// position, rotation, name and isLinksVomGleis, every provider setting is fixed here. For
        /// example, IsZugstrasseZielAllowed and SupportKennlicht are always true, and ElokSchutz,
        /// Mittelweichen start, Gruppenausfahrt, Zugdeckungssignal and coloured text field are
        /// always false.
        /// </summary>
        private void AddLupeRgStartOhneSignalElement(string id, int xPos, int yPos, int winkel, string strName, bool isLinksVomGleis)
		{
			RangierstrStartZielOhneSignal rgstartOhneSignal = new RangierstrStartZielOhneSignal();
			SperrsignalDataprovider sperrsignalDataprovider = new SperrsignalDataprovider();
			((System.ComponentModel.ISupportInitialize)(rgstartOhneSignal)).BeginInit();
			this.SuspendLayout();
			// 
			// rgstartOhneSignal
			// 
			rgstartOhneSignal.Location = new System.Drawing.Point(xPos, yPos);
			rgstartOhneSignal.Name = id;
			rgstartOhneSignal.OldLocation = new System.Drawing.Point(0, 0);
			rgstartOhneSignal.TabIndex = m_iTabIndex++;
			rgstartOhneSignal.RotationAngle = winkel;
			rgstartOhneSignal.Text = strName;
			rgstartOhneSignal.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
			rgstartOhneSignal.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
			rgstartOhneSignal.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
			rgstartOhneSignal.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
			// 
			// sperrsignalDataprovider
			// 
			sperrsignalDataprovider.IsElokSchutz = false;
			sperrsignalDataprovider.IsMittelweichenStart = false;
			sperrsignalDataprovider.IsZugstrasseZielAllowed = true;
			sperrsignalDataprovider.IsLinksVomGleis = isLinksVomGleis;
			sperrsignalDataprovider.Stellbefehl = "";
			sperrsignalDataprovider.SupportKennlicht = true;
			sperrsignalDataprovider.IsGruppenAusfahrt = false;
			sperrsignalDataprovider.IsZugdeckungssignal = false;
			sperrsignalDataprovider.ColoredTextfield = false;
			// 
			// Layercontrol
			// 
			rgstartOhneSignal.Layercontrol = m_extctrl;
			m_extctrl.AddControl(rgstartOhneSignal);
			rgstartOhneSignal.DataProvider = sperrsignalDataprovider;
			((System.ComponentModel.ISupportInitialize)(rgstartOhneSignal)).EndInit();
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Same construction and fixed provider settings as AddLupeRgStartOhneSignalElement; only
        /// the control class, RangierstrStartZielOhneSignalBerue, differs.
        /// </summary>
        private void AddBerueRgStartOhneSignalElement(string id, int xPos, int yPos, int winkel, string strName, bool isLinksVomGleis)
		{
			RangierstrStartZielOhneSignalBerue rgstartOhneSignal = new RangierstrStartZielOhneSignalBerue();
			SperrsignalDataprovider sperrsignalDataprovider = new SperrsignalDataprovider();
			((System.ComponentModel.ISupportInitialize)(rgstartOhneSignal)).BeginInit();
			this.SuspendLayout();
			// 
			// rgstartOhneSignal
			// 
			rgstartOhneSignal.Location = new System.Drawing.Point(xPos, yPos);
			rgstartOhneSignal.Name = id;
			rgstartOhneSignal.OldLocation = new System.Drawing.Point(0, 0);
			rgstartOhneSignal.TabIndex = m_iTabIndex++;
			rgstartOhneSignal.RotationAngle = winkel;
			rgstartOhneSignal.Text = strName;
			rgstartOhneSignal.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
			rgstartOhneSignal.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
			rgstartOhneSignal.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
			rgstartOhneSignal.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
			// 
			// sperrsignalDataprovider
			// 
			sperrsignalDataprovider.IsElokSchutz = false;
			sperrsignalDataprovider.IsMittelweichenStart = false;
			sperrsignalDataprovider.IsZugstrasseZielAllowed = true;
			sperrsignalDataprovider.IsLinksVomGleis = isLinksVomGleis;
			sperrsignalDataprovider.Stellbefehl = "";
			sperrsignalDataprovider.SupportKennlicht = true;
			sperrsignalDataprovider.IsGruppenAusfahrt = false;
			sperrsignalDataprovider.IsZugdeckungssignal = false;
			sperrsignalDataprovider.ColoredTextfield = false;
			// 
			// Layercontrol
			// 
			rgstartOhneSignal.Layercontrol = m_extctrl;
			m_extctrl.AddControl(rgstartOhneSignal);
			rgstartOhneSignal.DataProvider = sperrsignalDataprovider;
			((System.ComponentModel.ISupportInitialize)(rgstartOhneSignal)).EndInit();
			this.ResumeLayout(false);
		}

        /// <summary>
        /// Adds a ZugstrStartZielOhneSignal backed by a HauptsperrsignalDataprovider. Some settings
        /// are fixed by this method: the provider never acts as Hauptsperr-, Selbstblock- or
        /// Zentralblocksignal and supports no Ersatz-, Kennlicht- or Vorsichtsignal. The remaining
        /// flags, the Stellbefehl and the SupportSb and SupportZl options come from the caller.
        /// </summary>
        private void AddLupeZugStartOhneSignalElement(string id, int xPos, int yPos, int winkel, string strName, bool bColoredTextField, bool isElokSchutz, bool isZugstrasseZielAllowed, bool isMittelweichenStart, string strStellbefehl, bool supportSb, bool supportZl, bool isLinksVomGleis, bool isBluemOkZustand)
		{
			ESTW.ZugstrStartZielOhneSignal zugstrOhneSignal = new ESTW.ZugstrStartZielOhneSignal();
			ESTW.Stellwerk.HauptsperrsignalDataprovider hauptsperrsignalDataprovider =
				new ESTW.Stellwerk.HauptsperrsignalDataprovider();
			((System.ComponentModel.ISupportInitialize)(zugstrOhneSignal)).BeginInit();
			this.SuspendLayout();
			// 
			// zugstrOhneSignal
			// 
			zugstrOhneSignal.Location = new System.Drawing.Point(xPos, yPos);
			zugstrOhneSignal.Name = id;
			zugstrOhneSignal.OldLocation = new System.Drawing.Point(0, 0);
			zugstrOhneSignal.TabIndex = m_iTabIndex++;
			zugstrOhneSignal.RotationAngle = winkel;
			zugstrOhneSignal.Text = strName;
			zugstrOhneSignal.MouseDown += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseDown);
			zugstrOhneSignal.MouseUp += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseUp);
			zugstrOhneSignal.MouseMove += new System.Windows.Forms.MouseEventHandler(MonitorbildEditor_MouseMove);
			zugstrOhneSignal.PrePaint += new System.Windows.Forms.PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
			// ColoredTextfield is set on the control here, unlike the Rangier variants, where the
			// provider's ColoredTextfield is always false.
			zugstrOhneSignal.ColoredTextfield = bColoredTextField;
			// IsBluemOkZustand is set only when both flags are true. With bColoredTextField false
			// and isBluemOkZustand true, the property is not touched and keeps the control's
			// default.
			if (bColoredTextField && isBluemOkZustand)
			{
				zugstrOhneSignal.IsBluemOkZustand = true;
			}
			// On the control, IsMittelweichenStartStellbar is always true. The provider's
			// IsMittelweichenStart, set below, follows the caller's isMittelweichenStart.
			zugstrOhneSignal.IsMittelweichenStartStellbar = true;
			// 
			// hauptsperrsignalDataprovider
			// 
			hauptsperrsignalDataprovider.IsElokSchutz = isElokSchutz;
			// Fixed false values, so this element is never treated as a Hauptsperrsignal,
			// Selbstblocksignal or Zentralblocksignal.
			hauptsperrsignalDataprovider.IsHauptsperrsignal = false;
			hauptsperrsignalDataprovider.IsMittelweichenStart = isMittelweichenStart;
			hauptsperrsignalDataprovider.IsSelbstBlocksignal = false;
			hauptsperrsignalDataprovider.IsZentralBlocksignal = false;
			hauptsperrsignalDataprovider.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
			hauptsperrsignalDataprovider.IsLinksVomGleis = isLinksVomGleis;
			hauptsperrsignalDataprovider.Stellbefehl = strStellbefehl;
			// Ersatzsignal, Kennlicht and Vorsichtsignal support is always off for this element.
			// Sb and Zl support depend on the supportSb and supportZl arguments.
			hauptsperrsignalDataprovider.SupportErsatzsignal = false;
			hauptsperrsignalDataprovider.SupportKennlicht = false;
			hauptsperrsignalDataprovider.SupportSb = supportSb;
			hauptsperrsignalDataprovider.SupportVorsichtsignal = false;
			hauptsperrsignalDataprovider.SupportZl = supportZl;
			// 
			// Layercontrol
			// 
			zugstrOhneSignal.Layercontrol = m_extctrl;
			// As in the other add methods, the control is registered in m_extctrl before its
			// provider is attached and the init bracket is closed.
			m_extctrl.AddControl(zugstrOhneSignal);
			zugstrOhneSignal.DataProvider = hauptsperrsignalDataprovider;
			((System.ComponentModel.ISupportInitialize)(zugstrOhneSignal)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
