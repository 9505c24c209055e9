/*
 * Lets the user pick an existing route object from the global model (Form1.m_estwRoot) as a copy
 * template or target, writes it into the parent wizard, and chooses the follow-up page.
 * RestoreContents and ResetContents fill the list through FillListboxContents, which filters by
 * the wizard's Gesamtfunktion and CopyFrom. Selection changes re-run SetWizardButtons.
 * OnWizardNext checks for a changed selection, confirms discarding later input, stores the choice
 * through StorePageContents, and returns a page name from GetNextPage. The list box's Enabled flag
 * marks the "no template" case and is read by both the button logic and the navigation.
 */
using System;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using FahrstrWizardLibrary.Windows.Forms;

namespace Wizard
{
	/// <summary>
	///  Page3
	/// </summary>
	public class CopyObjectAuswahlPage3 : InteriorFahrstrWizardPage
	{
		/// <summary>
		/// Full list label of the last stored selection, such as "[Z12] Stellbefehl: ...", not just
		/// the ID; null when nothing was selected or after ResetContents.
		/// </summary>
		private String m_CopyObjectAuswahl;
		/// <summary>
		/// Set by StorePageContents and cleared by ResetContents; IsChangeDetected only reports a
		/// change after something was stored, so the first pass through the page never asks.
		/// </summary>
		private bool m_bValuesStored = false;
		/// <summary>
		/// Its Enabled flag doubles as the "no template available" marker that SetWizardButtons and
		/// GetNextPage test.
		/// </summary>
		private System.Windows.Forms.ListBox listBox;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		///  Constructor.
		/// </summary>
		public CopyObjectAuswahlPage3()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Uses an as cast on Parent, so this is null when the page is not hosted in a
		/// FahrstrWizard; each method that touches the wizard checks for that first.
		/// </summary>
		protected FahrstrWizard FahrstrWizard
		{
			get { return this.Parent as FahrstrWizard; }
		}

		//  -----------------------------------------------------
		protected override bool OnSetActive(NavigationDirection direction)
		{
			try {

				// If the base refuses activation, the buttons are left untouched.
				if (!base.OnSetActive(direction))
					return false;

				SetWizardButtons();

				return true;

			} catch (Exception e) {
				// The full exception text is shown and execution falls through to return false, so
				// the page refuses activation.
				MessageBox.Show(this, e.ToString(), "Fataler Fehler");
			}
			return false;

		}

		/// <summary>
		/// Offers Next only when the chosen Gesamtfunktion can proceed. For example, a filled list
		/// with index 2 selected gives Back and Next, while a filled list with nothing selected
		/// gives Back only.
		/// </summary>
		private void  SetWizardButtons()
		{

			if (this.FahrstrWizard != null) {
				// A disabled list means FillListboxContents found no entries; for Durchrutschweg
				// and Flankenschutz there is then nothing to build on, so only Back is offered and
				// a warning is shown.
				if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg && !this.listBox.Enabled) {
					this.FahrstrWizard.SetWizardButtons(WizardButton.Back);
					MessageBox.Show(this, "Es existiert keine Fahrstrasse für die man einen Durchrutschweg erstellen könnte!", "Wizard Funktion nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				} else if(this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz && !this.listBox.Enabled) {
					this.FahrstrWizard.SetWizardButtons(WizardButton.Back);
					MessageBox.Show(this, "Es existiert keine Fahrstrasse für die man einen Flankenschutz erstellen könnte!", "Wizard Funktion nicht möglich", MessageBoxButtons.OK, MessageBoxIcon.Warning);
				} else if (this.listBox.Items.Count > 0 && this.listBox.SelectedIndex >= 0 || !this.listBox.Enabled) {
					this.FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
				} else {
					this.FahrstrWizard.SetWizardButtons(WizardButton.Back);
				}
			}
		}

