/*
 * Runs a depth-first route search across linked layout groups and handles the page's start, stop
 * and selection controls. Each search step pops one pending entry from m_pendingSearches and asks
 * GetNextSearchResults for the groups reached through that entry's output connection. It then
 * pushes back those not yet recorded in m_fwElementVerarbeitet, and reports through ref flags
 * whether the target point was reached or a branch ended. The start button clears the results, the
 * visited list and the stack before starting backgroundWorker. Stopping or cancelling waits for
 * the workers while pumping messages, and a second worker ticks every 100 ms so the UI thread
 * keeps at most one route checked.
 */
#define INCLUDE_FOUND_FAHRSTRASSE_STRECKENGLEIS

#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using FahrstrWizardLibrary;
using FahrstrWizardLibrary.Windows.Forms;

using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

#endregion

namespace Wizard
{
	public partial class FahrwegsuchePage7 : InteriorFahrstrWizardPage
	{
		/// <summary>
		/// Performs one step of the search and returns the entry it popped, or null when the stack
		/// was already empty. The three flags are only ever set to true here and never reset, so
		/// the caller must clear them between uses. bZielGefunden is set when any neighbour has the
		/// target point's ID. bZielNichtErreicht is set when the popped entry yields no neighbours,
		/// or when a neighbour recorded in an earlier step is not the target. bExitCondition is set
		/// when the stack is empty before the pop, or when a dead end leaves it empty.
		/// </summary>
		PendigSearch Fahrwegsuche(ref bool bExitCondition, ref bool bZielGefunden, ref bool bZielNichtErreicht)
		{
			PendigSearch ps = null;

			// An empty stack means every pushed branch has been explored, so only the exit flag is
			// raised and null is returned.
			if (m_pendingSearches.Count == 0)
			{
				//done
				bExitCondition = true;
			}
			else
			{
                ps = (PendigSearch)m_pendingSearches.Pop();

                // pss is null, never empty, when the popped entry's output leads nowhere. A null
                // result fails both length checks below and reaches the final else, so a dead end
                // always also sets bZielNichtErreicht.
                PendigSearch[] pss = GetNextSearchResults(ps);
				// A dead end ends the whole search only when no other branch is still waiting on
				// the stack; otherwise the caller goes on with the next pending entry.
				if (pss == null && m_pendingSearches.Count == 0)
				{
					//error
					bExitCondition = true;
				}
				if (pss != null && pss.Length > 0)
				{
					for (int i = 0, n = pss.Length; i < n; i++)
					{
						// The target test runs over the whole result before anything is pushed, so
						// finding the target does not stop the neighbours, the target among them,
						// from being pushed below.
						if (pss[i].UniqueId.ID == ((IUniqueID)this.FahrstrWizard.ZielPunkt).ID)
						{
							bZielGefunden = true;
						}
					}
				}
				if (pss != null && pss.Length > 0)
				{
					// Holds the IDs pushed during this step only. GetNextSearchResults returns one
					// entry per output of a neighbour group, so the same ID can appear several
					// times in pss. The first entry records the ID as visited, and this list lets
					// the later entries for that group still be pushed instead of being taken for
					// an earlier visit.
					List<string> testElementVerarbeitet = new List<string>();
					// Walking backwards makes pss[0] the last push and therefore the next pop.
					// Example: pss = [A, B] pushes B, then A, so A is explored first and the order
					// from GetNextSearchResults is kept.
					for (int i = pss.Length - 1; i >= 0; i--)
					{
						bool bElementPushen = false;

						// Switch groups of type Kreuzung or Kreuzungsweiche are let through again
						// until their ID has been recorded twice. Every other type is pushed only
						// in the step that first records its ID.
						if (pss[i].UniqueId is ESTWRootWeichengruppe)
						{
							ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)pss[i].UniqueId;
							if ((wg.Type == ESTWRootWeichengruppeType.Kreuzung || wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche))
							{
								// Counts earlier recordings of this group. Example: the first
								// arrival finds 0 and the second finds 1; both are below 2, so
								// both are pushed and recorded. A third arrival finds 2 and falls
								// to the visited check.
								int iVerarbeitet	= this.GetFW_Element_VerarbeitetCount(wg.ID);
								if (iVerarbeitet < 2) //bereits 2 mal verarbeitet? -> Fahrweg fertig!
								{
									bElementPushen = true;
								}
							}
						}

						// Non-short-circuit '|' evaluates both sides, but both are plain bools so
						// the effect equals '||'. A switch group of type Kreuzung or
						// Kreuzungsweiche is pushed again even when already recorded, until its ID
						// appears twice in m_fwElementVerarbeitet.
						if (!m_fwElementVerarbeitet.Contains(pss[i].UniqueId.ID) | bElementPushen)
						{
							// Recording the ID again on a crossing's second pass is what lets
							// GetFW_Element_VerarbeitetCount reach 2.
							m_fwElementVerarbeitet.Add(pss[i].UniqueId.ID);
							m_pendingSearches.Push(pss[i]);
							testElementVerarbeitet.Add(pss[i].UniqueId.ID);
						}
						else
						{
							// This group was already pushed in this step, so this is another of
							// its outputs; it is pushed without recording the ID again.
							if (testElementVerarbeitet.Contains(pss[i].UniqueId.ID))
							{
								m_pendingSearches.Push(pss[i]);
							}
							else
							{
                                // The group was recorded in an earlier step, so this branch runs
                                // into track already explored; that counts as not reaching the
                                // target unless the group is the target itself.
                                if (pss[i].UniqueId.ID != ((IUniqueID)this.FahrstrWizard.ZielPunkt).ID)
                                {
                                    bZielNichtErreicht = true;
                                }
							}
						}
					}
				}
				else
				{
					bZielNichtErreicht = true;
				}
			}

