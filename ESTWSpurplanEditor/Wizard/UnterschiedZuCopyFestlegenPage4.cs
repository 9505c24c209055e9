/*
 * Wizard page on which the user states how a new route differs from the copy template, in three
 * radio-button groups: Fahrweg, Durchrutschweg and Umfahrelement. Each radio change calls
 * SetWizardButtons, which enables Next only when every visible group has a choice.
 * StorePageContents writes the choices into the parent FahrstrWizard, RestoreContents reads them
 * back, and ResetContents clears them. OnWizardNext stores the choices and, when the Fahrweg is
 * identical, calls FahrwegCopy to rebuild the path, releases and flank protection from the
 * wizard's CopyObject before it returns the next page name. Apart from m_bValuesStored, all state
 * lives in the parent wizard, reached through Parent.
 */
using System;
using FahrstrWizardLibrary.Windows.Forms;
using ESTWSpurplanEditor;
using System.Windows.Forms;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
	/// <summary>
	/// Summary description for UnterschiedZuCopyFestlegenPage4.
	/// </summary>
	public class UnterschiedZuCopyFestlegenPage4 : InteriorFahrstrWizardPage
	{
		#region private fields
		/// <summary>
		/// Set by StorePageContents and cleared by ResetContents; IsChangeDetected reports a change
		/// only after a first store, so the first pass through the page never asks about deleting
		/// data.
		/// </summary>
		private bool m_bValuesStored;

		private GroupBox groupBoxFahrweg;
		private GroupBox groupBoxDWeg;
        private GroupBox groupBoxUmfahrelement;
        private RadioButton radioButtonFahrwegUnterschiedlich;
        private RadioButton radioButtonFahrwegIdentisch;
        private RadioButton radioButtonDWegIdentisch;
        private RadioButton radioButtonDWegUnterschiedlich;
        private RadioButton radioButtonUmfahrelementExistiertNicht;
        private RadioButton radioButtonUmfahrelementExist;
        private RadioButton radioButtonUmfahrelementNoExist;
        private System.ComponentModel.IContainer components = null;
		#endregion

		public UnterschiedZuCopyFestlegenPage4()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();
		}

        #region public methods

        #region protected methods

        #region properties

        /// <summary>
        /// Parent cast with as, so this is null when the page has no parent or the parent is
        /// another control type; the methods below check for null before they touch wizard state.
        /// </summary>
        protected FahrstrWizard FahrstrWizard
        {
            get { return Parent as FahrstrWizard; }
        }

        #region override

        /// <summary>
        /// Forwards to the wizard, so all pages of one wizard share a single flag; without a wizard
        /// parent it reads false and writes are dropped.
        /// </summary>
        public override bool ChangesDetected
        {
            get
            {
                if (FahrstrWizard != null)
                {
                    return FahrstrWizard.ChangesDetected;
                }
                return false;
            }
            set
            {
                if (FahrstrWizard != null)
                {
                    FahrstrWizard.ChangesDetected = value;
                }
            }
        }

        #endregion

        #endregion
        #endregion

        #region override

        /// <summary>
        /// If the base refuses activation, the page stays inactive. Otherwise the buttons are
        /// recomputed from the current radio state. Any exception is shown in a message box and the
        /// page reports false.
        /// </summary>
        protected override bool OnSetActive(FahrstrWizardLibrary.Windows.Forms.FahrstrWizardPage.NavigationDirection direction)
		{
			try
			{
                if (!base.OnSetActive(direction))
                {
                    return false;
                }
                SetWizardButtons();
                return true;
            }
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
			}
			return false;
		}

		/// <summary>
		/// Next requires a choice in every visible group; a hidden group counts as answered.
		/// Example: for NeuerDurchrutschweg the Fahrweg and Umfahrelement groups are hidden and the
		/// DWeg choice is forced by EnableDisableFormContents, so Next is available at once.
		/// </summary>
		private void SetWizardButtons()
		{
			if (FahrstrWizard != null)
			{
                if ((radioButtonFahrwegIdentisch.Checked || radioButtonFahrwegUnterschiedlich.Checked || !groupBoxFahrweg.Visible) && (radioButtonDWegIdentisch.Checked || radioButtonDWegUnterschiedlich.Checked || !groupBoxDWeg.Visible) && ((radioButtonUmfahrelementExist.Checked || radioButtonUmfahrelementExistiertNicht.Checked) || !groupBoxUmfahrelement.Visible))
                {
                    FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
                }
                else
                {
                    FahrstrWizard.SetWizardButtons(WizardButton.Back);
                }
            }
        }

        /// <summary>
        /// Returns the name of the page to show next; returning this page's own name keeps the user
        /// here. The page name strings must match the names the wizard uses to find its pages.
        /// </summary>
        protected override string OnWizardNext()
        {
            try
            {
                if (FahrstrWizard != null)
                {
                    // A previously stored choice was altered, so the later pages may hold data
                    // built on the old choice; the user confirms before anything is overwritten.
                    if (IsChangeDetected())
                    {
                        if (AskDeleteAlreadyCreatedData())
                        {
                            // Raising the shared flag makes IsChangeDetected return false from now
                            // on, so the question is not asked again on later passes.
                            ChangesDetected = true;
                            // Must come before the FahrwegIdentisch test, which reads the value
                            // this call has just written.
                            StorePageContents();

                            // Identical path: earlier results are discarded before FahrwegCopy
                            // rebuilds them. FahrwegCopy always creates a new Fahrweg and
                            // Teilaufloesungen, but Flankenschutz only under its own condition, so
                            // otherwise it stays null here.
                            if (FahrstrWizard.FahrwegIdentisch)
                            {
                                FahrstrWizard.Fahrweg = null;
                                FahrstrWizard.Teilaufloesungen = null;
                                FahrstrWizard.Flankenschutz = null;

                                //im Objekt ist von der Aufloesungsstruktur nur die erste Stufe enthalten; den Rest müssen wir neu erstellen
                                FahrwegCopy();
                                // The second condition reduces to: copy source is CopyZugstr,
                                // CopyBlockabschnitt or CopyMittelweichenteilfahrstr. Example:
                                // NeueZugstr copied from CopyZugstr goes to Page10;
                                // NeuerBlockabschnitt copied from CopyBlockabschnitt goes to
                                // Page13; NeueZugstr copied from any other source goes to Page9.
                                if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
                                    return "ErgebnisseUebernehmenPage13";
                                else if ((FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr) &&
                                    (!(FahrstrWizard.GetCopyFrom() != GesamtfunktionsauswahlPage2.CopyFrom.CopyZugstr && FahrstrWizard.GetCopyFrom() != GesamtfunktionsauswahlPage2.CopyFrom.CopyBlockabschnitt) || FahrstrWizard.GetCopyFrom() == GesamtfunktionsauswahlPage2.CopyFrom.CopyMittelweichenteilfahrstr)) 
                                {
                                    if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
                                        return "DurchrutschwegZielWaehlenPage10";
                                    else
                                        return "ErgebnisseUebernehmenPage13";
                                }
                                else
                                    return "FlankenschutzsuchePage9";
                            }
                            else
                            {
                                // A differing path needs new start and end points, so the user
                                // goes on to choose them on Page5.
                                return "StartZielpunktWaehlenPage5";
                            }
                        }
                        else
                        {
                            // The user declined; the radio buttons are set back to the stored
                            // wizard values and the page stays open.
                            RestoreContents();
                            return "UnterschiedZuCopyFestlegenPage4";
                        }
                    }
                    else
                    {
                        // No conflicting change, or the first pass: same store and routing as
                        // above without a prompt, so both branches must be edited together.
                        StorePageContents();
                        if (FahrstrWizard.FahrwegIdentisch)
                        {
                            FahrstrWizard.Fahrweg = null;
                            FahrstrWizard.Teilaufloesungen = null;
                            FahrstrWizard.Flankenschutz = null;

                            //im Objekt ist von der Aufloesungsstruktur nur die erste Stufe enthalten; den Rest müssen wir neu erstellen
                            FahrwegCopy();

                            if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
                                return "ErgebnisseUebernehmenPage13";
                            else if ((FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr) &&
                                    (!(FahrstrWizard.GetCopyFrom() != GesamtfunktionsauswahlPage2.CopyFrom.CopyZugstr && FahrstrWizard.GetCopyFrom() != GesamtfunktionsauswahlPage2.CopyFrom.CopyBlockabschnitt) || FahrstrWizard.GetCopyFrom() == GesamtfunktionsauswahlPage2.CopyFrom.CopyMittelweichenteilfahrstr))
                            {
                                if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
                                    return "DurchrutschwegZielWaehlenPage10";
                                else
                                    return "ErgebnisseUebernehmenPage13";
                            }
                            else
                                return "FlankenschutzsuchePage9";
                        }
                        else
                        {
                            return "StartZielpunktWaehlenPage5";
                        }
                    }

                }
                // Reached only without a wizard parent; the page stays where it is.
                RestoreContents();
                return "UnterschiedZuCopyFestlegenPage4";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
            }
            // After an exception has been shown, the controls are restored from the wizard and the
            // page stays open.
            RestoreContents();
            return "UnterschiedZuCopyFestlegenPage4";
        }

		#endregion
		#endregion

        #region private methods

        /// <summary>
        /// True only when at least one of the three choices differs from the stored wizard value,
        /// no change has already been flagged, and this page has stored before. Example: stored
        /// FahrwegIdentisch true, the user now checks unterschiedlich, so Checked false differs
        /// from true and the result is true.
        /// </summary>
        private bool IsChangeDetected()
        {
            if (FahrstrWizard != null)
            {
                return ((radioButtonUmfahrelementExist.Checked != FahrstrWizard.Umfahrweg) || (radioButtonFahrwegIdentisch.Checked != FahrstrWizard.FahrwegIdentisch) || (radioButtonDWegIdentisch.Checked != FahrstrWizard.DWegIdentisch))
                    && !ChangesDetected && m_bValuesStored;
            }
            return false;
        }
        #endregion
        #region override

        /// <summary>
        /// Only checked buttons write. If neither button of a pair is checked, for example in a
        /// hidden group after ResetContents, the wizard keeps its earlier value.
        /// </summary>
        public override void StorePageContents()
        {
            if (FahrstrWizard != null)
            {
                if (radioButtonUmfahrelementExist.Checked)
                {
                    FahrstrWizard.Umfahrweg = true;
                }
                if (radioButtonUmfahrelementExistiertNicht.Checked)
                {
                    FahrstrWizard.Umfahrweg = false;
                }
                if (radioButtonFahrwegIdentisch.Checked)
                {
                    // Choosing an identical path also takes the start and end from the template's
                    // Start and Ziel ids; an id that cannot be resolved, or resolves to another
                    // type, gives null through the as cast.
                    FahrstrWizard.FahrwegIdentisch = true;
                    FahrstrWizard.StartPunkt = Form1.m_estwRoot.GetObjFRomId(FahrstrWizard.CopyObject.Start) as ESTWRootFahrstrassengruppe;
                    FahrstrWizard.ZielPunkt = Form1.m_estwRoot.GetObjFRomId(FahrstrWizard.CopyObject.Ziel) as ESTWRootFahrstrassengruppe;
                }
                if (radioButtonFahrwegUnterschiedlich.Checked) FahrstrWizard.FahrwegIdentisch = false;
                if (radioButtonDWegIdentisch.Checked) FahrstrWizard.DWegIdentisch = true;
                if (radioButtonDWegUnterschiedlich.Checked) FahrstrWizard.DWegIdentisch = false;

                // From now on, IsChangeDetected may compare the radio buttons against these stored
                // values.
                m_bValuesStored = true;
            }
        }

        /// <summary>
        /// Checks one button of each pair from the wizard values, so every pair has a selection
        /// afterwards; each change raises CheckedChanged and refreshes the buttons.
        /// </summary>
        public override void RestoreContents()
        {
            if (FahrstrWizard != null)
            {
                if (FahrstrWizard.Umfahrweg == true)
                {
                    radioButtonUmfahrelementExist.Checked = true;
                }
                else
                {
                    radioButtonUmfahrelementExistiertNicht.Checked = true;
                }
                if (FahrstrWizard.FahrwegIdentisch)
                {
                    radioButtonFahrwegIdentisch.Checked = true;
                }
                else
                {
                    radioButtonFahrwegUnterschiedlich.Checked = true;
                }
                if (FahrstrWizard.DWegIdentisch)
                {
                    radioButtonDWegIdentisch.Checked = true;
                }
                else
                {
                    radioButtonDWegUnterschiedlich.Checked = true;
                }

                // Runs last so that its forced DWeg choice overrides the stored value restored
                // just above.
                EnableDisableFormContents();
            }
        }

        /// <summary>
        /// Starts from everything visible and enabled, then hides or locks groups by
        /// Gesamtfunktion. NeuerDurchrutschweg: Fahrweg and Umfahrelement hidden, DWeg forced to
        /// unterschiedlich and disabled. NeuerFlankenschutz: all three groups hidden. NeueZugstr:
        /// all visible, DWeg forced and disabled unless copied from CopyZugstr. Any other function:
        /// DWeg hidden.
        /// </summary>
        private void EnableDisableFormContents()
        {
            groupBoxDWeg.Enabled = true;
            groupBoxFahrweg.Visible = true;
            groupBoxUmfahrelement.Visible = true;
            groupBoxDWeg.Visible = true;
            if (FahrstrWizard != null)
            {

                if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)
                {
                    groupBoxFahrweg.Visible = false;
                    groupBoxUmfahrelement.Visible = false;
                }

                if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg)
                {
                    if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg || FahrstrWizard.GetCopyFrom() != GesamtfunktionsauswahlPage2.CopyFrom.CopyZugstr)
                    {
                        // Setting Checked raises CheckedChanged, which recomputes the wizard
                        // buttons, so Next can become available without a click.
                        radioButtonDWegUnterschiedlich.Checked = true;
                        groupBoxDWeg.Enabled = false;
                    }
                }
                else
                {
                    groupBoxDWeg.Visible = false;
                }
            }
        }

        /// <summary>
        /// Clears all six buttons so that no choice is preselected, then reapplies visibility,
        /// which may check DWegUnterschiedlich again.
        /// </summary>
        public override void ResetContents()
        {
            radioButtonFahrwegIdentisch.Checked = false;
            radioButtonFahrwegUnterschiedlich.Checked = false;
            radioButtonDWegIdentisch.Checked = false;
            radioButtonDWegUnterschiedlich.Checked = false;
            radioButtonUmfahrelementExist.Checked = false;
            radioButtonUmfahrelementExistiertNicht.Checked = false;

            EnableDisableFormContents();

            // The next OnWizardNext after a reset is treated as a first pass and does not prompt.
            m_bValuesStored = false;
        }

        #endregion


        /// <summary>
        /// Every CheckedChanged handler refreshes the buttons. Within a pair it fires for both the
        /// button turned off and the button turned on, so SetWizardButtons runs twice per click.
        /// </summary>
        private void radioButtonFahrwegIdentisch_CheckedChanged(object sender, EventArgs e)
        {
            SetWizardButtons();
        }

        private void radioButtonFahrwegUnterschiedlich_CheckedChanged(object sender, EventArgs e)
        {
            SetWizardButtons();
        }

        private void radioButtonDWegIdentisch_CheckedChanged(object sender, EventArgs e)
        {
            SetWizardButtons();
        }

        private void radioButtonDWegUnterschiedlich_CheckedChanged(object sender, EventArgs e)
        {
            SetWizardButtons();
        }

        private void radioButtonUmfahrelementExist_CheckedChanged(object sender, EventArgs e)
        {
            SetWizardButtons();
        }

        private void radioButtonUmfahrelementExistiertNicht_CheckedChanged(object sender, EventArgs e)
        {
            SetWizardButtons();
        }


        /// <summary>
        /// True only when the user confirms with OK; Cancel or closing the box returns false and
        /// leaves later data untouched.
        /// </summary>
        private bool AskDeleteAlreadyCreatedData()
        {
            return MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
        }

        /// <summary>
        /// Fills the wizard's Fahrweg, Teilaufloesungen and, under a condition, Flankenschutz from
        /// CopyObject. Interior path elements are copied first, then the template releases are
        /// recreated and the path's release references are translated to them, and last the flank
        /// entries are copied with translated releases. The order matters because both translations
        /// need the table filled by the release loop.
        /// </summary>
        private void FahrwegCopy()
        {
            // Filled in the release loop before the path elements and flank entries look up their
            // local releases in it.
            System.Collections.Hashtable aufloesungsZuordnungstabelle = new System.Collections.Hashtable();
            // Maps each template path index to the index of the element added to the new path.
            System.Collections.Hashtable fahrwegIndexTabelle = new System.Collections.Hashtable();
            // Counts elements actually added, so it is always the index the next added element
            // will take in the new path.
            int anzahlHinzugefuegt = 0;

            FahrstrWizard.Fahrweg = new SearchresultFahrweg((IFahrstrassengruppe)FahrstrWizard.StartPunkt, (IFahrstrassengruppe)FahrstrWizard.ZielPunkt, Form1.m_estwRoot);
            FahrstrWizard.Teilaufloesungen = new SearchresultTeilaufloesung(Form1.m_estwRoot);
            if (FahrstrWizard != null)
            {
                if (FahrstrWizard.CopyObject != null)
                {
                    // At least two elements are needed, because the first becomes the start and
                    // the last the end; with fewer, no element is copied.
                    if (FahrstrWizard.CopyObject.Fahrweg != null && FahrstrWizard.CopyObject.Fahrweg.Length >= 2)
                    {
                        // The Umfahrelement is taken over only when the user chose existiert and
                        // the template names one.
                        if (FahrstrWizard.Umfahrweg && !String.IsNullOrEmpty(FahrstrWizard.CopyObject.Umfahrelement))
                        {
                            FahrstrWizard.Umfahrelement = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(FahrstrWizard.CopyObject.Umfahrelement);
                        }

                        // The end elements only supply ids for the start and end points; they are
                        // never added to the new path.
                        IFahrwegelement startElement = (IFahrwegelement)FahrstrWizard.CopyObject.Fahrweg[0] as IFahrwegelement;
                        IFahrwegelement zielElement = (IFahrwegelement)FahrstrWizard.CopyObject.Fahrweg[FahrstrWizard.CopyObject.Fahrweg.Length - 1] as IFahrwegelement;

                        FahrstrWizard.StartPunkt = Form1.m_estwRoot.GetObjFRomId(startElement.Value) as IFahrstrassengruppe;
                        FahrstrWizard.ZielPunkt = Form1.m_estwRoot.GetObjFRomId(zielElement.Value) as IFahrstrassengruppe;
                        // Interior elements only. Example: a template path of 5 elements visits i
                        // = 1, 2, 3.
                        for (int i = 1; i < FahrstrWizard.CopyObject.Fahrweg.Length - 1; i++)
                        {
                            IFahrwegelement zwischenElement = (IFahrwegelement)FahrstrWizard.CopyObject.Fahrweg[i] as IFahrwegelement;
                            string requiredState = zwischenElement.RequiredState;

                            // Defaults used whenever the template string is empty or is not a
                            // member name of the enum.
                            ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                            ESTWRootWeichengruppeVorzugslage weichenVorzugslage = ESTWRootWeichengruppeVorzugslage.Linkslage;
                            ESTWRootRangierstrasseBahnuebergangBUEZustand bueZustand = ESTWRootRangierstrasseBahnuebergangBUEZustand.EinfahrtSchrankenGeschlossen;
                            SignalSign lsBegriff = SignalSign.HP_0;
                            SwitchState schaltmittelZustand = SwitchState.AUS;
                            Erlaubnistyp erlaubnis = Erlaubnistyp.inRichtung1;
                            Weichenantriebtyp weichenantrieb = Weichenantriebtyp.Antrieb1;

                            //Weichenantriebtyp als Enum parsen
                            if (!String.IsNullOrEmpty(zwischenElement.WeichenantriebProperty))
                            {
                                // Enum.IsDefined with a string matches member names exactly, so
                                // Enum.Parse below can only receive a valid name and cannot throw.
                                if (Enum.IsDefined(typeof(Weichenantriebtyp), zwischenElement.WeichenantriebProperty))
                                {
                                    weichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), zwischenElement.WeichenantriebProperty);
                                }
                            }

                            //Prellbockeinbaurichtungstyp als Enum parsen
                            if (String.IsNullOrEmpty(zwischenElement.VerwendungsrichtungProperty) == false)
                            {
                                if (Enum.IsDefined(typeof(ESTWRootPrellbockgruppeEinbaurichtung), zwischenElement.VerwendungsrichtungProperty))
                                {
                                    einbaurichtung = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), zwischenElement.VerwendungsrichtungProperty);
                                }
                            }

                            //den richtigen Enum-Typ für die gespeicherte Vorzugslage bestimmen

                            if (String.IsNullOrEmpty(requiredState) == false)
                            {
                                // One requiredState string is tested against five enums; every
                                // enum that has a member of that name receives it and the others
                                // keep their defaults. Example: Linkslage sets weichenVorzugslage
                                // and leaves the other four at their defaults unless they also
                                // define that name.
                                if (Enum.IsDefined(typeof(ESTWRootWeichengruppeVorzugslage), requiredState))
                                {
                                    weichenVorzugslage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), requiredState);
                                }
                                if (Enum.IsDefined(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), requiredState))
                                {
                                    bueZustand = (ESTWRootRangierstrasseBahnuebergangBUEZustand)Enum.Parse(typeof(ESTWRootRangierstrasseBahnuebergangBUEZustand), requiredState);
                                }
                                if (Enum.IsDefined(typeof(SignalSign), requiredState))
                                {
                                    lsBegriff = (SignalSign)Enum.Parse(typeof(SignalSign), requiredState);
                                }
                                if (Enum.IsDefined(typeof(SwitchState), requiredState))
                                {
                                    schaltmittelZustand = (SwitchState)Enum.Parse(typeof(SwitchState), requiredState);
                                }
                                if (Enum.IsDefined(typeof(Erlaubnistyp), requiredState))
                                {
                                    erlaubnis = (Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp), requiredState);
                                }
                            }

                            // The template's id is resolved to a local object; the same
                            // weichenantrieb and weichenVorzugslage values are each passed in two
                            // argument positions.
                            IFahrwegelement[] freiesFahrwegelement = FahrstrWizard.CreateFahrwegelement((IUniqueID)Form1.m_estwRoot.GetObjFRomId(zwischenElement.Value), einbaurichtung,
                                weichenVorzugslage, zwischenElement.Haltfallverhinderung,
                                zwischenElement.Bremsabschnitt, zwischenElement.Haltabschnitt,
                                zwischenElement.Haltpruefung, bueZustand,
                                lsBegriff, schaltmittelZustand, erlaubnis,
                                zwischenElement.Gleisfreimeldung, zwischenElement.Kontakt,
                                zwischenElement.FahrwegPosition, zwischenElement.SignalUnabhaengigLokGeschwindigkeitSenden,
                                zwischenElement.SignalAbhaengigLokGeschwindigkeitSenden, zwischenElement.GeschwindigkeitBeiFahrtbegriff,
                                zwischenElement.GeschwindigkeitBeiHaltbegriff, weichenantrieb, weichenantrieb, weichenVorzugslage);
                            // A null result skips the element and leaves no index entry, so later
                            // elements shift. Example: of template elements 1 to 3, element 2
                            // returns null, so the table holds 1 to 0 and 3 to 1.
                            if (freiesFahrwegelement != null)
                            {
                                // Only the first element of the returned array is added.
                                FahrstrWizard.Fahrweg.Add(freiesFahrwegelement[0]);
                                // Records the index this element took in the new path before the
                                // counter advances.
                                fahrwegIndexTabelle.Add(i, anzahlHinzugefuegt++);
                            }
                        }

                        // Both values are taken over from the template as they are, without being
                        // rebuilt.
                        FahrstrWizard.Lupenbilder = FahrstrWizard.CopyObject.Lupenbilder;
                        FahrstrWizard.Bereichsuebersicht = FahrstrWizard.CopyObject.Bereichsuebersicht;
                    }
                }
            }

            //auf der Page10 der Wizards, auf der der Zielpunkt des Durchrutschweges ausgewählt wird, wird nur ein
            //gültiges Zielelement beim ersten Erstellen des Durchrutschweges benötigt
            if (FahrstrWizard != null)
            {
                if (FahrstrWizard.CopyObject != null)
                {
                    // When the template has releases, each is recreated locally; otherwise one
                    // default release is built on the end point.
                    if (FahrstrWizard.CopyObject.FahrwegaufloesungProperty.Length != 0)
                    {
                        //Ersetzt die Aufloesungen aus dem copy-Objekt in lokale Entsprechungen.
                        for (int i = 0, n = FahrstrWizard.CopyObject.FahrwegaufloesungProperty.Length; i < n; i++)
                        {
                            // Each template release is recreated with its own settings and the new
                            // result's Ignorelist.
                            IAufloesung copyObjectAufloesung = (IAufloesung)((FahrstrWizard.CopyObject.FahrwegaufloesungProperty[i] as IAufloesung));
                            IAufloesung lokaleAufloesung = FahrstrWizard.CreateTeilaufloesung(copyObjectAufloesung.GesamtaufloesungDurchZielBelegung, copyObjectAufloesung.GesamtaufloesungDurchZielBelegungUndFreifahren, copyObjectAufloesung.Restaufloesung, copyObjectAufloesung.VorliegenderGFM, copyObjectAufloesung.NachfolgenderGFM, copyObjectAufloesung.Item, FahrstrWizard.Teilaufloesungen.Ignorelist);
                            // Hashtable.Add throws ArgumentException on a duplicate key, so two
                            // template releases with the same ID end in the exception handler of
                            // OnWizardNext.
                            aufloesungsZuordnungstabelle.Add(((IUniqueID)copyObjectAufloesung).ID, lokaleAufloesung);
                            FahrstrWizard.Teilaufloesungen.Add(lokaleAufloesung);
                        }

                        // This loop and the first copy loop use the same interior range, so the
                        // keys of fahrwegIndexTabelle line up with i here.
                        if (FahrstrWizard.CopyObject.Fahrweg != null)
                        {
                            for (int i = 1, n = FahrstrWizard.CopyObject.Fahrweg.Length - 1; i < n; i++)
                            {
                                IFahrwegelement we = (IFahrwegelement)(FahrstrWizard.CopyObject.Fahrweg[i] as IFahrwegelement);
                                // Only elements that were added and have both a release reference
                                // and a value get their reference translated. The others keep what
                                // CreateFahrwegelement gave them.
                                if ((!String.IsNullOrEmpty(we.Teilaufloesung)) && (!String.IsNullOrEmpty(we.Value)) && fahrwegIndexTabelle.ContainsKey(i))
                                {
                                    // The template's first and last elements became start and end
                                    // points and were not added, and skipped elements are missing,
                                    // so the new index of template element i is looked up in
                                    // fahrwegIndexTabelle.
                                    FahrstrWizard.Fahrweg[(int)fahrwegIndexTabelle[i]].Teilaufloesung = ((IUniqueID)(IAufloesung)aufloesungsZuordnungstabelle[we.Teilaufloesung]).ID;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Without template releases, a single release is created on the end
                        // point's Gleisfreimeldung, but only if the end point could be resolved.
                        if (FahrstrWizard.ZielPunkt != null)
                        {
                            IAufloesung aufloesung = FahrstrWizard.CreateTeilaufloesung(true, false, true,
                                    null, null, FahrstrWizard.ZielPunkt.Gleisfreimeldung, FahrstrWizard.Teilaufloesungen.Ignorelist);
                            FahrstrWizard.Teilaufloesungen.Add(aufloesung);
                        }
                    }
                    //Flankenschutz
                    if (FahrstrWizard.CopyObject.Flankenschutz != null && FahrstrWizard.CopyObject.Flankenschutz.Length != 0 &&
                        (!(FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr && FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr) ||
                        FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt))
                    {
                        // The condition above reduces to: the template has flank entries and the
                        // Gesamtfunktion is NeueZugstr, NeueMittelweichenteilfahrstr or
                        // NeuerBlockabschnitt. Otherwise Flankenschutz stays null, as set by
                        // OnWizardNext.
                        FahrstrWizard.Flankenschutz = new SearchresultFlankenschutz(Form1.m_estwRoot);
                        for (int i = 0, n = FahrstrWizard.CopyObject.Flankenschutz.Length; i < n; i++)
                        {
                            // Flank entries parse only three enums from requiredState, with the
                            // same first-match-by-name rule and defaults as the path elements.
                            IFlankenschutz flankenschutz = (IFlankenschutz)(FahrstrWizard.CopyObject.Flankenschutz[i]) as IFlankenschutz;
                            string requiredState = flankenschutz.RequiredState;

                            SignalSign lsBegriff = SignalSign.HP_0;
                            ESTWRootWeichengruppeVorzugslage weichenVorzugslage = ESTWRootWeichengruppeVorzugslage.Linkslage;
                            Erlaubnistyp erlaubnis = Erlaubnistyp.inRichtung1;
                            Weichenantriebtyp weichenantrieb = Weichenantriebtyp.Antrieb1;

                            //Weichenantriebtyp als Enum parsen
                            if (!String.IsNullOrEmpty(flankenschutz.WeichenantriebProperty))
                            {
                                if (Enum.IsDefined(typeof(Weichenantriebtyp), flankenschutz.WeichenantriebProperty))
                                {
                                    weichenantrieb = (Weichenantriebtyp)Enum.Parse(typeof(Weichenantriebtyp), flankenschutz.WeichenantriebProperty);
                                }
                            }

                            //den richtigen Enum-Typ für die gespeicherte Vorzugslage bestimmen
                            if (String.IsNullOrEmpty(requiredState) == false)
                            {
                                if (Enum.IsDefined(typeof(ESTWRootWeichengruppeVorzugslage), requiredState))
                                {
                                    weichenVorzugslage = (ESTWRootWeichengruppeVorzugslage)Enum.Parse(typeof(ESTWRootWeichengruppeVorzugslage), requiredState);
                                }

                                if (Enum.IsDefined(typeof(SignalSign), requiredState))
                                {
                                    lsBegriff = (SignalSign)Enum.Parse(typeof(SignalSign), requiredState);
                                }
                                if (Enum.IsDefined(typeof(Erlaubnistyp), requiredState))
                                {
                                    erlaubnis = (Erlaubnistyp)Enum.Parse(typeof(Erlaubnistyp), requiredState);
                                }
                            }

                            // The flank entry's release ID must name one of the template's
                            // releases, so that the table filled above maps it to its local copy,
                            // whose ID is then stored.
                            string aufloesung = ((IUniqueID)(IAufloesung)aufloesungsZuordnungstabelle[flankenschutz.Teilaufloesung]).ID;
                            // Created with the translated release, the current Gesamtfunktion and
                            // the parsed states, in template order.
                            IFlankenschutz f = FahrstrWizard.CreateFlankenschutz((IUniqueID)Form1.m_estwRoot.GetObjFRomId(flankenschutz.Value), aufloesung, flankenschutz.FlankenSchutzFuerWeiche,
                            lsBegriff, weichenVorzugslage, flankenschutz.Belegtpruefung, FahrstrWizard.GetGesamtfunktion(), erlaubnis, weichenantrieb);
                            FahrstrWizard.Flankenschutz.Add(f);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, if one exists, before the base class cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.groupBoxFahrweg = new System.Windows.Forms.GroupBox();
            this.radioButtonFahrwegUnterschiedlich = new System.Windows.Forms.RadioButton();
            this.radioButtonFahrwegIdentisch = new System.Windows.Forms.RadioButton();
            this.groupBoxDWeg = new System.Windows.Forms.GroupBox();
            this.radioButtonDWegUnterschiedlich = new System.Windows.Forms.RadioButton();
            this.radioButtonDWegIdentisch = new System.Windows.Forms.RadioButton();
            this.groupBoxUmfahrelement = new System.Windows.Forms.GroupBox();
            this.radioButtonUmfahrelementExistiertNicht = new System.Windows.Forms.RadioButton();
            this.radioButtonUmfahrelementExist = new System.Windows.Forms.RadioButton();
            this.radioButtonUmfahrelementNoExist = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
            this.groupBoxFahrweg.SuspendLayout();
            this.groupBoxDWeg.SuspendLayout();
            this.groupBoxUmfahrelement.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_titleLabel
            // 
            this.m_titleLabel.Text = "Unterschied zur Kopiervorlage festlegen";
            // 
            // m_subtitleLabel
            // 
            this.m_subtitleLabel.Text = "Die Auswahl entspricht dem Unterschied zwischen der Kopiervorlage und dem neu zu " +
    "erstellenden Fahrweg.";
            // 
            // groupBoxFahrweg
            // 
            this.groupBoxFahrweg.CausesValidation = false;
            this.groupBoxFahrweg.Controls.Add(this.radioButtonFahrwegUnterschiedlich);
            this.groupBoxFahrweg.Controls.Add(this.radioButtonFahrwegIdentisch);
            this.groupBoxFahrweg.Location = new System.Drawing.Point(112, 100);
            this.groupBoxFahrweg.Name = "groupBoxFahrweg";
            this.groupBoxFahrweg.Size = new System.Drawing.Size(176, 71);
            this.groupBoxFahrweg.TabIndex = 4;
            this.groupBoxFahrweg.TabStop = false;
            this.groupBoxFahrweg.Text = "Fahrweg";
            // 
            // radioButtonFahrwegUnterschiedlich
            // 
            this.radioButtonFahrwegUnterschiedlich.AutoSize = true;
            this.radioButtonFahrwegUnterschiedlich.Location = new System.Drawing.Point(7, 43);
            this.radioButtonFahrwegUnterschiedlich.Name = "radioButtonFahrwegUnterschiedlich";
            this.radioButtonFahrwegUnterschiedlich.Size = new System.Drawing.Size(96, 17);
            this.radioButtonFahrwegUnterschiedlich.TabIndex = 1;
            this.radioButtonFahrwegUnterschiedlich.Text = "unterschiedlich";
            this.radioButtonFahrwegUnterschiedlich.UseVisualStyleBackColor = true;
            this.radioButtonFahrwegUnterschiedlich.CheckedChanged += new System.EventHandler(this.radioButtonFahrwegUnterschiedlich_CheckedChanged);
            // 
            // radioButtonFahrwegIdentisch
            // 
            this.radioButtonFahrwegIdentisch.AutoSize = true;
            this.radioButtonFahrwegIdentisch.Location = new System.Drawing.Point(7, 19);
            this.radioButtonFahrwegIdentisch.Name = "radioButtonFahrwegIdentisch";
            this.radioButtonFahrwegIdentisch.Size = new System.Drawing.Size(67, 17);
            this.radioButtonFahrwegIdentisch.TabIndex = 0;
            this.radioButtonFahrwegIdentisch.Text = "identisch";
            this.radioButtonFahrwegIdentisch.UseVisualStyleBackColor = true;
            this.radioButtonFahrwegIdentisch.CheckedChanged += new System.EventHandler(this.radioButtonFahrwegIdentisch_CheckedChanged);
            // 
            // groupBoxDWeg
            // 
            this.groupBoxDWeg.CausesValidation = false;
            this.groupBoxDWeg.Controls.Add(this.radioButtonDWegUnterschiedlich);
            this.groupBoxDWeg.Controls.Add(this.radioButtonDWegIdentisch);
            this.groupBoxDWeg.Location = new System.Drawing.Point(112, 177);
            this.groupBoxDWeg.Name = "groupBoxDWeg";
            this.groupBoxDWeg.Size = new System.Drawing.Size(176, 71);
            this.groupBoxDWeg.TabIndex = 5;
            this.groupBoxDWeg.TabStop = false;
            this.groupBoxDWeg.Text = "Durchrutschweg";
            // 
            // radioButtonDWegUnterschiedlich
            // 
            this.radioButtonDWegUnterschiedlich.AutoSize = true;
            this.radioButtonDWegUnterschiedlich.Location = new System.Drawing.Point(6, 43);
            this.radioButtonDWegUnterschiedlich.Name = "radioButtonDWegUnterschiedlich";
            this.radioButtonDWegUnterschiedlich.Size = new System.Drawing.Size(96, 17);
            this.radioButtonDWegUnterschiedlich.TabIndex = 1;
            this.radioButtonDWegUnterschiedlich.Text = "unterschiedlich";
            this.radioButtonDWegUnterschiedlich.UseVisualStyleBackColor = true;
            this.radioButtonDWegUnterschiedlich.CheckedChanged += new System.EventHandler(this.radioButtonDWegUnterschiedlich_CheckedChanged);
            // 
            // radioButtonDWegIdentisch
            // 
            this.radioButtonDWegIdentisch.AutoSize = true;
            this.radioButtonDWegIdentisch.Location = new System.Drawing.Point(6, 20);
            this.radioButtonDWegIdentisch.Name = "radioButtonDWegIdentisch";
            this.radioButtonDWegIdentisch.Size = new System.Drawing.Size(67, 17);
            this.radioButtonDWegIdentisch.TabIndex = 0;
            this.radioButtonDWegIdentisch.Text = "identisch";
            this.radioButtonDWegIdentisch.UseVisualStyleBackColor = true;
            this.radioButtonDWegIdentisch.CheckedChanged += new System.EventHandler(this.radioButtonDWegIdentisch_CheckedChanged);
            // 
            // groupBoxUmfahrelement
            // 
            this.groupBoxUmfahrelement.CausesValidation = false;
            this.groupBoxUmfahrelement.Controls.Add(this.radioButtonUmfahrelementExistiertNicht);
            this.groupBoxUmfahrelement.Controls.Add(this.radioButtonUmfahrelementExist);
            this.groupBoxUmfahrelement.Location = new System.Drawing.Point(294, 100);
            this.groupBoxUmfahrelement.Name = "groupBoxUmfahrelement";
            this.groupBoxUmfahrelement.Size = new System.Drawing.Size(196, 71);
            this.groupBoxUmfahrelement.TabIndex = 6;
            this.groupBoxUmfahrelement.TabStop = false;
            this.groupBoxUmfahrelement.Text = "Umfahrelement neuer Fahrweg";
            // 
            // radioButtonUmfahrelementExistiertNicht
            // 
            this.radioButtonUmfahrelementExistiertNicht.AutoSize = true;
            this.radioButtonUmfahrelementExistiertNicht.Location = new System.Drawing.Point(6, 43);
            this.radioButtonUmfahrelementExistiertNicht.Name = "radioButtonUmfahrelementExistiertNicht";
            this.radioButtonUmfahrelementExistiertNicht.Size = new System.Drawing.Size(86, 17);
            this.radioButtonUmfahrelementExistiertNicht.TabIndex = 1;
            this.radioButtonUmfahrelementExistiertNicht.Text = "existiert nicht";
            this.radioButtonUmfahrelementExistiertNicht.UseVisualStyleBackColor = true;
            this.radioButtonUmfahrelementExistiertNicht.CheckedChanged += new System.EventHandler(this.radioButtonUmfahrelementExistiertNicht_CheckedChanged);
            // 
            // radioButtonUmfahrelementExist
            // 
            this.radioButtonUmfahrelementExist.AutoSize = true;
            this.radioButtonUmfahrelementExist.Location = new System.Drawing.Point(6, 20);
            this.radioButtonUmfahrelementExist.Name = "radioButtonUmfahrelementExist";
            this.radioButtonUmfahrelementExist.Size = new System.Drawing.Size(60, 17);
            this.radioButtonUmfahrelementExist.TabIndex = 0;
            this.radioButtonUmfahrelementExist.Text = "existiert";
            this.radioButtonUmfahrelementExist.UseVisualStyleBackColor = true;
            this.radioButtonUmfahrelementExist.CheckedChanged += new System.EventHandler(this.radioButtonUmfahrelementExist_CheckedChanged);
            // 
            // radioButtonUmfahrelementNoExist
            // 
            this.radioButtonUmfahrelementNoExist.AutoSize = true;
            this.radioButtonUmfahrelementNoExist.Location = new System.Drawing.Point(6, 66);
            this.radioButtonUmfahrelementNoExist.Name = "radioButtonUmfahrelementNoExist";
            this.radioButtonUmfahrelementNoExist.Size = new System.Drawing.Size(60, 17);
            this.radioButtonUmfahrelementNoExist.TabIndex = 5;
            this.radioButtonUmfahrelementNoExist.TabStop = true;
            this.radioButtonUmfahrelementNoExist.Text = "existiert nicht";
            this.radioButtonUmfahrelementNoExist.UseVisualStyleBackColor = true;
            // 
            // UnterschiedZuCopyFestlegenPage4
            // 
            this.Controls.Add(this.groupBoxFahrweg);
            this.Controls.Add(this.groupBoxDWeg);
            this.Controls.Add(this.groupBoxUmfahrelement);
            this.Name = "UnterschiedZuCopyFestlegenPage4";
            this.Controls.SetChildIndex(this.groupBoxUmfahrelement, 0);
            this.Controls.SetChildIndex(this.groupBoxDWeg, 0);
            this.Controls.SetChildIndex(this.groupBoxFahrweg, 0);
            this.Controls.SetChildIndex(this.m_headerPanel, 0);
            this.Controls.SetChildIndex(this.m_headerSeparator, 0);
            this.Controls.SetChildIndex(this.m_titleLabel, 0);
            this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
            this.Controls.SetChildIndex(this.m_headerPicture, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.groupBoxFahrweg.ResumeLayout(false);
            this.groupBoxFahrweg.PerformLayout();
            this.groupBoxDWeg.ResumeLayout(false);
            this.groupBoxDWeg.PerformLayout();
            this.groupBoxUmfahrelement.ResumeLayout(false);
            this.groupBoxUmfahrelement.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion
    }
}
