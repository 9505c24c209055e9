/*
 * Searches on a background worker for every route between the wizard's start and target points,
 * shows them for selection, and on Next hands the chosen route to the parent wizard. OnSetActive
 * prepares the label and leaves only Back enabled. backgroundWorker_DoWork drives the search from
 * the stack m_pendingSearches and builds the route in progress in m_currentSearchresultFahrweg. It
 * appends each finished route to m_Searchresults and backtracks to the nearest switch group on the
 * stack. On Next, IsChangeDetected compares the hash of the selected result with the one stored
 * last time. StorePageContents then writes the selection into FahrstrWizard.Fahrweg and sets
 * signal speeds from the slowest element on the route.
 */
using FahrstrWizardLibrary.Windows.Forms;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
    public partial class FahrwegsuchePage7 : InteriorFahrstrWizardPage
    {
        /// <summary>
        /// Set by StorePageContents and cleared by ResetContents; while false, IsChangeDetected
        /// never reports a change, so the first Next stores without asking.
        /// </summary>
        private bool m_bValuesStored = false;
        private bool m_bRunning = false;
        /// <summary>
        /// GetHashCode of the result selected at the last store, or -3 when that store found no
        /// valid selection; IsChangeDetected compares against it.
        /// </summary>
        private int m_StoredHashcode = 0;
        
        /// <summary>
        /// Starts at -2, so every "&gt;= 0" check fails and the page behaves as if nothing is
        /// selected.
        /// </summary>
        private int m_iCurrentSelection = -2;
        /// <summary>
        /// Only StorePageContents writes it, and only for a valid index, so it keeps the last valid
        /// selection even when a later store finds none.
        /// </summary>
        private int m_iStoredSelection = -1; // default: none selected

        /// <summary>
        /// Finished routes in the order the search found them, indexed by m_iCurrentSelection;
        /// cleared at the start of each search and by ResetContents.
        /// </summary>
        private readonly ArrayList m_Searchresults = new ArrayList();

        /// <summary>
        /// Route being built; when it is null, the next loop pass in backgroundWorker_DoWork
        /// creates a new one from the start and target points.
        /// </summary>
        private SearchresultFahrweg m_currentSearchresultFahrweg = null;
        /// <summary>
        /// String IDs of the elements on the current search path, seeded with the start and target
        /// IDs; backtracking trims it from the end, and the bypass filter looks up Umfahrelement.ID
        /// in it.
        /// </summary>
        private readonly ArrayList m_fwElementVerarbeitet = new ArrayList();
        /// <summary>
        /// Last-in-first-out stack of PendigSearch entries, so the most recently pushed branch is
        /// searched first; switch-group entries stay on it as backtrack points.
        /// </summary>
        private readonly Stack m_pendingSearches = new Stack();
        
        /// <summary>
        /// Direction, switch positions, drives and signal term below are passed to
        /// CreateFahrwegelement for every element; the direction is put back to Item1nach2 after
        /// each found route.
        /// </summary>
        private ESTWRootPrellbockgruppeEinbaurichtung m_currentSuchrichtung
            = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
        private ESTWRootWeichengruppeVorzugslage m_currentWeichenstellung
            = ESTWRootWeichengruppeVorzugslage.undef;
        private ESTWRootWeichengruppeVorzugslage m_currentWeichenstellung2
            = ESTWRootWeichengruppeVorzugslage.undef;

        /// <summary>
        /// Both start as the start point's Gleisfreimeldung at the beginning of each search.
        /// </summary>
        private string m_strGfm;
        private string m_strGfm2;
        private Weichenantriebtyp m_antrieb = Weichenantriebtyp.Antrieb1;
        private Weichenantriebtyp m_antrieb2 = Weichenantriebtyp.Antrieb1;
        private SignalSign m_currentSignalbegriff = SignalSign.HP_0;
        /// <summary>
        /// Passed to CreateFahrwegelement for every inserted element; backgroundWorker_DoWork sets
        /// it again before each search.
        /// </summary>
        private bool m_bHaltfallverhinderung = true;
        private const bool SIGNAL_UNABHAENGIG_LOK_GESCHWINDIGKEIT_SENDEN = false;
        private const string SIGNAL_ABHAENGIG_LOK_GESCHWINDIGKEIT_SENDEN = null;
        /// <summary>
        /// Both speeds are the text "0" and go unchanged into every element created by
        /// AddCurrentFahrwegelement.
        /// </summary>
        private readonly string m_geschwindigkeitBeiFahrtbegriff = 0.ToString();
        private readonly string m_geschwindigkeitBeiHaltbegriff = 0.ToString();

        private System.ComponentModel.BackgroundWorker backgroundWorker;
        private ProgressBar progressBar;
        private Button buttonStart;
        private CheckedListBox checkedListBoxFahrwege;
        private Label labelFahrwege;
        private BackgroundWorker backgroundWorkerWeiterButton;
        private System.ComponentModel.IContainer components = null;

        protected FahrstrWizard FahrstrWizard
        {
            get
            {
                // Null whenever the page is not hosted directly in a FahrstrWizard, which is why
                // callers test it before use.
                return this.Parent as FahrstrWizard;
            }
        }

        public override bool ChangesDetected
        {
            get
            {
                // Without a wizard parent the page reports no changes, and the setter discards the
                // value.
                if (this.FahrstrWizard != null)
                {
                    return this.FahrstrWizard.ChangesDetected;
                }
                return false;
            }
            set
            {
                if (this.FahrstrWizard != null)
                {
                    this.FahrstrWizard.ChangesDetected = value;
                }
            }
        }

        public FahrwegsuchePage7()
        {
            InitializeComponent();
        }

        protected override bool OnSetActive(NavigationDirection direction)
        {
            string txtAdditional;
            try
            {
                // If the base class refuses activation, nothing else runs and the page is not
                // shown.
                if (!(base.OnSetActive(direction)))
                {
                    return false;
                }

                this.backgroundWorkerWeiterButton.RunWorkerAsync();

                // For a bypass route the label gets the bypass element's Stellbefehl in brackets;
                // an empty Stellbefehl adds nothing.
                txtAdditional = "";
                if ((this.FahrstrWizard.Umfahrweg == true) && this.FahrstrWizard.Umfahrelement != null)
                {
                    var fahrstrassenobj = (IUniqueStellbefehl)Form1.m_estwRoot.GetObjFRomId(this.FahrstrWizard.Umfahrelement.ID);

                    if (!string.IsNullOrEmpty(fahrstrassenobj.Stellbefehl))
                    {
                        txtAdditional = " + (" + fahrstrassenobj.Stellbefehl + ")";
                    }
                }
                this.labelFahrwege.Text = "Mögliche Fahrwege zwischen "
                    + this.FahrstrWizard.StartPunkt.Name + " und "
                    + this.FahrstrWizard.ZielPunkt.Name + " " + txtAdditional;

                // Only Back is enabled here; SetWizardButtons(true) is the call that enables Next
                // again.
                SetWizardButtons(false);

                return true;
            }
            catch (Exception exc)
            {
                // Any failure while activating is shown to the user, and the method then returns
                // false.
                MessageBox.Show(this, exc.ToString(), "Fataler Fehler");
            }
            return false;
        }

        private void SetWizardButtons(bool bBoth)
        {
            if (this.FahrstrWizard != null)
            {
                // true enables Back and Next, false enables Back alone; without a wizard parent
                // nothing changes.
                if (bBoth == true)
                {
                    this.FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
                }
                else
                {
                    this.FahrstrWizard.SetWizardButtons(WizardButton.Back);
                }
            }
        }

        protected override string OnWizardBack()
        {
            try
            {
                // An exception from OnWizardCancel is only shown; navigation back still goes
                // through the base implementation.
                this.OnWizardCancel();
            }
            catch(Exception exc)
            {
                MessageBox.Show(this, exc.ToString(), "Fataler Fehler");
            }
            return base.OnWizardBack();
        }

        protected override string OnWizardNext()
        {
            try
            {
                // There are three outcomes. With no detected change, the selection is stored and
                // the wizard moves on. With a change the user accepts, the wizard is also flagged
                // as changed before storing. If the user declines, or anything throws,
                // RestoreContents puts back the last stored choice and this page's own name is
                // returned.
                if (IsChangeDetected() == true)
                {
                    if (AskDeleteAlreadyCreatedData() == true)
                    {
                        this.ChangesDetected = true;
                        this.StorePageContents();
                        return nameof(TeilaufloesungWaehlenPage8);
                    }
                    else
                    {
                        this.RestoreContents();
                        return nameof(FahrwegsuchePage7);
                    }
                }
                else
                {
                    this.StorePageContents();
                    return nameof(TeilaufloesungWaehlenPage8);
                }
            }
            catch (Exception exc)
            {
                MessageBox.Show(this, exc.ToString(), "Fataler Fehler");
            }

            RestoreContents();
            return nameof(FahrwegsuchePage7);
        }

        private bool IsChangeDetected()
        {
            // Starts as true, so having no results or no valid selection counts as a change; it
            // turns false only when the selected result hashes the same as at the last store.
            // Example: on the first Next, m_bValuesStored is false, so the method returns false
            // and no question is asked. On a later Next with another route selected, the hashes
            // differ and it returns true, unless the wizard already has ChangesDetected set.
            bool bchangeDected = true;
            if (m_Searchresults.Count > 0)
            {
                if (m_iCurrentSelection < m_Searchresults.Count)
                {
                    if (m_iCurrentSelection >= 0)
                    {
                        bchangeDected = (m_StoredHashcode != m_Searchresults[m_iCurrentSelection].GetHashCode());
                    }
                }
            }
            return (bchangeDected == true) && (this.ChangesDetected == false) && (this.m_bValuesStored == true);
        }

        public override void StorePageContents()
        {
            // OnWizardCancel is called before anything is read from the results.
            this.OnWizardCancel();
            if (m_Searchresults.Count > 0)
            {
                if (m_iCurrentSelection < m_Searchresults.Count)
                {
                    if (m_iCurrentSelection >= 0)
                    {
                        // Only a selection inside the range 0..Count-1 is stored; every other case
                        // clears the wizard's route and writes -3, and it leaves
                        // m_iStoredSelection unchanged.
                        m_StoredHashcode = m_Searchresults[m_iCurrentSelection].GetHashCode();
                        // FahrstrWizard ist Container für alle Wizard-Daten.
                        this.FahrstrWizard.Fahrweg = (SearchresultFahrweg)m_Searchresults[m_iCurrentSelection];
                        m_iStoredSelection = m_iCurrentSelection;

                        // Runs only after a valid selection, so the speeds are written into the
                        // route object now held by the wizard.
                        FillFahrwegHauptanzeigerGeschwindigkeit(this.FahrstrWizard.Fahrweg);
                    }
                    else
                    {
                        m_StoredHashcode = -3;
                        this.FahrstrWizard.Fahrweg = null;
                    }
                }
                else
                {
                    m_StoredHashcode = -3;
                    this.FahrstrWizard.Fahrweg = null;
                }
            }
            else
            {
                m_StoredHashcode = -3;
                this.FahrstrWizard.Fahrweg = null;
            }

            // Set in every branch, so a store with no selection still enables change detection on
            // the next visit.
            this.m_bValuesStored = true;
        }

        // abhängig von Signal, Fahrstr -> startabhaengig
        private void FillFahrwegHauptanzeigerGeschwindigkeit(SearchresultFahrweg fahrweg)
        {
            // Works in two passes. The first takes the lowest positive speed over all elements
            // through FindMinKmh, starting from -1 for "none yet". The second writes that speed
            // into every signal element whose signal group is a GeschwindigkeitsHauptanzeiger and
            // which has Haltpruefung false. Example: switch diverging speed 40, track 80, switch
            // with an empty speed gives 40, so each qualifying signal gets "40". With no usable
            // speed at all, the signals get "0".
            int minKmh = -1;
            if (fahrweg != null)
            {
                int count = fahrweg.Count;
                for (int idx=0; idx < count; idx++)
                {
                    var fwe = fahrweg[idx];
                    minKmh = FindMinKmh(fwe, minKmh);
                }

                // No element supplied a positive speed, so the signals are set to 0.
                if (minKmh == -1)
                {
                    minKmh = 0;
                }

                for (int idx = 0; idx < count; idx++)
                {
                    var fwe = fahrweg[idx];

                    // The three signal element types are handled the same way; other element types
                    // are left untouched, as are signals whose name is empty or not found.
                    if (fwe is ESTWRootZugstrasseFWSignal)
                    {
                        ESTWRootZugstrasseFWSignal fwsig = (ESTWRootZugstrasseFWSignal)fwe;
                        string strSignal = fwsig.Value;

                        if (!String.IsNullOrEmpty(strSignal))
                        {
                            // aktuelles Signal finden
                            int signalFound = Form1.m_estwRoot.FindSignal(strSignal);
                            if (signalFound >= 0)
                            {
                                if ((Form1.m_estwRoot.AllSignalgruppen[signalFound].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                                    && (fwsig.Haltpruefung == false)
                                    )
                                {
                                    fwsig.Geschwindigkeit = minKmh.ToString();
                                }
                            }
                        }
                    }
                    else if (fwe is ESTWRootBlockabschnittFWSignal)
                    {
                        ESTWRootBlockabschnittFWSignal fwbl = (ESTWRootBlockabschnittFWSignal)fwe;
                        string strSignal = fwbl.Value;

                        if (!String.IsNullOrEmpty(strSignal))
                        {
                            // aktuelles Signal finden
                            int signalFound = Form1.m_estwRoot.FindSignal(strSignal);
                            if (signalFound >= 0)
                            {
                                if ((Form1.m_estwRoot.AllSignalgruppen[signalFound].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger)
                                    && (fwbl.Haltpruefung == false)
                                    )
                                {
                                    fwbl.Geschwindigkeit = minKmh.ToString();
                                }
                            }
                        }
                    }
                    else if (fwe is ESTWRootMittelweichenTeilFahrstrasseFWSignal)
                    {
                        ESTWRootMittelweichenTeilFahrstrasseFWSignal fwblmwt = (ESTWRootMittelweichenTeilFahrstrasseFWSignal)fwe;
                        string strSignal = fwblmwt.Value;

                        if (!String.IsNullOrEmpty(strSignal))
                        {
                            // aktuelles Signal finden
                            int signalFound = Form1.m_estwRoot.FindSignal(strSignal);
                            if (signalFound >= 0)
                            {
                                if (Form1.m_estwRoot.AllSignalgruppen[signalFound].Type == ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger
                                    && (fwblmwt.Haltpruefung == false)
                                )
                                {
                                    fwblmwt.Geschwindigkeit = minKmh.ToString();
                                }
                            }
                        }
                    }
                }
            }
        }
        // absolut, Element -> elementabhaengig
        private int FindMinKmh(IFahrwegelement fwe, int kmh)
        {
            // kmh is the running minimum, with -1 meaning nothing found yet. The result is the
            // lower of kmh and this element's positive speed; element types not listed here, and
            // switch types without a straight/diverging rule, return kmh unchanged. Example: kmh
            // 60 and a Weiche used Item1nach3 with KmhMaxAbzweig "40" gives 40; a following track
            // with "100" keeps 40.
            int retVal = kmh;
            if (fwe is ESTWRootZugstrasseWeichenelement)
            {
                ESTWRootZugstrasseWeichenelement fwwe = (ESTWRootZugstrasseWeichenelement)fwe;
                string strWeiche = fwwe.Value;

                if (!string.IsNullOrEmpty(strWeiche))
                {
                    int weicheFound = Form1.m_estwRoot.FindWeiche(strWeiche);
                    if (weicheFound >= 0)
                    {
                        string strKmh = null;
                        var weiche = Form1.m_estwRoot.AllWeichengruppen[weicheFound];
                        // For these types only Item1nach2 and Item2nach1 use the straight-route
                        // speed. Every other direction uses the diverging speed.
                        if ((weiche.Type == ESTWRootWeichengruppeType.Weiche)
                         || (weiche.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        )
                        {
                            if ((fwwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                             || (fwwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            )
                            {
                                strKmh = weiche.KmhMaxGerade;
                            }
                            else
                            {
                                strKmh = weiche.KmhMaxAbzweig;
                            }
                        }
                        else if ((weiche.Type == ESTWRootWeichengruppeType.Kreuzung)
                              || (weiche.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
                        )
                        {
                            // Crossings and slip switches have four straight directions; every
                            // other direction uses the diverging speed.
                            if ((fwwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                             || (fwwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                             || (fwwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4)
                             || (fwwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3)
                            )
                            {
                                strKmh = weiche.KmhMaxGerade;
                            }
                            else
                            {
                                strKmh = weiche.KmhMaxAbzweig;
                            }
                        }

                        // eine leere Beschreibung kommt nach einer Änderung bei Geschwindigkeit vor
                        if (!string.IsNullOrEmpty(strKmh))
                        {
                            try
                            {
                                int weicheKmh = int.Parse(strKmh);
                                // Zero and negative values are skipped, so a "0" entry can never
                                // become the minimum; only a FormatException is caught here.
                                if (weicheKmh > 0)
                                {
                                    if (retVal == -1)
                                    {
                                        retVal = weicheKmh;
                                    }
                                    else
                                    {
                                        if (weicheKmh < retVal)
                                        {
                                            retVal = weicheKmh;
                                        }
                                    }
                                }
                            }
                            catch (FormatException)
                            { // ignorieren, dann bleibt es bei -1 oder minimaleKmh
                            }
                        }
                    }
                }
            }
            else if (fwe is ESTWRootBlockabschnittWeichenelement)
            {
                ESTWRootBlockabschnittWeichenelement fwbwe = (ESTWRootBlockabschnittWeichenelement)fwe;
                string strWeiche = fwbwe.Value;

                if (!string.IsNullOrEmpty(strWeiche))
                {
                    int weicheFound = Form1.m_estwRoot.FindWeiche(strWeiche);
                    if (weicheFound >= 0)
                    {
                        string strKmh = null;
                        var weiche = Form1.m_estwRoot.AllWeichengruppen[weicheFound];
                        // Block section switches use the same speed selection rules as route
                        // switches above.
                        if ((weiche.Type == ESTWRootWeichengruppeType.Weiche)
                         || (weiche.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        )
                        {
                            if ((fwbwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                             || (fwbwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                            )
                            {
                                strKmh = weiche.KmhMaxGerade;
                            }
                            else
                            {
                                strKmh = weiche.KmhMaxAbzweig;
                            }
                        }
                        else if ((weiche.Type == ESTWRootWeichengruppeType.Kreuzung)
                              || (weiche.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))
                        {
                            if ((fwbwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2)
                             || (fwbwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
                             || (fwbwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4)
                             || (fwbwe.Verwendungsrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3)
                            )
                            {
                                strKmh = weiche.KmhMaxGerade;
                            }
                            else
                            {
                                strKmh = weiche.KmhMaxAbzweig;
                            }
                        }

                        // eine leere Beschreibung kommt nach einer Änderung bei Geschwindigkeit vor
                        if (!string.IsNullOrEmpty(strKmh))
                        {
                            try
                            {
                                int weicheKmh = int.Parse(strKmh);
                                if (weicheKmh > 0)
                                {
                                    if (retVal == -1)
                                    {
                                        retVal = weicheKmh;
                                    }
                                    else
                                    {
                                        if (weicheKmh < retVal)
                                        {
                                            retVal = weicheKmh;
                                        }
                                    }
                                }
                            }
                            catch (FormatException)
                            { // ignorieren, dann bleibt es bei -1 oder minimaleKmh
                            }
                        }
                    }
                }
            } 
            else if (fwe is ESTWRootZugstrasseGleis)
            {
                ESTWRootZugstrasseGleis fwge = (ESTWRootZugstrasseGleis)fwe;
                string strGleisGruppe = fwge.Value;

                if (!string.IsNullOrEmpty(strGleisGruppe))
                {
                    int gleisGruppeFound = Form1.m_estwRoot.FindGleisGruppe(strGleisGruppe);
                    if (gleisGruppeFound >= 0)
                    {
                        ESTWRootGleisgruppe gleisGruppe = Form1.m_estwRoot.AllGleisgruppen[gleisGruppeFound];
                        // Tracks use only KmhMaxGerade, whatever the direction of use.
                        string strKmh = gleisGruppe.KmhMaxGerade;

                        // eine leere Beschreibung kommt nach einer Änderung bei Geschwindigkeit vor
                        if (!string.IsNullOrEmpty(strKmh))
                        {
                            try
                            {
                                int gruppeKmh = int.Parse(strKmh);
                                if (gruppeKmh > 0)
                                {
                                    if (retVal == -1)
                                    {
                                        retVal = gruppeKmh;
                                    }
                                    else
                                    {
                                        if (gruppeKmh < retVal)
                                        {
                                            retVal = gruppeKmh;
                                        }
                                    }
                                }
                            }
                            catch (FormatException)
                            { // ignorieren, dann bleibt es bei -1 oder minimaleKmh
                            }
                        }
                    }
                }
            }
            else if (fwe is ESTWRootBlockabschnittGleis)
            {
                ESTWRootBlockabschnittGleis fwbge = (ESTWRootBlockabschnittGleis)fwe;
                string strGleisGruppe = fwbge.Value;

                if (!String.IsNullOrEmpty(strGleisGruppe))
                {
                    int gleisGruppeFound = Form1.m_estwRoot.FindGleisGruppe(strGleisGruppe);
                    if (gleisGruppeFound >= 0)
                    {
                        ESTWRootGleisgruppe gleisGruppe = Form1.m_estwRoot.AllGleisgruppen[gleisGruppeFound];
                        string strKmh = gleisGruppe.KmhMaxGerade;

                        // eine leere Beschreibung kommt nach einer Änderung bei Geschwindigkeit vor
                        if (!string.IsNullOrEmpty(strKmh))
                        {
                            try
                            {
                                int gruppeKmh = int.Parse(strKmh);
                                if (gruppeKmh > 0)
                                {
                                    if (retVal == -1)
                                    {
                                        retVal = gruppeKmh;
                                    }
                                    else
                                    {
                                        if (gruppeKmh < retVal)
                                        {
                                            retVal = gruppeKmh;
                                        }
                                    }
                                }
                            }
                            catch (FormatException)
                            { // ignorieren, dann bleibt es bei -1
                            }
                        }
                    }
                }
            }
            return retVal;
        }

        /// <summary>
        /// Checks the stored entry again and stores it again. StorePageContents resets the stored
        /// selection only on success, so it is put back afterwards. With the default -1,
        /// no entry is checked.
        /// </summary>
        public override void RestoreContents()
        {
            var iSelected = m_iStoredSelection;

            if (iSelected >= 0)
            {
                checkedListBoxFahrwege.SetItemChecked(iSelected, true);
            }

            this.StorePageContents();

            this.m_iStoredSelection = iSelected;
        }

        public override void ResetContents()
        {
            // Cleared every time, so the next IsChangeDetected returns false until values are
            // stored again.
            this.m_bValuesStored = false;
            // The list and the search state are discarded only when the wizard reports changes, so
            // an unchanged earlier input keeps the found routes.
            if (this.FahrstrWizard.ChangesDetected == true)
            {
                this.checkedListBoxFahrwege.Items.Clear();
                this.m_Searchresults.Clear();

                this.m_fwElementVerarbeitet.Clear();
                this.m_pendingSearches.Clear();
                this.m_currentSearchresultFahrweg = null;
            }
        }

        private bool AskDeleteAlreadyCreatedData()
        {
            // true only for OK; Cancel or closing the dialog keeps the existing data.
            return(MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust",
                              MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK);
        }

        private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Fahrwegsuche reports through these ref flags: bDone ends the loop, bFound marks a
            // complete route, and bWeicheProcessed asks for a backtrack to the last switch group.
            bool bDone = false;
            bool bFound = false;
            bool bWeicheProcessed = false;

            // Cleared before the precondition check, so a search that cannot start ends with no
            // results and the result "NOK".
            m_Searchresults.Clear();

            // The search runs only with a wizard parent, a start point and a target point, and for
            // a bypass route also a bypass element.
            if ((this.FahrstrWizard != null) && (this.FahrstrWizard.StartPunkt != null) 
                && (this.FahrstrWizard.ZielPunkt != null) 
                && (((this.FahrstrWizard.Umfahrweg == true) && (this.FahrstrWizard.Umfahrelement != null)) 
                    || (this.FahrstrWizard.Umfahrweg == false) )
                )
            {
                // Stop prevention is on by default. Only a start group of type Rangierstrasse turns
                // it off, and that is read again here on every search.
                m_bHaltfallverhinderung = true;
                // erneute Prüfung, da in vorherigen Seiten der Typ geändert worden sein kann
                if (this.FahrstrWizard.StartPunkt is ESTWRootFahrstrassengruppe)
                {
                    ESTWRootFahrstrassengruppe frsg = (ESTWRootFahrstrassengruppe)(this.FahrstrWizard.StartPunkt);
                    if (((ESTWRootFahrstrassengruppe)(this.FahrstrWizard.StartPunkt)).Type == ESTWRootFahrstrassengruppeType.Rangierstrasse)
                    {
                        m_bHaltfallverhinderung = false;
                    }
                }

                // The start and target IDs are the first two entries, so backtracking trims only
                // what lies after them unless no switch ID is found.
                m_fwElementVerarbeitet.Clear();
                m_strGfm = this.FahrstrWizard.StartPunkt.Gleisfreimeldung;
                m_strGfm2 = m_strGfm;

                if (this.FahrstrWizard.StartPunkt != null)
                {
                    m_fwElementVerarbeitet.Add(this.FahrstrWizard.StartPunkt.ID);
                }

                if (this.FahrstrWizard.ZielPunkt != null)
                {
                    m_fwElementVerarbeitet.Add(this.FahrstrWizard.ZielPunkt.ID);
                }

                // The first pending search is the start point itself, with CP2 and CP1 as its
                // connection points.
                m_pendingSearches.Push(new PendigSearch(this.FahrstrWizard.StartPunkt,
                    ConnectionPoint.CP2,
                    ConnectionPoint.CP1));

                // Stops when Fahrwegsuche sets bDone or when cancellation is requested; a cancel
                // leaves the results found so far in m_Searchresults.
                while ((backgroundWorker.CancellationPending == false) && (bDone == false))
                {
                    if (m_currentSearchresultFahrweg == null)
                    {
                        m_currentSearchresultFahrweg = new SearchresultFahrweg(this.FahrstrWizard.StartPunkt, this.FahrstrWizard.ZielPunkt, Form1.m_estwRoot);
                    }

                    PendigSearch psCurrent = Fahrwegsuche(ref bDone, ref bFound, ref bWeicheProcessed);

                    if (bFound == true)
                    {
                        bFound = false;

                        // The final element and its additional elements are added first, then the
                        // target's signal trace and permission, so a stored route is complete
                        // before it is kept.
                        AddCurrentFahrwegelement(psCurrent);
                        AddAdditionalFahrwegelements(psCurrent);

                        m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;

                        AddAdditionalZielsignalSignalspur();
                        AddAdditionalZielpunktErlaubnis();

                        // For a bypass route, only routes whose processed IDs contain the bypass
                        // element's ID are kept; without a bypass, every found route is kept.
                        if (((this.FahrstrWizard.Umfahrweg == true) && (this.FahrstrWizard.Umfahrelement != null) && (m_fwElementVerarbeitet.Contains(this.FahrstrWizard.Umfahrelement.ID))) 
                            || (this.FahrstrWizard.Umfahrweg == false) )
                        {
                            // ArrayList.Add returns the new index; the route's text goes as
                            // UserState with percent 1 to the ProgressChanged handler.
                            int iIndex = (m_Searchresults.Add(m_currentSearchresultFahrweg));
                            this.backgroundWorker.ReportProgress(1, m_Searchresults[iIndex].ToString());
                        }

                        // If branches remain, work continues on a Copy() of the route, trimmed
                        // back to the switch group on top of the stack. Otherwise the route is
                        // reset to null so that the next pass starts fresh.
                        if (m_pendingSearches.Count > 0)
                        {
                            m_currentSearchresultFahrweg = m_currentSearchresultFahrweg.Copy();

                            PendigSearch psPeek = (PendigSearch)m_pendingSearches.Peek();

                            if (psPeek.UniqueId is ESTWRootWeichengruppe)
                            {
                                RemoveFW_Element_VerarbeitetFromWrongWay(psPeek.UniqueId);
                                RemoveCurrentSearchresultFromWrongWay(psPeek.UniqueId);
                            }
                        }
                        else
                        {
                            m_currentSearchresultFahrweg = null;
                        }
                    }
                    else
                    {
                        AddCurrentFahrwegelement(psCurrent);
                        AddAdditionalFahrwegelements(psCurrent);
                    }

                    // After a switch was handled, non-switch entries are popped down to the
                    // nearest switch group, and the processed IDs and the current route are
                    // trimmed back to that switch. An empty stack returns null, and both trims
                    // then do nothing.
                    if (bWeicheProcessed == true)
                    {
                        bWeicheProcessed = false;

                        IUniqueID uid = RemovePendigSearchesFromWrongWay();
                        RemoveFW_Element_VerarbeitetFromWrongWay(uid);
                        RemoveCurrentSearchresultFromWrongWay(uid);
                    }
                }
            }

            // Emptied also after a cancel, so no stale path or pending branch carries into the
            // next search.
            m_fwElementVerarbeitet.Clear();
            m_pendingSearches.Clear();

            // The result is decided from m_Searchresults, which this worker fills itself, so it
            // does not depend on ReportProgress having been processed yet.
            if ((this.m_Searchresults.Count > 0) && 
                (this.backgroundWorker.CancellationPending == false))
            {
                // Example: 3 routes and no cancel give "OK"; 3 routes and a cancel give "CANCEL";
                // 0 routes give "NOK" whether cancelled or not.
                e.Result = "OK";
            }
            else if ((this.m_Searchresults.Count > 0) &&
                     (this.backgroundWorker.CancellationPending == true))
            {
                e.Result = "CANCEL";
            }
            else
            {
                e.Result = "NOK";
            }
        }

        private void RemoveFW_Element_VerarbeitetFromWrongWay(IUniqueID removed)
        {
            // Pops IDs from the end until the last one equals removed.ID; that ID stays. Example:
            // [S, Z, W1, G1, G2] with W1 gives [S, Z, W1]. If the ID is absent, the list ends
            // empty; null leaves it unchanged.
            if (removed != null)
            {
                bool bstopped = false;
                while ((m_fwElementVerarbeitet.Count > 0) &&
                       (bstopped == false))
                {
                    if ((string)m_fwElementVerarbeitet[m_fwElementVerarbeitet.Count - 1] == removed.ID)
                    {
                        bstopped = true;
                    }
                    else
                    {
                        m_fwElementVerarbeitet.RemoveAt(m_fwElementVerarbeitet.Count - 1);
                    }
                }
            }
        }

        private void RemoveCurrentSearchresultFromWrongWay(IUniqueID removed)
        {
            // Removes route elements from the end up to and including the last one whose Value
            // equals removed.ID. It also removes the element just before it when that has the same
            // Value, which covers both entries added for one switch. Example: [A, W, W, B] with W
            // gives [A]. When removed is not null, m_currentSearchresultFahrweg must not be null.
            if (removed != null)
            {
                bool bstopped = false;
                while ((m_currentSearchresultFahrweg.Count > 0) &&
                       (bstopped == false))
                {
                    if (m_currentSearchresultFahrweg[m_currentSearchresultFahrweg.Count - 1].Value == removed.ID)
                    {
                        bstopped = true;
                        m_currentSearchresultFahrweg.RemoveAt(m_currentSearchresultFahrweg.Count - 1);
                        if (m_currentSearchresultFahrweg.Count > 0)
                        {
                            if (m_currentSearchresultFahrweg[m_currentSearchresultFahrweg.Count - 1].Value == removed.ID)
                            { // wenn es ein Element mit [0] ist, dann gibt es ein Element mit [1] eine Ebene vorher
                                m_currentSearchresultFahrweg.RemoveAt(m_currentSearchresultFahrweg.Count - 1);
                            }
                        }
                    }
                    else
                    {
                        m_currentSearchresultFahrweg.RemoveAt(m_currentSearchresultFahrweg.Count - 1);
                    }
                }
            }
        }

        private IUniqueID RemovePendigSearchesFromWrongWay()
        {
            // Pops entries until a switch group is on top and returns that switch, which is left
            // on the stack; an emptied stack returns null.
            IUniqueID removed = null;
            bool bstopped = false;
            while ((this.m_pendingSearches.Count > 0) &&
                    (bstopped == false))
            {
                PendigSearch pspeek = (PendigSearch)m_pendingSearches.Peek();

                if (pspeek.UniqueId is ESTWRootWeichengruppe)
                {
                    bstopped = true;
                    removed = pspeek.UniqueId;
                    // nicht die Weiche löschen, da sonst bei der Auswahl von Teilfahrstrassen die Weiche evtl nicht vorhanden ist!
                }
                else
                {
                    IUniqueID removed2 = (IUniqueID)m_pendingSearches.Pop();
                }
            }
            return removed;
        }

        private void AddCurrentFahrwegelement(PendigSearch currentPs)
        {
            // The start and target points themselves are never added through this path.
            if ((currentPs != null) && (this.FahrstrWizard.StartPunkt != null) && (this.FahrstrWizard.ZielPunkt != null) && (currentPs.UniqueId.ID != this.FahrstrWizard.StartPunkt.ID)  && (currentPs.UniqueId.ID != this.FahrstrWizard.ZielPunkt.ID))
            {
                // Direction, switch position and stop prevention are updated from this entry
                // first, because CreateFahrwegelement reads them in the same call.
                ChangeCurrentSuchrichtung(currentPs);
                ChangeWeichenstellung(currentPs);
                ChangeHaltfallverhinderung(currentPs);

                // hier immer einzelnes element, keine Umfahrweichen ...

                if (currentPs.UniqueId != null)
                {
                    IFahrwegelement[] insertedelements = this.FahrstrWizard.CreateFahrwegelement(currentPs.UniqueId, m_currentSuchrichtung, m_currentWeichenstellung,
                                                             m_bHaltfallverhinderung,
                                                             false, false,
                                                             false,
                                                             ESTWRootRangierstrasseBahnuebergangBUEZustand.undef,
                                                             m_currentSignalbegriff,
                                                             SwitchState.Undefined,
                                                             Erlaubnistyp.inRichtung1, null, null, null, false, null,
                                                             m_geschwindigkeitBeiFahrtbegriff, m_geschwindigkeitBeiHaltbegriff,
                                                             m_antrieb, m_antrieb2, m_currentWeichenstellung2);

                    // A null array adds nothing. Element [0] is always appended and element [1]
                    // only for a length of exactly 2, in that order, which
                    // RemoveCurrentSearchresultFromWrongWay relies on when it backtracks.
                    if (insertedelements != null)
                    {
                        m_currentSearchresultFahrweg.Add(insertedelements[0]);

                        if (insertedelements.Length == 2)
                        {
                            m_currentSearchresultFahrweg.Add(insertedelements[1]);
                        }
                    }
                }
            }
        }

        private bool IsErlaubnisgruppeSchonEnthalten(IFahrwegelement fwegelement)
        {
            // Returns whether the current route already contains this permission element's Value.
            // For a Vorblockspiegelung this holds only when its relay block group is found and
            // ShowErlaubnisfeld is true; every other element type gives false.
            bool retVal = false;
            if (fwegelement is ESTWRootBlockabschnittErlaubnis)
            {
                ESTWRootBlockabschnittErlaubnis er = (ESTWRootBlockabschnittErlaubnis)fwegelement;
                retVal = (m_currentSearchresultFahrweg.Contains(er.Value));
            }
            else if (fwegelement is ESTWRootRangierstrasseErlaubnis)
            {
                ESTWRootRangierstrasseErlaubnis er = (ESTWRootRangierstrasseErlaubnis)fwegelement;
                retVal = (m_currentSearchresultFahrweg.Contains(er.Value));
            }
            else if (fwegelement is ESTWRootZugstrasseErlaubnis)
            {
                ESTWRootZugstrasseErlaubnis er = (ESTWRootZugstrasseErlaubnis)fwegelement;
                retVal = (m_currentSearchresultFahrweg.Contains(er.Value));
            }
            else if (fwegelement is ESTWRootMittelweichenTeilFahrstrasseErlaubnis)
            {
                ESTWRootMittelweichenTeilFahrstrasseErlaubnis er = (ESTWRootMittelweichenTeilFahrstrasseErlaubnis)fwegelement;
                retVal = (m_currentSearchresultFahrweg.Contains(er.Value));
            }
            else if (fwegelement is ESTWRootZugstrasseVorblockSpiegelung)
            {
                ESTWRootZugstrasseVorblockSpiegelung vbsp = (ESTWRootZugstrasseVorblockSpiegelung)fwegelement;
                if (vbsp.Value != null)
                {
                    int index = Form1.m_estwRoot.FindRelaisblockGruppe(vbsp.Value);
                    if (index >= 0)
                    {
                        ESTWRootRelaisBlockgruppe gruppe = Form1.m_estwRoot.AllRelaisBlockgruppen[index];
                        if (gruppe.ShowErlaubnisfeld == true) // kann verändert werden, außer bei Typ=Standard
                        {
                            retVal = (m_currentSearchresultFahrweg.Contains(vbsp.Value));
                        }
                    }
                }
            }
            return retVal;
        }

        private void AddAdditionalZielsignalSignalspur()
        {
            // The signal trace is added only for the functions NeueZugstr and NeuerBlockabschnitt,
            // and only when the target is a Fahrstrassengruppe or a Streckengruppe; any other
            // target adds nothing.
            IFahrstrassengruppe zielPunkt = this.FahrstrWizard.ZielPunkt;
            if (zielPunkt is ESTWRootFahrstrassengruppe)
            {
                ESTWRootFahrstrassengruppe zielPunkt2 = (ESTWRootFahrstrassengruppe)zielPunkt;
                if ((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
                    || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
                    )
                {
                    AddSignalspur(zielPunkt2, true);
                }
            }
            else if (zielPunkt is ESTWRootStreckengruppe)
            {
                ESTWRootStreckengruppe zielPunkt2 = (ESTWRootStreckengruppe)zielPunkt;
                if ((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
                    || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
                    )
                {
                    AddSignalspur(zielPunkt2, true);
                }
            }
        }
    }
}