			// Returned even when it yielded no neighbours, so a non-null return only means that a
			// step was taken.
			return ps;
		}

		/// <summary>
		/// Counts how often strId occurs in m_fwElementVerarbeitet by a linear scan, whose cost
		/// grows with the number of recorded visits. The string equality operator compares by value
		/// and case-sensitively, so IDs must match exactly, and an ID never recorded gives 0.
		/// </summary>
		int GetFW_Element_VerarbeitetCount(string strId)
		{
			int iRetValue = 0;			
			for (int i = 0, n = m_fwElementVerarbeitet.Count; i < n; i++)
			{
				if ((string)m_fwElementVerarbeitet[i] == strId)
				{
					iRetValue ++;
				}
			}
			return iRetValue;
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// Each found route arrives as the UserState. ProgressChanged is raised through the
			// worker's synchronization context, so it runs on the UI thread and may touch the list
			// box. New routes start unchecked, and selection is left to the polling handler.
			this.checkedListBoxFahrwege.Items.Add(e.UserState, false);
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs on the UI thread when the search worker ends, whether it finished, failed or
			// was cancelled, and returns the button and progress bar to their idle state.
			this.m_bRunning = false;

			this.buttonStart.Text = "Aktualisiere Fahrwegsuche";
			this.progressBar.Visible = false;
			// Error is checked first because reading Result from a worker that threw raises an
			// exception of its own.
			if (e.Error != null)
			{
				MessageBox.Show(this, e.Error.ToString(), "Fataler Fehler");
			}
			else if ((string)e.Result == "OK")
			{
				
			}
			else if ((string)e.Result == "NOK")
			{
				return;
			}
			else if ((string)e.Result == "CANCEL")
			{
			}
		}

		private void buttonStartStop_Click(object sender, EventArgs e)
		{
			// m_bRunning decides whether this click starts or stops, and the button text is
			// switched to match, so one button toggles both ways.
			if (this.m_bRunning == false)
			{
				// After a stop the worker can stay busy for a moment; the click is then ignored
				// and has to be repeated.
				if (this.backgroundWorker.IsBusy)
				{
					return;
				}

				this.m_iStoredSelection = -1;

				this.m_bRunning = true;

				this.buttonStart.Text = "Stop";

				this.progressBar.Visible = true;
				// All search state is cleared before the worker starts. Fahrwegsuche reads and
				// fills the stack and the visited list, so leftovers from a previous run would
				// mark groups as already visited and cut branches short.
				this.checkedListBoxFahrwege.Items.Clear();

				this.m_Searchresults.Clear();

				this.m_fwElementVerarbeitet.Clear();

				this.m_pendingSearches.Clear();

				m_currentSearchresultFahrweg = null;

				this.ResetContents();

				// RunWorkerAsync throws if the worker is still busy; the start branch returns
				// early while a stopped worker has not yet ended.
				this.backgroundWorker.RunWorkerAsync();
			}
			else
			{
				// The flag is cleared before StopWorker blocks, so handlers run by its message
				// pumping already see the page as stopped.
				this.m_bRunning = false;

				this.StopWorker();
			}
		}