		/// <summary>
		///  Handle the OnWizardNext event.
		/// </summary>
		//  -----------------------------------------------------
		protected override String OnWizardNext()
		{
			try {


				if (IsChangeDetected()) {
					// After the user confirms, ChangesDetected is set, so IsChangeDetected does
					// not ask again for later changes.
					if (AskDeleteAlreadyCreatedData()) {
						this.ChangesDetected = true;
						StorePageContents();
						return GetNextPage();
					} else {
						// On cancel the list is rebuilt and this page's own name is returned
						// instead of a follow-up page.
						RestoreContents();
						return "CopyObjectAuswahlPage3";
					}
				}
				StorePageContents();
				return GetNextPage();

			} catch (Exception e) {
				MessageBox.Show(this, e.ToString(), "Fataler Fehler");
			}
			// Reached only after an exception: the list is rebuilt and the page names itself
			// again.
			RestoreContents();
			return "CopyObjectAuswahlPage3";
		}

		//  -----------------------------------------------------
		private bool IsChangeDetected()
		{
			// SelectedItem is null when nothing is selected, and null also counts as different
			// from a stored label.
			String newSelection = (string)listBox.SelectedItem;
			// True only after an earlier store, when the label differs and no change has been
			// confirmed yet.
			return ((m_CopyObjectAuswahl != newSelection) && !ChangesDetected && m_bValuesStored);
		}

		/// <summary>
		/// The checks run in order. An enabled list with Durchrutschweg, Flankenschutz or
		/// ZnWeiterschaltung goes to that function's page. Any disabled list goes to
		/// StartZielpunktWaehlenPage5. Every other case goes to UnterschiedZuCopyFestlegenPage4.
		/// Without a parent wizard the result is an empty string.
		/// </summary>
		private String GetNextPage()
		{
			if (this.FahrstrWizard != null) {
				if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg && this.listBox.Enabled) {
					return "DurchrutschwegZielWaehlenPage10";
				} else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz && this.listBox.Enabled) {
					return "FlankenschutzsuchePage9";
				} else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung && this.listBox.Enabled) {
					return "ErgebnisseUebernehmenPage13";
				} else if (!this.listBox.Enabled) {
					return "StartZielpunktWaehlenPage5";
				}
					
