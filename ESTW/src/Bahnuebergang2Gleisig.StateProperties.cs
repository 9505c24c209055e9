/*
 * Property accessors of a two-track level-crossing control: the crossing type per track, barrier
 * type, auxiliary clearance, switch-off faults per track, supervision, selection, overlay frames,
 * route-usage flags and the switch-on reason. Several setters share m_bSymbolBlinking,
 * m_bTextBlinking and m_bBlinkState and recompute them from the current values of the other
 * properties, so the flags reflect whichever of these setters ran last. The BueType and
 * SchrankenTyp setters use one text-blink rule, while the Hilfsfreimeldung and Ausschaltstörung
 * setters use a different one that also covers GefahrRaumFrei and needs no FUE or UES track. Most
 * setters skip all work when the value is unchanged, and repaints go through Invalidate on the
 * control, on m_layerControl, or both, depending on the property.
 */
using System.Windows.Forms;
using System.ComponentModel;
using ESTW.ClientServerInterfaces;
using System.Drawing.Imaging;
using System.Drawing.Design;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
namespace ESTW
{
    public sealed partial class Bahnuebergang2Gleisig : UiBase, IBahnuebergang2Gleisig
    {

        #region BÜ neue Funktionen (keine abstrakten mehr)

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='BueTypeGleis1']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false), Browsable(false)]
        public BueType BueTypeGleis1
        {
            get
            {
                return m_BueTypeGleis1;
            }
            // Everything inside the change test runs only when the new type differs from the
            // stored one. The m_bAutomatiksperre reset at the end of this setter runs on every
            // assignment, even when the same value is assigned again.
            set
            {
                if (m_BueTypeGleis1 != value)
                {
                    // The field is stored before any rule is checked, so the rules below see the
                    // new type whether they read the field or the getter. Example: setting UES
                    // while track 2 is HP makes the FUE/UES test true on the track 1 side.
                    m_BueTypeGleis1 = value;
                    // A barrier type of FUE or UES on either track clears the barrier type, so
                    // the symbol is no longer drawn for a configured barrier type. The check reads
                    // both tracks, so setting track 1 to HP still clears it while track 2
                    // stays FUE or UES.
                    if (m_BueTypeGleis1 == BueType.FUE ||
                        BueTypeGleis1 == BueType.UES ||
                        m_BueTypeGleis2 == BueType.FUE ||
                        BueTypeGleis2 == BueType.UES)
                    {
                        // Written to the field directly, so the SchrankenTyp setter with its own
                        // recalculation and Invalidate does not run. Because the barrier type is
                        // now Keine, the two text-blink branches below that need Vollschranken
                        // cannot match, and only the fault branch can start text blinking.
                        m_SchrankenTyp = SchrankenType.Keine;

                        // GefahrRaumFrei is only taken back to Aus here, and only while at least one
                        // track has FUE or UES. The field is written directly, so no BueState
                        // setter logic runs for this change.
                        if (this.BueState == BueState.GefahrRaumFrei)
                        {
                            this.m_bueState = BueState.Aus;
                        }
                    }
                    // && binds tighter than ||. The symbol therefore blinks whenever supervision
                    // is off, whatever the other states are. It also blinks when one track is
                    // HP, continuous switch-on is active and the state is EinfahrtSchrankenGeschlossen. Example:
                    // supervision off with both tracks FUE gives blinking. Supervision on, track
                    // 2 HP, continuous switch-on and EinfahrtSchrankenGeschlossen also gives blinking.
                    if (BueUeberwachung == false ||
                        (BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) &&
                        DauerEinschaltung == true &&
                        BueState == BueState.EinfahrtSchrankenGeschlossen)
                    {
                        // Both outcomes set m_bBlinkState to true, so the blink phase restarts
                        // from the same value whether symbol blinking starts or stops.
                        m_bSymbolBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bSymbolBlinking = false;
                        m_bBlinkState = true;
                    }
                    // The text-blink branches are checked in order and the first match wins.
                    // Auxiliary clearance under supervision, in Blinklicht or AusfahrtSchrankenGeschlossen with the
                    // Vollschranken barrier type, stops text blinking before the switch-off
                    // fault rule below can start it.
                    if (Hilfsfreimeldung == true &&
                    BueUeberwachung == true &&
                    (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) &&
                    SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else if ((BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) &&
                        BueState == BueState.EinfahrtSchrankenGeschlossen &&
                    SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        // Reached only when the suppression branch failed. Since any FUE or UES
                        // track already forced the barrier type to Keine, this branch needs one HP
                        // track and no FUE or UES on the other. Example: tracks HP and HP,
                        // Vollschranken, state EinfahrtSchrankenGeschlossen gives blinking text.
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else if ((BueTypeGleis1 == BueType.FUE ||
                       BueTypeGleis1 == BueType.UES ||
                       BueTypeGleis2 == BueType.FUE ||
                       BueTypeGleis2 == BueType.UES) &&
                       (AusschaltstörungGleis1 || AusschaltstörungGleis2))
                    {
                        // Reached only with an FUE or UES track and a fault on either track; the
                        // text then blinks only in the three active states. Example: track 2 FUE,
                        // fault on track 1, state Blinklicht gives blinking; the same setup in
                        // state Aus gives steady text.
                        if (BueState == BueState.EinfahrtSchrankenGeschlossen ||
                            BueState == BueState.Blinklicht ||
                            BueState == BueState.AusfahrtSchrankenGeschlossen)
                        {
                            m_bTextBlinking = true;
                            m_bBlinkState = true;
                        }
                        else
                        {
                            m_bTextBlinking = false;
                            m_bBlinkState = true;
                        }
                    }
                    else
                    {
                        // No rule matched, so the text is steady; m_bBlinkState is reset here as
                        // in every other branch.
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                }
                // Sits outside the change test and looks only at track 1, so any non-HP value for
                // track 1 clears m_bAutomatiksperre, whatever track 2 holds and even when the
                // value was already stored.
                if (m_BueTypeGleis1 != BueType.HP)
                {
                    this.m_bAutomatiksperre = false;
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='BueTypeGleis2']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false), Browsable(false)]
        public BueType BueTypeGleis2
        {
            get
            {
                return m_BueTypeGleis2;
            }
            // Same sequence as the track 1 setter. Every rule below reads both tracks, so the
            // resulting flags do not depend on which of the two tracks was changed, only on the
            // pair of values after the change.
            set
            {
                if (m_BueTypeGleis2 != value)
                {
                    // Stored first so that the FUE/UES test and the blink rules below already see
                    // the new track 2 type.
                    m_BueTypeGleis2 = value;
                    // Same rule as for track 1. FUE or UES on either track clears the barrier
                    // type and turns GefahrRaumFrei back into Aus.
                    if (m_BueTypeGleis1 == BueType.FUE ||
                        BueTypeGleis1 == BueType.UES ||
                        m_BueTypeGleis2 == BueType.FUE ||
                        BueTypeGleis2 == BueType.UES)
                    {
                        // As for track 1, the field is written directly, bypassing the
                        // SchrankenTyp setter; the Vollschranken branches below can then no longer
                        // match.
                        m_SchrankenTyp = SchrankenType.Keine;

                        if (this.BueState == BueState.GefahrRaumFrei)
                        {
                            this.m_bueState = BueState.Aus;
                        }
                    }
                    // Symbol-blink rule identical to the track 1 setter. Supervision off alone is
                    // enough; otherwise one HP track, continuous switch-on and
                    // EinfahrtSchrankenGeschlossen must all hold. Example: supervision on, both
                    // tracks FUE gives steady symbol.
                    if (BueUeberwachung == false ||
                        (BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) &&
                        DauerEinschaltung == true &&
                        BueState == BueState.EinfahrtSchrankenGeschlossen)
                    {
                        m_bSymbolBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bSymbolBlinking = false;
                        m_bBlinkState = true;
                    }
                    // Text-blink rule in the same order as for track 1, first match wins. After an
                    // FUE or UES assignment SchrankenTyp is Keine, so only the fault branch
                    // further down can make the text blink.
                    if (Hilfsfreimeldung == true &&
                        BueUeberwachung == true &&
                        (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) &&
                        SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else if ((BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) &&
                        BueState == BueState.EinfahrtSchrankenGeschlossen &&
                        SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else if ((BueTypeGleis1 == BueType.FUE ||
                        BueTypeGleis1 == BueType.UES ||
                        BueTypeGleis2 == BueType.FUE ||
                        BueTypeGleis2 == BueType.UES) &&
                        (AusschaltstörungGleis1 || AusschaltstörungGleis2))
                    {
                        // Example: track 2 set to UES while track 1 reports a fault and the state
                        // is AusfahrtSchrankenGeschlossen gives blinking text; with state Aus the
                        // text stays steady.
                        if (BueState == BueState.EinfahrtSchrankenGeschlossen ||
                            BueState == BueState.Blinklicht ||
                            BueState == BueState.AusfahrtSchrankenGeschlossen)
                        {
                            m_bTextBlinking = true;
                            m_bBlinkState = true;
                        }
                        else
                        {
                            m_bTextBlinking = false;
                            m_bBlinkState = true;
                        }
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                }
                // Runs on every assignment and checks only track 2, so any non-HP value here
                // clears m_bAutomatiksperre even while track 1 is HP.
                if (m_BueTypeGleis2 != BueType.HP)
                {
                    this.m_bAutomatiksperre = false;
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='SchrankenTyp']/*" />
        [Category("ESTWDesigner"),
        Description("Festlegung des Schrankentyps"),
        DisplayName("SchrankenTyp"),
        DefaultValue(SchrankenType.Vollschranken),
        ESTWBrowsable(true), Browsable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public SchrankenType SchrankenTyp
        {
            get
            {
                return this.m_SchrankenTyp;
            }
            // An unchanged value leaves the text-blink flags and the display untouched; only a
            // real change recalculates and invalidates.
            set
            {
                if (this.m_SchrankenTyp != value)
                {
                    this.m_SchrankenTyp = value;
                    // The Vollschranken check here sees the new barrier type, because the field
                    // was assigned just above. The symbol-blink flag is not recalculated here,
                    // because the barrier type does not enter that rule.
                    if (Hilfsfreimeldung == true &&
                    BueUeberwachung == true &&
                        (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) &&
                        SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else if ((BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) &&
                        BueState == BueState.EinfahrtSchrankenGeschlossen &&
                        m_SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        // The HP branch reads the field and the first branch reads the getter;
                        // both see the value stored just above. Example: setting Vollschranken
                        // while track 1 is HP and the state is EinfahrtSchrankenGeschlossen starts
                        // text blinking; setting Keine in that state stops it unless the fault
                        // branch matches.
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else if ((BueTypeGleis1 == BueType.FUE ||
                        BueTypeGleis1 == BueType.UES ||
                        BueTypeGleis2 == BueType.FUE ||
                        BueTypeGleis2 == BueType.UES) &&
                        (AusschaltstörungGleis1 || AusschaltstörungGleis2))
                    {
                        // Reached only with an FUE or UES track and a fault on either track; the
                        // barrier type plays no part in this branch, so changing it does not
                        // change the outcome here.
                        if (BueState == BueState.EinfahrtSchrankenGeschlossen ||
                            BueState == BueState.Blinklicht ||
                            BueState == BueState.AusfahrtSchrankenGeschlossen)
                        {
                            m_bTextBlinking = true;
                            m_bBlinkState = true;
                        }
                        else
                        {
                            m_bTextBlinking = false;
                            m_bBlinkState = true;
                        }
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    // Invalidate runs after the flags are final, so the next paint sees the
                    // recalculated text-blink state.
                    Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='Hilfsfreimeldung']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Hilfsfreimeldung ändern (default = false)"),
        DisplayName("Hilfsfreimeldung"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool Hilfsfreimeldung
        {
            get
            {
                return m_bHilfsfreimeldung;
            }
            set
            {
                if (m_bHilfsfreimeldung != value)
                {
                    // Stored before the rules so that the getter used in both branches below
                    // already returns the new value.
                    m_bHilfsfreimeldung = value;
                    // Suppression wins first. With auxiliary clearance, supervision, Blinklicht or
                    // AusfahrtSchrankenGeschlossen and Vollschranken, the text stays steady.
                    if (Hilfsfreimeldung == true &&
                    BueUeberwachung == true &&
                        (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) &&
                        SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else if (((BueState == BueState.EinfahrtSchrankenGeschlossen ||
                        BueState == BueState.Blinklicht ||
                        (BueState == BueState.AusfahrtSchrankenGeschlossen && Hilfsfreimeldung == false)) &&
                        SchrankenTyp == SchrankenType.Vollschranken) ||
                        (AusschaltstörungGleis1 || AusschaltstörungGleis2) &&
                        (BueState == BueState.EinfahrtSchrankenGeschlossen ||
                        BueState == BueState.Blinklicht ||
                        BueState == BueState.AusfahrtSchrankenGeschlossen ||
                        BueState == BueState.GefahrRaumFrei))
                    {
                        // Unlike the BueType setters, this rule has no HP or FUE/UES test. The
                        // text blinks for Vollschranken in EinfahrtSchrankenGeschlossen,
                        // Blinklicht, or AusfahrtSchrankenGeschlossen without auxiliary clearance,
                        // or for a fault on either track in those three states or GefahrRaumFrei.
                        // Example: clearing Hilfsfreimeldung in AusfahrtSchrankenGeschlossen with
                        // Vollschranken gives blinking; setting it with supervision on gives
                        // steady text through the first branch.
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    // Only reached on a real change, so repeated assignments of the same value
                    // cause no repaint.
                    Invalidate();
                }
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='FahrstrassenKontextMenueGleis1']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("KontextMenü Gleis 1 ändern (default = false)"),
        DisplayName("KontextMenü Gleis 1"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool FahrstrassenKontextMenueGleis1
        {
            get
            {
                return m_bFahrstrassenKontextMenueGleis1;
            }
            set
            {
                if (m_bFahrstrassenKontextMenueGleis1 != value)
                {
                    // Only the stored flag changes; no blink flag depends on it, and only the
                    // control itself is invalidated, not m_layerControl.
                    m_bFahrstrassenKontextMenueGleis1 = value;
                    Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='FahrstrassenKontextMenueGleis2']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("KontextMenü Gleis 2 ändern (default = false)"),
        DisplayName("KontextMenü Gleis 2"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool FahrstrassenKontextMenueGleis2
        {
            get
            {
                return m_bFahrstrassenKontextMenueGleis2;
            }
            set
            {
                if (m_bFahrstrassenKontextMenueGleis2 != value)
                {
                    // Same handling as the track 1 context-menu flag: store on change, then
                    // invalidate the control.
                    m_bFahrstrassenKontextMenueGleis2 = value;
                    Invalidate();
                }
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='AusschaltstörungGleis1']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Ausschaltstörung Gleis 1 ändern (default = false)"),
        DisplayName("Ausschaltstörung Gleis1"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool AusschaltstörungGleis1
        {
            get
            {
                return m_bAusschaltstörungGleis1;
            }
            set
            {
                if (m_bAusschaltstörungGleis1 != value)
                {
                    // Stored first so that the combined test AusschaltstörungGleis1 ||
                    // AusschaltstörungGleis2 below already sees the new value for track 1.
                    m_bAusschaltstörungGleis1 = value;
                    // Uses the same rule as the Hilfsfreimeldung setter, not the one in the
                    // BueType setters, so a fault alone can make the text blink even when no track
                    // is FUE or UES.
                    if (Hilfsfreimeldung == true &&
                        BueUeberwachung == true &&
                            (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) &&
                            SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else if (((BueState == BueState.EinfahrtSchrankenGeschlossen ||
                       BueState == BueState.Blinklicht ||
                       (BueState == BueState.AusfahrtSchrankenGeschlossen && Hilfsfreimeldung == false)) &&
                       SchrankenTyp == SchrankenType.Vollschranken) ||
                       (AusschaltstörungGleis1 || AusschaltstörungGleis2) &&
                       (BueState == BueState.EinfahrtSchrankenGeschlossen ||
                       BueState == BueState.Blinklicht ||
                       BueState == BueState.AusfahrtSchrankenGeschlossen ||
                       BueState == BueState.GefahrRaumFrei))
                    {
                        // Example: fault set on track 1, barrier type Keine, state GefahrRaumFrei:
                        // the Vollschranken part fails but the fault part matches, so the text
                        // blinks. Clearing the track 1 fault while track 2 still has one keeps it
                        // blinking.
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    // Repaint only after a real change and after the text-blink flag is final.
                    Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='AusschaltstörungGleis2']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Ausschaltstörung Gleis 2 ändern (default = false)"),
        DisplayName("Ausschaltstörung Gleis2"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool AusschaltstörungGleis2
        {
            get
            {
                return m_bAusschaltstörungGleis2;
            }
            set
            {
                if (m_bAusschaltstörungGleis2 != value)
                {
                    // Stored first so that the fault test below already includes the new track 2
                    // value.
                    m_bAusschaltstörungGleis2 = value;
                    // Same two-stage rule as for the track 1 fault; the suppression branch is
                    // still checked first and wins over any fault.
                    if (Hilfsfreimeldung == true &&
                        BueUeberwachung == true &&
                            (BueState == BueState.Blinklicht || BueState == BueState.AusfahrtSchrankenGeschlossen) &&
                            SchrankenTyp == SchrankenType.Vollschranken)
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    else if (((BueState == BueState.EinfahrtSchrankenGeschlossen ||
                       BueState == BueState.Blinklicht ||
                       (BueState == BueState.AusfahrtSchrankenGeschlossen && Hilfsfreimeldung == false)) &&
                       SchrankenTyp == SchrankenType.Vollschranken) ||
                       (AusschaltstörungGleis1 || AusschaltstörungGleis2) &&
                       (BueState == BueState.EinfahrtSchrankenGeschlossen ||
                       BueState == BueState.Blinklicht ||
                       BueState == BueState.AusfahrtSchrankenGeschlossen ||
                       BueState == BueState.GefahrRaumFrei))
                    {
                        // Example: clearing the last remaining fault with barrier type Keine and
                        // state Blinklicht makes both parts false, so the else branch below turns
                        // text blinking off.
                        m_bTextBlinking = true;
                        m_bBlinkState = true;
                    }
                    else
                    {
                        m_bTextBlinking = false;
                        m_bBlinkState = true;
                    }
                    Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='ShowSelectState']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Selektion BÜ ändern (Default = false)"),
        DisplayName("Selektion BÜ"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public override bool ShowSelectState
        {
            get
            {
                return base.ShowSelectState;
            }
            // No change test: every assignment pushes the value to each paint object that exists,
            // then to the base property, then invalidates m_layerControl, not the control itself.
            set
            {
                // Paint objects that are null are skipped, so selecting works with any subset of
                // the four present.
                if (m_PaintObjectLinksGleis1 != null)
                {
                    m_PaintObjectLinksGleis1.Selection = value;
                }
                if (m_PaintObjectRechtsGleis1 != null)
                {
                    m_PaintObjectRechtsGleis1.Selection = value;
                }
                if (m_PaintObjectLinksGleis2 != null)
                {
                    m_PaintObjectLinksGleis2.Selection = value;
                }
                if (m_PaintObjectRechtsGleis2 != null)
                {
                    m_PaintObjectRechtsGleis2.Selection = value;
                }
                // Runs after the paint objects are updated; the per-track fields
                // m_bShowGleis1SelectState and m_bShowGleis2SelectState are not changed by this
                // setter.
                base.ShowSelectState = value;
                this.m_layerControl.Invalidate();
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='ShowGleis1SelectState']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Selektion BÜ Gleis 1 ändern (Default = false)"),
        DisplayName("Selektion BÜ Gleis 1"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool ShowGleis1SelectState
        {
            get
            {
                return m_bShowGleis1SelectState;
            }
            set
            {
                // The change test compares only the track 1 field, so the paint objects and base
                // property are updated only when that field changes.
                if (m_bShowGleis1SelectState != value)
                {
                    m_bShowGleis1SelectState = value;
                    // Only the two track 1 paint objects receive the selection; the track 2 paint
                    // objects keep their own.
                    if (m_PaintObjectLinksGleis1 != null)
                    {
                        m_PaintObjectLinksGleis1.Selection = value;
                    }
                    if (m_PaintObjectRechtsGleis1 != null)
                    {
                        m_PaintObjectRechtsGleis1.Selection = value;
                    }
                    // Calls the base setter directly, bypassing this class's ShowSelectState
                    // override, so the track 2 paint objects are not touched; the base setter
                    // receives the value of whichever track setter ran last.
                    base.ShowSelectState = value;
                    this.m_layerControl.Invalidate();
                }
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='ShowGleis2SelectState']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Selektion BÜ Gleis 2 ändern (Default = false)"),
        DisplayName("Selektion BÜ Gleis 2"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool ShowGleis2SelectState
        {
            get
            {
                return m_bShowGleis2SelectState;
            }
            set
            {
                if (m_bShowGleis2SelectState != value)
                {
                    m_bShowGleis2SelectState = value;
                    // Only the two track 2 paint objects receive the selection; the track 1 paint
                    // objects keep theirs.
                    if (m_PaintObjectLinksGleis2 != null)
                    {
                        m_PaintObjectLinksGleis2.Selection = value;
                    }
                    if (m_PaintObjectRechtsGleis2 != null)
                    {
                        m_PaintObjectRechtsGleis2.Selection = value;
                    }
                    // Same direct base call as for track 1, so this class's override and its
                    // four-object update are bypassed.
                    base.ShowSelectState = value;
                    this.m_layerControl.Invalidate();
                }
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='OverlayColor']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Farbe für ESTW Overlay Rechteck-Rahmen (Default = CompleteRailway)"),
        ESTWBrowsable(true), Browsable(true)]
        [DisplayName("Farbrahmen Farbe")]
        [TypeConverter(typeof(EstwColorConverter))]
        [Editor(typeof(EstwColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public override EstwColor OverlayColor
        {
            get
            {
                return base.OverlayColor;
            }
            set
            {
                // Adds no logic of its own: the value passes straight to the base property, and
                // any repaint is left to the base setter.
                base.OverlayColor = value;
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='ShowOverlayGleis1']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("ESTW Overlay Rechteck-Rahmen Gleis 1 anzeigen(Default = false)"),
        DisplayName("Farbrahmen Gleis 1 einschalten"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool ShowOverlayGleis1
        {
            get
            {
                return m_bShowOverlayGleis1;
            }
            // No change test: every assignment, even of the stored value, invalidates both the
            // control and m_layerControl.
            set
            {
                m_bShowOverlayGleis1 = value;
                Invalidate();
                m_layerControl.Invalidate();
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='ShowOverlay']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [ESTWBrowsable(false), Browsable(false)]
        public override bool ShowOverlay
        {
            get
            {
                // Always reports false, whatever was assigned; the frames are controlled per track
                // through ShowOverlayGleis1 and ShowOverlayGleis2.
                return false;
            }
            // Assignments are discarded, so writing ShowOverlay changes nothing and triggers no
            // repaint.
            set
            {
                
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='ShowOverlayGleis2']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("ESTW Overlay Rechteck-Rahmen Gleis 2 anzeigen(Default = false)"),
        DisplayName("Farbrahmen Gleis 2 einschalten"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool ShowOverlayGleis2
        {
            get
            {
                return m_bShowOverlayGleis2;
            }
            set
            {
                // Like track 1, stored and repainted on every assignment without a change test.
                m_bShowOverlayGleis2 = value;
                Invalidate();
                m_layerControl.Invalidate();
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='UsedByCompleteRailwayGleis1']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("BÜ Gleis 1 in Zugstraße verwendet (default = false)"),
        DisplayName("Verwendung Zugstraße Gleis 1"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool UsedByCompleteRailwayGleis1
        {
            get
            {
                return m_bUsedByCompleteRailwayGleis1;
            }
            set
            {
                // Route-usage flags invalidate both the control and m_layerControl, but only on a
                // real change.
                if (m_bUsedByCompleteRailwayGleis1 != value)
                {
                    m_bUsedByCompleteRailwayGleis1 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='UsedByCompleteRailwayGleis2']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("BÜ Gleis 2 in Zugstraße verwendet (default = false)"),
        DisplayName("Verwendung Zugstraße Gleis 2"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool UsedByCompleteRailwayGleis2
        {
            get
            {
                return m_bUsedByCompleteRailwayGleis2;
            }
            set
            {
                // Same handling as the track 1 flag: store and invalidate both surfaces only when
                // the value differs.
                if (m_bUsedByCompleteRailwayGleis2 != value)
                {
                    m_bUsedByCompleteRailwayGleis2 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='UsedByArrangeRailwayGleis1']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("BÜ Gleis 1 in Rangierstraße verwendet (default = false)"),
        DisplayName("Verwendung Rangierstraße Gleis 1"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool UsedByArrangeRailwayGleis1
        {
            get
            {
                return m_bUsedByArrangeRailwayGleis1;
            }
            set
            {
                // Stored and both surfaces invalidated only when the value differs from the stored
                // one.
                if (m_bUsedByArrangeRailwayGleis1 != value)
                {
                    m_bUsedByArrangeRailwayGleis1 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='UsedByArrangeRailwayGleis2']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("BÜ Gleis 2 in Rangierstraße verwendet (default = false)"),
        DisplayName("Verwendung Rangierstraße Gleis 2"),
        DefaultValue(false),
        ESTWBrowsable(true), Browsable(true)]
        public bool UsedByArrangeRailwayGleis2
        {
            get
            {
                return m_bUsedByArrangeRailwayGleis2;
            }
            set
            {
                // Same change-test pattern as the other route-usage flags.
                if (m_bUsedByArrangeRailwayGleis2 != value)
                {
                    m_bUsedByArrangeRailwayGleis2 = value;
                    Invalidate();
                    m_layerControl.Invalidate();
                }
            }
        }


        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='BueUeberwachung']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Kommunikation mit Bahnübergang vorhanden (default = true)"),
        DisplayName("BÜ Überwachung"),
        DefaultValue(true),
        ESTWBrowsable(true), Browsable(true)]
        public bool BueUeberwachung
        {
            get
            {
                return m_bBueUeberwachung;
            }
            // The symbol-blink rule runs before the change test, on every assignment, and reads
            // the incoming value because the field still holds the old one here. Example:
            // assigning false to an already unsupervised crossing still sets symbol blinking and
            // resets m_bBlinkState.
            set
            {
                if (value == false ||
                    (BueTypeGleis1 == BueType.HP || BueTypeGleis2 == BueType.HP) &&
                    DauerEinschaltung == true &&
                    BueState == BueState.EinfahrtSchrankenGeschlossen)
                {
                    m_bSymbolBlinking = true;
                    m_bBlinkState = true;
                }
                else
                {
                    m_bSymbolBlinking = false;
                    m_bBlinkState = true;
                }
                // Only storing and Invalidate depend on a real change. The text-blink flag is not
                // recalculated here, although the text rules of other setters read
                // BueUeberwachung, so it is updated the next time one of those setters runs.
                if (m_bBueUeberwachung != value)
                {
                    m_bBueUeberwachung = value;
                    Invalidate();
                }
            }
        }

        /// <include file="Documentations/Documentations.xml" path="Documentation/Classes/class[@name='Bahnuebergang2Gleisig']/docu/PropertyType[@name='ActualBueEinschaltgrund']/*" />
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Category("ESTWDesigner"), 
        Description("Durch WAS wurde der BÜ eingeschaltet?"),
        DisplayName("BÜ Einschaltgrund"),
        DefaultValue(BueEinschaltgrund.Aus),
        ESTWBrowsable(true), Browsable(true)]
        public BueEinschaltgrund ActualBueEinschaltgrund
        {
            get
            {
                return m_ActualBueEinschaltgrund;
            }
            set
            {
                // Stored and the control invalidated only on a change; no blink flag in these
                // setters depends on the switch-on reason.
                if (m_ActualBueEinschaltgrund != value)
                {
                    m_ActualBueEinschaltgrund = value;
                    Invalidate();
                }
            }
        }
        #endregion      //BÜ neue Funktionen (keine abstrakten mehr)
    }
}
