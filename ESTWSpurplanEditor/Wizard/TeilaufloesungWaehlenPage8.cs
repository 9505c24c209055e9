/*
 * Lets the user search the current Fahrweg for partial releases (Teilauflösungen) and choose which
 * of them to keep. The start button runs a BackgroundWorker that walks the Fahrweg's switches from
 * the Zielpunkt end toward the start. It creates one release for each switch that qualifies and
 * reports each release to the UI thread, where the release is added, checked, to the list and to
 * m_Searchresults at the same index. Notes go to the Besonderheiten list. StorePageContents first
 * cancels any running search. It then builds a default release, appends the checked results, hands
 * the collection to the wizard and writes a release ID onto every Fahrweg element. A sum of the
 * selected results' hash codes lets Next notice a changed selection and ask before discarding data
 * on later pages.
 */
using System;

#region Using directives
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FahrstrWizardLibrary.Windows.Forms;

using ESTWSpurplanEditor;
#endregion

namespace Wizard
{
	/// <summary>
	/// Wizard page for searching and selecting the partial releases of the route.
	/// </summary>
	public class TeilaufloesungWaehlenPage8 : FahrstrWizardLibrary.Windows.Forms.InteriorFahrstrWizardPage
	{
		/// <summary>
		/// Set at the end of every StorePageContents and cleared by ResetContents; IsChangeDetected
		/// reports a change only after at least one store.
		/// </summary>
		private bool m_bValuesStored = false;
		/// <summary>
		/// Decides whether the start button starts or stops the search; it is set on start and
		/// cleared by stop, cancel and completion.
		/// </summary>
		private bool m_bRunning = false;
		/// <summary>
		/// Checked list indices captured by StorePageContents; RestoreContents re-checks exactly
		/// these.
		/// </summary>
		private int[] m_SavedSelection;
		/// <summary>
		/// Checked list indices, used as indices into m_Searchresults; rebuilt on selection change
		/// and on store, and summed into the hash comparison.
		/// </summary>
		private int[] m_CurrentSelectionList;
		/// <summary>
		/// One SearchresultTeilaufloesung per list item, in list order, so checked index i maps to
		/// m_Searchresults[i]. It is appended only in ProgressChanged and cleared only when a
		/// search starts.
		/// </summary>
		private readonly ArrayList m_Searchresults = new ArrayList();
		/// <summary>
		/// Numeric ID parts of releases already created by the current search; they are passed to
		/// every later CreateTeilaufloesung call. It is cleared when a search starts.
		/// </summary>
		private readonly ArrayList m_ignorelist = new ArrayList();
		/// <summary>
		/// Distinct non-empty Gleisfreimeldungen of the Fahrweg in Fahrweg order, with the start's
		/// first if it has one; rebuilt by each StorePageContents.
		/// </summary>
		private readonly ArrayList m_fahrwegGfm = new ArrayList();
		/// <summary>
		/// Sum of the hash codes of the selected results at the last store. For example, selecting
		/// entries 0 and 2 with hash codes 10 and 25 stores 35.
		/// </summary>
		private int m_StoredHashcode;

		private System.Windows.Forms.Label labelTeilaufloesung;
		private System.Windows.Forms.CheckedListBox checkedListBoxTeilaufloesungen;
		private System.Windows.Forms.Button buttonStart;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.ListBox listBoxFehler;
		private System.Windows.Forms.Label labelFehler;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public TeilaufloesungWaehlenPage8()
		{
			// This call is required by the Windows.Forms Designer.
			this.InitializeComponent();
		}

		#region Class-specific Properties, Methods and Events

		/// <summary>
		/// Null when the page is not hosted in a FahrstrWizard; many members below dereference it
		/// without checking.
		/// </summary>
		protected FahrstrWizard FahrstrWizard
		{
			get { return this.Parent as FahrstrWizard; }
		}

		/// <summary>
		/// Forwards to the wizard, so all pages share one change flag; without a parent it reads
		/// false and writes are dropped.
		/// </summary>
		public override bool ChangesDetected
		{
			get
			{
				if(FahrstrWizard != null)
					return FahrstrWizard.ChangesDetected;
				return false;
			}
			set
			{
				if(FahrstrWizard != null)
					FahrstrWizard.ChangesDetected = value;
			}
		}
		#endregion

		#region Base class event handlers /overrides

		/// <summary>
		/// Is raised when a new wizard page is appears on the screen and is made the active page of the wizard. 
		/// </summary>
		/// <param name="direction"></param>
		/// <returns>true, if OK, otherwise false.</returns>
		protected override bool OnSetActive(NavigationDirection direction)
		{
			try
			{
				// A false result from the base class keeps the page from becoming active.
				if(!base.OnSetActive(direction))
					return false;

				// Both points must already be set by earlier pages; a null here throws, the catch
				// below reports it and the page does not activate.
				IFahrstrassengruppe startPunkt = FahrstrWizard.StartPunkt;
				IFahrstrassengruppe zielPunkt = FahrstrWizard.ZielPunkt;

				this.labelTeilaufloesung.Text = "Teilauflösungen für Fahrweg " + startPunkt.Name + " --> " + zielPunkt.Name;
				this.SetWizardButtons();
				return true;
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
			}
			return false;
		}

		/// <summary>
		/// This page allows both Next and Finish.
		/// </summary>
		private void SetWizardButtons()
		{
			if(this.FahrstrWizard != null)
				this.FahrstrWizard.SetWizardButtons(WizardButton.NextFinish);
		}