		protected override void OnWizardCancel()
		{
			try
			{
				// Both workers are stopped before cancelling completes: first the search worker,
				// then the selection poller, each waited for in the same way.
				this.StopWorker();

				backgroundWorkerWeiterButton.CancelAsync();
				// The loop pumps messages because IsBusy only turns false once the completion has
				// been dispatched on this UI thread; a plain wait here would never end. Sleeping
				// 100 ms between pumps keeps the loop from spinning.
				while (backgroundWorkerWeiterButton.IsBusy)
				{
					Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
			}
			catch (Exception ex)
			{
				// An exception raised while stopping is shown in a message box instead of escaping
				// the cancel handler.
				MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
			}
		}

		private void StopWorker()
		{
			// CancelAsync is only a request: DoWork must see CancellationPending and return, and
			// the worker must allow cancellation. While waiting, DoEvents lets other UI events,
			// including clicks on this page, run.
			this.m_bRunning = false;

			backgroundWorker.CancelAsync();
			while (backgroundWorker.IsBusy)
			{
				Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
		}

		private void backgroundWorkerWeiterButton_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs until cancelled and reports every 100 ms, so the selection check in
			// backgroundWorkerWeiterButton_ProgressChanged runs on the UI thread about ten times a
			// second. ReportProgress needs WorkerReportsProgress enabled, and the handler ignores
			// the value 0.
			while (this.backgroundWorkerWeiterButton.CancellationPending == false)
			{
				System.Threading.Thread.Sleep(100);
				backgroundWorkerWeiterButton.ReportProgress(0);
			}
		}

		private void backgroundWorkerWeiterButton_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			// unset holds the index to uncheck, with -1 meaning none. The value -2 marks that no
			// route is selected, which disables the wizard buttons below.
			int unset = -1;
			int iNewSelctedIndex = -2;

			CheckedListBox.CheckedItemCollection ch = this.checkedListBoxFahrwege.CheckedItems;
			// A single checked item becomes the selection directly. IndexOf returns the first
			// matching index, so equal items share one index.
			if (ch.Count == 1)
			{
				iNewSelctedIndex = this.checkedListBoxFahrwege.Items.IndexOf(ch[0]);				
			}
			else if (ch.Count > 1)
			{
				// With several items checked, the previous selection is marked for unchecking and
				// the last checked item at another index becomes the new selection. Example: item
				// 3 is selected and the user checks item 5, so checked = {3, 5}, unset = 3 and the
				// new selection is 5; item 3 is then unchecked below, leaving one check.
				unset = this.m_iCurrentSelection;
				foreach (object o in ch)
				{
					if (this.m_iCurrentSelection != this.checkedListBoxFahrwege.Items.IndexOf(o))
					{
						iNewSelctedIndex = this.checkedListBoxFahrwege.Items.IndexOf(o);
					}
				}
			}
			m_iCurrentSelection = iNewSelctedIndex;			

			// The wizard buttons are enabled by a valid selection index and disabled when the
			// index is -2.
			if (this.m_iCurrentSelection >= 0)
			{
				SetWizardButtons(true);					
			}
			else
			{
				SetWizardButtons(false);
			}

			if (unset >= 0)
			{
				// Unchecking happens after the new selection is stored, so the next tick sees a
				// single checked item and takes the one-item path.
				this.checkedListBoxFahrwege.SetItemChecked(unset, false);
			}
		}

