/*
 * Lists every overlap path (Durchrutschweg) from the wizard's ZielPunkt to its DWegZielPunkt and
 * hands the one the user checks to the wizard as DWeg. backgroundWorker_DoWork runs a depth-first
 * walk on a worker thread: each call to DWegsuche pops one PendigSearch from m_pendingSearches,
 * gets its neighbours through GetNextSearchResults and NextGrp, and pushes the unvisited ones,
 * while AddCurrentDWegelement turns the popped step into path elements using the direction and
 * switch positions set by ChangeCurrentSuchrichtung and ChangeWeichenstellung. After a finished
 * path or a dead end, the three FromWrongWay helpers cut the stack, the visit list
 * m_fwElementVerarbeitet and the current path back to the nearest switch still on the stack. A
 * second worker ticks every 100 ms so the UI thread can track the checked entry and enable Next.
 * Leaving the page stops both workers, stores the checked result and keeps its hash code so a
 * later visit can notice a changed choice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
	public class DurchrutschwegsuchePage11 : FahrstrWizardLibrary.Windows.Forms.InteriorFahrstrWizardPage
	{
		/// <summary>
		/// Becomes true in StorePageContents and false in ResetContents; IsChangeDetected reports
		/// nothing before the page has stored values once, so the first pass through the page never
		/// asks about deleting data on later pages.
		/// </summary>
		private bool m_bValuesStored = false;
		/// <summary>
		/// True while a search started from the button is meant to run; it decides whether a click
		/// starts or stops the search, and both StopWorker and the completion handler clear it.
		/// </summary>
		private bool m_bRunning = false;
		/// <summary>
		/// Index of the checked list entry as last computed by the polling handler; a negative
		/// value means no usable selection, and -2 is what the handler writes when nothing is
		/// checked.
		/// </summary>
		private int m_iCurrentSelection = -2;
		/// <summary>
		/// Index stored by the last StorePageContents that had a valid selection; -1 means none.
		/// RestoreContents checks this entry again when the user declines to discard later pages.
		/// </summary>
		private int m_iStoredSelection = -1;
		/// <summary>
		/// Finished SearchresultDWeg objects in the order found. Each Add is followed by one
		/// ReportProgress, whose handler appends one list box entry, so a result's index here
		/// equals the index of its entry in checkedListBoxDWege.
		/// </summary>
		private readonly ArrayList m_Searchresults = new ArrayList();
		/// <summary>
		/// IDs of the elements on the path currently being walked, used as a stack: new IDs go to
		/// the end and the wrong-way helpers remove from the end. It also blocks revisits, except
		/// that a Kreuzung or Kreuzungsweiche may appear twice.
		/// </summary>
		private readonly ArrayList m_fwElementVerarbeitet = new ArrayList();
		/// <summary>
		/// Hash code of the result stored as DWeg, compared by IsChangeDetected; -3 is written when
		/// nothing was stored.
		/// </summary>
		private int m_StoredHashcode = 0;
		private readonly System.Collections.Stack m_pendingSearches = new System.Collections.Stack();  // Stack of pending backtracking searches
        /// <summary>
        /// Direction passed to CreateDWegelement for the next element. ChangeCurrentSuchrichtung
        /// overwrites it only for matching connection cases, so an unmatched case keeps the value
        /// from an earlier step.
        /// </summary>
        private ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
        /// <summary>
        /// First and second switch position passed to CreateDWegelement. Like the direction they
        /// keep their old value when ChangeWeichenstellung has no matching case, and the second one
        /// is set only for a Kreuzung or Kreuzungsweiche.
        /// </summary>
        private ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Keine_Vorzugslage;
        private ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage m_currentWeichenstellung2 = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Keine_Vorzugslage;
		/// <summary>
		/// Path currently being built. The search loop creates it when it is null, stores it in
		/// m_Searchresults when the overlap end is reached, and then goes on with its Copy, which
		/// is trimmed and extended for the next path.
		/// </summary>
		private SearchresultDWeg m_currentSearchresultDWeg = null;
        /// <summary>
        /// Drive types for the first and second position. Only the Kreuzung and Kreuzungsweiche
        /// cases in ChangeWeichenstellung set them; for other switch types whatever value is left
        /// over is passed on.
        /// </summary>
        private Weichenantriebtyp m_antrieb = Weichenantriebtyp.Antrieb1;
        private Weichenantriebtyp m_antrieb2 = Weichenantriebtyp.Antrieb1;
		const SignalSign CURRENT_SIGNALBEGRIFF = SignalSign.HP_0;

		/// <summary>
		/// Runs backgroundWorker_DoWork; its results reach the UI thread through its
		/// ProgressChanged and RunWorkerCompleted handlers.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.CheckedListBox checkedListBoxDWege;
		private System.Windows.Forms.Label labelDWege;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Button buttonStart;
		/// <summary>
		/// Runs a polling loop whose ProgressChanged handler keeps m_iCurrentSelection and the
		/// wizard buttons in step with the list box.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorkerWeiterButton;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DurchrutschwegsuchePage11()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The parent cast to FahrstrWizard, or null when the page is not hosted by one;
		/// ChangesDetected and SetWizardButtons check for that null before using it.
		/// </summary>
		protected FahrstrWizard FahrstrWizard
		{
			get 
			{
				return this.Parent as FahrstrWizard;
			} 
		}

		/// <summary>
		/// Forwards to the wizard's change flag; without a parent it reads false and ignores
		/// writes.
		/// </summary>
		public override bool ChangesDetected
		{
			get
			{
				if (FahrstrWizard != null) 
				{
					return this.FahrstrWizard.ChangesDetected; 
				}

				return false;
			}
			set
			{
				if (FahrstrWizard != null) 
				{
					this.FahrstrWizard.ChangesDetected = value; 
				}
			}
		}

		/// <summary>
		/// Runs each time the page becomes current: it shows the start and end names, starts the
		/// polling worker and leaves only Back enabled until the poll finds a checked entry. The
		/// search itself is started by the user with the button. Any exception is shown in full and
		/// makes the method return false, so the page is not activated.
		/// </summary>
		protected override bool OnSetActive( FahrstrWizardLibrary.Windows.Forms.FahrstrWizardPage.NavigationDirection direction )
		{
			try
			{
				// If the base class refuses activation, nothing on this page is set up.
				if (base.OnSetActive(direction) == false)
					return false;

                ESTWSpurplanEditor.IFahrstrassengruppe iStartPunkt = FahrstrWizard.StartPunkt;
                ESTWSpurplanEditor.IFahrstrassengruppe iEndPunkt = FahrstrWizard.ZielPunkt;
				labelDWege.Text = "Mögliche Durchrutschwege " + iStartPunkt.Name + " --> " + iEndPunkt.Name;
				// The poll must run while the page is shown, since it is what enables Next.
				// OnWizardCancel stops it again; OnWizardBack and every path through OnWizardNext
				// reach that call.
				backgroundWorkerWeiterButton.RunWorkerAsync();
				SetWizardButtons (false);

				return true;
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show  (this, ex.ToString(), "Fataler Fehler");
				return false;
			}
		} 




		/// <summary>
		/// true enables Back and Next, false only Back; without a parent nothing happens.
		/// </summary>
		private void SetWizardButtons(bool bBoth)
		{
			if (FahrstrWizard != null)
			{
				if (bBoth)
				{
					this.FahrstrWizard.SetWizardButtons (FahrstrWizardLibrary.Windows.Forms.WizardButton.Both); 
				}
				else
				{
					this.FahrstrWizard.SetWizardButtons (FahrstrWizardLibrary.Windows.Forms.WizardButton.Back); 
				}
			}
		}



		/// <summary>
		/// Stops the search and the poll before going back, so no worker keeps writing this page's
		/// lists or buttons; an error is only shown and navigation still goes on.
		/// </summary>
		protected override string OnWizardBack()
		{
			try
			{
				OnWizardCancel();
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show  ("PageUserControl1 - OnWizardBack() " + ex.ToString());
			}
			return base.OnWizardBack();
		}



		/// <summary>
		/// Returns the name of the page to show next. A change after values were stored must be
		/// confirmed: OK sets the wizard's change flag, stores and moves on to
		/// DWegFlankenschutzsuchePage12, while Cancel restores the stored selection and stays on
		/// this page. Without a change the result is stored and the wizard moves on. An exception
		/// is shown, the stored selection restored, and the page stays.
		/// </summary>
		protected override string OnWizardNext()
		{
			try
			{
				if (IsChangeDetected())
				{
					if (AskDeleteAlreadyCreatedData())
					{
						this.ChangesDetected = true; 
						StorePageContents();
						return "DWegFlankenschutzsuchePage12"; 
					}
					else
					{
						RestoreContents();
						return "DurchrutschwegsuchePage11"; 
					}
				}
				else
				{
					StorePageContents();
					return "DWegFlankenschutzsuchePage12"; 
				}
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show  (this, ex.ToString(), "Fataler Fehler");
				RestoreContents();
				return "DurchrutschwegsuchePage11"; 
			}
		}

		/// <summary>
		/// bChanged starts true and becomes false only when the checked index is valid and its
		/// result has the stored hash code. A change counts only if the wizard has not flagged
		/// changes yet and values were stored before. Example: entry 0 stored, user now checks
		/// entry 1 with a different hash, ChangesDetected false, m_bValuesStored true, so the
		/// result is true and OnWizardNext asks the user. With no valid selection bChanged stays
		/// true.
		/// </summary>
		private bool IsChangeDetected()
		{
			bool bChanged = true;

			// The bounds test rejects negative markers such as -2 and any index past the end of
			// m_Searchresults.
			if ((m_Searchresults.Count > 0) && (m_iCurrentSelection < m_Searchresults.Count) && (m_iCurrentSelection >= 0))
			{
				bChanged = (m_StoredHashcode != m_Searchresults[m_iCurrentSelection].GetHashCode()); 
			}

			return bChanged && (! ChangesDetected) && m_bValuesStored;
		}



        /// <summary>
        /// Stops both workers through OnWizardCancel before reading anything: the search worker
        /// writes m_Searchresults and the poll writes m_iCurrentSelection. A valid index then hands
        /// that result to the wizard as DWeg and records its hash code and index; otherwise DWeg
        /// becomes null, the hash -3, and m_iStoredSelection keeps its old value. m_bValuesStored
        /// is set either way.
        /// </summary>
        public override void StorePageContents()
		{
            // VALUES
            OnWizardCancel();

			if ((m_Searchresults.Count > 0) && (m_iCurrentSelection < m_Searchresults.Count) && (m_iCurrentSelection >= 0))
			{
				m_StoredHashcode     = m_Searchresults[m_iCurrentSelection].GetHashCode();
				FahrstrWizard.DWeg  = (SearchresultDWeg) m_Searchresults[m_iCurrentSelection];
				m_iStoredSelection   = m_iCurrentSelection;
			}
			else
			{
				m_StoredHashcode    = -3; 
				FahrstrWizard.DWeg = null; 
			}
			
			m_bValuesStored      = true;
		}


         
		/// <summary>
		/// Checks the stored entry again and stores once more. StorePageContents may replace
		/// m_iStoredSelection with m_iCurrentSelection, so the saved index is written back
		/// afterwards. A negative stored index checks nothing.
		/// </summary>
		public override void RestoreContents()
		{
           
			int iTmpSel = m_iStoredSelection;
			
			if (iTmpSel >= 0)
			{
				checkedListBoxDWege.SetItemChecked(iTmpSel, true);
			}

			StorePageContents();
			m_iStoredSelection = iTmpSel;
		}




		/// <summary>
		/// Clears m_bValuesStored, so IsChangeDetected stays false until the next store. Only when
		/// the wizard reports changes are the list box, the results, the visit list, the stack and
		/// the current path cleared as well.
		/// </summary>
		public override void ResetContents()
		{
			m_bValuesStored = false;
			
			if (FahrstrWizard.ChangesDetected)
			{
				checkedListBoxDWege.Items.Clear();
				
				m_Searchresults.Clear();
                m_fwElementVerarbeitet.Clear();
				m_pendingSearches.Clear();
                m_currentSearchresultDWeg = null;
			}
		}



		/// <summary>
		/// True only when the user answers OK; Cancel or closing the box gives false.
		/// </summary>
		private bool AskDeleteAlreadyCreatedData()
		{
			if ( MessageBox.Show( this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust",
				MessageBoxButtons.OKCancel, MessageBoxIcon.Question ) 
				== DialogResult.OK )
				return true;

			return false;
		}
		
		
		#region Background Worker Async Recherche starten
		

		/// <summary>
		/// Runs on the worker thread; list entries are added through ReportProgress rather than
		/// directly. Without ZielPunkt or DWegZielPunkt the search is skipped and the result is
		/// "NOK". Each pass of the loop handles one popped step, and the loop ends on cancellation
		/// or when DWegsuche sets bExitCondition.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
            bool bExitCondition = false;

			bool ZielGefunden    = false;
            bool ZielNichtErreicht = false;
			


			if ((FahrstrWizard != null) && (FahrstrWizard.ZielPunkt != null) && (FahrstrWizard.DWegZielPunkt != null))
			{
		
				// Start from empty state even if an earlier run left entries behind.
				m_fwElementVerarbeitet.Clear();
				m_pendingSearches.Clear();
				m_Searchresults.Clear();

				// Both end points go into the visit list first. The start can then not be walked
				// through again, and the overlap end is never pushed: DWegsuche only tests it as a
				// neighbour and does not count a visited neighbour with its ID as a dead end.
				m_fwElementVerarbeitet.Add(FahrstrWizard.ZielPunkt.ID);
				m_fwElementVerarbeitet.Add(FahrstrWizard.DWegZielPunkt.ID);

                // The search starts at the destination, leaving through its CP2 connection. The
                // constructor takes the exit connection before the entry connection.
                m_pendingSearches.Push(new PendigSearch(FahrstrWizard.ZielPunkt, ConnectionPoint.CP2, ConnectionPoint.CP1));

				// CancellationPending is read once per pass, so a cancel takes effect after the
				// current step; the partial path in m_currentSearchresultDWeg is left as it is.
				while (! backgroundWorker.CancellationPending && ! bExitCondition)
				{
					//Create the SearchresultDWeg if not already done
					if (m_currentSearchresultDWeg == null)
					{
						// A new path is built for the pair ZielPunkt and DWegZielPunkt; this
						// happens on the first pass and after the last stored result left the
						// field null.
						m_currentSearchresultDWeg = new SearchresultDWeg(FahrstrWizard.ZielPunkt, FahrstrWizard.DWegZielPunkt, ESTWSpurplanEditor.Form1.m_estwRoot);
					}
					
					//DWeg Suche
					PendigSearch currentPs = DWegsuche(ref bExitCondition, ref ZielGefunden, ref ZielNichtErreicht);

					// DWegsuche sets this flag when a neighbour of the popped element is the
					// overlap end entered through CP1; the popped element still belongs to the
					// path, so it is added before the result is stored.
					if (ZielGefunden) 
					{
						ZielGefunden = false;
						
						//DWeg Element hinzufügen
						AddCurrentDWegelement(currentPs);

						//Comboboxitem hinzufügen
						int id = m_Searchresults.Add(m_currentSearchresultDWeg);
				
						// Passes the result text to the UI thread, where
						// backgroundWorker_ProgressChanged adds it as an unchecked entry; the
						// percentage 1 is not used by that handler.
						backgroundWorker.ReportProgress(1, m_Searchresults[id].ToString());

						//Vollständiges Suchergebnis gefunden Übergabe mit ID und Name des Allg.Kv.Elements
						if (m_pendingSearches.Count > 0)
						{
							//letztes Suchergebnis kopieren
							m_currentSearchresultDWeg = m_currentSearchresultDWeg.Copy();

							//Zusätzliche DWeg elemente verwerfen
							PendigSearch testPs = (PendigSearch) m_pendingSearches.Peek();
                            // Only when the next pending entry is a switch are the visit list and
                            // the copied path cut back to that switch before its pending entry is
                            // processed. Example: path A, W1, B, C with W1 on top of the stack
                            // becomes A, and the visit list keeps W1's ID at its end.
                            if (testPs.UniqueId is ESTWSpurplanEditor.ESTWRootWeichengruppe)
							{
								RemoveDW_Element_VerarbeitetFromWrongWay(testPs.UniqueId);
								RemoveCurrentSearchresultFromWrongWay(testPs.UniqueId);
							}
						}
						else
						{
							// Nothing is left to explore, so the field is cleared; the next pass
							// creates a fresh path and DWegsuche then ends the loop on the empty
							// stack.
							m_currentSearchresultDWeg = null;
						}
					}
					else
					{
						//Currentsearchresult  um entsprechendes Element erweitern		
						AddCurrentDWegelement(currentPs);
					}

					// A dead end discards pending non-switch entries down to the nearest switch on
					// the stack, then cuts the visit list and the path back to it. If no switch is
					// left, the stack is emptied, removed is null and both helpers do nothing.
					if (ZielNichtErreicht)
					{
						ZielNichtErreicht = false;

						//Wrong way verwerfen
                        ESTWSpurplanEditor.IUniqueID removed = RemovePendigSearchesFromWrongWay();
						RemoveDW_Element_VerarbeitetFromWrongWay(removed);
						RemoveCurrentSearchresultFromWrongWay(removed);
					}
				}
                
			}

			// "CANCEL" is returned only when some results were found before the cancel. A cancel
			// without results gives "NOK".
			if (m_Searchresults.Count > 0 && ! backgroundWorker.CancellationPending)
			{
				e.Result = "OK";
			}
			else if (m_Searchresults.Count > 0 && backgroundWorker.CancellationPending)
			{
				e.Result = "CANCEL";
			}
			else
			{
				// "NOK" also covers the case where an end point was missing and no search ran.
				e.Result = "NOK";
			}
		}


		/// <summary>
		/// One step of the depth-first search. It pops the next pending element, collects its
		/// neighbours and pushes the ones not yet on the path. The popped entry is returned so the
		/// caller can add it to the current path; it is null only when the stack was already empty.
		/// The flags report three things: the overlap end point was reached through its CP1
		/// connection, the branch hit a dead end, or the search has nothing left.
		/// </summary>
		private PendigSearch DWegsuche(ref bool bExitCondition, ref bool bZielGefunden, ref bool bZielNichtErreicht) 
		{			
			PendigSearch ps = null;

			//Wegsuche
			if (m_pendingSearches.Count == 0)
			{
				// An empty stack means the walk is finished; ps stays null and
				// AddCurrentDWegelement ignores it.
				bExitCondition = true;
			}
			else
			{
				ps = (PendigSearch) m_pendingSearches.Pop();
				PendigSearch[] nextkvKanten = GetNextSearchResults(ps);
				// A step with no neighbours on an empty stack ends the walk after this step; the
				// popped entry is still returned and added by the caller.
				if (nextkvKanten == null && m_pendingSearches.Count == 0)
				{
					bExitCondition = true;
				}

				if (nextkvKanten != null && nextkvKanten.Length > 0)
				{
					for (int i = 0; i < nextkvKanten.Length; ++i)
					{
						// The overlap end point counts as reached only when it is entered through
						// its CP1 connection. Entering it through any other connection makes this
						// branch a dead end.
						if (nextkvKanten[i].UniqueId.ID == FahrstrWizard.DWegZielPunkt.ID)
						{
                            if (nextkvKanten[i].CpInput == ConnectionPoint.CP1)
							{
								bZielGefunden = true;
							}
							else
							{
								bZielNichtErreicht = true;
							}
						}
					}
				}

				//Alle anderen Allg.Kv.Elemente verfolgen, falls eins doch noch richtig ist
				if (nextkvKanten != null && nextkvKanten.Length > 0)
				{
					// IDs pushed during this step. When the same element appears more than once
					// among the neighbours, for example with different exits, the first push marks
					// it visited and the later ones are still pushed because of this list.
					List<string> pushedList = new List<string>();
					// The neighbours are pushed from last to first, so the first neighbour ends on
					// top and is explored next. Example: neighbours A, B, C are pushed as C, B, A,
					// and A is popped first.
					for (int i = nextkvKanten.Length - 1; i >= 0; --i)
					{
						//Ausnahme wenn weiche doppelt passiert werden muss
						bool isDoubleUsedWeiche = false;
                        if (nextkvKanten[i].UniqueId is ESTWSpurplanEditor.ESTWRootWeichengruppe)
						{
                            ESTWSpurplanEditor.ESTWRootWeichengruppe weiche = (ESTWSpurplanEditor.ESTWRootWeichengruppe)nextkvKanten[i].UniqueId;
                            // A Kreuzung or Kreuzungsweiche may be passed twice on one
                            // path. They stay pushable while the visit list holds their ID fewer
                            // than two times. Example: visited once, count 1, pushed again;
                            // visited twice, count 2, treated like any visited element.
                            if (weiche.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzung
                                || weiche.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzungsweiche)
							{
								int count = GetFW_Element_VerarbeitetCount(weiche.ID);
								if (count < 2)
								{
									isDoubleUsedWeiche = true;
								}
							}
						}
						
						// An element not yet on the path, or a crossing allowed a second visit, is
						// pushed and its ID appended to the visit list; for a crossing this puts a
						// second copy of its ID there.
						if (! m_fwElementVerarbeitet.Contains(nextkvKanten[i].UniqueId.ID) || isDoubleUsedWeiche) 
						{
							m_fwElementVerarbeitet.Add(nextkvKanten[i].UniqueId.ID);
							m_pendingSearches.Push(nextkvKanten[i]);
							pushedList.Add(nextkvKanten[i].UniqueId.ID);
						}
						else if (pushedList.Contains(nextkvKanten[i].UniqueId.ID))
						{
							m_pendingSearches.Push(nextkvKanten[i]);
						}
						else
						{
							// A neighbour already on the path marks a dead end, except the overlap
							// end, whose ID is in the visit list from the start.
							if (nextkvKanten[i].UniqueId.ID != FahrstrWizard.DWegZielPunkt.ID)
							{
								bZielNichtErreicht = true;
							}
						}
					}
				}
				else
				{
					// An element with no neighbours at all is a dead end too.
					bZielNichtErreicht = true;
				}
			}

			return ps;
		}



		/// <summary>
		/// Runs on the UI thread; e.UserState is the result text passed by ReportProgress, added
		/// unchecked so the user picks a result by checking it.
		/// </summary>
		private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			checkedListBoxDWege.Items.Add(e.UserState, false);
		}

		/// <summary>
		/// Runs on the UI thread after DoWork ends, also after a cancel. DoWork never sets
		/// e.Cancel, so e.Result can be read here without the exception the framework raises for
		/// cancelled runs; with an error it is not read. None of the three result strings needs
		/// further action.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// Resetting the flag here also covers a search that ended on its own, so the next
			// click starts a new search instead of stopping.
			m_bRunning = false;
			buttonStart.Text = "Aktualisiere D-Weg Suche";
			progressBar.Visible = false;

			if (e.Error != null)
			{
				MessageBox.Show(this, e.Error.ToString(), "Fataler Fehler");
			}
			else if ((string) e.Result == "OK")
			{
				return;
			}
			else if ((string) e.Result == "NOK")
			{
				return;
			}
			else if ((string) e.Result == "CANCEL")
			{
				return;
			}
		}

		#endregion


		/// <summary>
		/// One button both starts and stops. A start is refused while the worker is still busy, for
		/// example while a cancelled run is finishing. A start clears the list box, the results,
		/// the visit list, the stack, the current path and the stored selection before the worker
		/// runs, so indexes from an earlier run are not reused.
		/// </summary>
		private void buttonStartStop_Click(object sender, System.EventArgs e)
		{
			if (! m_bRunning)
			{
				if (backgroundWorker.IsBusy)
				{
					return;
				}
				m_iStoredSelection   = -1; 
				m_bRunning        = true;
				buttonStart.Text = "Stop";
				progressBar.Visible = true;
				checkedListBoxDWege.Items.Clear();
				m_Searchresults.Clear();
                m_fwElementVerarbeitet.Clear();
				m_pendingSearches.Clear();
                m_currentSearchresultDWeg = null;

                // ResetContents also clears m_bValuesStored, so IsChangeDetected reports no change
                // until the page stores values again.
                ResetContents();

                // The lists above were cleared while the worker was idle, as the IsBusy test
                // ensures.
                backgroundWorker.RunWorkerAsync();
			}
			else
			{
				// StopWorker waits until the run has ended; RunWorkerCompleted then resets the
				// button text and hides the progress bar.
				m_bRunning = false;
				StopWorker();
			}
		}



		/// <summary>
		/// Stops the search first and then the poll, waiting for each. Both waits pump messages
		/// with DoEvents because IsBusy turns false only when the worker's completion is processed
		/// on the UI thread; a plain Sleep loop would wait forever. Errors are shown and not passed
		/// on.
		/// </summary>
		protected override void OnWizardCancel()
		{
			try
			{
				StopWorker();

				backgroundWorkerWeiterButton.CancelAsync();
				while (backgroundWorkerWeiterButton.IsBusy)
				{
                    System.Windows.Forms.Application.DoEvents();
					System.Threading.Thread.Sleep(100);
				}
			}
			catch ( System.Exception ex )
			{
				MessageBox.Show  (this, ex.ToString(), "Fataler Fehler");
			}
		}



		/// <summary>
		/// Requests cancellation and waits until the worker has ended; DoWork checks
		/// CancellationPending once per step, so the wait lasts about one step plus the completion.
		/// When no search runs it returns at once.
		/// </summary>
		private void StopWorker()
		{
			m_bRunning = false;
			backgroundWorker.CancelAsync();
			while (backgroundWorker.IsBusy)
			{
                System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(100);
			}
		}



		/// <summary>
		/// Reports every 100 ms until cancelled, so the handler below runs on the UI thread about
		/// ten times a second; the percentage 0 is ignored.
		/// </summary>
		private void backgroundWorkerWeiterButton_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			while (! backgroundWorkerWeiterButton.CancellationPending)
			{
				System.Threading.Thread.Sleep(100);
			
				backgroundWorkerWeiterButton.ReportProgress(0);
			}
		}


		
		/// <summary>
		/// Derives the selected index from the checked entries. One checked entry gives its index;
		/// none gives -2. With several, the previous selection is remembered, the last checked
		/// index that differs from it becomes the new one, and the previous entry is unchecked
		/// afterwards. Example: entry 2 selected, user checks 5, checked entries 2 and 5, new
		/// selection 5, entry 2 unchecked. Next is enabled only while the index is not negative.
		/// </summary>
		private void backgroundWorkerWeiterButton_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
		{
			int iLastSelection  = -1;
			int iCurSelection   = -2;
			CheckedListBox.CheckedItemCollection col = checkedListBoxDWege.CheckedItems;
			if (col.Count == 1)
			{
				// IndexOf maps the checked object back to its position in the list.
				iCurSelection = checkedListBoxDWege.Items.IndexOf(col[0]); 
			}
			else if (col.Count > 1)
			{
				iLastSelection = m_iCurrentSelection;

				for (int i=0; i < col.Count; ++i)
				{
					if (m_iCurrentSelection != checkedListBoxDWege.Items.IndexOf(col[i]))
						iCurSelection = checkedListBoxDWege.Items.IndexOf(col[i]); 
				}
			}
			
			m_iCurrentSelection = iCurSelection;
			if (m_iCurrentSelection >= 0)
			{
				SetWizardButtons (true); 
			}
			else
			{
				SetWizardButtons (false); 
			}

			// Unchecking after m_iCurrentSelection has been updated means the next tick sees a
			// single checked entry and keeps the same index.
			if (iLastSelection >= 0)
			{
				checkedListBoxDWege.SetItemChecked(iLastSelection, false); 
			}
		}


		private void backgroundWorkerWeiterButton_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{

		}

	
		/// <summary>
		/// Removes IDs from the end of the visit list until the last one equals removed.ID, which
		/// stays in the list. Example: Z, E, A, W1, B, C cut back to W1 gives Z, E, A, W1. If the
		/// ID is absent the list ends empty; a null argument changes nothing.
		/// </summary>
		private void RemoveDW_Element_VerarbeitetFromWrongWay(ESTWSpurplanEditor.IUniqueID removed)
		{
			if (removed != null)
			{
				bool bFirst = false;
				
				while (m_fwElementVerarbeitet.Count > 0 && ! bFirst)
				{
					if ((string)m_fwElementVerarbeitet[m_fwElementVerarbeitet.Count-1] == removed.ID)
					{
						bFirst = true;
					}
					else
					{
						m_fwElementVerarbeitet.RemoveAt(m_fwElementVerarbeitet.Count-1);
					}
				}
			}
		}



		/// <summary>
		/// Removes path elements from the end until one whose Value equals removed.ID; that element
		/// goes too, and so does the element before it when that one has the same Value. Example:
		/// A, W1, W1, B cut at W1 gives A. A null argument changes nothing.
		/// </summary>
		private void RemoveCurrentSearchresultFromWrongWay(ESTWSpurplanEditor.IUniqueID removed)
		{
			if (removed != null)
			{
				bool bFirst = false;

				while (m_currentSearchresultDWeg.Count > 0 && ! bFirst)
				{
					if (m_currentSearchresultDWeg[m_currentSearchresultDWeg.Count-1].Value == removed.ID)
					{
						bFirst = true;
						m_currentSearchresultDWeg.RemoveAt(m_currentSearchresultDWeg.Count-1);
						if (m_currentSearchresultDWeg.Count > 0)
						{
							if (m_currentSearchresultDWeg[m_currentSearchresultDWeg.Count-1].Value == removed.ID)
							{
								m_currentSearchresultDWeg.RemoveAt(m_currentSearchresultDWeg.Count-1);
							}
						}
					}
					else
					{
						m_currentSearchresultDWeg.RemoveAt(m_currentSearchresultDWeg.Count-1);
					}
				}
			}
		}


		/// <summary>
		/// Pops entries until a switch is on top and returns that switch without popping it, so it
		/// stays the next entry to explore; null when the stack runs empty. The caller uses the
		/// returned element to cut the visit list and the path.
		/// </summary>
		private ESTWSpurplanEditor.IUniqueID RemovePendigSearchesFromWrongWay()
		{
            ESTWSpurplanEditor.IUniqueID retValue = null;
			bool bFirst = false;
			while (m_pendingSearches.Count > 0 && ! bFirst)
			{
				PendigSearch ps = (PendigSearch) m_pendingSearches.Peek();

                if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootWeichengruppe)
				{
					bFirst = true; 
					retValue = ps.UniqueId;
				}
				else
				{
					ESTWSpurplanEditor.IUniqueID removedID = (ESTWSpurplanEditor.IUniqueID) m_pendingSearches.Pop();
				}
			}

			return retValue;
		}


		/// <summary>
		/// Turns one popped step into path elements. A null step and the start and end points add
		/// nothing. Direction and switch positions are updated first because CreateDWegelement
		/// takes them as arguments; when it returns an array, its first element is added, and its
		/// second one when there are two.
		/// </summary>
		private void AddCurrentDWegelement(PendigSearch currentPs)
		{
			if (currentPs != null && currentPs.UniqueId.ID != FahrstrWizard.ZielPunkt.ID)
			{
				if (currentPs.UniqueId.ID != FahrstrWizard.DWegZielPunkt.ID)
				{
					if (currentPs.UniqueId != null)
					{
						ChangeCurrentSuchrichtung(currentPs);
                        
						ChangeWeichenstellung(currentPs);
                        
                        // The remaining arguments are the same constants for every element this
                        // page creates.
                        ESTWSpurplanEditor.IDurchrutschwegelement[] newused = FahrstrWizard.CreateDWegelement(currentPs.UniqueId, m_currentSuchrichtung, m_currentWeichenstellung,
                                false,
                                ESTWSpurplanEditor.ESTWRootRangierstrasseBahnuebergangBUEZustand.GefahrRaumFrei,
                                SignalSign.HP_0,
							ESTWSpurplanEditor.Erlaubnistyp.inRichtung1,
							true,
							null,
						false,
						m_antrieb,
						m_antrieb2,
                        m_currentWeichenstellung2);

						// A null return adds nothing to the path, while the step's ID stays in the
						// visit list.
						if (newused != null)
						{
                            m_currentSearchresultDWeg.Add(newused[0]);
                            if (newused.Length == 2)
                            {
                                m_currentSearchresultDWeg.Add(newused[1]);
                            }
						}
					}
				}
			}
		}


		/// <summary>
		/// Sets the switch positions for switch groups only; other elements, and connection pairs
		/// without a case, leave the fields as they were, so the previous values are passed on.
		/// </summary>
		private void ChangeWeichenstellung(PendigSearch ps)
		{
            if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootWeichengruppe)
            {
                ESTWSpurplanEditor.ESTWRootWeichengruppe weichengruppe = (ESTWSpurplanEditor.ESTWRootWeichengruppe)ps.UniqueId;
                // Simple switch: passing between CP1 and CP2 gives Linkslage for right-hand
                // installation and Rechtslage otherwise. Passing between CP1 and CP3 gives the
                // opposite.
                if (weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Weiche)
                {
                    if ((ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP2)
                    || (ps.CpInput == ConnectionPoint.CP2 && ps.CpOutput == ConnectionPoint.CP1))
                    {
                        if (weichengruppe.Einbaurichtung == ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben
                            || weichengruppe.Einbaurichtung == ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Linkslage;
                        }
                        else
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Rechtslage;
                        }
                    }
                    else if ((ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP3)
                         || (ps.CpInput == ConnectionPoint.CP3 && ps.CpOutput == ConnectionPoint.CP1))
                    {
                        if (weichengruppe.Einbaurichtung == ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben
                                || weichengruppe.Einbaurichtung == ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Rechtslage;
                        }
                        else
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Linkslage;
                        }
                    }
                }
                else if (weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzungsweiche
                    || weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzung)
                {
                    // For a crossing the entry connection sets the first position and drive, and
                    // the exit sets the second. Example: entry CP2, exit CP4 gives
                    // KreuzungAB_A_Stellung2 with KreuzungAB_A, and KreuzungCD_B_Stellung4 with
                    // KreuzungCD_B.
                    if (ps.CpInput == ConnectionPoint.CP1)
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1;
                        m_antrieb = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP4)
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4;
                        m_antrieb = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP2)
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2;
                        m_antrieb = Weichenantriebtyp.KreuzungAB_A;
                    }
                    else if (ps.CpInput == ConnectionPoint.CP3)
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3;
                        m_antrieb = Weichenantriebtyp.KreuzungAB_A;
                    }

                    if (ps.CpOutput == ConnectionPoint.CP1)
                    {
                        m_currentWeichenstellung2 = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1;
                        m_antrieb2 = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP4)
                    {
                        m_currentWeichenstellung2 = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4;
                        m_antrieb2 = Weichenantriebtyp.KreuzungCD_B;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP2)
                    {
                        m_currentWeichenstellung2 = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2;
                        m_antrieb2 = Weichenantriebtyp.KreuzungAB_A;
                    }
                    else if (ps.CpOutput == ConnectionPoint.CP3)
                    {
                        m_currentWeichenstellung2 = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3;
                        m_antrieb2 = Weichenantriebtyp.KreuzungAB_A;
                    }
                }
                else if (weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Dreiwegeweiche)
                {
                    // For a Dreiwegeweiche the connection paired with CP1 decides, in either
                    // direction: CP2 gives Mittellage, CP4 Linkslage and CP3 Rechtslage; the
                    // installation direction is not looked at.
                    if ((ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP2)
                    || (ps.CpInput == ConnectionPoint.CP2 && ps.CpOutput == ConnectionPoint.CP1))
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Mittellage;
                    }
                    else if ((ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP4)
                          || (ps.CpInput == ConnectionPoint.CP4 && ps.CpOutput == ConnectionPoint.CP1))
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Linkslage;
                    }
                    else if ((ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP3)
                          || (ps.CpInput == ConnectionPoint.CP3 && ps.CpOutput == ConnectionPoint.CP1))
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Rechtslage;
                    }
                }
                else if (weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Gleissperre)
                {
                    // A Gleissperre gets GS_abgelegt whatever connections are used.
                    m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.GS_abgelegt;
                }
                else if (weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
                {
                    //Stellungen der Fahrwege liegen fortlaufend ab Verfahrposition1
                    int iInput = (int)ps.CpInput;
                    int iOutput = (int)ps.CpOutput;
                    // These range tests rely on the declaration order of
                    // ConnectionPoint. Connection values up to CP48 map one to one
                    // onto positions counted from Verfahrposition1. Example: a connection with numeric
                    // value 3 gives Verfahrposition1 + 3.
                    if (ps.CpInput <= ConnectionPoint.CP48)
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Verfahrposition1 + iInput;
                    }
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten1)
                    {
                        // Entering through CPSchlitten1 takes the position from the exit, limited to
                        // exits up to CP24. CPSchlitten2 below covers exits from CP25 to CP48.
                        if (ps.CpOutput <= ConnectionPoint.CP24)
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Verfahrposition1 + iOutput;
                        }
                    }
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten2)
                    {
                        if (ps.CpOutput >= ConnectionPoint.CP25
                            && ps.CpOutput <= ConnectionPoint.CP48)
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Verfahrposition1 + iOutput;
                        }
                    }
                }
                else if (weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
                {
                    //je zwei Anschlüsse teilen sich eine Stellung ab Verfahrposition1
                    int iInput = (int)ps.CpInput;
                    int iOutput = (int)ps.CpOutput;
                    // Two connections share one position. Example: connections with numeric values
                    // 4 and 5 both give Verfahrposition1 + 2.
                    if (ps.CpInput <= ConnectionPoint.CP24)
                    {
                        m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Verfahrposition1 + iInput / 2;
                    }
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten1)
                    {
                        // From CPSchlitten1 only even exits count, and from CPSchlitten2 only odd ones. The
                        // other parity leaves the position unchanged.
                        if (ps.CpOutput <= ConnectionPoint.CP24 && iOutput % 2 == 0)
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Verfahrposition1 + iOutput / 2;
                        }
                    }
                    else if (ps.CpInput == ConnectionPoint.CPSchlitten2)
                    {
                        if (ps.CpOutput <= ConnectionPoint.CP24 && iOutput % 2 == 1)
                        {
                            m_currentWeichenstellung = ESTWSpurplanEditor.ESTWRootWeichengruppeVorzugslage.Verfahrposition1 + iOutput / 2;
                        }
                    }
                }
			}
		}


		/// <summary>
		/// Derives the search direction from the connections used. For single-track elements a CP1
		/// entry means Item1nach2 and a CP2 entry means Item2nach1. Any other entry keeps the previous
		/// direction.
		/// </summary>
		private void ChangeCurrentSuchrichtung(PendigSearch ps)
		{
			if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootFahrstrassengruppe)
			{
                if (ps.CpInput == ConnectionPoint.CP1)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2; 
				}
                else if (ps.CpInput == ConnectionPoint.CP2)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootWeichengruppe)
			{
                ESTWSpurplanEditor.ESTWRootWeichengruppe weichengruppe = (ESTWSpurplanEditor.ESTWRootWeichengruppe)ps.UniqueId;
                bool bDKW = weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe;
                bool bKreuzungsweiche = weichengruppe.Type == ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne;
                int iInput = (int)ps.CpInput;
                int iOutput = (int)ps.CpOutput;

                // The listed cases name the direction from the exact entry and exit pair. Any
                // other pair falls through to the range tests below, which change the direction
                // only for a Drehscheibe or Schiebebuehne and otherwise keep the old one.
                if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP2)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
                }
                else if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP3)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3;
                }
                else if (ps.CpInput == ConnectionPoint.CP1 && ps.CpOutput == ConnectionPoint.CP4)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach4;
                }
                else if (ps.CpInput == ConnectionPoint.CP2 && ps.CpOutput == ConnectionPoint.CP1)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
                }
                else if (ps.CpInput == ConnectionPoint.CP2 && ps.CpOutput == ConnectionPoint.CP4)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach4;
                }
                else if (ps.CpInput == ConnectionPoint.CP3 && ps.CpOutput == ConnectionPoint.CP1)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1;
                }
                else if (ps.CpInput == ConnectionPoint.CP3 && ps.CpOutput == ConnectionPoint.CP4)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4;
                }
                else if (ps.CpInput == ConnectionPoint.CP4 && ps.CpOutput == ConnectionPoint.CP1)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item4nach1;
                }
                else if (ps.CpInput == ConnectionPoint.CP4 && ps.CpOutput == ConnectionPoint.CP2)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item4nach2;
                }
                else if (ps.CpInput == ConnectionPoint.CP4 && ps.CpOutput == ConnectionPoint.CP3)
                {
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3;
                }
                else if (ps.CpInput <= ConnectionPoint.CP48)
                {
                    //Fahrwege der Kreuzungsweichen liegen fortlaufend ab Pos1
                    if (bDKW && ps.CpOutput == (ps.CpInput <= ConnectionPoint.CP24
                        ? ConnectionPoint.CPSchlitten1
                        : ConnectionPoint.CPSchlitten2))
                    {
                        // On a Drehscheibe, entries up to CP24 must leave by CPSchlitten1 and later ones by
                        // CPSchlitten2. Example: an entry with numeric value 3 gives Pos1 + 3.
                        m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + iInput;
                    }
                    else if (bKreuzungsweiche && ps.CpInput <= ConnectionPoint.CP24
                        && ps.CpOutput == (iInput % 2 == 0
                        ? ConnectionPoint.CPSchlitten1
                        : ConnectionPoint.CPSchlitten2))
                    {
                        // On a Schiebebuehne, even entries pair with CPSchlitten1 and odd
                        // entries with CPSchlitten2, and two entries share one direction. Example:
                        // entries 4 and 5 both give Pos1 + 2.
                        m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + iInput / 2;
                    }
                }
                else if (ps.CpInput == ConnectionPoint.CPSchlitten1)
                {
                    // Entered from CPSchlitten1, the exit decides: a Drehscheibe exit up to CP24
                    // gives Pos1 plus its value, and an even Schiebebuehne exit gives Pos1 plus
                    // half its value. Example: a Schiebebuehne exit with numeric value 6 gives
                    // Pos1 + 3.
                    if (bDKW && ps.CpOutput <= ConnectionPoint.CP24)
                    {
                        m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + iOutput;
                    }
                    else if (bKreuzungsweiche && ps.CpOutput <= ConnectionPoint.CP24 && iOutput % 2 == 0)
                    {
                        m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + iOutput / 2;
                    }
                }
                else if (ps.CpInput == ConnectionPoint.CPSchlitten2)
                {
                    // The parity rule and the CP25 to CP48 range mirror the entry cases above.
                    if (bKreuzungsweiche && ps.CpOutput <= ConnectionPoint.CP24 && iOutput % 2 == 1)
                    {
                        m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + iOutput / 2;
                    }
                    else if (bDKW && ps.CpOutput >= ConnectionPoint.CP25
                        && ps.CpOutput <= ConnectionPoint.CP48)
                    {
                        m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + iOutput;
                    }
                }
			}
			else if (ps.UniqueId is ESTWRootGleisgruppe)
			{
                if (ps.CpInput == ConnectionPoint.CP1)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2; 
				}
                else if (ps.CpInput == ConnectionPoint.CP2)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootBahnuebergangsgruppe)
			{
                // Entries CP3 and CP4 give Item3nach4 and Item4nach3; only the entry connection is
                // looked at here.
                if (ps.CpInput == ConnectionPoint.CP1)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2; 
				}
                else if (ps.CpInput == ConnectionPoint.CP2)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
                else if (ps.CpInput == ConnectionPoint.CP3)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4; 
				}
                else if (ps.CpInput == ConnectionPoint.CP4)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3;
				}
			}
			else if (ps.UniqueId is ESTWRootGleiskontakt)
			{
                if (ps.CpInput == ConnectionPoint.CP1)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2; 
				}
                else if (ps.CpInput == ConnectionPoint.CP2)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootRichtungswechselgruppe)
			{
                if (ps.CpInput == ConnectionPoint.CP1)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2; 
				}
                else if (ps.CpInput == ConnectionPoint.CP2)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootSchaltmittel)
			{
                if (ps.CpInput == ConnectionPoint.CP1)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2; 
				}
                else if (ps.CpInput == ConnectionPoint.CP2)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootStreckengruppe)
			{
                if (ps.CpInput == ConnectionPoint.CP1)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2; 
				}
                else if (ps.CpInput == ConnectionPoint.CP2)
				{
                    m_currentSuchrichtung = ESTWSpurplanEditor.ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
		}


		/// <summary>
		/// Counts how often the ID occurs in the visit list. A count of 2 or more blocks a further
		/// visit to a Kreuzung or Kreuzungsweiche.
		/// </summary>
		private int GetFW_Element_VerarbeitetCount(string strId)
		{
			// The cast requires every entry to be a string ID.
			return m_fwElementVerarbeitet.Cast<object>().Count( t => (string)t == strId );
		}


		/// <summary>
		/// Gets all the next elements for backwards searching 
		/// </summary>
		/// <param name="ps">Current item with its cp output</param>
		/// <returns>all items found</returns> 
		private PendigSearch[] GetNextSearchResults(PendigSearch ps)
		{
			//alle Verbindungen des Elements suchen
			System.Collections.Generic.List<PendigSearch> retValue = new List<PendigSearch>();
            // Only the connection named by ps.CpOutput is followed, so each step leaves its
            // element through one exit; element types without a case here give no neighbours.
            if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootFahrstrassengruppe)
            {
                ESTWSpurplanEditor.ESTWRootFahrstrassengruppe fstrgr = (ESTWSpurplanEditor.ESTWRootFahrstrassengruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    if (fstrgr.NextGruppe1 != null)
                    {
                        NextGrp(fstrgr.NextGruppe1, retValue, fstrgr.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (fstrgr.NextGruppe2 != null)
                    {
                        NextGrp(fstrgr.NextGruppe2, retValue, fstrgr.NextGruppe2.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootWeichengruppe)
            {
                ESTWSpurplanEditor.ESTWRootWeichengruppe weichengr = (ESTWSpurplanEditor.ESTWRootWeichengruppe)ps.UniqueId;
                // For switches the exits CP1 to CP48 map onto NextGruppe1 to NextGruppe48.
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    if (weichengr.NextGruppe1 != null)
                    {
                        NextGrp(weichengr.NextGruppe1, retValue, weichengr.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (weichengr.NextGruppe2 != null)
                    {
                        NextGrp(weichengr.NextGruppe2, retValue, weichengr.NextGruppe2.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP3)
                {
                    if (weichengr.NextGruppe3 != null)
                    {
                        NextGrp(weichengr.NextGruppe3, retValue, weichengr.NextGruppe3.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP4)
                {
                    if (weichengr.NextGruppe4 != null)
                    {
                        NextGrp(weichengr.NextGruppe4, retValue, weichengr.NextGruppe4.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP5)
                {
                    if (weichengr.NextGruppe5 != null)
                    {
                        NextGrp(weichengr.NextGruppe5, retValue, weichengr.NextGruppe5.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP6)
                {
                    if (weichengr.NextGruppe6 != null)
                    {
                        NextGrp(weichengr.NextGruppe6, retValue, weichengr.NextGruppe6.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP7)
                {
                    if (weichengr.NextGruppe7 != null)
                    {
                        NextGrp(weichengr.NextGruppe7, retValue, weichengr.NextGruppe7.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP8)
                {
                    if (weichengr.NextGruppe8 != null)
                    {
                        NextGrp(weichengr.NextGruppe8, retValue, weichengr.NextGruppe8.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP9)
                {
                    if (weichengr.NextGruppe9 != null)
                    {
                        NextGrp(weichengr.NextGruppe9, retValue, weichengr.NextGruppe9.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP10)
                {
                    if (weichengr.NextGruppe10 != null)
                    {
                        NextGrp(weichengr.NextGruppe10, retValue, weichengr.NextGruppe10.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP11)
                {
                    if (weichengr.NextGruppe11 != null)
                    {
                        NextGrp(weichengr.NextGruppe11, retValue, weichengr.NextGruppe11.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP12)
                {
                    if (weichengr.NextGruppe12 != null)
                    {
                        NextGrp(weichengr.NextGruppe12, retValue, weichengr.NextGruppe12.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP13)
                {
                    if (weichengr.NextGruppe13 != null)
                    {
                        NextGrp(weichengr.NextGruppe13, retValue, weichengr.NextGruppe13.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP14)
                {
                    if (weichengr.NextGruppe14 != null)
                    {
                        NextGrp(weichengr.NextGruppe14, retValue, weichengr.NextGruppe14.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP15)
                {
                    if (weichengr.NextGruppe15 != null)
                    {
                        NextGrp(weichengr.NextGruppe15, retValue, weichengr.NextGruppe15.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP16)
                {
                    if (weichengr.NextGruppe16 != null)
                    {
                        NextGrp(weichengr.NextGruppe16, retValue, weichengr.NextGruppe16.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP17)
                {
                    if (weichengr.NextGruppe17 != null)
                    {
                        NextGrp(weichengr.NextGruppe17, retValue, weichengr.NextGruppe17.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP18)
                {
                    if (weichengr.NextGruppe18 != null)
                    {
                        NextGrp(weichengr.NextGruppe18, retValue, weichengr.NextGruppe18.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP19)
                {
                    if (weichengr.NextGruppe19 != null)
                    {
                        NextGrp(weichengr.NextGruppe19, retValue, weichengr.NextGruppe19.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP20)
                {
                    if (weichengr.NextGruppe20 != null)
                    {
                        NextGrp(weichengr.NextGruppe20, retValue, weichengr.NextGruppe20.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP21)
                {
                    if (weichengr.NextGruppe21 != null)
                    {
                        NextGrp(weichengr.NextGruppe21, retValue, weichengr.NextGruppe21.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP22)
                {
                    if (weichengr.NextGruppe22 != null)
                    {
                        NextGrp(weichengr.NextGruppe22, retValue, weichengr.NextGruppe22.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP23)
                {
                    if (weichengr.NextGruppe23 != null)
                    {
                        NextGrp(weichengr.NextGruppe23, retValue, weichengr.NextGruppe23.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP24)
                {
                    if (weichengr.NextGruppe24 != null)
                    {
                        NextGrp(weichengr.NextGruppe24, retValue, weichengr.NextGruppe24.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP25)
                {
                    if (weichengr.NextGruppe25 != null)
                    {
                        NextGrp(weichengr.NextGruppe25, retValue, weichengr.NextGruppe25.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP26)
                {
                    if (weichengr.NextGruppe26 != null)
                    {
                        NextGrp(weichengr.NextGruppe26, retValue, weichengr.NextGruppe26.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP27)
                {
                    if (weichengr.NextGruppe27 != null)
                    {
                        NextGrp(weichengr.NextGruppe27, retValue, weichengr.NextGruppe27.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP28)
                {
                    if (weichengr.NextGruppe28 != null)
                    {
                        NextGrp(weichengr.NextGruppe28, retValue, weichengr.NextGruppe28.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP29)
                {
                    if (weichengr.NextGruppe29 != null)
                    {
                        NextGrp(weichengr.NextGruppe29, retValue, weichengr.NextGruppe29.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP30)
                {
                    if (weichengr.NextGruppe30 != null)
                    {
                        NextGrp(weichengr.NextGruppe30, retValue, weichengr.NextGruppe30.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP31)
                {
                    if (weichengr.NextGruppe31 != null)
                    {
                        NextGrp(weichengr.NextGruppe31, retValue, weichengr.NextGruppe31.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP32)
                {
                    if (weichengr.NextGruppe32 != null)
                    {
                        NextGrp(weichengr.NextGruppe32, retValue, weichengr.NextGruppe32.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP33)
                {
                    if (weichengr.NextGruppe33 != null)
                    {
                        NextGrp(weichengr.NextGruppe33, retValue, weichengr.NextGruppe33.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP34)
                {
                    if (weichengr.NextGruppe34 != null)
                    {
                        NextGrp(weichengr.NextGruppe34, retValue, weichengr.NextGruppe34.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP35)
                {
                    if (weichengr.NextGruppe35 != null)
                    {
                        NextGrp(weichengr.NextGruppe35, retValue, weichengr.NextGruppe35.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP36)
                {
                    if (weichengr.NextGruppe36 != null)
                    {
                        NextGrp(weichengr.NextGruppe36, retValue, weichengr.NextGruppe36.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP37)
                {
                    if (weichengr.NextGruppe37 != null)
                    {
                        NextGrp(weichengr.NextGruppe37, retValue, weichengr.NextGruppe37.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP38)
                {
                    if (weichengr.NextGruppe38 != null)
                    {
                        NextGrp(weichengr.NextGruppe38, retValue, weichengr.NextGruppe38.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP39)
                {
                    if (weichengr.NextGruppe39 != null)
                    {
                        NextGrp(weichengr.NextGruppe39, retValue, weichengr.NextGruppe39.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP40)
                {
                    if (weichengr.NextGruppe40 != null)
                    {
                        NextGrp(weichengr.NextGruppe40, retValue, weichengr.NextGruppe40.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP41)
                {
                    if (weichengr.NextGruppe41 != null)
                    {
                        NextGrp(weichengr.NextGruppe41, retValue, weichengr.NextGruppe41.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP42)
                {
                    if (weichengr.NextGruppe42 != null)
                    {
                        NextGrp(weichengr.NextGruppe42, retValue, weichengr.NextGruppe42.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP43)
                {
                    if (weichengr.NextGruppe43 != null)
                    {
                        NextGrp(weichengr.NextGruppe43, retValue, weichengr.NextGruppe43.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP44)
                {
                    if (weichengr.NextGruppe44 != null)
                    {
                        NextGrp(weichengr.NextGruppe44, retValue, weichengr.NextGruppe44.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP45)
                {
                    if (weichengr.NextGruppe45 != null)
                    {
                        NextGrp(weichengr.NextGruppe45, retValue, weichengr.NextGruppe45.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP46)
                {
                    if (weichengr.NextGruppe46 != null)
                    {
                        NextGrp(weichengr.NextGruppe46, retValue, weichengr.NextGruppe46.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP47)
                {
                    if (weichengr.NextGruppe47 != null)
                    {
                        NextGrp(weichengr.NextGruppe47, retValue, weichengr.NextGruppe47.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP48)
                {
                    if (weichengr.NextGruppe48 != null)
                    {
                        NextGrp(weichengr.NextGruppe48, retValue, weichengr.NextGruppe48.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootGleisgruppe)
            {
                ESTWSpurplanEditor.ESTWRootGleisgruppe gleisgr = (ESTWSpurplanEditor.ESTWRootGleisgruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    if (gleisgr.NextGruppe1 != null)
                    {
                        NextGrp(gleisgr.NextGruppe1, retValue, gleisgr.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (gleisgr.NextGruppe2 != null)
                    {
                        NextGrp(gleisgr.NextGruppe2, retValue, gleisgr.NextGruppe2.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootBahnuebergangsgruppe)
            {
                ESTWSpurplanEditor.ESTWRootBahnuebergangsgruppe bhugr = (ESTWSpurplanEditor.ESTWRootBahnuebergangsgruppe)ps.UniqueId;
                // A Bahnuebergangsgruppe is left through CP3 and CP4 as well as CP1 and CP2.
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    if (bhugr.NextGruppe1 != null)
                    {
                        NextGrp(bhugr.NextGruppe1, retValue, bhugr.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (bhugr.NextGruppe2 != null)
                    {
                        NextGrp(bhugr.NextGruppe2, retValue, bhugr.NextGruppe2.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP3)
                {
                    if (bhugr.NextGruppe3 != null)
                    {
                        NextGrp(bhugr.NextGruppe3, retValue, bhugr.NextGruppe3.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP4)
                {
                    if (bhugr.NextGruppe4 != null)
                    {
                        NextGrp(bhugr.NextGruppe4, retValue, bhugr.NextGruppe4.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootGleiskontakt)
            {
                ESTWSpurplanEditor.ESTWRootGleiskontakt gskt = (ESTWSpurplanEditor.ESTWRootGleiskontakt)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {

                    if (gskt.NextGruppe1 != null)
                    {
                        NextGrp(gskt.NextGruppe1, retValue, gskt.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (gskt.NextGruppe2 != null)
                    {
                        NextGrp(gskt.NextGruppe2, retValue, gskt.NextGruppe2.VerbindungMit);
                    }
                }
            }
            else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootRichtungswechselgruppe)
            {
                ESTWSpurplanEditor.ESTWRootRichtungswechselgruppe rwgr = (ESTWSpurplanEditor.ESTWRootRichtungswechselgruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    if (rwgr.NextGruppe1 != null)
                    {
                        NextGrp(rwgr.NextGruppe1, retValue, rwgr.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (rwgr.NextGruppe2 != null)
                    {
                        NextGrp(rwgr.NextGruppe2, retValue, rwgr.NextGruppe2.VerbindungMit);
                    }
                }
            }

            else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootSchaltmittel)
            {
                ESTWSpurplanEditor.ESTWRootSchaltmittel symt = (ESTWSpurplanEditor.ESTWRootSchaltmittel)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    if (symt.NextGruppe1 != null)
                    {
                        NextGrp(symt.NextGruppe1, retValue, symt.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (symt.NextGruppe2 != null)
                    {
                        NextGrp(symt.NextGruppe2, retValue, symt.NextGruppe2.VerbindungMit);
                    }
                }
    
            }

            else if (ps.UniqueId is ESTWSpurplanEditor.ESTWRootStreckengruppe)
            {
                ESTWSpurplanEditor.ESTWRootStreckengruppe stgr = (ESTWSpurplanEditor.ESTWRootStreckengruppe)ps.UniqueId;
                if (ps.CpOutput == ConnectionPoint.CP1)
                {
                    if (stgr.NextGruppe1 != null)
                    {
                        NextGrp(stgr.NextGruppe1, retValue, stgr.NextGruppe1.VerbindungMit);
                    }
                }
                else if (ps.CpOutput == ConnectionPoint.CP2)
                {
                    if (stgr.NextGruppe2 != null)
                    {
                        NextGrp(stgr.NextGruppe2, retValue, stgr.NextGruppe2.VerbindungMit);
                    }
                }
            }

			// No neighbours gives null rather than an empty array; DWegsuche treats null as a dead
			// end and, with an empty stack, as the end of the walk.
			if (retValue.Count == 0)
				return null;
			else
				return (PendigSearch[]) retValue.ToArray();
		}



		/// <summary>
		/// Resolves the connected element from its ID, asks FahrwegsuchePage7.GetNextCPs for its
		/// connections that go with the entry ng.VerbindungMit, and adds one PendigSearch per
		/// connection, with that connection as exit and cpNextInput as entry. Every caller here
		/// passes ng.VerbindungMit as cpNextInput.
		/// </summary>
		private void NextGrp(ESTWSpurplanEditor.INextGruppe ng, System.Collections.Generic.List<PendigSearch> retvalue, ConnectionPoint cpNextInput)
		{
			// An empty target, or a connection flagged ESTWwechsel, adds nothing, so the
			// branch ends there.
			if (ng.Item != null && ng.Item != "" && ng.ItemElementName != ESTWSpurplanEditor.ItemChoiceType.ESTWwechsel)
			{
                // ng.Item holds the ID of the connected element in the model loaded into
                // Form1.m_estwRoot.
                ESTWSpurplanEditor.IUniqueID nkv = (ESTWSpurplanEditor.IUniqueID)ESTWSpurplanEditor.Form1.m_estwRoot.GetObjFRomId(ng.Item);
                ConnectionPoint[] cpOutputs = FahrwegsuchePage7.GetNextCPs(nkv, ng.VerbindungMit);

				if (cpOutputs != null)
				{
					// i holds the array length and j walks the exits in array order; DWegsuche
					// pushes them in reverse, so the first exit here is explored first.
					for (int i = cpOutputs.Length, j=0; j< i ; j++)
					{
                        // Exits of kind CP_Undefined are never followed.
                        if (cpOutputs[j] != ConnectionPoint.CP_Undefined)
						{
							// An element with several exits for this entry yields several entries
							// with the same ID; DWegsuche pushes all of them through its
							// pushedList.
							retvalue.Add(new PendigSearch(nkv, cpOutputs[j], cpNextInput));
						}
					}
				}
			}
		}



		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.checkedListBoxDWege = new System.Windows.Forms.CheckedListBox();
			this.labelDWege = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.buttonStart = new System.Windows.Forms.Button();
			this.backgroundWorkerWeiterButton = new System.ComponentModel.BackgroundWorker();
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Text = "Durchrutschweg suchen";
			// 
			// m_subtitleLabel
			// 
			this.m_subtitleLabel.Text = "Alle möglichen Durchrutschwegelemente zwischen Zielpunkt und Durchrutschweg-Zielpunkt auflisten und auswählen.";
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.WorkerSupportsCancellation = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			// 
			// checkedListBoxDWege
			// 
			this.checkedListBoxDWege.CheckOnClick = true;
			this.checkedListBoxDWege.FormattingEnabled = true;
			this.checkedListBoxDWege.HorizontalScrollbar = true;
			this.checkedListBoxDWege.Location = new System.Drawing.Point(118, 112);
			this.checkedListBoxDWege.Name = "checkedListBoxDWege";
			this.checkedListBoxDWege.Size = new System.Drawing.Size(499, 274);
			this.checkedListBoxDWege.TabIndex = 24;
			// 
			// labelDWege
			// 
			this.labelDWege.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelDWege.Location = new System.Drawing.Point(118, 77);
			this.labelDWege.Name = "labelDWege";
			this.labelDWege.Size = new System.Drawing.Size(499, 24);
			this.labelDWege.TabIndex = 23;
			this.labelDWege.Text = "Mögliche Durchrutschwege";
			this.labelDWege.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(15, 153);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(87, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 22;
			this.progressBar.Visible = false;
			// 
			// buttonStart
			// 
			this.buttonStart.Location = new System.Drawing.Point(15, 77);
			this.buttonStart.Name = "buttonStart";
			this.buttonStart.Size = new System.Drawing.Size(87, 59);
			this.buttonStart.TabIndex = 21;
			this.buttonStart.Text = "Aktualisiere D-Weg Suche";
			this.buttonStart.UseVisualStyleBackColor = true;
			this.buttonStart.Click += new System.EventHandler(this.buttonStartStop_Click);
			// 
			// backgroundWorkerWeiterButton
			// 
			this.backgroundWorkerWeiterButton.WorkerReportsProgress = true;
			this.backgroundWorkerWeiterButton.WorkerSupportsCancellation = true;
			this.backgroundWorkerWeiterButton.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorkerWeiterButton_DoWork);
			this.backgroundWorkerWeiterButton.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorkerWeiterButton_RunWorkerCompleted);
			this.backgroundWorkerWeiterButton.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorkerWeiterButton_ProgressChanged);
			// 
			// DurchrutschwegsuchePage11
			// 
			this.Controls.Add(this.checkedListBoxDWege);
			this.Controls.Add(this.labelDWege);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.buttonStart);
			this.Name = "DurchrutschwegsuchePage11";
			this.Controls.SetChildIndex(this.m_headerPanel, 0);
			this.Controls.SetChildIndex(this.m_headerSeparator, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
			this.Controls.SetChildIndex(this.m_headerPicture, 0);
			this.Controls.SetChildIndex(this.buttonStart, 0);
			this.Controls.SetChildIndex(this.progressBar, 0);
			this.Controls.SetChildIndex(this.labelDWege, 0);
			this.Controls.SetChildIndex(this.checkedListBoxDWege, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