		/// <summary>
		/// Is raised when the user clicks the Next button.
		/// </summary>
		/// <returns>The next wizard page.</returns>
		protected override string OnWizardNext()
		{
			// A changed selection needs confirmation, because going on marks the later pages' data
			// as changed; an unchanged selection is stored and the page moves on directly.
			try
			{
				if(this.IsChangeDetected())
				{
                    if (this.AskDeleteAlreadyCreatedData() == true)
                    {
                        // Raising the shared flag makes later pages treat their data as outdated,
                        // and it also makes IsChangeDetected return false until the flag is
                        // cleared.
                        this.ChangesDetected = true;
                        this.StorePageContents();
                        // Shunting routes (NeueRangierstr) skip the flank protection search and go
                        // straight to taking over the results.
                        if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
                        {
                            return "ErgebnisseUebernehmenPage13";
                        }
                        else
                        {
                            return "FlankenschutzsuchePage9";
                        }
                    }
                    else
                    {
                        // On refusal the previously stored checks are reapplied and the page stays
                        // open by returning its own name.
                        this.RestoreContents();
                    }
                    return "TeilaufloesungWaehlenPage8";
				}

                this.StorePageContents();
                if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
                {
                    return "ErgebnisseUebernehmenPage13";
                }
                else
                {
                    return "FlankenschutzsuchePage9";
                }
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
			}
			// After an exception the stored selection is reapplied and the wizard stays on this
			// page.
			this.RestoreContents();
			return "TeilaufloesungWaehlenPage8";
		}

		/// <summary>
		/// Adds up the hash codes of the currently checked results and compares the sum with
		/// m_StoredHashcode. With no results, no selection, or more selected indices than results,
		/// the selection counts as changed. The result is true only if it changed, no change is
		/// already flagged, and contents were stored before, so the very first Next never asks.
		/// </summary>
		private bool IsChangeDetected()
		{
			bool bChange = true;
			int i = 0;
			if(m_Searchresults.Count > 0 && m_CurrentSelectionList != null && m_CurrentSelectionList.Length <= m_Searchresults.Count)
			{
				for(int idx = 0, l = m_CurrentSelectionList.Length ; idx < l ; ++idx)
				{
					i += m_Searchresults[m_CurrentSelectionList[idx]].GetHashCode();
				}
				// Selecting only entry 0 (hash 10) after storing 35 gives 10 != 35, which counts
				// as a change.
				bChange = !(m_StoredHashcode == i);
			}

			return (bChange && !this.ChangesDetected && m_bValuesStored);
		}