		/// <summary>
		/// Follows the outgoing connection named by ps.CpOutput to the neighbouring groups. Returns
		/// null, never an empty array, when there is no connection, the output index has no
		/// matching NextGruppe property, or the element type is not handled. Switch groups map
		/// CP1..CP48 to NextGruppe1..48, and CPSchlitten1 and CPSchlitten2 to the two
		/// Schlitten connections.
		/// </summary>
		internal static PendigSearch[] GetNextSearchResults(PendigSearch ps)
		{	
			// For a given type and output only one branch below matches, so the list holds entries
			// from at most one neighbouring connection.
			List<PendigSearch> retvalue = new List<PendigSearch>();

            // ESTWRootFahrstrassengruppe, ESTWRootGleisgruppe, ESTWRootGleiskontakt,
            // ESTWRootRichtungswechselgruppe, ESTWRootSchaltmittel, ESTWRootStreckengruppe and
            // ESTWRootRelaisBlockgruppe follow only CP1 and CP2. Any other output on them adds
            // nothing and ends in the null return.
            if (ps.UniqueId is ESTWRootFahrstrassengruppe)
            {
                ESTWRootFahrstrassengruppe fsg = (ESTWRootFahrstrassengruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = fsg.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = fsg.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWRootWeichengruppe)
			{
				ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)ps.UniqueId;
				if (ps.CpOutput == ConnectionPoint.CP1)
				{
					INextGruppe nextGruppe = wg.NextGruppe1;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP2)
				{
					INextGruppe nextGruppe = wg.NextGruppe2;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP3)
				{
					INextGruppe nextGruppe = wg.NextGruppe3;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}		
				else if (ps.CpOutput == ConnectionPoint.CP4)
				{
					INextGruppe nextGruppe = wg.NextGruppe4;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP5)
				{
					INextGruppe nextGruppe = wg.NextGruppe5;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP6)
				{
					INextGruppe nextGruppe = wg.NextGruppe6;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP7)
				{
					INextGruppe nextGruppe = wg.NextGruppe7;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP8)
				{
					INextGruppe nextGruppe = wg.NextGruppe8;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP9)
				{
					INextGruppe nextGruppe = wg.NextGruppe9;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP10)
				{
					INextGruppe nextGruppe = wg.NextGruppe10;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP11)
				{
					INextGruppe nextGruppe = wg.NextGruppe11;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP12)
				{
					INextGruppe nextGruppe = wg.NextGruppe12;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP13)
				{
					INextGruppe nextGruppe = wg.NextGruppe13;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP14)
				{
					INextGruppe nextGruppe = wg.NextGruppe14;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP15)
				{
					INextGruppe nextGruppe = wg.NextGruppe15;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP16)
				{
					INextGruppe nextGruppe = wg.NextGruppe16;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP17)
				{
					INextGruppe nextGruppe = wg.NextGruppe17;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP18)
				{
					INextGruppe nextGruppe = wg.NextGruppe18;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP19)
				{
					INextGruppe nextGruppe = wg.NextGruppe19;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP20)
				{
					INextGruppe nextGruppe = wg.NextGruppe20;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP21)
				{
					INextGruppe nextGruppe = wg.NextGruppe21;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP22)
				{
					INextGruppe nextGruppe = wg.NextGruppe22;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP23)
				{
					INextGruppe nextGruppe = wg.NextGruppe23;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP24)
				{
					INextGruppe nextGruppe = wg.NextGruppe24;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP25)
				{
					INextGruppe nextGruppe = wg.NextGruppe25;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP26)
				{
					INextGruppe nextGruppe = wg.NextGruppe26;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP27)
				{
					INextGruppe nextGruppe = wg.NextGruppe27;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP28)
				{
					INextGruppe nextGruppe = wg.NextGruppe28;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP29)
				{
					INextGruppe nextGruppe = wg.NextGruppe29;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP30)
				{
					INextGruppe nextGruppe = wg.NextGruppe30;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP31)
				{
					INextGruppe nextGruppe = wg.NextGruppe31;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP32)
				{
					INextGruppe nextGruppe = wg.NextGruppe32;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP33)
				{
					INextGruppe nextGruppe = wg.NextGruppe33;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP34)
				{
					INextGruppe nextGruppe = wg.NextGruppe34;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}					
				else if (ps.CpOutput == ConnectionPoint.CP35)
				{
					INextGruppe nextGruppe = wg.NextGruppe35;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP36)
				{
					INextGruppe nextGruppe = wg.NextGruppe36;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP37)
				{
					INextGruppe nextGruppe = wg.NextGruppe37;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP38)
				{
					INextGruppe nextGruppe = wg.NextGruppe38;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP39)
				{
					INextGruppe nextGruppe = wg.NextGruppe39;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP40)
				{
					INextGruppe nextGruppe = wg.NextGruppe40;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CP41)
				{
					INextGruppe nextGruppe = wg.NextGruppe41;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP42)
				{
					INextGruppe nextGruppe = wg.NextGruppe42;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP43)
				{
					INextGruppe nextGruppe = wg.NextGruppe43;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP44)
				{
					INextGruppe nextGruppe = wg.NextGruppe44;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP45)
				{
					INextGruppe nextGruppe = wg.NextGruppe45;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP46)
				{
					INextGruppe nextGruppe = wg.NextGruppe46;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP47)
				{
					INextGruppe nextGruppe = wg.NextGruppe47;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CP48)
				{
					INextGruppe nextGruppe = wg.NextGruppe48;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}				
				}
				else if (ps.CpOutput == ConnectionPoint.CPSchlitten1)
				{
					INextGruppe nextGruppe = wg.NextGruppeSchlitten1;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}
				else if (ps.CpOutput == ConnectionPoint.CPSchlitten2)
				{
					INextGruppe nextGruppe = wg.NextGruppeSchlitten2;
					if (nextGruppe != null)
					{
						NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
					}
				}

            }
            else if (ps.UniqueId is ESTWRootGleisgruppe)
            {
                ESTWRootGleisgruppe gg = (ESTWRootGleisgruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = gg.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = gg.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWRootBahnuebergangsgruppe)
            {
                // Besides switch groups, ESTWRootBahnuebergangsgruppe is the only type here with
                // more than two outputs, CP1 to CP4.
                ESTWRootBahnuebergangsgruppe bu = (ESTWRootBahnuebergangsgruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = bu.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = bu.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP3)
                {
                    INextGruppe nextGruppe = bu.NextGruppe3;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP4)
                {
                    INextGruppe nextGruppe = bu.NextGruppe4;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWRootGleiskontakt)
            {
                ESTWRootGleiskontakt gk = (ESTWRootGleiskontakt)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = gk.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = gk.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWRootRichtungswechselgruppe)
            {
                ESTWRootRichtungswechselgruppe rg = (ESTWRootRichtungswechselgruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = rg.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = rg.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWRootSchaltmittel)
            {
                ESTWRootSchaltmittel sg = (ESTWRootSchaltmittel)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = sg.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = sg.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWRootStreckengruppe)
            {
                ESTWRootStreckengruppe sg = (ESTWRootStreckengruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = sg.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = sg.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWRootRelaisBlockgruppe)
            {
                ESTWRootRelaisBlockgruppe rbg = (ESTWRootRelaisBlockgruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    INextGruppe nextGruppe = rbg.NextGruppe1;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    INextGruppe nextGruppe = rbg.NextGruppe2;
                    if (nextGruppe != null)
                    {
                        NextGrp(nextGruppe, retvalue, nextGruppe.VerbindungMit);
                    }
                }
            }

			// Fahrwegsuche treats this null as a dead end for the popped branch.
			if (retvalue.Count == 0)
				return null;
			return retvalue.ToArray();
		}

		/// <summary>
		/// Turns one connection into search entries. It resolves the neighbouring object by the ID
		/// in ng.Item, asks GetNextCPs for the outputs reachable when entering at ng.VerbindungMit,
		/// and adds one PendigSearch per defined output, carrying cpNextInput as the entry point.
		/// Each call shown here passes ng.VerbindungMit for cpNextInput.
		/// </summary>
		private static void NextGrp(INextGruppe ng, List<PendigSearch> retvalue, ConnectionPoint cpNextInput)
		{
			// An empty Item means no neighbour is attached, and connections whose ItemElementName
			// is ESTWwechsel are not followed; both cases add no entries.
			if (!string.IsNullOrEmpty(ng.Item) && ng.ItemElementName != ItemChoiceType.ESTWwechsel)
			{
				// The lookup goes through the static Form1.m_estwRoot, so that root must be loaded
				// before any search runs.
				IUniqueID unid = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(ng.Item);
				ConnectionPoint[] cps = GetNextCPs(unid, ng.VerbindungMit);
				// A null result from GetNextCPs adds nothing for this connection, which can leave
				// the caller's list empty.
				if (cps != null)
				{
					for (int i = 0, n = cps.Length; i < n; i++)
					{
						// CP_Undefined entries are placeholders for an absent
						// exit and are skipped, so they never reach the stack.
						if (cps[i] != ConnectionPoint.CP_Undefined)
							retvalue.Add(new PendigSearch(unid, cps[i], cpNextInput));
					}
				}
			}
		}
	}
}
