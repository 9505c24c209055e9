/*
 * Places signal elements on the editor's layer control, turning a signal group type, a position, a
 * rotation angle and a set of flags into a display control plus a data provider that holds the
 * flags. AddLupeSignalElement has one branch per signal group type, and each branch picks its own
 * control class, initial symbol and the flags it copies or forces. AddBerueSignalElement maps only
 * main signals and Lichtsperrsignal to start/target field controls and then runs one shared setup
 * tail. Both methods take tab indexes from the shared m_iTabIndex counter and wire the element's
 * mouse and PrePaint events to the form's handlers. Both also keep one order: BeginInit and
 * SuspendLayout, then properties, then Layercontrol and AddControl on m_extctrl, then
 * DataProvider, then EndInit and ResumeLayout(false). A type that a method does not handle adds
 * nothing and leaves the counter untouched.
 */
namespace ESTWSpurplanEditor
{
    using ESTW;
    using ESTW.ClientServerInterfaces.ESTWStellwerk;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class MonitorbildEditor : Form, ESTW.ClientServerInterfaces.ESTWClient.IMonitorbildEditor
    {
        /// <summary>
        /// Builds the Lupe element for one signal through an if/else chain on sgType; the first
        /// matching branch creates the control and provider, and a type matched by no branch falls
        /// through, so nothing is added. The flag parameters are filtered per branch: some branches
        /// copy them, some force fixed values, and some ignore them. isGruppenAusfahrt and
        /// isZugdeckungssignal are read only by the Lichtsperrsignal branch.
        /// </summary>
        private void AddLupeSignalElement(string id, int xPos, int yPos, int winkel, ESTWRootSignalgruppeType sgType, string strName, bool isHauptsperrsignal, bool supportKennlicht, string strStellbefehl, bool isElokSchutz,bool isMittelweichenStart, bool isSelbstBlocksignal, bool isZentralBlocksignal, bool isZugstrasseZielAllowed, bool supportErsatzsignal, bool supportSb, bool supportZl, bool supportVorsichtsignal, bool isGruppenAusfahrt, bool isZugdeckungssignal, bool isLinksVomGleis)
        {
            // Ks main signal: a KsSignal control with a KsSignalDataprovider that receives every
            // main-signal flag exactly as the caller passed it.
            if (sgType == ESTWRootSignalgruppeType.KSsignal)
            {
                KsSignal mybuffer = new KsSignal();
                ESTW.Stellwerk.KsSignalDataprovider signaldata = new ESTW.Stellwerk.KsSignalDataprovider();
                // BeginInit and SuspendLayout open the setup, and the branch closes it with
                // EndInit and ResumeLayout(false), so a change to the steps between them must keep
                // that pairing.
                mybuffer.BeginInit();
                SuspendLayout();
                // The position is used exactly as given; this method does not snap, clamp or check
                // it against the layer bounds.
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                // A new element starts with OldLocation at the origin, not at its real position.
                mybuffer.OldLocation = new Point(0, 0);
                // Post-increment hands out the counter's current value and then advances it, so
                // with m_iTabIndex at 7 this element gets TabIndex 7 and the next element gets 8.
                mybuffer.TabIndex = m_iTabIndex++;
                // winkel goes into RotationAngle unchanged, with no range check or normalisation
                // here.
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                // Every element routes its mouse events to the same three form handlers, so
                // pointer handling for signals lives in those handlers, not in the control.
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                // PrePaint is hooked to the form's handler, which then runs before each paint of
                // this element.
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                // Set to true for every Ks element before the provider exists, whatever
                // isMittelweichenStart says.
                mybuffer.IsMittelweichenStartStellbar = true;
                // The provider stores all main-signal flags; isGruppenAusfahrt and
                // isZugdeckungssignal have no place in it.
                signaldata.IsElokSchutz = isElokSchutz;
                signaldata.IsHauptsperrsignal = isHauptsperrsignal;
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsSelbstBlocksignal = isSelbstBlocksignal;
                signaldata.IsZentralBlocksignal = isZentralBlocksignal;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportErsatzsignal = supportErsatzsignal;
                signaldata.SupportKennlicht = supportKennlicht;
                signaldata.SupportSb = supportSb;
                signaldata.SupportVorsichtsignal = supportVorsichtsignal;
                signaldata.SupportZl = supportZl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                // Layercontrol points at the same m_extctrl that the next line adds the element
                // to, so the element is tied to its layer before it is inserted.
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                // The provider is attached only after the element is in the layer, and the symbol
                // below is chosen after that.
                mybuffer.DataProvider = signaldata;
                // A Hauptsperrsignal gets the HP_00 symbol (main and lock light red). Every other Ks signal gets
                // the HP_Kennlicht symbol.
                if (isHauptsperrsignal)
                {
                    mybuffer.Signalsign = SignalSign.HP_00;
                }
                else
                {
                    mybuffer.Signalsign = SignalSign.HP_Kennlicht;
                }
                if (isMittelweichenStart)
                {
                    mybuffer.IsMittelweichenStartStellbar = true;
                }
                // EndInit closes the BeginInit above, after the provider and symbol are in place.
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.Hauptsignal)
            {
                // Plain Hauptsignal: it reuses the Hauptsperrsignal control and the
                // HauptsperrsignalDataprovider, but the control's own IsHauptsperrsignal is never
                // set here.
                Hauptsperrsignal mybuffer = new Hauptsperrsignal();
                ESTW.Stellwerk.HauptsperrsignalDataprovider signaldata = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                // HP_Kennlicht is set before the provider and not set again afterwards, unlike the
                // Hauptsperrsignal and HL branches.
                mybuffer.Signalsign = SignalSign.HP_Kennlicht;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                mybuffer.IsMittelweichenStartStellbar = true;
                signaldata.IsElokSchutz = isElokSchutz;
                // Forced to false whatever the caller passed, so a Hauptsignal is never flagged as
                // a Hauptsperrsignal in its provider, even when isHauptsperrsignal is true.
                signaldata.IsHauptsperrsignal = false;
                // The remaining flags are copied from the parameters, including SupportKennlicht
                // and SupportVorsichtsignal.
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsSelbstBlocksignal = isSelbstBlocksignal;
                signaldata.IsZentralBlocksignal = isZentralBlocksignal;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportErsatzsignal = supportErsatzsignal;
                signaldata.SupportKennlicht = supportKennlicht;
                signaldata.SupportSb = supportSb;
                signaldata.SupportVorsichtsignal = supportVorsichtsignal;
                signaldata.SupportZl = supportZl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                if (isMittelweichenStart)
                {
                    mybuffer.IsMittelweichenStartStellbar = true;
                }
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.Hauptsperrsignal)
            {
                // Hauptsperrsignal: the same control and provider classes as the plain
                // Hauptsignal, but the control is marked as a Hauptsperrsignal and gets the HP_00
                // symbol.
                Hauptsperrsignal mybuffer = new Hauptsperrsignal();
                ESTW.Stellwerk.HauptsperrsignalDataprovider signaldata = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                // The control's flag is fixed to true by the type alone and does not depend on
                // isHauptsperrsignal.
                mybuffer.IsHauptsperrsignal = true;
                mybuffer.Signalsign = SignalSign.HP_00;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                mybuffer.IsMittelweichenStartStellbar = true;
                signaldata.IsElokSchutz = isElokSchutz;
                // The provider's flag follows the parameter, so the two can differ: with sgType
                // Hauptsperrsignal and isHauptsperrsignal false, the control says true and the
                // provider says false.
                signaldata.IsHauptsperrsignal = isHauptsperrsignal;
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsSelbstBlocksignal = isSelbstBlocksignal;
                signaldata.IsZentralBlocksignal = isZentralBlocksignal;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportErsatzsignal = supportErsatzsignal;
                signaldata.SupportKennlicht = supportKennlicht;
                signaldata.SupportSb = supportSb;
                signaldata.SupportVorsichtsignal = supportVorsichtsignal;
                signaldata.SupportZl = supportZl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                // Signalsign is set a second time to the same value after DataProvider is
                // assigned, so the symbol after the provider is set is always the HP_00
                // one.
                mybuffer.Signalsign = SignalSign.HP_00;
                if (isMittelweichenStart)
                {
                    mybuffer.IsMittelweichenStartStellbar = true;
                }
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.HLSignal)
            {
                // Hl main signal: an HLsignal control driven by a HauptsperrsignalDataprovider,
                // because no separate Hl provider is used here.
                HLsignal mybuffer = new HLsignal();
                ESTW.Stellwerk.HauptsperrsignalDataprovider signaldata = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                // As in the Hauptsperrsignal branch, the control flag is fixed to true while the
                // provider's flag below follows the parameter.
                mybuffer.IsHauptsperrsignal = true;
                // HL_13 is the symbol before the provider is attached; it is set again after the
                // attachment.
                mybuffer.Signalsign = SignalSign.HL_13;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                mybuffer.IsMittelweichenStartStellbar = true;
                signaldata.IsElokSchutz = isElokSchutz;
                signaldata.IsHauptsperrsignal = isHauptsperrsignal;
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsSelbstBlocksignal = isSelbstBlocksignal;
                signaldata.IsZentralBlocksignal = isZentralBlocksignal;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportErsatzsignal = supportErsatzsignal;
                // SupportKennlicht is forced to false for Hl signals, even if the caller passed
                // true.
                signaldata.SupportKennlicht = false;
                signaldata.SupportSb = supportSb;
                // SupportVorsichtsignal is forced to false as well; the other support flags still
                // come from the parameters.
                signaldata.SupportVorsichtsignal = false;
                signaldata.SupportZl = supportZl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                // The HL_13 symbol is set again after the provider is assigned, the same way as in
                // the Hauptsperrsignal branch.
                mybuffer.Signalsign = SignalSign.HL_13;
                if (isMittelweichenStart)
                {
                    mybuffer.IsMittelweichenStartStellbar = true;
                }
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.HLVorsignal)
            {
                // Standalone Hl distant signal: an HlVorsignal control with a
                // HauptsperrsignalDataprovider.
                HlVorsignal mybuffer = new HlVorsignal();
                ESTW.Stellwerk.HauptsperrsignalDataprovider signaldata = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                // HL_10 is set only once, before the provider; this branch has no second
                // assignment after DataProvider.
                mybuffer.Signalsign = SignalSign.HL_10;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                // This branch never sets IsMittelweichenStartStellbar, so the control keeps
                // whatever default it has.
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                // Every route and support flag is forced to false whatever the caller passed; only
                // Stellbefehl and IsLinksVomGleis come from the parameters.
                signaldata.IsElokSchutz = false;
                signaldata.IsHauptsperrsignal = false;
                signaldata.IsMittelweichenStart = false;
                signaldata.IsSelbstBlocksignal = false;
                signaldata.IsZentralBlocksignal = false;
                signaldata.IsZugstrasseZielAllowed = false;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportErsatzsignal = false;
                signaldata.SupportKennlicht = false;
                signaldata.SupportSb = false;
                signaldata.SupportVorsichtsignal = false;
                signaldata.SupportZl = false;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.Lichtsperrsignal)
            {
                // Lichtsperrsignal: a Sperrsignal control with a SperrsignalDataprovider, which
                // has no main-signal flags such as Selbstblock, Zentralblock, Ersatzsignal, Sb, Zl
                // or Vorsichtsignal.
                Sperrsignal mybuffer = new Sperrsignal();
                ESTW.Stellwerk.SperrsignalDataprovider signaldata = new ESTW.Stellwerk.SperrsignalDataprovider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                // Set to true up front as in the main-signal branches, so the later
                // isMittelweichenStart check does not change the result.
                mybuffer.IsMittelweichenStartStellbar = true;
                signaldata.IsElokSchutz = isElokSchutz;
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportKennlicht = supportKennlicht;
                // This is the only branch that reads isGruppenAusfahrt and isZugdeckungssignal.
                signaldata.IsGruppenAusfahrt = isGruppenAusfahrt;
                signaldata.IsZugdeckungssignal = isZugdeckungssignal;
                // ColoredTextfield is switched off for this provider.
                signaldata.ColoredTextfield = false;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                if (isMittelweichenStart)
                {
                    mybuffer.IsMittelweichenStartStellbar = true;
                }
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.Wartezeichen)
            {
                // Wartezeichen: a Wartesignal control that reuses the SperrsignalDataprovider but
                // fills only a few of its properties.
                Wartesignal mybuffer = new Wartesignal();
                ESTW.Stellwerk.SperrsignalDataprovider signaldata = new ESTW.Stellwerk.SperrsignalDataprovider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);                
                // Only IsZugstrasseZielAllowed, Stellbefehl and ColoredTextfield are set, so
                // IsLinksVomGleis and the other provider properties keep their defaults and the
                // matching parameters are ignored.
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.ColoredTextfield = false;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.KSVorsignal)
            {

                // Standalone Ks distant signal: it and the four standalone indicator branches
                // below differ only in the control class, and they share the generic
                // SignalDataProvider.
                AlleinstehendesKsVorsignal mybuffer = new AlleinstehendesKsVorsignal();
                ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider signaldata = new ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                // The generic provider receives only Stellbefehl and IsLinksVomGleis; no route or
                // support flags are passed on, and no symbol or IsMittelweichenStartStellbar is
                // set.
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.Vorsignal_alleinstehend)
            {

                // Standalone distant signal, set up exactly like the Ks distant branch, with its
                // own control class.
                AlleinstehendesVorsignal mybuffer = new AlleinstehendesVorsignal();
                ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider signaldata = new ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.Gleiswechselanzeiger)
            {

                // Standalone track-change indicator (Gleiswechselanzeiger), with the same generic
                // provider and the same two properties.
                AlleinstehenderGleiswechselanzeiger mybuffer = new AlleinstehenderGleiswechselanzeiger();
                ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider signaldata = new ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger)
            {

                // Standalone speed pre-indicator (Geschwindigkeitsvoranzeiger), set up the same
                // way.
                AlleinstehenderGeschwindigkeitsvoranzeiger mybuffer = new AlleinstehenderGeschwindigkeitsvoranzeiger();
                ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider signaldata = new ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
            {

                // Standalone speed indicator (Geschwindigkeitsanzeiger), set up the same way.
                AlleinstehenderGeschwindigkeitsanzeiger mybuffer = new AlleinstehenderGeschwindigkeitsanzeiger();
                ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider signaldata = new ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }
            else if (sgType == ESTWRootSignalgruppeType.Richtungsanzeiger)
            {

                // Standalone direction indicator (Richtungsanzeiger), the last branch; any sgType
                // not matched up to here leaves the method without adding a control or advancing
                // m_iTabIndex.
                AlleinstehenderRichtungsanzeiger mybuffer = new AlleinstehenderRichtungsanzeiger();
                ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider signaldata = new ESTW.ClientServerInterfaces.ESTWStellwerk.SignalDataProvider();
                mybuffer.BeginInit();
                SuspendLayout();
                mybuffer.Location = new Point(xPos, yPos);
                mybuffer.Name = id;
                mybuffer.OldLocation = new Point(0, 0);
                mybuffer.TabIndex = m_iTabIndex++;
                mybuffer.RotationAngle = winkel;
                mybuffer.Text = strName;
                mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
                mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
                mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
                mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                mybuffer.Layercontrol = this.m_extctrl;
                m_extctrl.AddControl(mybuffer);
                // As in every branch, the provider is assigned after AddControl and before
                // EndInit.
                mybuffer.DataProvider = signaldata;
                mybuffer.EndInit();
                ResumeLayout(false);
            }            
            
        }

        /// <summary>
        /// The overview (Berü) counterpart of AddLupeSignalElement, with the same parameters: a main
        /// signal (Ks, H, Hauptsperrsignal, Hl) becomes a train route start/target field with signal,
        /// a Lichtsperrsignal a shunting route start/target field with signal. The flags go to the
        /// same data providers as in the magnifier view. Other signal types are not shown in the
        /// overview and add nothing.
        /// </summary>
        private void AddBerueSignalElement(string id, int xPos, int yPos, int winkel, ESTWRootSignalgruppeType sgType, string strName, bool isHauptsperrsignal, bool supportKennlicht, string strStellbefehl, bool isElokSchutz, bool isMittelweichenStart, bool isSelbstBlocksignal, bool isZentralBlocksignal, bool isZugstrasseZielAllowed, bool supportErsatzsignal, bool supportSb, bool supportZl, bool supportVorsichtsignal, bool isGruppenAusfahrt, bool isZugdeckungssignal, bool isLinksVomGleis)
        {
            // Declared as the common UiBase type so that the shared setup after the if chain can
            // work on whichever control a branch created.
            UiBase mybuffer;
            // Holds whichever provider the branch created; it is attached only at the end, after
            // the control is in the layer.
            ESTW.ClientServerInterfaces.ESTWStellwerk.IDataProvider dataprovider;
            // Ks main signal: it uses the same KsSignalDataprovider fill as the Lupe branch, with
            // every flag copied unchanged.
            if (sgType == ESTWRootSignalgruppeType.KSsignal)
            {
                ESTW.Stellwerk.KsSignalDataprovider signaldata = new ESTW.Stellwerk.KsSignalDataprovider();
                signaldata.IsElokSchutz = isElokSchutz;
                signaldata.IsHauptsperrsignal = isHauptsperrsignal;
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsSelbstBlocksignal = isSelbstBlocksignal;
                signaldata.IsZentralBlocksignal = isZentralBlocksignal;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportErsatzsignal = supportErsatzsignal;
                signaldata.SupportKennlicht = supportKennlicht;
                signaldata.SupportSb = supportSb;
                signaldata.SupportVorsichtsignal = supportVorsichtsignal;
                signaldata.SupportZl = supportZl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                // The start/target field's IsHauptsperrsignal follows the parameter alone here; no
                // symbol is set for it in this method.
                mybuffer = new ZugstrStartZielMitSignalBerue();
                ((ZugstrStartZielMitSignalBerue)mybuffer).IsHauptsperrsignal = isHauptsperrsignal;
                dataprovider = signaldata;
            }
            else if (sgType == ESTWRootSignalgruppeType.Hauptsignal || sgType == ESTWRootSignalgruppeType.Hauptsperrsignal || sgType == ESTWRootSignalgruppeType.HLSignal)
            {
                // Hauptsignal, Hauptsperrsignal and HLSignal share one provider fill. Unlike the
                // Lupe branches, nothing is forced: a Hauptsignal keeps the caller's
                // IsHauptsperrsignal, and an Hl signal keeps SupportKennlicht and
                // SupportVorsichtsignal.
                ESTW.Stellwerk.HauptsperrsignalDataprovider signaldata = new ESTW.Stellwerk.HauptsperrsignalDataprovider();
                signaldata.IsElokSchutz = isElokSchutz;
                signaldata.IsHauptsperrsignal = isHauptsperrsignal;
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsSelbstBlocksignal = isSelbstBlocksignal;
                signaldata.IsZentralBlocksignal = isZentralBlocksignal;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportErsatzsignal = supportErsatzsignal;
                signaldata.SupportKennlicht = supportKennlicht;
                signaldata.SupportSb = supportSb;
                signaldata.SupportVorsichtsignal = supportVorsichtsignal;
                signaldata.SupportZl = supportZl;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                // The control flag is true if the caller says so or the type is Hauptsperrsignal.
                // Examples: a Hauptsperrsignal with false gives true, a Hauptsignal with true
                // gives true, and an HLSignal with false gives false, whereas the Lupe HLsignal
                // control is fixed to true.
                mybuffer = new ZugstrStartZielMitSignalBerue();
                ((ZugstrStartZielMitSignalBerue)mybuffer).IsHauptsperrsignal = isHauptsperrsignal || sgType == ESTWRootSignalgruppeType.Hauptsperrsignal;
                dataprovider = signaldata;
            }
            else if (sgType == ESTWRootSignalgruppeType.Lichtsperrsignal)
            {
                // Lichtsperrsignal: the same SperrsignalDataprovider fill as the Lupe branch,
                // including the two flags that only this signal type reads.
                ESTW.Stellwerk.SperrsignalDataprovider signaldata = new ESTW.Stellwerk.SperrsignalDataprovider();
                signaldata.IsElokSchutz = isElokSchutz;
                signaldata.IsMittelweichenStart = isMittelweichenStart;
                signaldata.IsZugstrasseZielAllowed = isZugstrasseZielAllowed;
                signaldata.Stellbefehl = strStellbefehl;
                signaldata.SupportKennlicht = supportKennlicht;
                signaldata.IsGruppenAusfahrt = isGruppenAusfahrt;
                signaldata.IsZugdeckungssignal = isZugdeckungssignal;
                signaldata.ColoredTextfield = false;
                signaldata.IsLinksVomGleis = isLinksVomGleis;
                // A shunting-route start/target field; it has no IsHauptsperrsignal to set.
                mybuffer = new RangierstrStartZielMitSignalBerue();
                dataprovider = signaldata;
            }
            else
            {
                // The return comes before BeginInit and SuspendLayout, so no setup is left open,
                // no tab index is used, and none of the flags are read.
                return;
            }
            // The rest is set up as for every element of the magnifier view: the provider is set
            // once the control is in the layer.
            mybuffer.BeginInit();
            // Paired with ResumeLayout(false) at the end, as in the Lupe branches.
            SuspendLayout();
            mybuffer.Location = new Point(xPos, yPos);
            mybuffer.Name = id;
            mybuffer.OldLocation = new Point(0, 0);
            // Shares m_iTabIndex with AddLupeSignalElement, so Lupe and Berü elements added in one
            // session get consecutive tab indexes from one sequence.
            mybuffer.TabIndex = m_iTabIndex++;
            mybuffer.RotationAngle = winkel;
            mybuffer.Text = strName;
            // The same form handlers as for Lupe elements, so both views go through one set of
            // mouse and PrePaint handlers.
            mybuffer.MouseDown += new MouseEventHandler(MonitorbildEditor_MouseDown);
            mybuffer.MouseUp += new MouseEventHandler(MonitorbildEditor_MouseUp);
            mybuffer.MouseMove += new MouseEventHandler(MonitorbildEditor_MouseMove);
            mybuffer.PrePaint += new PaintEventHandler(MonitorbildEditor_UiBasePrePaint);
            // Layercontrol and AddControl both use m_extctrl, the same layer control that the Lupe
            // elements go into.
            mybuffer.Layercontrol = this.m_extctrl;
            m_extctrl.AddControl(mybuffer);
            mybuffer.DataProvider = dataprovider;
            // Unlike the Lupe path, no Signalsign and no IsMittelweichenStartStellbar are set on
            // these controls before EndInit.
            mybuffer.EndInit();
            ResumeLayout(false);
        }
    }
}