		/// <summary>
		/// Is raised when the user clicks the Back or Next button, indicating that the wizard page should store its contents.
		/// </summary>
		public override void StorePageContents()
		{
			// falls Hintergrund Anfrage läuft, dann...
			this.OnWizardCancel();

			// Rebuilt from scratch, so removed Fahrweg elements leave no stale entries.
			m_fahrwegGfm.Clear();

			// If any of these is missing nothing is written to the wizard, yet m_bValuesStored is
			// still set at the end.
			if(this.FahrstrWizard != null && this.FahrstrWizard.Fahrweg != null && this.FahrstrWizard.ZielPunkt != null)
			{
				// hole alle Gleisfreimeldungen für den gesamten Fahrweg
				if (!string.IsNullOrEmpty(this.FahrstrWizard.StartPunkt.Gleisfreimeldung))
					m_fahrwegGfm.Add(this.FahrstrWizard.StartPunkt.Gleisfreimeldung);

				// Each element ID is resolved through Form1.m_estwRoot; only the six group types
				// below contribute, and anything else, including unresolved IDs, is skipped.
				int cntFahrwegelemente = this.FahrstrWizard.Fahrweg.Count;
				for (int i = 0; i < cntFahrwegelemente; i++)
				{
					object objElement = Form1.m_estwRoot.GetObjFRomId(this.FahrstrWizard.Fahrweg[i].Value);
					if (objElement != null)
					{
						if (objElement is ESTWRootFahrstrassengruppe)
						{
							ESTWRootFahrstrassengruppe fahrsterg = (ESTWRootFahrstrassengruppe)objElement;
							string gfm = fahrsterg.Gleisfreimeldung;
							if (!string.IsNullOrEmpty(gfm) && !m_fahrwegGfm.Contains(gfm) && gfm != this.FahrstrWizard.StartPunkt.Gleisfreimeldung && gfm != this.FahrstrWizard.ZielPunkt.Gleisfreimeldung)
							{
								m_fahrwegGfm.Add(gfm);
							}
						}
						else if (objElement is ESTWRootWeichengruppe)
						{
							ESTWRootWeichengruppe weichgrp = (ESTWRootWeichengruppe)objElement;
							string gfm = weichgrp.Gleisfreimeldung;
							if (!string.IsNullOrEmpty(gfm) && !m_fahrwegGfm.Contains(gfm) && gfm != this.FahrstrWizard.StartPunkt.Gleisfreimeldung && gfm != this.FahrstrWizard.ZielPunkt.Gleisfreimeldung)
							{
								m_fahrwegGfm.Add(gfm);
							}
						}
						else if (objElement is ESTWRootBahnuebergangsgruppe)
						{
							ESTWRootBahnuebergangsgruppe bueberg = (ESTWRootBahnuebergangsgruppe)objElement;
							string gfm = bueberg.Gleisfreimeldung;
							if (!string.IsNullOrEmpty(gfm) && !m_fahrwegGfm.Contains(gfm) && gfm != this.FahrstrWizard.StartPunkt.Gleisfreimeldung && gfm != this.FahrstrWizard.ZielPunkt.Gleisfreimeldung)
							{
								m_fahrwegGfm.Add(gfm);
							}
						}
						else if (objElement is ESTWRootGleisgruppe)
						{
							ESTWRootGleisgruppe grp = (ESTWRootGleisgruppe)objElement;
							string gfm = grp.Gleisfreimeldung;
							if (!string.IsNullOrEmpty(gfm) && !m_fahrwegGfm.Contains(gfm) && gfm != this.FahrstrWizard.StartPunkt.Gleisfreimeldung && gfm != this.FahrstrWizard.ZielPunkt.Gleisfreimeldung)
							{
								m_fahrwegGfm.Add(gfm);
							}
						}
						else if (objElement is ESTWRootStreckengruppe)
						{
							ESTWRootStreckengruppe grp = (ESTWRootStreckengruppe)objElement;
							string gfm = grp.Gleisfreimeldung;
							if (!string.IsNullOrEmpty(gfm) && !m_fahrwegGfm.Contains(gfm) && gfm != this.FahrstrWizard.StartPunkt.Gleisfreimeldung && gfm != this.FahrstrWizard.ZielPunkt.Gleisfreimeldung)
							{
								m_fahrwegGfm.Add(gfm);
							}
						}
						else if (objElement is ESTWRootRelaisBlockgruppe)
						{
							ESTWRootRelaisBlockgruppe grp = (ESTWRootRelaisBlockgruppe)objElement;
							string gfm = grp.Gleisfreimeldung;
							if (!string.IsNullOrEmpty(gfm) && !m_fahrwegGfm.Contains(gfm) && gfm != this.FahrstrWizard.StartPunkt.Gleisfreimeldung && gfm != this.FahrstrWizard.ZielPunkt.Gleisfreimeldung)
							{
								m_fahrwegGfm.Add(gfm);
							}
						}
					}
				}

				// The entry added last is the collected Gfm nearest the target end; if only the
				// start's Gfm was collected, it is the start's.
				string strStartGfm = null;
				if (m_fahrwegGfm.Count > 0)
					strStartGfm = (string)m_fahrwegGfm[m_fahrwegGfm.Count - 1];

				string gfmTeilaufloesung = this.FahrstrWizard.ZielPunkt.Gleisfreimeldung; // als Standard, Gfm vom Zielpunkt
				bool bUseStSlAbschnitt = true;
				bool bForceBlock = false;
				int[] teilaufl_ignoreList = null;
				// Releases found by the search are passed along so the default release is created
				// taking them into account.
				if (m_ignorelist.Count > 0)
				{
					teilaufl_ignoreList = (int[])m_ignorelist.ToArray(typeof(int));;
				}
				// If the target has no Gfm, the default release uses the last collected Gfm and
				// gets no start Gfm, so the same value is not passed twice.
				if (string.IsNullOrEmpty(gfmTeilaufloesung) && !string.IsNullOrEmpty(strStartGfm))
				{
					gfmTeilaufloesung = strStartGfm;
					strStartGfm = null;
				}
				// For a new block section ending at a Stellwerksuebergang group, the release is
				// created with bForceBlock set and without the StSl section.
				if (this.FahrstrWizard.GetGesamtfunktion() == Wizard.GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
				{
					// Only a new block section whose target group is a Stellwerksuebergang
					// switches to forced block without the StSl section.
					ESTWRootFahrstrassengruppe fsgZiel = this.FahrstrWizard.Fahrweg.Zielpunkt as ESTWRootFahrstrassengruppe;
					if (fsgZiel != null && fsgZiel.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
					{
						bForceBlock = true;
						bUseStSlAbschnitt = false;
					}
				}

				// The default release always becomes index 0 of st; SetTeilaufloesungen starts at
				// index 1 and the loop at the end uses its ID as the fallback.
				IAufloesung create = this.FahrstrWizard.CreateTeilaufloesung(bUseStSlAbschnitt, bForceBlock, true, strStartGfm, null, gfmTeilaufloesung, teilaufl_ignoreList);

				SearchresultTeilaufloesung st = new SearchresultTeilaufloesung(Form1.m_estwRoot);
				st.Add(create);

				// CheckedIndices are ascending list positions, copied into both selection arrays.
				System.Windows.Forms.CheckedListBox.CheckedIndexCollection indices = this.checkedListBoxTeilaufloesungen.CheckedIndices;
				m_SavedSelection = null;
				if(indices != null)
				{
					m_SavedSelection = new int[indices.Count];
					m_CurrentSelectionList = new int[indices.Count];
					for(int idx = 0, l = indices.Count ; idx < l ; ++idx)
					{
						m_SavedSelection[idx] = indices[idx];
						m_CurrentSelectionList[idx] = indices[idx];
					}
					// The search lists releases from the target end toward the start, so adding
					// them in reverse order puts them in start-to-target order for
					// SetTeilaufloesungen. For example, with checked list [A, B], st becomes
					// [default, B, A].
					for(int idx = indices.Count - 1; idx >= 0; idx--)
					{
						int ix = indices[idx];
						// Each search result holds exactly one release, added by the worker.
						SearchresultTeilaufloesung result = (SearchresultTeilaufloesung)m_Searchresults[ix];
						st.Add(result[0]);
					}
				}

				this.FahrstrWizard.Teilaufloesungen = st;

				// Recomputed from the new selection so the next IsChangeDetected compares against
				// this store.
				m_StoredHashcode = 0;
				if(m_CurrentSelectionList != null)
				{
					for(int idx = 0, l = m_CurrentSelectionList.Length ; idx < l ; ++idx)
					{
						m_StoredHashcode += m_Searchresults[m_CurrentSelectionList[idx]].GetHashCode();
					}
				}

				this.SetTeilaufloesungen();

				// Elements left without an ID after the selected releases run out receive the
				// default release's ID.
				int cntFahrweg = this.FahrstrWizard.Fahrweg.Count;
				for(int i = 0; i < cntFahrweg; i++)
				{
					if(this.FahrstrWizard.Fahrweg[i].Teilaufloesung == null)
						this.FahrstrWizard.Fahrweg[i].Teilaufloesung = create.ID;
				}
			}
			this.m_bValuesStored = true;
		}

		/// <summary>
		/// Ermittelt die Teilauflösungen die in die Wizard Datenstruktur geschrieben wird, ausgehend vom Ziel zum Start hin.
		/// </summary>
		private void SetTeilaufloesungen()
		{
			// Walks the Fahrweg forward and gives each element the ID of the current release. The
			// walk moves to the next release right after the element whose switch group carries
			// that release's Item as its Gleisfreimeldung. With st = [D, B, A], B.Item = g1 and
			// A.Item = g2, the Fahrweg e0, W(g1), e2, W(g2), e4 gets B, B, A, A, null, and the
			// null is then filled with D.
			if(FahrstrWizard.Teilaufloesungen.Count > 1)
			{
				int idxTeilaufloesung = 1;
				IAufloesung teilaufloesung = FahrstrWizard.Teilaufloesungen[idxTeilaufloesung];
				string strTeilaufloesung = teilaufloesung.ID;
				string gfm = teilaufloesung.Item;
				bool bNextTeilaufloesung = false;

				int cntFahrweg = FahrstrWizard.Fahrweg.Count;
				for(int i = 0; i < cntFahrweg; i++)
				{
					IFahrwegelement element = FahrstrWizard.Fahrweg[i];

					IFahrwegelement nextelement = null;
					if (i < cntFahrweg - 1)
						nextelement = FahrstrWizard.Fahrweg[i+1];
					
					// The ID is assigned before the boundary test, so the boundary switch itself
					// still belongs to the current release.
					element.Teilaufloesung = strTeilaufloesung;

					if (element is ESTWRootBlockabschnittWeichenelement)
					{
						ESTWRootBlockabschnittWeichenelement wsel = (ESTWRootBlockabschnittWeichenelement)element;
						// The switch element's value must resolve to an ESTWRootWeichengruppe; any
						// other object makes the cast throw.
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);

						bool bSkip = false;
						// When the next element is the same kind of switch element with the same
						// group or the same Gfm, the boundary moves on to the last element of that
						// run, so the release covers the whole run.
						if (nextelement is ESTWRootBlockabschnittWeichenelement)
						{
							ESTWRootBlockabschnittWeichenelement wselnext = (ESTWRootBlockabschnittWeichenelement)nextelement;
							ESTWRootWeichengruppe weichengrpnext = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wselnext.Value);
							if (weichengrpnext.ID == weichengrp.ID || weichengrpnext.Gleisfreimeldung == weichengrp.Gleisfreimeldung)
							{
								bSkip = true;
							}
						}

						if (weichengrp.Gleisfreimeldung == gfm && !bSkip)
						{
							bNextTeilaufloesung = true;
						}
					}
					else if (element is ESTWRootMittelweichenTeilFahrstrasseWeichenelement)
					{
						ESTWRootMittelweichenTeilFahrstrasseWeichenelement wsel = (ESTWRootMittelweichenTeilFahrstrasseWeichenelement)element;
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);

						bool bSkip = false;
						if (nextelement is ESTWRootMittelweichenTeilFahrstrasseWeichenelement)
						{
							ESTWRootMittelweichenTeilFahrstrasseWeichenelement wselnext = (ESTWRootMittelweichenTeilFahrstrasseWeichenelement)nextelement;
							ESTWRootWeichengruppe weichengrpnext = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wselnext.Value);
							if (weichengrpnext.ID == weichengrp.ID || weichengrpnext.Gleisfreimeldung == weichengrp.Gleisfreimeldung)
							{
								bSkip = true;
							}
						}

						if (weichengrp.Gleisfreimeldung == gfm && !bSkip)
						{
							bNextTeilaufloesung = true;
						}
					}
					else if (element is ESTWRootRangierstrasseWeichenelement)
					{
						ESTWRootRangierstrasseWeichenelement wsel = (ESTWRootRangierstrasseWeichenelement)element;
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);

						bool bSkip = false;
						if (nextelement is ESTWRootRangierstrasseWeichenelement)
						{
							ESTWRootRangierstrasseWeichenelement wselnext = (ESTWRootRangierstrasseWeichenelement)nextelement;
							ESTWRootWeichengruppe weichengrpnext = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wselnext.Value);
							if (weichengrpnext.ID == weichengrp.ID || weichengrpnext.Gleisfreimeldung == weichengrp.Gleisfreimeldung)
							{
								bSkip = true;
							}
						}