				return "UnterschiedZuCopyFestlegenPage4";
			} else {
				return "";
			}
		}
		//  -----------------------------------------------------
		/// <summary>
		///  Store the contents of the page.
		/// </summary>
		//  -----------------------------------------------------
		public override void StorePageContents()
		{
			if (this.FahrstrWizard != null) {
				// A null selection, from a disabled list or nothing picked, clears CopyObject and
				// returns before StartPunkt, ZielPunkt and Fahrweg are touched, so their earlier
				// values remain.
				m_CopyObjectAuswahl = (string)listBox.SelectedItem;
				if (m_CopyObjectAuswahl == null) {
					this.FahrstrWizard.CopyObject = null;
					m_bValuesStored = true;
					return;
				}

				// Cuts the ID out of the label: "[Z12] Stellbefehl: A" becomes "Z12] Stellbefehl:
				// A" after Substring(1), IndexOf("]") is 3, and Substring(0, 3) gives "Z12". This
				// relies on the label format built in FillListboxContents.
				String tmp = m_CopyObjectAuswahl.Substring(1); // Entfernung der unnötigen zeichen "[" und "]"
				int position = tmp.IndexOf("]");
				tmp = tmp.Substring(0, position);

                // The as cast leaves CopyObject null if the looked-up object is not an
                // IFahrstrasse.
                this.FahrstrWizard.CopyObject = Form1.m_estwRoot.GetObjFRomId(tmp) as IFahrstrasse;
                if (this.FahrstrWizard.CopyObject != null)
                {
                    // Start and end groups are resolved from the template's Start and Ziel IDs, so
                    // later pages begin from the template's endpoints.
                    this.FahrstrWizard.StartPunkt = Form1.m_estwRoot.GetObjFRomId(FahrstrWizard.CopyObject.Start) as IFahrstrassengruppe;
                    this.FahrstrWizard.ZielPunkt = Form1.m_estwRoot.GetObjFRomId(FahrstrWizard.CopyObject.Ziel) as IFahrstrassengruppe;
                }

				// A fresh Fahrweg is built on every store from StartPunkt and ZielPunkt as they
				// now stand; these are the earlier values if no CopyObject was found.
				this.FahrstrWizard.Fahrweg = new SearchresultFahrweg(this.FahrstrWizard.StartPunkt, this.FahrstrWizard.ZielPunkt, Form1.m_estwRoot);

                if (this.FahrstrWizard.CopyObject != null)
                {
                    // The template's path elements are appended in order, so the new Fahrweg
                    // starts as a copy of the template's path.
                    object[] copyFahrweg = this.FahrstrWizard.CopyObject.Fahrweg;
                    if (copyFahrweg != null && copyFahrweg.Length > 0)
                    {
                        foreach (object tmpObj in copyFahrweg)
                        {
                            this.FahrstrWizard.Fahrweg.Add(tmpObj as IFahrwegelement);
                        }
                    }
                }
				m_bValuesStored = true;
			}
		}
		//  -----------------------------------------------------
		public override void RestoreContents()
		{
			// Rebuilds the list from the current model and wizard choices; FillListboxContents
			// resets the selection index to -1.
			FillListboxContents();
			SelectListBoxItem(m_CopyObjectAuswahl);
		}
		//  -----------------------------------------------------
		public override void ResetContents()
		{
			// Clearing the stored label and m_bValuesStored makes the next Next press store
			// without asking.
			m_CopyObjectAuswahl = null;
			FillListboxContents();
			m_bValuesStored = false;
		}
		//  -----------------------------------------------------


		private void FillListboxContents()
		{
			// The list is emptied and refilled from scratch; which of the four collections are
			// read depends on CopyFrom and Gesamtfunktion.
			if (this.FahrstrWizard != null) {
				this.listBox.Items.Clear();


				// Zugstrassen are listed when copying from one, and for Durchrutschweg,
				// Flankenschutz and ZnWeiterschaltung.
				if (this.FahrstrWizard.GetCopyFrom() == GesamtfunktionsauswahlPage2.CopyFrom.CopyZugstr || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
					if ((Form1.m_estwRoot != null) && (Form1.m_estwRoot.AllZugstrassen != null)) {
						int iCount = Form1.m_estwRoot.AllZugstrassen.Length;
						for (int i = 0; i < iCount; ++i) {
							// Only complete entries qualify: Start and Ziel both set, at least two
							// Fahrweg elements, and a non-empty Fahrwegaufloesung.
							if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllZugstrassen[i].Start) && !String.IsNullOrEmpty(Form1.m_estwRoot.AllZugstrassen[i].Ziel) && Form1.m_estwRoot.AllZugstrassen[i].Fahrweg != null && Form1.m_estwRoot.AllZugstrassen[i].Fahrweg.Length >= 2 && Form1.m_estwRoot.AllZugstrassen[i].Fahrwegaufloesung != null && Form1.m_estwRoot.AllZugstrassen[i].Fahrwegaufloesung.Length > 0) {
								// An entry is listed for Durchrutschweg, Flankenschutz or
								// ZnWeiterschaltung. It is also listed for Zugstr when the start
								// has ZugStart and the end ZugZiel, for Rangierstr with RgStart
								// and RgZiel, and for Mittelweichenteilfahrstr with both flags at
								// both ends. Other functions list nothing. For example, with
								// NeueZugstr and an end lacking ZugZiel, every inner term is true,
								// the negation is false, and the entry is skipped.
								// Short-circuiting limits the lookups and casts to the matching
								// function.
								if (!((this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Start)).RgStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Start)).ZugStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Ziel)).RgZiel || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Ziel)).ZugZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Start)).RgStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Ziel)).RgZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Start)).ZugStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllZugstrassen[i].Ziel)).ZugZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg && this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)) || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
									String newUmfahrelement = "";
									if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllZugstrassen[i].Umfahrelement)) {
										newUmfahrelement = "       Umfahrelement: " + Form1.m_estwRoot.AllZugstrassen[i].Umfahrelement;
									}
									// StorePageContents reads the ID back from between the leading
									// brackets, so the label must keep that format.
									listBox.Items.Add("[" + Form1.m_estwRoot.AllZugstrassen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllZugstrassen[i].Stellbefehl + newUmfahrelement);

								}

							}
						}
					}
				}
				// Rangierstrassen are listed only for CopyRangierstr or ZnWeiterschaltung, with
				// the same completeness check and inclusion rule as the Zugstrassen block.
				if (this.FahrstrWizard.GetCopyFrom() == GesamtfunktionsauswahlPage2.CopyFrom.CopyRangierstr || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
					if ((Form1.m_estwRoot != null) && (Form1.m_estwRoot.AllRangierstrassen != null)) {
						int iCount = Form1.m_estwRoot.AllRangierstrassen.Length;
						for (int i = 0; i < iCount; ++i) {
							if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllRangierstrassen[i].Start) && !String.IsNullOrEmpty(Form1.m_estwRoot.AllRangierstrassen[i].Ziel) && Form1.m_estwRoot.AllRangierstrassen[i].Fahrweg != null && Form1.m_estwRoot.AllRangierstrassen[i].Fahrweg.Length >= 2 && Form1.m_estwRoot.AllRangierstrassen[i].Fahrwegaufloesung != null && Form1.m_estwRoot.AllRangierstrassen[i].Fahrwegaufloesung.Length > 0) {
								if (!((this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Start)).RgStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Start)).ZugStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Ziel)).RgZiel || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Ziel)).ZugZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Start)).RgStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Ziel)).RgZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Start)).ZugStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllRangierstrassen[i].Ziel)).ZugZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg && this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)) || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
									String newUmfahrelement = "";
									if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllRangierstrassen[i].Umfahrelement)) {
										newUmfahrelement = "       Umfahrelement: " + Form1.m_estwRoot.AllRangierstrassen[i].Umfahrelement;
									}
									listBox.Items.Add("[" + Form1.m_estwRoot.AllRangierstrassen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllRangierstrassen[i].Stellbefehl + newUmfahrelement);
								}

							}
						}
					}
				}
				// Blockabschnitte are listed for CopyBlockabschnitt, Flankenschutz or
				// ZnWeiterschaltung.
				if (this.FahrstrWizard.GetCopyFrom() == GesamtfunktionsauswahlPage2.CopyFrom.CopyBlockabschnitt || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
					if ((Form1.m_estwRoot != null) && (Form1.m_estwRoot.AllBlockabschnitte != null)) {
						int iCount = Form1.m_estwRoot.AllBlockabschnitte.Length;
						for (int i = 0; i < iCount; ++i) {
							if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllBlockabschnitte[i].Start) && !String.IsNullOrEmpty(Form1.m_estwRoot.AllBlockabschnitte[i].Ziel) && Form1.m_estwRoot.AllBlockabschnitte[i].Fahrweg != null && Form1.m_estwRoot.AllBlockabschnitte[i].Fahrweg.Length >= 2 && Form1.m_estwRoot.AllBlockabschnitte[i].Fahrwegaufloesung != null && Form1.m_estwRoot.AllBlockabschnitte[i].Fahrwegaufloesung.Length > 0) {
								// Here the only function-specific case is NeuerBlockabschnitt,
								// which needs ZugStart at the start and ZugZiel at the end;
								// Durchrutschweg, Flankenschutz and ZnWeiterschaltung take every
								// complete entry.
								if (!((this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt || !((IFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllBlockabschnitte[i].Start)).ZugStart || !((IFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllBlockabschnitte[i].Ziel)).ZugZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg && this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)) || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
									String newUmfahrelement = "";
									if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllBlockabschnitte[i].Umfahrelement)) {
										newUmfahrelement = "       Umfahrelement: " + Form1.m_estwRoot.AllBlockabschnitte[i].Umfahrelement;
									}
									listBox.Items.Add("[" + Form1.m_estwRoot.AllBlockabschnitte[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllBlockabschnitte[i].Stellbefehl + newUmfahrelement);
								}

							}
						}
					}
				}

				// Mittelweichen-Teilfahrstrassen are listed for CopyMittelweichenteilfahrstr,
				// Flankenschutz or ZnWeiterschaltung, using the same rule as the Zugstrassen
				// block.
				if (this.FahrstrWizard.GetCopyFrom() == GesamtfunktionsauswahlPage2.CopyFrom.CopyMittelweichenteilfahrstr || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
					if ((Form1.m_estwRoot != null) && (Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen != null)) {
						int iCount = Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length;
						for (int i = 0; i < iCount; ++i) {
							if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Start) && !String.IsNullOrEmpty(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Ziel) && Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Fahrweg != null && Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Fahrweg.Length >= 2 && Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung != null && Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Fahrwegaufloesung.Length > 0) {
								if (!((this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Start)).RgStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Start)).ZugStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Ziel)).RgZiel || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Ziel)).ZugZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Start)).RgStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Ziel)).RgZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Start)).ZugStart || !((ESTWRootFahrstrassengruppe)Form1.m_estwRoot.GetObjFRomId(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Ziel)).ZugZiel) && (this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg && this.FahrstrWizard.GetGesamtfunktion() != GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)) || this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung) {
									String newUmfahrelement = "";
									if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Umfahrelement)) {
										newUmfahrelement = "       Umfahrelement: " + Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Umfahrelement;
									}
									listBox.Items.Add("[" + Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen[i].Stellbefehl + newUmfahrelement);
								}

							}
						}
					}
				}

				// With no qualifying entry, the wizard switches to working without a template, a
				// placeholder line is shown, and the list is disabled; SetWizardButtons and
				// GetNextPage both test that disabled state.
				if (listBox.Items.Count == 0) {
					this.FahrstrWizard.SetCopyFromNew();
					this.listBox.Items.Add("Keine Kopiervorlage vorhanden. Ohne Vorlage arbeiten!");
					this.listBox.SelectedIndex = -1;
					this.listBox.Enabled = false;
				} else {
					// Selection is cleared even when entries exist, so Next stays off until the
					// user picks one.
					this.listBox.SelectedIndex = -1;
					this.listBox.Enabled = true;
				}
			}
		}
		//  -----------------------------------------------------
		private void SelectListBoxItem(object copyObjectAuswahl)
		{
		}

		//  -----------------------------------------------------
		private void  listBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Keeps the Next button in step with the current selection.
			SetWizardButtons();
		}

		private Boolean AskDeleteAlreadyCreatedData()
		{
			// OK allows later-page input to be discarded; Cancel keeps it, and OnWizardNext then
			// stays on this page.
			return MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The SelectedIndexChanged hookup made here is what drives button updates on selection.
		/// </summary>
		private void InitializeComponent()
		{
			this.listBox = new System.Windows.Forms.ListBox();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Auswahl der Kopiervorlage bzw. Zielobjekt";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "Der selektierte Eintrag in der Auswahl entspricht der Kopiervorlage bzw. dem Zielob" +
    "jekt.";
			// 
			// listBox
			// 
			this.listBox.FormattingEnabled = true;
			this.listBox.Location = new System.Drawing.Point(99, 103);
			this.listBox.Name = "listBox";
			this.listBox.Size = new System.Drawing.Size(427, 264);
			this.listBox.TabIndex = 5;
			this.listBox.SelectedIndexChanged += new System.EventHandler(this.listBox_SelectedIndexChanged);
			// 
			// CopyObjectAuswahlPage3
			// 
			this.Controls.Add(this.listBox);
			this.Name = "CopyObjectAuswahlPage3";
			this.Controls.SetChildIndex(this.listBox, 0);
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
