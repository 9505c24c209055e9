/*
 * Handles a drop onto the layout editor form by turning the dropped object into a stored layout
 * element and a matching drawn element. The object's runtime type picks the branch. Most branches
 * follow the same order: add a record to the layout picture found by MonitorbildID, call
 * UpdateMonitorbilder on the main form, set Form1.EstwChanged, read the stored position and angle
 * back as integers, draw using the record's Ref, then refresh the toolbox and relayout the form.
 * MonitorBildType chooses between detail-view (MagnifyDisplay) and overview (RangeOverview)
 * drawing methods. For route, line and relay-block groups, the toolbox entry chosen for dragging
 * also decides which element kind is made.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Drawing.Drawing2D;
using ESTW;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWClient;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class MonitorbildEditor : Form, IMonitorbildEditor
    {
        /// <summary>
        /// Runs for each drop on the form. Nothing is added unless the first data format yields an
        /// object and the data offers one of the fifteen listed types. Otherwise the method returns
        /// without touching DropDetected or the model.
        /// </summary>
        private void MonitorbildEditor_DragDrop(object sender, DragEventArgs e)
        {
            // The object comes from the first format the data lists. The type tests further down
            // look at this object, not at whichever format made GetDataPresent true.
            string[] Formate = e.Data.GetFormats();
            object obj = e.Data.GetData(Formate[0]);

            if (obj != null)
            {
                // This filter only admits drops offering one of these types. The `is` tests below
                // on obj then pick the branch in their written order, and the first match wins, so
                // reordering them changes which branch handles an object that matches more than
                // one type.
                if (e.Data.GetDataPresent(typeof(ESTWRootWeichengruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootGleisgruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootPrellbockgruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootFahrstrassengruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootStreckengruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootBahnuebergangsgruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootSchaltmittel))
                 || e.Data.GetDataPresent(typeof(ESTWRootErlaubnisgruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootRelaisBlockgruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRoot))
                 || e.Data.GetDataPresent(typeof(TextfeldObj))
                 || e.Data.GetDataPresent(typeof(BahnsteigObj))
                 || e.Data.GetDataPresent(typeof(BildeinblendungObj))
                 || e.Data.GetDataPresent(typeof(ESTWRootZNGruppe))
                 || e.Data.GetDataPresent(typeof(ESTWRootSignalgruppe))
                 )
                {
                    // A dropped ESTWRoot becomes a white text element. It refers to the root by
                    // its GUID rather than an ID and shows the root's Name at angle 0.
                    if (obj is ESTWRoot)
                    {
                        DropDetected = true;
                        ESTWRoot Root = (ESTWRoot)obj;
                        // MonitorbildID has to resolve to an ESTWRootMonitorbild. An object of any
                        // other type makes this cast throw before anything is stored.
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        // The screen drop point is shifted by the form's Location and by a further
                        // 100 on each axis. Example: a drop at screen (600, 450) with the form at
                        // (200, 150) is stored at (300, 200).
                        ESTWRootMonitorbildText MonitorbildText = Monitorbild.AddMonitorbildText(Root.GUID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0, Root.Name,
                            ESTW.ClientServerInterfaces.ESTWStellwerk.EstwColor.WhiteColor);
                        // The main form is updated right after the model changes and before this
                        // form draws anything. Every storing branch repeats this pairing with the
                        // changed flag.
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        // Position and angle are read back from the stored record as strings and
                        // parsed, so the drawing matches what the model holds. Int32.Parse throws
                        // if a stored value is not a whole number.
                        int X = Int32.Parse(MonitorbildText.X);
                        int Y = Int32.Parse(MonitorbildText.Y);
                        int Winkel = Int32.Parse(MonitorbildText.Winkel);

                        // The drawing is tied to the record through MonitorbildText.Ref. The four
                        // trailing settings come from Form1.m_estwRoot, not from the dropped Root
                        // object. This element is drawn whatever MonitorBildType is.
                        AddLupeBfTextElement(MonitorbildText.Ref, X, Y, Winkel, MonitorbildText.Text,
                            Form1.m_estwRoot.Stellbefehl, Form1.m_estwRoot.Kurzbezeichnung, Form1.m_estwRoot.SupportSelbstStellbetrieb, Form1.m_estwRoot.SupportZuglenkung);
                        // These two calls close each branch and run after the element has been
                        // added and drawn.
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is TextfeldObj)
                    {
                        DropDetected = true;
                        // A text field keeps its own ID, and unlike the root branch its colour
                        // comes from its TextColor rather than a fixed white.
                        TextfeldObj Text = (TextfeldObj)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        ESTWRootMonitorbildText MonitorbildText = Monitorbild.AddMonitorbildText(Text.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0, Text.Text, Text.TextColor);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildText.X);
                        int Y = Int32.Parse(MonitorbildText.Y);
                        int Winkel = Int32.Parse(MonitorbildText.Winkel);
                        // Farbe is stored as a decimal integer and read back as a packed ARGB
                        // value. Example: "-16777216" is 0xFF000000, an opaque black, and "-1" is
                        // opaque white.
                        int Color = Int32.Parse(MonitorbildText.Farbe);
                        System.Drawing.Color c = System.Drawing.Color.FromArgb(Color);
                        EstwColor Farbe = new EstwColor(c);
                        
                        // The text drawn is the dropped object's Text, while the colour is the one
                        // read back from the model. A change to how the model stores Farbe
                        // therefore affects the drawn colour.
                        AddLupeTextElement(MonitorbildText.Ref, X, Y, Winkel, Text.Text, Farbe);
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is BahnsteigObj)
                    {
                        DropDetected = true;
                        BahnsteigObj Bahnsteig = (BahnsteigObj)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        // A platform is stored with its Darstellung cast to int, while the drawing
                        // receives the enum value itself. Feldanzahl goes to both unchanged, and
                        // the platform is drawn for any layout type.
                        ESTWRootMonitorbildBahnsteig MonitorbildBahnsteig = Monitorbild.AddMonitorbildBahnsteig(Bahnsteig.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0, Bahnsteig.Text, Bahnsteig.Feldanzahl, (int)Bahnsteig.Darstellung);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildBahnsteig.X);
                        int Y = Int32.Parse(MonitorbildBahnsteig.Y);
                        int Winkel = Int32.Parse(MonitorbildBahnsteig.Winkel);

                        AddLupeBahnsteig(MonitorbildBahnsteig.Ref, X, Y, Winkel, Bahnsteig.Text, Bahnsteig.Feldanzahl, Bahnsteig.Darstellung);
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is BildeinblendungObj)
                    {
                        DropDetected = true;
                        BildeinblendungObj Bildeinblendung = (BildeinblendungObj)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        // An image insert has no angle: this model call takes none, and only X and
                        // Y are read back. Text and PathFileName come straight from the dropped
                        // object for both the record and the drawing.
                        ESTWRootMonitorbildBilddatei MonitorbildBilddatei = Monitorbild.AddMonitorbildBildeinblendung(Bildeinblendung.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y),
                            Bildeinblendung.Text, Bildeinblendung.PathFileName);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildBilddatei.X);
                        int Y = Int32.Parse(MonitorbildBilddatei.Y);

                        AddLupeBildeinblendung(MonitorbildBilddatei.Ref, X, Y, Bildeinblendung.Text, Bildeinblendung.PathFileName);
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootWeichengruppe)
                    {
                        DropDetected = true;
                        ESTWRootWeichengruppe Weichengruppe = (ESTWRootWeichengruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        // A switch is stored at angle 0 together with its Einbaurichtung. Its
                        // drawing flags are gathered before the layout type decides which drawing
                        // method, if any, receives them.
                        ESTWRootMonitorbildWeichenelement MonitorbildWeichengruppe = Monitorbild.AddMonitorbildWeichengruppe(Weichengruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0, Weichengruppe.Einbaurichtung);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildWeichengruppe.X);
                        int Y = Int32.Parse(MonitorbildWeichengruppe.Y);
                        int Winkel = Int32.Parse(MonitorbildWeichengruppe.Winkel);

                        // A switch gets the switch-occupancy display only when its occupancy group
                        // exists and has the type Achszaehlung. A missing, empty or unknown
                        // group name leaves this false. A negative index from FindGfmGruppe means
                        // the group was not found.
                        bool WEgfm = false;

                        if (!String.IsNullOrEmpty(Weichengruppe.Gleisfreimeldung))
                        {
                            int Gruppe = Form1.m_estwRoot.FindGfmGruppe(Weichengruppe.Gleisfreimeldung);
                            if (Gruppe >= 0)
                            {
                                if (Form1.m_estwRoot.AllGleisfreimeldegruppen[Gruppe].Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
                                {
                                    WEgfm = true;
                                }
                            }
                        }

                        // The drive count defaults to 1 when DriveCount is null or empty. Any
                        // other value must be a whole number or Int32.Parse throws. Example: "2"
                        // gives a drive count of 2.
                        int driveCount = 1;
                        if (!String.IsNullOrEmpty(Weichengruppe.DriveCount))
                        {
                            driveCount = Int32.Parse(Weichengruppe.DriveCount);
                        }

                        // CrossingSwitchtype is read once into kzType, so the emptiness check and
                        // the parse both see the same value.
                        string kzType = Weichengruppe.CrossingSwitchtype;
                        KreuzungsweichenTyp kzTyp = KreuzungsweichenTyp.DKW;
                        // An empty crossing-switch type falls back to DKW. A
                        // non-empty value has to match an enum member name exactly, or Enum.Parse
                        // throws.
                        if (!String.IsNullOrEmpty(kzType))
                        {
                            kzTyp = (KreuzungsweichenTyp)Enum.Parse(typeof(KreuzungsweichenTyp), kzType);
                        }

                        EkwType ekwTyp = EkwType.AbzweigA;
                        // A null or empty EKW type falls back to AbzweigA.
                        if (!String.IsNullOrEmpty(Weichengruppe.EKWType))
                        {
                            // EKWType is cast to string before parsing. A value Enum.Parse cannot
                            // read as an EkwType makes it throw, which stops the drop after the
                            // switch has already been stored.
                            ekwTyp = (EkwType)Enum.Parse(typeof(EkwType), (String)Weichengruppe.EKWType);
                        }

                        // A layout type other than MagnifyDisplay or RangeOverview stores the switch
                        // but draws nothing.
                        if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                        {
                            // AddLupeWeichenElement and AddBerueWeichenElement receive identical
                            // argument lists. A new switch property has to be added to both calls
                            // to look the same in both views.
                            AddLupeWeichenElement(MonitorbildWeichengruppe.Ref, X, Y, Winkel, Weichengruppe.Type, Weichengruppe.Einbaurichtung, Weichengruppe.Name, null, null, null, null, WEgfm,
                                Weichengruppe.IsStrecke, kzTyp, driveCount, Weichengruppe.Stellbefehl, Weichengruppe.SupportGFMWeichenSpitze, Weichengruppe.SupportGFMWeichenVorSchenkelLinks,
                                Weichengruppe.SupportGFMWeichenVorSchenkelRechts, Weichengruppe.SupportGFMWeichenVorMittellage, Weichengruppe.SupportGFMStrang1, Weichengruppe.SupportGFMStrang2,
                                Weichengruppe.SupportGFMStrang3, Weichengruppe.SupportGFMStrang4, Weichengruppe.ShowWeichenVorspitzeGFMSymbol, Weichengruppe.ShowWeichenVorSchenkelLinksGFMSymbol,
                                Weichengruppe.ShowWeichenVorSchenkelRechtsGFMSymbol, Weichengruppe.ShowWeichenVorMittellageGFMSymbol, Weichengruppe.ShowWeichenVorSchenkel1GFMSymbol,
                                Weichengruppe.ShowWeichenVorSchenkel2GFMSymbol, Weichengruppe.ShowWeichenVorSchenkel3GFMSymbol, Weichengruppe.ShowWeichenVorSchenkel4GFMSymbol, ekwTyp);
                        }
                        else if (MonitorBildType == MonitorBildType.RangeOverview)
                        {
                            AddBerueWeichenElement(MonitorbildWeichengruppe.Ref, X, Y, Winkel, Weichengruppe.Type, Weichengruppe.Einbaurichtung, Weichengruppe.Name, null, null, null, null, WEgfm,
                                                                Weichengruppe.IsStrecke, kzTyp, driveCount, Weichengruppe.Stellbefehl, Weichengruppe.SupportGFMWeichenSpitze, Weichengruppe.SupportGFMWeichenVorSchenkelLinks,
                                                                Weichengruppe.SupportGFMWeichenVorSchenkelRechts, Weichengruppe.SupportGFMWeichenVorMittellage, Weichengruppe.SupportGFMStrang1, Weichengruppe.SupportGFMStrang2,
                                                                Weichengruppe.SupportGFMStrang3, Weichengruppe.SupportGFMStrang4, Weichengruppe.ShowWeichenVorspitzeGFMSymbol, Weichengruppe.ShowWeichenVorSchenkelLinksGFMSymbol,
                                                                Weichengruppe.ShowWeichenVorSchenkelRechtsGFMSymbol, Weichengruppe.ShowWeichenVorMittellageGFMSymbol, Weichengruppe.ShowWeichenVorSchenkel1GFMSymbol,
                                                                Weichengruppe.ShowWeichenVorSchenkel2GFMSymbol, Weichengruppe.ShowWeichenVorSchenkel3GFMSymbol, Weichengruppe.ShowWeichenVorSchenkel4GFMSymbol, ekwTyp);
                        }
                        // The refresh runs even when MonitorBildType matched neither branch, after
                        // the switch is already stored in the model.
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootSignalgruppe)
                    {
                        DropDetected = true;
                        ESTWRootSignalgruppe Signalgruppe = (ESTWRootSignalgruppe)obj;
                        // A signal is stored with a turn derived from its direction. Its display
                        // flags then come from the route or line group that
                        // FindCorrespondingFahrstrassengruppe returns for the signal's ID.
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);

                        // A signal facing Item2nach1 (right to left) is inserted turned by 180 degrees. Other
                        // directions keep 0.
                        int insertWinkel = 0;
                        if (Signalgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                        {
                            insertWinkel = 180;
                        }

                        // The signal record is created with insertWinkel. The drawing uses the
                        // angle read back from that record, not insertWinkel directly.
                        ESTWRootMonitorbildSignal MonitorbildSignalgruppe = Monitorbild.AddMonitorbildSignalgruppe(Signalgruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, Signalgruppe.Einbaurichtung);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildSignalgruppe.X);
                        int Y = Int32.Parse(MonitorbildSignalgruppe.Y);
                        int Winkel = Int32.Parse(MonitorbildSignalgruppe.Winkel);
                        // All flags start false and sbefehl starts empty. They keep these values
                        // when no group is found or when the returned object is neither a route
                        // nor a line group.
                        bool RS = false;
                        bool ZS = false;
                        bool rangStrecke = false;
                        bool zugStrecke = false;
                        bool Zielsignal = false;
                        bool selbstblock = false;
                        bool zugfolgeStellen = false;
                        bool support = false;
                        bool supportFahrweg = false;
                        // The group-exit flag is read from the signal itself, not from the found
                        // group, so it is set even when no group is found.
                        bool isgruppenAusfahrt1 = Signalgruppe.IsGruppenAusfahrtLs;
                        bool isAusfahrtLs = false;

                        string sbefehl = String.Empty;

                        // spezielle Signaldarstellung bei Start
                        object belongFGroup = FindCorrespondingFahrstrassengruppe(Signalgruppe.ID);
                        // A null result, or an object of a type other than the two tested, leaves
                        // every derived flag at its default.
                        if (belongFGroup != null)
                        {
                            // For a route group the type sets at most one of RS, ZS and
                            // isAusfahrtLs. Types other than the three tested leave all three
                            // false.
                            if (belongFGroup is ESTWRootFahrstrassengruppe)
                            {
                                ESTWRootFahrstrassengruppe FGroup = (ESTWRootFahrstrassengruppe)belongFGroup;
                                if (FGroup.Type == ESTWRootFahrstrassengruppeType.Zugstrasse)
                                {
                                    RS = true;
                                }
                                else if (FGroup.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
                                {
                                    ZS = true;
                                }
                                else if (FGroup.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)
                                {
                                    isAusfahrtLs = true;
                                }
                                // Only a route group sets support. A line group leaves it false
                                // even if the line itself supports automatic setting.
                                support = FGroup.SupportSelbstStellbetrieb;
                                supportFahrweg = FGroup.SupportZuglenkung;
                                Zielsignal = FGroup.ZugZiel;
                                sbefehl = FGroup.Stellbefehl;
                                // FirstSignalgruppe.Item is cast to string, so an Item of another
                                // type throws InvalidCastException. SupportCheck fills selbstblock
                                // and zugfolgeStellen through ref.
                                SupportCheck((string)FGroup.FirstSignalgruppe.Item, ref selbstblock, ref zugfolgeStellen);
                            }
                            else if (belongFGroup is ESTWRootStreckengruppe)
                            {
                                ESTWRootStreckengruppe SGroup = (ESTWRootStreckengruppe)belongFGroup;
                                // A line group sets rangStrecke for Strecke_SBZugstrassengruppe or
                                // zugStrecke for Strecke_ZBZugstrassengruppe, never both. Other
                                // line types set neither.
                                if (SGroup.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
                                {
                                    rangStrecke = true;
                                }
                                else if (SGroup.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe)
                                {
                                    zugStrecke = true;
                                }

                                // Zielsignal, sbefehl and supportFahrweg are filled from either
                                // group type, so they reflect whichever group was found.
                                Zielsignal = SGroup.ZugZiel;
                                sbefehl = SGroup.Stellbefehl;
                                supportFahrweg = SGroup.SupportZuglenkung;
                                SupportCheck((string)SGroup.FirstSignalgruppe.Item, ref selbstblock, ref zugfolgeStellen);
                            }
                        }

                        // In the detail view every signal type is drawn as a signal element using
                        // the signal's own Stellbefehl. The group's sbefehl is not used here.
                        if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                        {
                            AddLupeSignalElement(MonitorbildSignalgruppe.Ref, X, Y, Winkel, Signalgruppe.Type, Signalgruppe.Name, Signalgruppe.IsHauptsperrsignal, Signalgruppe.SupportKennlicht, Signalgruppe.Stellbefehl, RS, ZS, rangStrecke, zugStrecke, Zielsignal, selbstblock, support, supportFahrweg, zugfolgeStellen, isgruppenAusfahrt1, isAusfahrtLs, Signalgruppe.IsLinksVomGleis);
                        }
                        else if (MonitorBildType == MonitorBildType.RangeOverview)
                        {
                            // In the overview a Lichtsperrsignal that is a group exit is drawn as
                            // a start-without-signal element instead, using the group's sbefehl.
                            // Example: such a signal with no found group gets an empty command
                            // string and false for every derived flag.
                            if ((Signalgruppe.Type == ESTWRootSignalgruppeType.Lichtsperrsignal) && isgruppenAusfahrt1)
                            {
                                AddBerueZugStartOhneSignalElement(MonitorbildSignalgruppe.Ref, X, Y, Winkel, Signalgruppe.Name, false, RS, Zielsignal, ZS, sbefehl, support, supportFahrweg, false, false, true, isgruppenAusfahrt1);
                            }
                            else
                            {
                                AddBerueSignalElement(MonitorbildSignalgruppe.Ref, X, Y, Winkel, Signalgruppe.Type, Signalgruppe.Name, Signalgruppe.IsHauptsperrsignal, Signalgruppe.SupportKennlicht, Signalgruppe.Stellbefehl, RS, ZS, rangStrecke, zugStrecke, Zielsignal, selbstblock, support, supportFahrweg, zugfolgeStellen, isgruppenAusfahrt1, isAusfahrtLs, Signalgruppe.IsLinksVomGleis);
                            }
                        }
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootFahrstrassengruppe)
                    {
                        DropDetected = true;
                        // A route group can become one of several element kinds. The toolbox entry
                        // that started the drag decides which kind, and the layout type decides
                        // the drawing method.
                        ESTWRootFahrstrassengruppe FGroup = (ESTWRootFahrstrassengruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);

                        // The 180-degree turn for Item2nach1 is used for every element made from
                        // this group, including the FUEM and ZFM markers.
                        int insertWinkel = 0;
                        if (FGroup.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                        {
                            insertWinkel = 180;
                        }

                        // The selection is compared against fixed strings. A selection matching
                        // none of them stores and draws nothing, although DropDetected is already
                        // set and the refresh below still runs.
                        if (m_Toolbox.SelectedDragDropElement() == "RangierstrStartOhneSignal" || m_Toolbox.SelectedDragDropElement() == "ZugstrStartOhneSignal")
                        {
                            // With a start-without-signal entry, only the two handled layout types
                            // store anything. Any other layout type leaves the model untouched.
                            if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                            {
                                // In the detail view a Rangierstrasse, or a Zugstrasse that is
                                // also a shunting start or end, becomes a shunting start marker.
                                // Every other route becomes a train start marker carrying the
                                // route's flags.
                                if (FGroup.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse)
                                {
                                    ESTWRootMonitorbildRgStartOhneSignal MonitorbildStartOhneSignal = Monitorbild.AddMonitorbildRgStartOhneSignal(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, FGroup.Einbaurichtung);
                                    m_MainForm.UpdateMonitorbilder();
                                    Form1.EstwChanged = true;
                                    int X = Int32.Parse(MonitorbildStartOhneSignal.X);
                                    int Y = Int32.Parse(MonitorbildStartOhneSignal.Y);
                                    int Winkel = Int32.Parse(MonitorbildStartOhneSignal.Winkel);
                                    // The left-of-track flag counts only when
                                    // IsLinksVomGleisSpecified is set, the XmlSerializer pattern
                                    // for an optional value. An unspecified value is treated as
                                    // false here.
                                    AddLupeRgStartOhneSignalElement(MonitorbildStartOhneSignal.Ref, X, Y, Winkel, FGroup.Name, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis);
                                }
                                else if (FGroup.Type == ESTWRootFahrstrassengruppeType.Zugstrasse && (FGroup.RgStart || FGroup.RgZiel))
                                {
                                    ESTWRootMonitorbildRgStartOhneSignal MonitorbildStartOhneSignal = Monitorbild.AddMonitorbildRgStartOhneSignal(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, FGroup.Einbaurichtung);
                                    m_MainForm.UpdateMonitorbilder();
                                    Form1.EstwChanged = true;
                                    int X = Int32.Parse(MonitorbildStartOhneSignal.X);
                                    int Y = Int32.Parse(MonitorbildStartOhneSignal.Y);
                                    int Winkel = Int32.Parse(MonitorbildStartOhneSignal.Winkel);
                                    AddLupeRgStartOhneSignalElement(MonitorbildStartOhneSignal.Ref, X, Y, Winkel, FGroup.Name, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis);
                                }
                                else
                                {
                                    // isZielsignal is true for a Zugstrasse, isFlankenschutz for
                                    // Fahrstrasse_Mittelweichenstart, and fahrwegsicherung copies
                                    // ZugZiel. These locals only carry the values into the drawing
                                    // call.
                                    bool isZielsignal = FGroup.Type == ESTWRootFahrstrassengruppeType.Zugstrasse;
                                    bool isFlankenschutz = FGroup.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart;
                                    bool fahrwegsicherung = FGroup.ZugZiel;
                                    bool support = FGroup.SupportSelbstStellbetrieb;
                                    bool supportFahrweg = FGroup.SupportZuglenkung;
                                    ESTWRootMonitorbildZugStartOhneSignal MonitorbildStartOhneSignal = Monitorbild.AddMonitorbildZugStartOhneSignal(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, FGroup.Einbaurichtung);
                                    m_MainForm.UpdateMonitorbilder();
                                    Form1.EstwChanged = true;
                                    int X = Int32.Parse(MonitorbildStartOhneSignal.X);
                                    int Y = Int32.Parse(MonitorbildStartOhneSignal.Y);
                                    int Winkel = Int32.Parse(MonitorbildStartOhneSignal.Winkel);
                                    AddLupeZugStartOhneSignalElement(MonitorbildStartOhneSignal.Ref, X, Y, Winkel, FGroup.Name, FGroup.IsAusfahrabschnittZielVerwendung, isZielsignal, fahrwegsicherung, isFlankenschutz, FGroup.Stellbefehl, support, supportFahrweg, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis, false);
                                }
                            }
                            else if (MonitorBildType == MonitorBildType.RangeOverview)
                            {
                                // In the overview the ZugStart/ZugZiel test comes first, so it
                                // wins over the route type. Example: a Zugstrasse with ZugStart
                                // and RgStart both true becomes a shunting marker in the detail
                                // view but a train marker here.
                                if (FGroup.ZugStart || FGroup.ZugZiel)
                                {
                                    ESTWRootMonitorbildZugStartOhneSignal MonitorbildStartOhneSignal = Monitorbild.AddMonitorbildZugStartOhneSignal(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, FGroup.Einbaurichtung);
                                    m_MainForm.UpdateMonitorbilder();
                                    Form1.EstwChanged = true;
                                    int X = Int32.Parse(MonitorbildStartOhneSignal.X);
                                    int Y = Int32.Parse(MonitorbildStartOhneSignal.Y);
                                    int Winkel = Int32.Parse(MonitorbildStartOhneSignal.Winkel);

                                    // These five flags are fixed at false, so this marker shows
                                    // none of the route's state. Only the name and Stellbefehl
                                    // come from the group.
                                    bool ZS = false;
                                    bool RS = false;
                                    bool zielsignal = false;
                                    bool support = false;
                                    bool supportFahrweg = false;
                                    AddBerueZugStartOhneSignalElement(MonitorbildStartOhneSignal.Ref, X, Y, Winkel, FGroup.Name, false, ZS, zielsignal, RS, FGroup.Stellbefehl, support, supportFahrweg, false, false, true, false);
                                }
                                else if (FGroup.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse)
                                {
                                    ESTWRootMonitorbildRgStartOhneSignal MonitorbildStartOhneSignal = Monitorbild.AddMonitorbildRgStartOhneSignal(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, FGroup.Einbaurichtung);
                                    m_MainForm.UpdateMonitorbilder();
                                    Form1.EstwChanged = true;
                                    int X = Int32.Parse(MonitorbildStartOhneSignal.X);
                                    int Y = Int32.Parse(MonitorbildStartOhneSignal.Y);
                                    int Winkel = Int32.Parse(MonitorbildStartOhneSignal.Winkel);
                                    AddBerueRgStartOhneSignalElement(MonitorbildStartOhneSignal.Ref, X, Y, Winkel, FGroup.Name, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis);
                                }
                                else if (FGroup.Type == ESTWRootFahrstrassengruppeType.Zugstrasse && (FGroup.RgStart || FGroup.RgZiel))
                                {
                                    // This branch is reached only when neither ZugStart nor
                                    // ZugZiel is set, because the first overview test already took
                                    // those routes.
                                    ESTWRootMonitorbildRgStartOhneSignal MonitorbildStartOhneSignal = Monitorbild.AddMonitorbildRgStartOhneSignal(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, FGroup.Einbaurichtung);
                                    m_MainForm.UpdateMonitorbilder();
                                    Form1.EstwChanged = true;
                                    int X = Int32.Parse(MonitorbildStartOhneSignal.X);
                                    int Y = Int32.Parse(MonitorbildStartOhneSignal.Y);
                                    int Winkel = Int32.Parse(MonitorbildStartOhneSignal.Winkel);
                                    AddBerueRgStartOhneSignalElement(MonitorbildStartOhneSignal.Ref, X, Y, Winkel, FGroup.Name, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis);
                                }
                                else
                                {
                                    bool isZielsignal = FGroup.Type == ESTWRootFahrstrassengruppeType.Zugstrasse;
                                    bool isFlankenschutz = FGroup.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart;
                                    bool fahrwegsicherung = FGroup.ZugZiel;
                                    bool support = FGroup.SupportSelbstStellbetrieb;
                                    bool supportFahrweg = FGroup.SupportZuglenkung;
                                    ESTWRootMonitorbildZugStartOhneSignal MonitorbildStartOhneSignal = Monitorbild.AddMonitorbildZugStartOhneSignal(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel, FGroup.Einbaurichtung);
                                    m_MainForm.UpdateMonitorbilder();
                                    Form1.EstwChanged = true;
                                    int X = Int32.Parse(MonitorbildStartOhneSignal.X);
                                    int Y = Int32.Parse(MonitorbildStartOhneSignal.Y);
                                    int Winkel = Int32.Parse(MonitorbildStartOhneSignal.Winkel);
                                    // Unlike the detail-view call, the overview call also passes
                                    // whether the route is a shunting start or end.
                                    AddBerueZugStartOhneSignalElement(MonitorbildStartOhneSignal.Ref, X, Y, Winkel, FGroup.Name, FGroup.IsAusfahrabschnittZielVerwendung, isZielsignal, fahrwegsicherung, isFlankenschutz, FGroup.Stellbefehl, support, supportFahrweg, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis, false, FGroup.RgStart || FGroup.RgZiel, false);
                                }
                            }
                        }
                        else if (m_Toolbox.SelectedDragDropElement() == "FuemAspm")
                        {
                            // The FUEM marker is drawn with the detail-view method whatever
                            // MonitorBildType is, and it carries the route group's
                            // Ausfahrsperrmelder.
                            ESTWRootMonitorbildFUEMElement MonitorbildFuemElement = Monitorbild.AddMonitorbildFuem(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(MonitorbildFuemElement.X);
                            int Y = Int32.Parse(MonitorbildFuemElement.Y);
                            int Winkel = Int32.Parse(MonitorbildFuemElement.Winkel);

                            AddLupeFuemElement(MonitorbildFuemElement.Ref, X, Y, Winkel, FGroup.Name, FGroup.Ausfahrsperrmelder);
                        }
                        else if (m_Toolbox.SelectedDragDropElement() == "Zfm")
                        {
                            // A ZFM marker needs only the name. It too is drawn with the
                            // detail-view method for any layout type.
                            ESTWRootMonitorbildZFMElement MonitorbildZfmElement = Monitorbild.AddMonitorbildZfm(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(MonitorbildZfmElement.X);
                            int Y = Int32.Parse(MonitorbildZfmElement.Y);
                            int Winkel = Int32.Parse(MonitorbildZfmElement.Winkel);

                            AddLupeZfmElement(MonitorbildZfmElement.Ref, X, Y, Winkel, FGroup.Name);
                        }
                        else if (m_Toolbox.SelectedDragDropElement() == "Fahrstrassengruppen")
                        {
                            // This entry stores a route element for the group. The element's Ref
                            // links the later drawing to it, as in the other branches.
                            ESTWRootMonitorbildFahrstrassenelement MonitorbildFahrstrassenelement = Monitorbild.AddMonitorbildFahrstrassenelement(FGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(MonitorbildFahrstrassenelement.X);
                            int Y = Int32.Parse(MonitorbildFahrstrassenelement.Y);
                            int Winkel = Int32.Parse(MonitorbildFahrstrassenelement.Winkel);

                            // These four flags are derived exactly as for the train start marker
                            // above. Keep the two derivations in step if either changes.
                            bool isZielsignal = FGroup.Type == ESTWRootFahrstrassengruppeType.Zugstrasse;
                            bool isFlankenschutz = FGroup.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart;
                            bool fahrwegsicherung = FGroup.ZugZiel;
                            bool support = FGroup.SupportSelbstStellbetrieb;
                            bool supportFahrweg = FGroup.SupportZuglenkung;

                            if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                            {
                                AddLupeFahrstrassenelement(MonitorbildFahrstrassenelement.Ref, X, Y, Winkel, FGroup.Name, true, isZielsignal, fahrwegsicherung, isFlankenschutz, FGroup.Stellbefehl, support, supportFahrweg, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis);
                            }
                            else if (MonitorBildType == MonitorBildType.RangeOverview)
                            {
                                // The overview drawing also gets the shunting start or end flag,
                                // which the detail-view call does not take.
                                AddBerueFahrstrassenelement(MonitorbildFahrstrassenelement.Ref, X, Y, Winkel, FGroup.Name, true, isZielsignal, fahrwegsicherung, isFlankenschutz, FGroup.Stellbefehl, support, supportFahrweg, FGroup.IsLinksVomGleisSpecified && FGroup.IsLinksVomGleis, FGroup.RgStart || FGroup.RgZiel);
                            }
                        }
                        // The refresh runs for every selection, including one that added nothing.
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootStreckengruppe)
                    {
                        DropDetected = true;
                        // A line group offers three element kinds chosen by the toolbox entry:
                        // FUEM, ZFM or the line element itself. Any other entry adds nothing.
                        ESTWRootStreckengruppe SGroup = (ESTWRootStreckengruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);

                        int insertWinkel = 0;
                        if (SGroup.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                        {
                            insertWinkel = 180;
                        }

                        if (m_Toolbox.SelectedDragDropElement() == "FuemAspm")
                        {
                            ESTWRootMonitorbildFUEMElement MonitorbildFuemElement = Monitorbild.AddMonitorbildFuem(SGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(MonitorbildFuemElement.X);
                            int Y = Int32.Parse(MonitorbildFuemElement.Y);
                            int Winkel = Int32.Parse(MonitorbildFuemElement.Winkel);

                            // A line group passes false where a route group passes its
                            // Ausfahrsperrmelder.
                            AddLupeFuemElement(MonitorbildFuemElement.Ref, X, Y, Winkel, SGroup.Name, false);
                        }
                        else if (m_Toolbox.SelectedDragDropElement() == "Zfm")
                        {
                            ESTWRootMonitorbildZFMElement MonitorbildZfmElement = Monitorbild.AddMonitorbildZfm(SGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(MonitorbildZfmElement.X);
                            int Y = Int32.Parse(MonitorbildZfmElement.Y);
                            int Winkel = Int32.Parse(MonitorbildZfmElement.Winkel);

                            AddLupeZfmElement(MonitorbildZfmElement.Ref, X, Y, Winkel, SGroup.Name);
                        }
                        else if (m_Toolbox.SelectedDragDropElement() == "Streckengruppen")
                        {
                            ESTWRootMonitorbildStreckengruppenelement MonitorbildStreckengruppenelement = Monitorbild.AddMonitorbildStreckengruppenelement(SGroup.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(MonitorbildStreckengruppenelement.X);
                            int Y = Int32.Parse(MonitorbildStreckengruppenelement.Y);
                            int Winkel = Int32.Parse(MonitorbildStreckengruppenelement.Winkel);

                            if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                            {
                                // The line element takes its flags straight from the group rather
                                // than deriving them from a type. The overview call adds the
                                // shunting start or end flag.
                                AddLupeStreckengruppenelement(MonitorbildStreckengruppenelement.Ref, X, Y, Winkel, SGroup.Name, SGroup.IsAusfahrabschnittZielVerwendung, SGroup.ZugZiel, SGroup.Stellbefehl, SGroup.SupportSelbstStellbetrieb, SGroup.SupportZuglenkung, SGroup.IsLinksVomGleisSpecified && SGroup.IsLinksVomGleis);
                            }
                            else if (MonitorBildType == MonitorBildType.RangeOverview)
                            {
                                AddBerueStreckengruppenelement(MonitorbildStreckengruppenelement.Ref, X, Y, Winkel, SGroup.Name, SGroup.IsAusfahrabschnittZielVerwendung, SGroup.ZugZiel, SGroup.Stellbefehl, SGroup.SupportSelbstStellbetrieb, SGroup.SupportZuglenkung, SGroup.IsLinksVomGleisSpecified && SGroup.IsLinksVomGleis, SGroup.RgStart || SGroup.RgZiel);
                            }
                        }
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootGleisgruppe)
                    {
                        DropDetected = true;
                        // A track is stored at angle 0. Its axle-counter flag is worked out as for
                        // switches, and the layout type picks the drawing method.
                        ESTWRootGleisgruppe Gleisgruppe = (ESTWRootGleisgruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        ESTWRootMonitorbildGleis MonitorbildGleisgruppe = Monitorbild.AddMonitorbildGleisgruppe(Gleisgruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildGleisgruppe.X);
                        int Y = Int32.Parse(MonitorbildGleisgruppe.Y);
                        int Winkel = Int32.Parse(MonitorbildGleisgruppe.Winkel);

                        bool wsgfm = false;
                        if (!String.IsNullOrEmpty(Gleisgruppe.Gleisfreimeldung))
                        {
                            int Gruppe = Form1.m_estwRoot.FindGfmGruppe(Gleisgruppe.Gleisfreimeldung);
                            if (Gruppe >= 0)
                            {
                                if (Form1.m_estwRoot.AllGleisfreimeldegruppen[Gruppe].Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
                                {
                                    wsgfm = true;
                                }
                            }
                        }

                        if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                        {
                            // Two flags here test only whether Gleisfreimeldung and Zugnummer are
                            // non-empty, while wsgfm also needs a found Achszaehlung group.
                            // Example: an occupancy name FindGfmGruppe cannot find gives true for
                            // the first flag and false for wsgfm.
                            AddLupeGleisElement(MonitorbildGleisgruppe.Ref, X, Y, Winkel, Gleisgruppe.Name, null, null, wsgfm, Gleisgruppe.IsSelbstblock, Gleisgruppe.IsStrecke,
                                !String.IsNullOrEmpty(Gleisgruppe.Gleisfreimeldung), !String.IsNullOrEmpty(Gleisgruppe.Zugnummer), Gleisgruppe.ShowVerschlussSymbolLinks, Gleisgruppe.ShowVerschlussSymbolRechts, Gleisgruppe.ShowGFMSymbol1, Gleisgruppe.ShowGFMSymbol2, Gleisgruppe.Stellbefehl, Gleisgruppe.IsForeignESTW, Gleisgruppe.OnlyShowZN);
                        }
                        else if (MonitorBildType == MonitorBildType.RangeOverview)
                        {
                            // The overview call takes the same arguments as the detail call, so
                            // both have to change together.
                            AddBerueGleisElement(MonitorbildGleisgruppe.Ref, X, Y, Winkel, Gleisgruppe.Name, null, null, wsgfm, Gleisgruppe.IsSelbstblock, Gleisgruppe.IsStrecke,
                                !String.IsNullOrEmpty(Gleisgruppe.Gleisfreimeldung), !String.IsNullOrEmpty(Gleisgruppe.Zugnummer), Gleisgruppe.ShowVerschlussSymbolLinks, Gleisgruppe.ShowVerschlussSymbolRechts, Gleisgruppe.ShowGFMSymbol1, Gleisgruppe.ShowGFMSymbol2, Gleisgruppe.Stellbefehl, Gleisgruppe.IsForeignESTW, Gleisgruppe.OnlyShowZN);
                        }
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootZNGruppe)
                    {
                        DropDetected = true;
                        // A train-number field is stored and drawn at angle 0 for any layout type.
                        // Only X and Y are read back from the model.
                        ESTWRootZNGruppe ZNGruppe = (ESTWRootZNGruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        ESTWRootMonitorbildZNMerkschild MonitorbildWeichengruppe = Monitorbild.AddMonitorbildZnGruppe(ZNGruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildWeichengruppe.X);
                        int Y = Int32.Parse(MonitorbildWeichengruppe.Y);

                        // IsAnbietefeld and the field's Stellbefehl are passed straight from the
                        // dropped group.
                        AddZnField(MonitorbildWeichengruppe.Ref, X, Y, 0, ZNGruppe.Name, ZNGruppe.Stellbefehl, ZNGruppe.IsAnbietefeld);
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootPrellbockgruppe)
                    {
                        DropDetected = true;
                        // A buffer stop is stored at angle 0 and drawn for any layout type.
                        ESTWRootPrellbockgruppe Prellbockgruppe = (ESTWRootPrellbockgruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        ESTWRootMonitorbildPrellbock MonitorbildPrellbockelement = Monitorbild.AddMonitorbildPrellbock(Prellbockgruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildPrellbockelement.X);
                        int Y = Int32.Parse(MonitorbildPrellbockelement.Y);

                        // For buffer stops and permission groups the turn applies to Item1rechts (Item1nach2 for a permission group). For
                        // signals, routes, lines and relay blocks it applies to Item2nach1. The angle
                        // of buffer stops and permission groups is stored as 0 and only the
                        // drawing is turned.
                        int arrow = 0;
                        if (Prellbockgruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1rechts)
                        {
                            arrow = 180;
                        }
                        // The stored Winkel is not read back. arrow alone decides the drawn turn,
                        // so the model and the drawing can hold different angles.
                        AddLupePrellbock(MonitorbildPrellbockelement.Ref, X, Y, arrow, Prellbockgruppe.Name);
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootSchaltmittel)
                    {
                        DropDetected = true;
                        // A switching device is stored at angle 0 and drawn with the detail-view
                        // method for any layout type.
                        ESTWRootSchaltmittel Schaltmittelelement = (ESTWRootSchaltmittel)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        ESTWRootMonitorbildSchaltmittelelement MonitorbildSchaltmittelelement = Monitorbild.AddMonitorbildSchaltmittel(Schaltmittelelement.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildSchaltmittelelement.X);
                        int Y = Int32.Parse(MonitorbildSchaltmittelelement.Y);
                        int Winkel = Int32.Parse(MonitorbildSchaltmittelelement.Winkel);

                        // Both the device's own Stellbefehl and the project-wide one from
                        // Form1.m_estwRoot are passed, so the drawing receives both values.
                        AddLupeSchaltmittel(MonitorbildSchaltmittelelement.Ref, X, Y, Winkel, Schaltmittelelement.Name, Schaltmittelelement.Type, Schaltmittelelement.Stellbefehl,
                            Form1.m_estwRoot.Stellbefehl);
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootErlaubnisgruppe)
                    {
                        DropDetected = true;
                        // A permission group is stored at angle 0. Its drawn turn is computed here
                        // from its direction instead of being read back.
                        ESTWRootErlaubnisgruppe Erlaubnis = (ESTWRootErlaubnisgruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        ESTWRootMonitorbildErlaubnisfeldelemente MonitorbildErlaubnisgruppenelement = Monitorbild.AddMonitorbildErlaubnisgruppe(Erlaubnis.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildErlaubnisgruppenelement.X);
                        int Y = Int32.Parse(MonitorbildErlaubnisgruppenelement.Y);
                        int Winkel = 0;
                        if (Erlaubnis.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                        {
                            Winkel = 180;
                        }

                        if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                        {
                            // Layout types other than the two handled ones keep the stored element
                            // but draw nothing.
                            AddLupeErlaubnisgruppe(MonitorbildErlaubnisgruppenelement.Ref, X, Y, Winkel, Erlaubnis.Name, Erlaubnis.Bahnhofsblock);
                        }
                        else if (MonitorBildType == MonitorBildType.RangeOverview)
                        {
                            AddBerueErlaubnisgruppe(MonitorbildErlaubnisgruppenelement.Ref, X, Y, Winkel, Erlaubnis.Name, Erlaubnis.Bahnhofsblock);
                        }
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootRelaisBlockgruppe)
                    {
                        DropDetected = true;
                        // A relay-block group becomes either a ZFM marker or a relay-block element
                        // with an optional start marker, chosen by the toolbox entry. Any other
                        // entry adds nothing.
                        ESTWRootRelaisBlockgruppe BlockGruppe = (ESTWRootRelaisBlockgruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);

                        int insertWinkel = 0;
                        if (BlockGruppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                        {
                            insertWinkel = 180;
                        }

                        if (m_Toolbox.SelectedDragDropElement() == "Zfm")
                        {
                            ESTWRootMonitorbildZFMElement MonitorbildZfmElement = Monitorbild.AddMonitorbildZfm(BlockGruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(MonitorbildZfmElement.X);
                            int Y = Int32.Parse(MonitorbildZfmElement.Y);
                            int Winkel = Int32.Parse(MonitorbildZfmElement.Winkel);

                            AddLupeZfmElement(MonitorbildZfmElement.Ref, X, Y, Winkel, BlockGruppe.Name);
                        }
                        else if (m_Toolbox.SelectedDragDropElement() == "RelaisBlockgruppen")
                        {
                            // Only X and Y are read back. insertWinkel is used directly for the
                            // drawing and for turning the marker points.
                            ESTWRootMonitorbildRelaisblockgruppenelement monitorbildRelaisblockgruppenelement = Monitorbild.AddMonitorbildRelaisblockgruppe(BlockGruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), insertWinkel);
                            m_MainForm.UpdateMonitorbilder();
                            Form1.EstwChanged = true;

                            int X = Int32.Parse(monitorbildRelaisblockgruppenelement.X);
                            int Y = Int32.Parse(monitorbildRelaisblockgruppenelement.Y);

                            // A temporary Graphics from the form is used only for its transform,
                            // to turn three offset points around the element origin. The using
                            // block disposes it before the branch ends.
                            using (System.Drawing.Graphics tempGraphics = this.CreateGraphics())
                            {
                                Point[] points = new Point[3];
                                tempGraphics.ResetTransform();
                                tempGraphics.TranslateTransform(X, Y);
                                tempGraphics.RotateTransform(insertWinkel);
                                tempGraphics.TranslateTransform(-X, -Y);
                                // The rotation is around (X, Y). With 180 degrees, point
                                // (X-95, Y) becomes (X+95, Y).
                                tempGraphics.ScaleTransform(1, 1);
                                // Offsets before turning: point 0 is at (-95, 0), point 1 at (-25,
                                // 0) and point 2 at (-95, -52). At 180 degrees point 1 lands at
                                // (X+25, Y) and point 2 at (X+95, Y+52).
                                points[0] = new Point(X - 95, Y - 0);
                                points[1] = new Point(X - 25, Y + 00);
                                points[2] = new Point(X - 95, Y - 52);
                                // TransformPoints replaces the array entries with the turned
                                // points, so the marker positions below are already rotated.
                                tempGraphics.TransformPoints(CoordinateSpace.World, CoordinateSpace.Device, points);
                                // isGroupOneTimer is true only for RelaisblockAnfangsfeld, and
                                // isErlaubnisfeld only for RelaisblockEndfeld. Any other block
                                // type leaves both false.
                                bool isGroupOneTimer = BlockGruppe.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld;
                                bool isErlaubnisfeld = BlockGruppe.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld;


                                if (MonitorBildType == MonitorBildType.MagnifyDisplay)
                                {
                                    AddLupeRelaisblockgruppe(monitorbildRelaisblockgruppenelement.Ref, X, Y, insertWinkel, BlockGruppe.Name, BlockGruppe.ShowErlaubnisfeld, isGroupOneTimer, isErlaubnisfeld);
                                    // A start marker is only added for a RelaisblockAnfangsfeld or when the
                                    // permission field is shown. In the detail view it sits at
                                    // point 2 for the left side of the track and at point 0
                                    // otherwise. In the overview it always sits at point 1.
                                    if (BlockGruppe.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || BlockGruppe.ShowErlaubnisfeld)
                                    {
                                        // The marker reuses the relay-block element's Ref, so no
                                        // second model record is made for it. Its flags are fixed
                                        // except ZugZiel, Stellbefehl and the left-of-track side.
                                        AddLupeZugStartOhneSignalElement(monitorbildRelaisblockgruppenelement.Ref,
                                            BlockGruppe.IsLinksVomGleis ? points[2].X : points[0].X,
                                            BlockGruppe.IsLinksVomGleis ? points[2].Y : points[0].Y,
                                            insertWinkel, BlockGruppe.Name, false, false, BlockGruppe.ZugZiel, false, BlockGruppe.Stellbefehl, false, false, BlockGruppe.IsLinksVomGleis, false);
                                    }
                                }
                                else if (MonitorBildType == MonitorBildType.RangeOverview)
                                {
                                    // The overview gets the same block drawing arguments as the
                                    // detail view. Only the start marker's position differs
                                    // between the two views.
                                    AddBerueRelaisblockgruppe(monitorbildRelaisblockgruppenelement.Ref, X, Y, insertWinkel, BlockGruppe.Name, BlockGruppe.ShowErlaubnisfeld, isGroupOneTimer, isErlaubnisfeld);
                                    if (BlockGruppe.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || BlockGruppe.ShowErlaubnisfeld)
                                    {
                                        // Point 1 is used in the overview whatever side of the
                                        // track the block is on. Example: at angle 0 the marker
                                        // sits at (X-25, Y).
                                        AddBerueZugStartOhneSignalElement(monitorbildRelaisblockgruppenelement.Ref,
                                            points[1].X,
                                            points[1].Y,
                                            insertWinkel, BlockGruppe.Name, false, false, BlockGruppe.ZugZiel, false, BlockGruppe.Stellbefehl, false, false, BlockGruppe.IsLinksVomGleis, false, false, false);
                                    }
                                }
                            }
                        }
                        // The refresh runs for both toolbox entries and for an entry that added
                        // nothing.
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                    else if (obj is ESTWRootBahnuebergangsgruppe)
                    {
                        DropDetected = true;
                        // A level crossing is stored and drawn at angle 0 by one combined method
                        // for any layout type.
                        ESTWRootBahnuebergangsgruppe BueGruppe = (ESTWRootBahnuebergangsgruppe)obj;
                        ESTWRootMonitorbild Monitorbild = (ESTWRootMonitorbild)Form1.m_estwRoot.GetObjFRomId(this.MonitorbildID);
                        ESTWRootMonitorbildBahnuebergang MonitorbildBahnuebergangsgruppenelement = Monitorbild.AddMonitorbildBahnuebergangsgruppe(BueGruppe.ID, (e.X - 100 - this.Location.X), (e.Y - 100 - this.Location.Y), 0);
                        m_MainForm.UpdateMonitorbilder();
                        Form1.EstwChanged = true;

                        int X = Int32.Parse(MonitorbildBahnuebergangsgruppenelement.X);
                        int Y = Int32.Parse(MonitorbildBahnuebergangsgruppenelement.Y);

                        // The call takes the crossing's own command strings together with the
                        // project-wide Stellbefehl, the per-track commands and block flags,
                        // KmText, the four direction types and the Schranken setting.
                        AddLupeBerueBahnuebergangsgruppe(MonitorbildBahnuebergangsgruppenelement.Ref, X, Y, 0,
                            BueGruppe.Name, BueGruppe.IsZweigleisig(), null, null, null, null, BueGruppe.Stellbefehl, Form1.m_estwRoot.Stellbefehl, BueGruppe.StellbefehlGleis1, BueGruppe.StellbefehlGleis2,
                            BueGruppe.IsSelbstblockGleis1, BueGruppe.IsSelbstblockGleis2, true, true, BueGruppe.KmText,
                            BueGruppe.BueType1nach2, BueGruppe.BueType2nach1, BueGruppe.BueType3nach4, BueGruppe.BueType4nach3, BueGruppe.Schranken);
                        // The closing refresh and layout run only after the crossing has been
                        // stored and drawn.
                        m_Toolbox.PerformRefresh();
                        this.PerformLayout();
                    }
                }
            }
        }

    }
}