						if (weichengrp.Gleisfreimeldung == gfm && !bSkip)
						{
							bNextTeilaufloesung = true;
						}
					}
					else if (element is ESTWRootZugstrasseWeichenelement)
					{
						ESTWRootZugstrasseWeichenelement wsel = (ESTWRootZugstrasseWeichenelement)element;
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);

						bool bSkip = false;
						if (nextelement is ESTWRootZugstrasseWeichenelement)
						{
							ESTWRootZugstrasseWeichenelement wselnext = (ESTWRootZugstrasseWeichenelement)nextelement;
							ESTWRootWeichengruppe weichengrpnext = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wselnext.Value);
							if (weichengrpnext.ID == weichengrp.ID || weichengrpnext.Gleisfreimeldung == weichengrp.Gleisfreimeldung)
							{
								bSkip = true;
							}
						}

						if (weichengrp.Gleisfreimeldung == gfm && !bSkip)
						{
							bNextTeilaufloesung = true;
						}
					}
					if(bNextTeilaufloesung)
					{
						bNextTeilaufloesung = false;
						idxTeilaufloesung++;
						if(idxTeilaufloesung < FahrstrWizard.Teilaufloesungen.Count)
						{
							teilaufloesung = FahrstrWizard.Teilaufloesungen[idxTeilaufloesung];
							gfm = teilaufloesung.Item;
							strTeilaufloesung = teilaufloesung.ID;
						}
						else
						{
							// After the last release the remaining elements get null, which
							// StorePageContents later replaces with the default release.
							teilaufloesung = null;
							gfm = null;
							strTeilaufloesung = null;
						}
					}
				}
			}
		}

		/// <summary>
		/// Is raised when skipping wizard pages or clicking the Back button. Pages should reset their contents.
		/// </summary>
		public override void RestoreContents()
		{
			// StorePageContents below overwrites both selection arrays, so the saved selection is
			// kept here and put back afterwards.
			int[] tmp = m_SavedSelection;

			// Null means nothing has been stored yet, so there is nothing to re-check.
			if(m_SavedSelection != null)
			{
				int cnt = checkedListBoxTeilaufloesungen.Items.Count;
				for(int i = 0 ; i < cnt ; i++)
				{
					checkedListBoxTeilaufloesungen.SetItemChecked(i, false);
				}
				int cntI = m_SavedSelection.Length;
				for(int i = 0 ; i < cntI ; i++)
				{
					// Saved indices must still lie within the list's current items, or
					// SetItemChecked throws.
					checkedListBoxTeilaufloesungen.SetItemChecked(m_SavedSelection[i], true);
				}
				
				// Stores again so the wizard's release data and the hash match the reapplied
				// checks.
				this.StorePageContents();
			}
			m_SavedSelection = m_CurrentSelectionList = tmp;
		}

		/// <summary>
		/// Causes the wizard to reset any pages that need to be updated when new
		/// wizard data is supplied.
		/// </summary>
		public override void ResetContents()
		{
			// After a reset IsChangeDetected reports no change until the page stores again; the
			// list is emptied only when the wizard flags changes.
			this.m_bValuesStored = false;
			if(this.FahrstrWizard.ChangesDetected)
				this.checkedListBoxTeilaufloesungen.Items.Clear();
		}

		/// <summary>
		/// True only when the user confirms with OK.
		/// </summary>
		private bool AskDeleteAlreadyCreatedData()
		{
			return (MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?",
				"Gefahr für Datenverlust", MessageBoxButtons.OKCancel,
				MessageBoxIcon.Question) == DialogResult.OK); 
		}
		#endregion

		#region Events

		/// <summary>
		/// Used to re-invoke InsertListBoxFehler on the UI thread.
		/// </summary>
		private delegate void InsertListBoxFehlerDelegate(string strText);

		/// <summary>
		/// One button both starts and stops the search, depending on m_bRunning.
		/// </summary>
		private void buttonStartStop_Click(object sender, System.EventArgs e)
		{
			if (!m_bRunning)
			{
				// After a stop the worker may still be winding down; a new start is ignored until
				// it is idle.
				if (backgroundWorker.IsBusy)
				{
					return;
				}
				// The list and m_Searchresults are cleared together so list indices keep matching
				// result indices.
				listBoxFehler.Items.Clear();
				m_ignorelist.Clear();
				m_Searchresults.Clear();
				m_bRunning = true;
				buttonStart.Text = "Stop";
				progressBar.Visible = true;
				checkedListBoxTeilaufloesungen.Items.Clear();
				backgroundWorker.RunWorkerAsync();
			}
			else
			{
				m_bRunning = false;
				// Blocks until the worker has finished.
				OnWizardCancel();
			}
		}

		/// <summary>
		/// Stops a running search before leaving, so no results arrive after navigating back.
		/// </summary>
		protected override string OnWizardBack()
		{
			try
			{
				// falls Hintergrund Anfrage läuft, dann...
				this.OnWizardCancel();
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
			}
		
			return base.OnWizardBack();
		}

		/// <summary>
		/// CancelAsync only sets CancellationPending. The loop keeps pumping messages with
		/// DoEvents, so the worker's synchronous Invoke calls and its progress and completion
		/// events can run on the UI thread while this thread waits. When the worker is idle the
		/// loop exits at once.
		/// </summary>
		protected override void OnWizardCancel()
		{
			try
			{
				m_bRunning = false;
				backgroundWorker.CancelAsync();
				while (backgroundWorker.IsBusy)
				{
					// Rest warten
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
			}
			catch (Exception ex)
			{
				MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
			}
		}

		/// <summary>
		/// Returns the switch elements of the four route element kinds whose group is a Weiche,
		/// Dreiwegeweiche, Kreuzung or Kreuzungsweiche, in Fahrweg order. It returns null rather
		/// than an empty array when there are none.
		/// </summary>
		private IFahrwegelement[] GetFahrwegWeichen()
		{
			ArrayList weichenElemente = new ArrayList();

			if (this.FahrstrWizard.Fahrweg != null)
			{
				int cnt = this.FahrstrWizard.Fahrweg.Count;
				for (int i = 0; i < cnt; i++)
				{
					IFahrwegelement element = this.FahrstrWizard.Fahrweg[i];
					if (element is ESTWRootBlockabschnittWeichenelement)
					{
						ESTWRootBlockabschnittWeichenelement wsel = (ESTWRootBlockabschnittWeichenelement)element;
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);
						if ((weichengrp.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Weiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzung)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))
							weichenElemente.Add(element);
					}
					else if (element is ESTWRootMittelweichenTeilFahrstrasseWeichenelement)
					{
						ESTWRootMittelweichenTeilFahrstrasseWeichenelement wsel = (ESTWRootMittelweichenTeilFahrstrasseWeichenelement)element;
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);
						if ((weichengrp.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Weiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzung)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))
							weichenElemente.Add(element);
					}
					else if (element is ESTWRootRangierstrasseWeichenelement)
					{
						ESTWRootRangierstrasseWeichenelement wsel = (ESTWRootRangierstrasseWeichenelement)element;
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);
						if ((weichengrp.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Weiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzung)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))
							weichenElemente.Add(element);
					}
					else if (element is ESTWRootZugstrasseWeichenelement)
					{
						ESTWRootZugstrasseWeichenelement wsel = (ESTWRootZugstrasseWeichenelement)element;
						ESTWRootWeichengruppe weichengrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(wsel.Value);
						if ((weichengrp.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Weiche)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzung)
							|| (weichengrp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))
							weichenElemente.Add(element);
					}
				}
			}

			if (weichenElemente.Count == 0)
				return null;

			return (IFahrwegelement[])weichenElemente.ToArray(typeof(IFahrwegelement));
		}

		/// <summary>
		/// Runs on the worker thread and touches the UI only through InsertListBoxFehler and
		/// ReportProgress. Missing switches or Gfms are only reported and do not stop the search. A
		/// switch yields a release only if its Gfm is non-empty and differs from the target's and
		/// the start's, and there is no gap toward the target. It must also be a different switch,
		/// with a different Gfm, from the last switch checked.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			bool bReady = false;
			IFahrwegelement[] weichengrp = this.GetFahrwegWeichen();
			if (weichengrp == null)
			{
				this.InsertListBoxFehler("Keine Weichen im Fahrweg vorhanden."); 
			}

			bool bZielGfm = !string.IsNullOrEmpty(this.FahrstrWizard.ZielPunkt.Gleisfreimeldung);
			if (!bZielGfm)
			{
				this.InsertListBoxFehler("Zielgruppe hat keine Gleisfreimeldung.");
			}

			bool bStartGfm = !string.IsNullOrEmpty(this.FahrstrWizard.StartPunkt.Gleisfreimeldung);
			if (!bStartGfm)
			{
				this.InsertListBoxFehler("Startgruppe hat keine Gleisfreimeldung.");
			}

			// The comparison starts with the target's values, so the first switch is compared
			// against the target.
			string strGleisfreimeldung = this.FahrstrWizard.ZielPunkt.Gleisfreimeldung; // Startpunkt ist Zielpunkt
			string strStellbefehl = this.FahrstrWizard.ZielPunkt.Stellbefehl; // Startpunkt ist Zielpunkt
			string strID = this.FahrstrWizard.ZielPunkt.ID; // Startpunkt ist Zielpunkt

			int iResult = 0;
			if(weichengrp != null)
			{
				// Iterates from the switch nearest the target toward the start.
				for(int i = weichengrp.Length - 1 ; i >= 0 ; i--)
				{
					string strFahrwegId = weichengrp[i].Value;
					ESTWRootWeichengruppe weichgrp = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(strFahrwegId);
					string sts = weichgrp.Stellbefehl;
					string gfm = weichgrp.Gleisfreimeldung;

					// Cancellation does not leave the loop; each remaining switch only logs the
					// stop message.
					if (backgroundWorker.CancellationPending)
					{
						this.InsertListBoxFehler("Benutzer STOP. Abbruch.");
					}
					else if(!string.IsNullOrEmpty(gfm))
					{
						if(gfm != this.FahrstrWizard.ZielPunkt.Gleisfreimeldung)
						{
							if(gfm != this.FahrstrWizard.StartPunkt.Gleisfreimeldung)
							{
								bool bGfmLue = this.IsGfmLueckeZumZielVorhanden(weichengrp[i]);
								if (!bGfmLue)
								{
									if(strID != strFahrwegId)
									{
										if(strGleisfreimeldung != gfm)
										{
											// In Fahrweg suchen, ob der hier zu erstellender Fahrweg, 
											// einen Fahrweg ab der hier aktuellen Weiche bis zur letzten Weiche bzw. anfang Fahrweg gibt.
											// falls vorhanden, dann TLA bilden und Suche fortsetzen..

											string strStartGfm = this.SearchVorliegenderGfm(weichengrp[i], gfm);
											if (strStartGfm != null)
											{
                                                string strEndGfm = this.SearchNachfolgenderGfm(weichengrp[i], gfm);

												int[] teilaufl_ignoreList = null;
												if (m_ignorelist.Count > 0)
												{
													teilaufl_ignoreList = (int[])m_ignorelist.ToArray(typeof(int)); ;
												}

												IAufloesung create = this.FahrstrWizard.CreateTeilaufloesung(false, false, false, strStartGfm, strEndGfm, gfm, teilaufl_ignoreList);
												// The characters after the first two of the new ID
												// are parsed as an integer; a non-numeric ID throws
												// FormatException, which surfaces as e.Error in
												// RunWorkerCompleted.
												m_ignorelist.Add(int.Parse(create.ID.Substring(2)));
												SearchresultTeilaufloesung st = new SearchresultTeilaufloesung(Form1.m_estwRoot);
												st.Add(create);

												// The counter is only the progress value; the
												// release itself travels in UserState to
												// ProgressChanged on the UI thread.
												backgroundWorker.ReportProgress(iResult++, st);
												bReady = true;
											}
											else
											{
												this.InsertListBoxFehler("Lücke in der Gleisfreimeldung vorhanden.");
											}
										}
										else
										{
											this.InsertListBoxFehler("Gleisfreimeldung von Weiche [" + strFahrwegId + "]" + sts + " unterscheidet sich nicht von Weiche [" + strGleisfreimeldung + "]" + strStellbefehl + ". Weiche " + strFahrwegId + " wird ignoriert.");
										}
									}
								}
								else
								{
									this.InsertListBoxFehler("Lücke in der Gleisfreimeldung vorhanden.");
								}
							}
							else
							{
								this.InsertListBoxFehler("Gleisfreimeldung von Weiche [" + strFahrwegId + "]" + sts + " unterscheidet sich nicht vom Startpunkt. Weiche " + strFahrwegId + " wird ignoriert.");
							}
						}
						else
						{
							this.InsertListBoxFehler("Gleisfreimeldung von Weiche [" + strFahrwegId + "]" + sts + " unterscheidet sich nicht vom Zielpunkt. Weiche " + strFahrwegId + " wird ignoriert.");
						}
						// Every switch with a Gfm becomes the comparison point for the next one,
						// whether or not a release was created for it.
						strGleisfreimeldung = gfm;
						strStellbefehl = sts;
						strID = strFahrwegId;
					}
					else
					{
						this.InsertListBoxFehler("Weiche [" + strFahrwegId + "]" + sts + " hat keine Gleisfreimeldung.");
					}
				}
			}
			else
			{
				// With no switches the run counts as finished.
				bReady = true;
			}

			// Background-Worker wurde abgebrochen 
			if (bReady && !backgroundWorker.CancellationPending)
                e.Result = "OK"; // fertig geschafft
            else if (bReady && backgroundWorker.CancellationPending)
                e.Result = "CANCEL";
                else
                e.Result = "NOK";
		}

		/// <summary>
		/// Sucht den Gfm-Vorlauf zum (Teil-)Fahrweg.
		/// </summary>
		/// <param name="suchElement">Suchelement, welcher der aktuell vorliegende Fahrweg ist.</param>
		/// <param name="strCurrentGleisfreimeldung">Momentan vorliegende Gleisfreimeldung.</param>
		/// <returns>Die Gleisfreimeldung, die ab hier wieder gilt.</returns>
		private string SearchVorliegenderGfm(IFahrwegelement suchElement, string strCurrentGleisfreimeldung)
		{
			// Walks the Fahrweg backwards, ignoring elements on the target side of suchElement.
			// From suchElement toward the start, it returns the first group Gfm that differs from
			// the current one, null as soon as a group has an empty Gfm, and the start's Gfm if it
			// reaches the beginning. For example, for [W1(g1), G(g1), W2(g2)] searched from W2
			// with g2, W2 matches, G differs, and g1 is returned.
			bool bWeiche = false;
			for (int i = this.FahrstrWizard.Fahrweg.Count - 1 ; i >= 0  ; i-- )
			{
				IFahrwegelement element = this.FahrstrWizard.Fahrweg[i];
				if (element == suchElement)
				{
					bWeiche = true;
				}

				if (bWeiche)
				{
					IUniqueID element2 = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(element.Value);
					if (element2 is ESTWRootBahnuebergangsgruppe)
					{
						ESTWRootBahnuebergangsgruppe gfm = (ESTWRootBahnuebergangsgruppe)element2;
						if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
							return null;
						else if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
							return gfm.Gleisfreimeldung;
					}
					else if (element2 is ESTWRootWeichengruppe)
					{
						ESTWRootWeichengruppe gfm = (ESTWRootWeichengruppe)element2;
						if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
							return null;
						else if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
							return gfm.Gleisfreimeldung;
					}
					else if (element2 is ESTWRootFahrstrassengruppe)
					{
						ESTWRootFahrstrassengruppe gfm = (ESTWRootFahrstrassengruppe)element2;
						if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
							return null;
						else if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
							return gfm.Gleisfreimeldung;
					}
					else if (element2 is ESTWRootStreckengruppe)
					{
						ESTWRootStreckengruppe gfm = (ESTWRootStreckengruppe)element2;
						if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
							return null;
						else if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
							return gfm.Gleisfreimeldung;
					}
					else if (element2 is ESTWRootRelaisBlockgruppe)
					{
						ESTWRootRelaisBlockgruppe gfm = (ESTWRootRelaisBlockgruppe)element2;
						if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
							return null;
						else if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
							return gfm.Gleisfreimeldung;
					}
					else if (element2 is ESTWRootGleisgruppe)
					{
						ESTWRootGleisgruppe gfm = (ESTWRootGleisgruppe)element2;
						if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
							return null;
						else if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
							return gfm.Gleisfreimeldung;
					}
				}
			}
			return this.FahrstrWizard.StartPunkt.Gleisfreimeldung;
		}

        /// <summary>
        /// Mirrors SearchVorliegenderGfm toward the target: from suchElement forward it returns the
        /// first group Gfm that differs from the current one, and the target's Gfm if none is
        /// found. There is no empty check here, so an empty or null Gfm that differs is returned as
        /// it is.
        /// </summary>
        private string SearchNachfolgenderGfm(IFahrwegelement suchElement, string strCurrentGleisfreimeldung)
        {
            bool bWeiche = false;
            int cnt = this.FahrstrWizard.Fahrweg.Count;
            for (int i = 0 ; i < cnt ; i++)
            {
                IFahrwegelement element = this.FahrstrWizard.Fahrweg[i];
                if (element == suchElement)
                {
                    bWeiche = true;
                }

                if (bWeiche)
                {
                    IUniqueID element2 = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(element.Value);
                    if (element2 is ESTWRootBahnuebergangsgruppe)
                    {
                        ESTWRootBahnuebergangsgruppe gfm = (ESTWRootBahnuebergangsgruppe)element2;
                        if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
                            return gfm.Gleisfreimeldung;
                    }
                    else if (element2 is ESTWRootWeichengruppe)
                    {
                        ESTWRootWeichengruppe gfm = (ESTWRootWeichengruppe)element2;
                        if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
                            return gfm.Gleisfreimeldung;
                    }
                    else if (element2 is ESTWRootFahrstrassengruppe)
                    {
                        ESTWRootFahrstrassengruppe gfm = (ESTWRootFahrstrassengruppe)element2;
                        if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
                            return gfm.Gleisfreimeldung;
                    }
                    else if (element2 is ESTWRootStreckengruppe)
                    {
                        ESTWRootStreckengruppe gfm = (ESTWRootStreckengruppe)element2;
                        if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
                            return gfm.Gleisfreimeldung;
                    }
                    else if (element2 is ESTWRootRelaisBlockgruppe)
                    {
                        ESTWRootRelaisBlockgruppe gfm = (ESTWRootRelaisBlockgruppe)element2;
                        if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
                            return gfm.Gleisfreimeldung;
                    }
                    else if (element2 is ESTWRootGleisgruppe)
                    {
                        ESTWRootGleisgruppe gfm = (ESTWRootGleisgruppe)element2;
                        if (gfm.Gleisfreimeldung != strCurrentGleisfreimeldung)
                            return gfm.Gleisfreimeldung;
                    }
                }
            }
            return this.FahrstrWizard.ZielPunkt.Gleisfreimeldung;
        }

        /// <summary>
        /// Scans from the Fahrweg's end back to the given switch, excluding the switch, and returns
        /// true if any group of the six types in between has no Gfm. If the switch is not in the
        /// Fahrweg, the whole Fahrweg is scanned.
        /// </summary>
        private bool IsGfmLueckeZumZielVorhanden(IFahrwegelement fahrwegweiche)
		{
			for (int i = this.FahrstrWizard.Fahrweg.Count - 1 ; i >= 0  ; i-- )
			{
				IFahrwegelement element = this.FahrstrWizard.Fahrweg[i];
                if(element == fahrwegweiche)
                    break;

				IUniqueID element2 = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(element.Value);
				if (element2 is ESTWRootBahnuebergangsgruppe)
				{
					ESTWRootBahnuebergangsgruppe gfm = (ESTWRootBahnuebergangsgruppe)element2;
					if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
						return true;
				}
				else if (element2 is ESTWRootWeichengruppe)
				{
					ESTWRootWeichengruppe gfm = (ESTWRootWeichengruppe)element2;
					if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
						return true;
				}
				else if (element2 is ESTWRootFahrstrassengruppe)
				{
					ESTWRootFahrstrassengruppe gfm = (ESTWRootFahrstrassengruppe)element2;
					if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
						return true;
				}
				else if (element2 is ESTWRootStreckengruppe)
				{
					ESTWRootStreckengruppe gfm = (ESTWRootStreckengruppe)element2;
					if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
						return true;
				}
				else if (element2 is ESTWRootRelaisBlockgruppe)
				{
					ESTWRootRelaisBlockgruppe gfm = (ESTWRootRelaisBlockgruppe)element2;
					if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
						return true;
				}
				else if (element2 is ESTWRootGleisgruppe)
				{
					ESTWRootGleisgruppe gfm = (ESTWRootGleisgruppe)element2;
					if (string.IsNullOrEmpty(gfm.Gleisfreimeldung))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Callable from either thread; Invoke is synchronous, so the worker waits until the
		/// message has been added on the UI thread.
		/// </summary>
		private void InsertListBoxFehler(string strText)
		{
			if (this.InvokeRequired)
			{
				object[] param = new object[] { strText };
				this.Invoke(new InsertListBoxFehlerDelegate(this.InsertListBoxFehler), param);
			}
			else
			{
				listBoxFehler.Items.Add(strText);
			}
		}
		
		/// <summary>
		/// Runs on the UI thread. The item is shown checked with the result's ToString text, and it
		/// is appended at the same index as in m_Searchresults.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			this.checkedListBoxTeilaufloesungen.Items.Add(e.UserState.ToString(), true);
			m_Searchresults.Add(e.UserState);
		}

		/// <summary>
		/// Always resets the button and progress bar; exceptions thrown in DoWork arrive here as
		/// e.Error and are shown.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			m_bRunning = false;
			buttonStart.Text = "Aktualisiere Teilauflösungen";
			progressBar.Visible = false;

			if (e.Error != null)
			{
				MessageBox.Show(this, e.Error.ToString(), "Fataler Fehler");
			}
			else if ((string)e.Result == "OK")
			{
				// fertig geschafft...
			}
			else if ((string)e.Result == "NOK")
			{
			}
			else if ((string)e.Result == "CANCEL")
			{
				// Abbruch durch den Benutzer
			}
		}

		/// <summary>
		/// Rebuilds the checked-index list, or sets it to null when nothing is checked;
		/// IsChangeDetected then counts the selection as changed.
		/// </summary>
		private void checkedListBoxTeilaufloesungen_SelectedValueChanged(object sender, System.EventArgs e)
		{
			m_CurrentSelectionList = null;
			System.Windows.Forms.CheckedListBox.CheckedIndexCollection indices = this.checkedListBoxTeilaufloesungen.CheckedIndices;
			if(indices != null && indices.Count > 0)
			{
				m_CurrentSelectionList = new int[indices.Count];
				for(int idx = 0, l = indices.Count ; idx < l ; ++idx)
				{
					m_CurrentSelectionList[idx] = indices[idx];
				}
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Designer components are disposed only on explicit disposal; base disposal always
			// runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.labelTeilaufloesung = new System.Windows.Forms.Label();
			this.checkedListBoxTeilaufloesungen = new System.Windows.Forms.CheckedListBox();
			this.buttonStart = new System.Windows.Forms.Button();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.listBoxFehler = new System.Windows.Forms.ListBox();
			this.labelFehler = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Teilauflösungen auswählen";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "Alle möglichen Teilauflösungen zwischen Startpunkt und Zielpunkt auflisten und auswählen.";
			// 
			// labelTeilaufloesung
			// 
			this.labelTeilaufloesung.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelTeilaufloesung.Location = new System.Drawing.Point(138, 81);
			this.labelTeilaufloesung.Name = "labelTeilaufloesung";
			this.labelTeilaufloesung.Size = new System.Drawing.Size(465, 24);
			this.labelTeilaufloesung.TabIndex = 13;
			this.labelTeilaufloesung.Text = "Teilauflösungen";
			this.labelTeilaufloesung.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// checkedListBoxTeilaufloesungen
			// 
			this.checkedListBoxTeilaufloesungen.CheckOnClick = true;
			this.checkedListBoxTeilaufloesungen.FormattingEnabled = true;
			this.checkedListBoxTeilaufloesungen.HorizontalScrollbar = true;
			this.checkedListBoxTeilaufloesungen.Location = new System.Drawing.Point(264, 128);
			this.checkedListBoxTeilaufloesungen.Name = "checkedListBoxTeilaufloesungen";
			this.checkedListBoxTeilaufloesungen.Size = new System.Drawing.Size(339, 244);
			this.checkedListBoxTeilaufloesungen.TabIndex = 14;
			this.checkedListBoxTeilaufloesungen.SelectedValueChanged += new System.EventHandler(this.checkedListBoxTeilaufloesungen_SelectedValueChanged);
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(23, 77);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(94, 62);
			this.buttonStart.TabIndex = 15;
			this.buttonStart.Text = "Aktualisiere Teilauflösungen";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStartStop_Click);
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(138, 114);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(100, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 16;
			this.progressBar.Visible = false;
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// listBoxFehler
			// 
			this.listBoxFehler.FormattingEnabled = true;
			this.listBoxFehler.HorizontalScrollbar = true;
			this.listBoxFehler.Location = new System.Drawing.Point(23, 212);
			this.listBoxFehler.Name = "listBoxFehler";
			this.listBoxFehler.SelectionMode = System.Windows.Forms.SelectionMode.None;
			this.listBoxFehler.Size = new System.Drawing.Size(215, 160);
			this.listBoxFehler.TabIndex = 17;
			// 
			// labelFehler
			// 
			this.labelFehler.AutoSize = true;
			this.labelFehler.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelFehler.Location = new System.Drawing.Point(56, 171);
			this.labelFehler.Name = "labelFehler";
			this.labelFehler.Size = new System.Drawing.Size(144, 24);
			this.labelFehler.TabIndex = 18;
			this.labelFehler.Text = "Besonderheiten";
			this.labelFehler.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// TeilaufloesungWaehlenPage8
			// 
			this.Controls.Add(this.labelFehler);
			this.Controls.Add(this.listBoxFehler);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonStart);
			this.Controls.Add(this.checkedListBoxTeilaufloesungen);
			this.Controls.Add(this.labelTeilaufloesung);
			this.Name = "TeilaufloesungWaehlenPage8";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.labelTeilaufloesung, 0);
			this.Controls.SetChildIndex(this.checkedListBoxTeilaufloesungen, 0);
			this.Controls.SetChildIndex(this.buttonStart, 0);
			this.Controls.SetChildIndex(this.progressBar, 0);
			this.Controls.SetChildIndex(this.listBoxFehler, 0);
			this.Controls.SetChildIndex(this.labelFehler, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
