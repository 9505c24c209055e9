using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using FahrstrWizardLibrary.Windows.Forms;
using System.ComponentModel;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
  /// <summary>
  /// Dialog page 9 - Flankenschutz suchen
  /// </summary>
  public class FlankenschutzsuchePage9 : InteriorFahrstrWizardPage
  {
    /// <summary>
    /// One SearchresultFlankenschutz per closed search result. DoWork reports them in list order
    /// and backgroundWorker_ProgressChanged appends one checked item per report, so item i of
    /// checkedListBoxFlankenschutz stands for element i here; StorePageContents and its hash sum
    /// rely on that index match. It is cleared at the start of every search but kept after the
    /// search ends.
    /// </summary>
    private readonly ArrayList       m_Searchresults          = new ArrayList();
    /// <summary>
    /// Depth-first work list of PendigSearch steps. DoWork pushes the branch starts, and
    /// Flankenschutzsuche pops one step per call and pushes that step's successors, so a branch is
    /// followed to its end before the next step pushed earlier is taken. The loop in DoWork stops
    /// once a call finds the stack empty.
    /// </summary>
    private readonly Stack           m_pendingSearches        = new Stack();
    /// <summary>
    /// Visited keys, each an element ID followed by two connection point names, for example ID +
    /// "CP1CP2". DoWork seeds it with the start point, the destination and every route element in
    /// its direction of use. The successor loop in Flankenschutzsuche adds a key for each successor
    /// it pushes outside a forced re-search, and skips successors whose key is already present
    /// unless another rule lets them through.
    /// </summary>
    private readonly ArrayList       m_fwElementVerarbeitet   = new ArrayList();
    /// <summary>
    /// Set by StorePageContents and cleared by ResetContents; IsChangeDetected combines it with the
    /// wizard flag to decide whether moving on must first ask before later input is discarded.
    /// </summary>
    private bool                     m_bValuesStored          = false;
    /// <summary>
    /// True while a search started from the button runs. buttonStart_Click uses it to choose
    /// between starting and stopping; RunWorkerCompleted and OnWizardCancel set it back to false.
    /// </summary>
    private bool                     m_bRunning               = false;
    /// <summary>
    /// Checked indices as of the last StorePageContents, or null when nothing was checked then;
    /// RestoreContents re-applies them to the list box when the user declines to discard later
    /// input.
    /// </summary>
    private int[]                    m_SavedSelection         = null;
    /// <summary>
    /// Checked indices as last seen, refreshed by the SelectedValueChanged handler and by
    /// StorePageContents; the hash sum in StorePageContents is taken over these indices.
    /// </summary>
    private int[]                    m_CurrentSelectionList   = null;
    /// <summary>
    /// Sum of GetHashCode over the selected results, recomputed in StorePageContents and zeroed on
    /// reset; in the default unchecked context the int sum wraps on overflow.
    /// </summary>
    private int                      m_StoredHashcode         = 0;
    /// <summary>
    /// Result being built for the current branch. DoWork creates it lazily at the top of each loop
    /// turn, Flankenschutzsuche adds entries to it, and it is moved into m_Searchresults and set to
    /// null as soon as a step closes it. The IsCondition1 path closes and replaces it itself, once
    /// per signal group.
    /// </summary>
    private SearchresultFlankenschutz m_currentSearchresultFlankenschutz = null;
    /// <summary>
    /// Route switch groups keyed by ID, filled in DoWork only for switches that yielded at least
    /// one branch pair. IsFahrwegelement looks up this table, so every IsCondition method treats
    /// these elements as part of the route and never turns them into flank protection.
    /// </summary>
    private readonly Hashtable       m_FahrwegWeichengruppenUniqueIDs  = new Hashtable();
    /// <summary>
    /// ID of the route switch whose branch is being searched. Each created entry receives it
    /// through CreateFlankenschutz and it is also stored in m_taWeichengruppenIDs. It is set when a
    /// route switch step is popped and, gated by m_bFlankenschutzFound, when one is at the top of
    /// the stack.
    /// </summary>
    private string                   m_currentFahrwegWeichenId = null;
    /// <summary>
    /// Route switch IDs, one per created entry, kept index for index with m_tsIFlankenschutz; every
    /// path that adds to one list adds to the other right beside it. After the search DoWork uses
    /// these pairs to copy Teilaufloesung from the route element to the entry.
    /// </summary>
    private readonly ArrayList       m_taWeichengruppenIDs = new ArrayList();
    /// <summary>
    /// Entries created during the search, in creation order, paired by index with
    /// m_taWeichengruppenIDs. It also keeps entries whose results were later dropped from
    /// m_Searchresults, so its count can exceed the number of listed results.
    /// </summary>
    private readonly ArrayList       m_tsIFlankenschutz    = new ArrayList();
    /// <summary>
    /// Entries by key for duplicate and conflict checks. Signals and most switches use the bare
    /// element ID. A Kreuzungsweiche uses ID + "CD_B", ID + "AB_A" and ID + "undef".
    /// </summary>
    private readonly Hashtable       m_EigenzwieschutzweichenErkennung = new Hashtable();
    /// <summary>
    /// Gate for taking over the route switch ID at the top of the stack in DoWork. It starts true
    /// and is set to false when DoWork adopts a new ID. It is set back to true when a step closes a
    /// result, when Flankenschutzsuche reports the end of a branch, and for every signal group
    /// handled in the IsCondition1 path.
    /// </summary>
    private bool                     m_bFlankenschutzFound = false;
    private System.Windows.Forms.Label labelFlankenschutz;
    /// <summary>
    /// Set up in InitializeComponent to report progress and accept cancellation, with DoWork,
    /// ProgressChanged and RunWorkerCompleted attached.
    /// </summary>
    private System.ComponentModel.BackgroundWorker backgroundWorker;
    /// <summary>
    /// One checked item per reported result, in the order of m_Searchresults.
    /// </summary>
    private CheckedListBox checkedListBoxFlankenschutz;
    private ProgressBar progressBar;
    private Button buttonStart;
    private Label labelFehler;
    /// <summary>
    /// Notes written by InsertListBoxFehler during the search, such as branches that ended without
    /// flank protection; cleared when a search is started from the button.
    /// </summary>
    private ListBox listBoxFehler;
    private System.ComponentModel.IContainer components = null;

    public FlankenschutzsuchePage9()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The hosting wizard, or null when the page's parent is not a FahrstrWizard. OnSetActive,
    /// OnWizardNext, ResetContents and DoWork use it without a null check, so they need the page to
    /// be hosted by a FahrstrWizard.
    /// </summary>
    protected FahrstrWizard FahrstrWizard
    {
      get
      {
        return Parent as FahrstrWizard;
      }
    }

    /// <summary>
    /// Forwards to the wizard-wide change flag, so all pages see the same value. Without a hosting
    /// wizard it reads false and writes are dropped.
    /// </summary>
    public override bool ChangesDetected
    {
      get
      {
        if (FahrstrWizard != null) return FahrstrWizard.ChangesDetected;
        else                       return false;
      }
      set
      {
        if (FahrstrWizard != null) FahrstrWizard.ChangesDetected = value;
      }
    }


    /// <summary>
    /// Fills the heading with the names of the start and destination groups and enables Back and
    /// Next. A base refusal keeps the page from becoming active, and so does any exception, such as
    /// one caused by a missing start or destination point; the exception text is then shown in a
    /// message box.
    /// </summary>
    protected override bool OnSetActive(FahrstrWizardPage.NavigationDirection direction)
    {
      bool retvalue;

      try
      {
        if (base.OnSetActive(direction) == false)
        {
          retvalue = false;
          return retvalue;
        }

        IFahrstrassengruppe startPunkt = FahrstrWizard.StartPunkt;
        IFahrstrassengruppe zielPunkt  = FahrstrWizard.ZielPunkt;
        labelFlankenschutz.Text = "Flankenschutz für Fahrweg " + startPunkt.Name + " --> " + zielPunkt.Name;
        SetWizardButtons();

        retvalue = true;
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
        retvalue = false;
      }

      return retvalue;
    }

    /// <summary>
    /// Only Back and Next are offered on this page; the two flags are combined with a bitwise OR.
    /// </summary>
    private void SetWizardButtons()
    {
      if (FahrstrWizard != null)
      {
        FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
      }
    }

    /// <summary>
    /// Returns the name of the page to show next, or this page's own name to stay. When the page
    /// was stored before and the wizard flag is clear, the user is asked first: OK marks changes,
    /// stores the selection and moves on, while Cancel restores the last stored selection and
    /// stays. NeueZugstr as Gesamtfunktion leads to DurchrutschwegZielWaehlenPage10, and any other
    /// choice to ErgebnisseUebernehmenPage13.
    /// </summary>
    protected override string OnWizardNext()
    {
      string result;
      try
      {
        if (IsChangeDetected())
        {
          // OK sets the wizard flag before storing, so a later ResetContents on this page clears
          // its search state and list box.
          if (AskDeleteAlreadyCreatedData())
          {
            ChangesDetected = true;

            //save current page contents
            StorePageContents();

            //set next
            if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
            {
              result = "DurchrutschwegZielWaehlenPage10";
            }
            else
            {
              result = "ErgebnisseUebernehmenPage13";
            }
          }
          else
          {
            // Cancel brings back the checked items as of the last store and rewrites the wizard's
            // Flankenschutz from them, then keeps this page shown.
            RestoreContents();
            result = "FlankenschutzsuchePage9";
          }
        }
        else
        {
          //save current page contents
          StorePageContents();

          //set next
          if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
          {
            result = "DurchrutschwegZielWaehlenPage10";
          }
          else
          {
            result = "ErgebnisseUebernehmenPage13";
          }
        }
       }
       catch (Exception ex)
       {
        // Any exception, for example from StorePageContents, is shown in a message box, the
        // selection is put back by RestoreContents and the page stays.
        MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
        RestoreContents();
        result = "FlankenschutzsuchePage9";
       }

      return result;
    }

    /// <summary>
    /// True only when this page has stored its contents before and the wizard flag is currently
    /// false. Example: on the first Next, m_bValuesStored is false, so no question is asked. After
    /// going back and pressing Next again with the flag still false, the result is true and
    /// OnWizardNext asks.
    /// </summary>
    private bool IsChangeDetected()
    {
      bool result = ChangesDetected == false && m_bValuesStored == true;
      return result;
    }

    /// <summary>
    /// Writes the checked results to the wizard's Flankenschutz and records the selection. It
    /// begins by cancelling a running search and waiting for it, so m_Searchresults no longer
    /// changes while checked indices are mapped onto it. m_bValuesStored is set even when there is
    /// no wizard or no route.
    /// </summary>
    public override void StorePageContents()
    {
      // first of all cancel background task if running
      OnWizardCancel();
      if (FahrstrWizard != null && FahrstrWizard.Fahrweg != null)
      {
        //build a new collection of selected items
        SearchresultFlankenschutz c = new SearchresultFlankenschutz(Form1.m_estwRoot);

        // CheckedIndices lists the checked item positions in ascending order; each one is also an
        // index into m_Searchresults.
        CheckedListBox.CheckedIndexCollection cic = checkedListBoxFlankenschutz.CheckedIndices;
        // Reset first, so a store with nothing checked leaves m_SavedSelection null;
        // m_CurrentSelectionList keeps its previous value in that case.
        m_SavedSelection = null;
        if (cic != null && cic.Count > 0)
        {
          m_SavedSelection   = new int[cic.Count];
          m_CurrentSelectionList = new int[cic.Count];
          int len = cic.Count;
          for (int i = 0; i < len; i++)
          {
            m_SavedSelection[i]       = cic[i];
            m_CurrentSelectionList[i] = cic[i];
          }

          // Walks the checked indices from last to first, so c receives the entries in reverse
          // list order. Example: with items 0, 2 and 5 checked, c gets the first entry of result
          // 5, then of 2, then of 0.
          for (int i = cic.Count - 1; i >= 0; i--)
          {
            int j = cic[i];

            // Only the first entry of each result, sr[0], is taken over, and an element whose
            // Value is already on the route is skipped, so the route's own elements are not added
            // to the Flankenschutz collection.
            SearchresultFlankenschutz sr = (SearchresultFlankenschutz) m_Searchresults[j];
            if (FahrstrWizard.Fahrweg.Contains((sr[0]).Value) == false) c.Add(sr[0]);
          }
        }
        // With results listed but none checked, Flankenschutz becomes empty. With no results
        // listed, it keeps what it had, e.g. the flank protection copied from a template.
        if (checkedListBoxFlankenschutz.Items.Count > 0) FahrstrWizard.Flankenschutz= c;
        //calculate hascode for changed function
        m_StoredHashcode =0;
        if (m_CurrentSelectionList != null)
        {
          int len = m_CurrentSelectionList.Length;
          for (int i = 0; i < len; i++)
          {
            // Each remembered index is looked up in m_Searchresults, so the indices must still lie
            // within its count; an index beyond it makes the ArrayList indexer throw.
            m_StoredHashcode += m_Searchresults[m_CurrentSelectionList[i]].GetHashCode();
          }
        }
      }
      m_bValuesStored = true;
    }

    /// <summary>
    /// Re-applies m_SavedSelection to the list box: all items are unchecked, the saved indices are
    /// checked again, and StorePageContents runs to rewrite the wizard's Flankenschutz and the
    /// index arrays. The saved indices must still lie within the item count, since SetItemChecked
    /// throws otherwise. With no saved selection the list is left as it is.
    /// </summary>
    public override void RestoreContents()
    {
      // Kept aside because StorePageContents replaces m_SavedSelection with a fresh array;
      // afterwards both index fields point to the selection held on entry, or both become null
      // when there was none.
      int[] tmpList = m_SavedSelection;
      if (m_SavedSelection != null)
      {
        int  len = checkedListBoxFlankenschutz.Items.Count;
        //first uncheck all items
        for (int i = 0; i < len; i++)
        {
          checkedListBoxFlankenschutz.SetItemChecked(i,false);
        }

        //second recheck saved items
        len = m_SavedSelection.Length;
        for (int i = 0; i < len; i++)
        {
          checkedListBoxFlankenschutz.SetItemChecked(m_SavedSelection[i], true);
        }
        StorePageContents();    //to refresh index members
      }
      m_SavedSelection = m_CurrentSelectionList =tmpList;
    }

    /// <summary>
    /// Always marks the page as not stored. The lists, the search state and the list box are
    /// cleared only when the wizard flag is set; otherwise the previous results and checks stay for
    /// the next visit.
    /// </summary>
    public override void ResetContents()
    {
      m_bValuesStored = false;
      if (FahrstrWizard.ChangesDetected == true)
      {
        checkedListBoxFlankenschutz.Items.Clear();
        m_Searchresults.Clear();
        m_SavedSelection = null;
        m_CurrentSelectionList = null;
        m_StoredHashcode = 0;
        m_pendingSearches.Clear();
        m_fwElementVerarbeitet.Clear();
        m_currentSearchresultFlankenschutz = null;
        m_FahrwegWeichengruppenUniqueIDs.Clear();
        m_taWeichengruppenIDs.Clear();
        m_tsIFlankenschutz.Clear();
        m_currentFahrwegWeichenId = null;
        m_EigenzwieschutzweichenErkennung.Clear();
      }
    }

    /// <summary>
    /// True only for OK; Cancel gives false, and so does closing the box, which an OKCancel box
    /// reports as Cancel.
    /// </summary>
    private bool AskDeleteAlreadyCreatedData()
    {
      return MessageBox.Show(this,
        "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?",
        "Gefahr für Datenverlust",
         MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK;
    }

    /// <summary>
    /// Runs on the worker thread. It collects the route switches, seeds the visited keys, pushes
    /// one branch start per branch pair of each route switch, then calls Flankenschutzsuche until
    /// the search reports its end or cancellation is requested. Afterwards it copies Teilaufloesung
    /// into the created entries and reports each result to the UI thread. An exception thrown here
    /// ends the worker and arrives in RunWorkerCompleted as e.Error.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
    {
      bool bCancel = false;
      // These flags are filled by Flankenschutzsuche, whose out parameters bind by position:
      // bNatuerlichesEndeErreicht here receives flankenschutzSucheBeendet,
      // bFlankenschutzObjektGefunden receives the found flag, and bMitAnmeldeueberwachung receives
      // the method's own bNatuerlichesEndeErreicht.
      bool bMitAnmeldeueberwachung = false;
      bool bFlankenschutzObjektGefunden = false;
      bool bNatuerlichesEndeErreicht = false;
      // Null when the route contains no Weiche, Dreiwegeweiche, Kreuzung or
      // Kreuzungsweiche. In that case nothing is searched and only a note is written.
      IFahrwegelement[] fwElements = GetFahrwegWeichen();
      // Results of an earlier run are dropped even when the route turns out to have no switches.
      m_Searchresults.Clear();
      if (fwElements != null && fwElements.Length > 0)
      {
        // All per-run search state starts empty, so keys and entries left from an earlier run
        // cannot suppress or duplicate anything in this one.
        m_fwElementVerarbeitet.Clear();
        m_FahrwegWeichengruppenUniqueIDs.Clear();
        m_currentFahrwegWeichenId = null;
        m_taWeichengruppenIDs.Clear();
        m_tsIFlankenschutz.Clear();
        m_EigenzwieschutzweichenErkennung.Clear();
        // Startpunkt hinzufügen
        if (FahrstrWizard.StartPunkt != null)
        {
          // Marks the start group as visited for the one successor key ID + "CP1CP2", that is a
          // step whose CpInput name is CP1 and whose CpOutput name is CP2; the destination below
          // gets the same key.
          m_fwElementVerarbeitet.Add(FahrstrWizard.StartPunkt.ID + "CP1CP2");
        }
        // Zielpunkt hinzufügen
        if (FahrstrWizard.ZielPunkt != null)
        {
          m_fwElementVerarbeitet.Add(FahrstrWizard.ZielPunkt.ID + "CP1CP2");
        }



        // Wegelemente aufbereiten und der Liste der bearbeiteten Wegelemente hinzufügen
        int count = FahrstrWizard.Fahrweg.Count;
        // Each route element is marked visited in its own direction of use. Example: an element
        // with Value W12 used Item2nach1 adds W12CP2CP1, so a later successor on W12 with CpInput
        // CP2 and CpOutput CP1 is not pushed again. A direction that CreateAdditionalText does not
        // map adds the bare Value, which no successor key of that element equals.
        for (int i = 0; i < count; i++)
        {
          string verwendungsrichtung = FahrstrWizard.Fahrweg[i].VerwendungsrichtungProperty;
          string addText = CreateAdditionalText(verwendungsrichtung);
          m_fwElementVerarbeitet.Add(FahrstrWizard.Fahrweg[i].Value + addText);
        }

        int len = fwElements.Length;
        // Route switches are handled in route order and their pairs pushed in list order, so the
        // last pair of the last route switch ends up on top and is searched first.
        for (int i = 0; i < len; i++)
        {
          IFahrwegelement fwElement;
          IUniqueID fwUniqueElement;
          fwElement  = fwElements[i];
          // The elements come from GetFahrwegWeichen, which has already cast each Value's object
          // to a switch group.
          fwUniqueElement = (IUniqueID) Form1.m_estwRoot.GetObjFRomId(fwElement.Value);
          // Null for a direction of use without branch pairs; such a switch gets no branch start
          // and is not entered in m_FahrwegWeichengruppenUniqueIDs, so the IsCondition methods may
          // classify it when the search reaches it.
          CpStorage[] cpsAbzweigpunkte = GetAbzweigpunkte(fwElement);
          if (cpsAbzweigpunkte != null && cpsAbzweigpunkte.Length > 0)
          {
            int len2 = cpsAbzweigpunkte.Length;
            for (int j = 0; j < len2; j++)
            {
              // A branch start is a step on the route switch itself. Every IsCondition method
              // skips route switches, so when the step is popped it sets m_currentFahrwegWeichenId
              // and only yields the successors that the one-argument GetNextSearchResults finds at
              // its CpOutput.
              m_pendingSearches.Push(new PendigSearch(fwUniqueElement, cpsAbzweigpunkte[j].m_output, cpsAbzweigpunkte[j].m_input));
              // vollständige Liste aller bearbeiteten Fahrwegelemente erzeugen
              if (m_FahrwegWeichengruppenUniqueIDs.ContainsKey(fwUniqueElement.ID) == false)
              {
                m_FahrwegWeichengruppenUniqueIDs.Add(fwUniqueElement.ID, fwUniqueElement);
              }
            }
          }
        }

        // Lets the first branch start found at the top of the stack set m_currentFahrwegWeichenId.
        m_bFlankenschutzFound = true;
        // Cancellation is checked only between steps; a step already running, including one
        // waiting for an answer from AskFlankenschutzAbbruch, finishes first.
        while (backgroundWorker.CancellationPending == false && bNatuerlichesEndeErreicht == false)
        {
          // Null after a result was closed in the previous turn, so the next step starts with a
          // fresh, empty result.
          if (m_currentSearchresultFlankenschutz == null)
          {
            m_currentSearchresultFlankenschutz = new SearchresultFlankenschutz(Form1.m_estwRoot);
          }

          if (m_pendingSearches.Count > 0)
          {
            // Peek leaves the step on the stack; Flankenschutzsuche pops it in the next call.
            PendigSearch ps = (PendigSearch)m_pendingSearches.Peek();
            if (IsFahrwegelement(ps) && m_bFlankenschutzFound == true)
            {
              m_bFlankenschutzFound = false;
              m_currentFahrwegWeichenId = ps.UniqueId.ID;
            }
          }

          // The returned step is not used here; only the three flags steer the loop.
          PendigSearch currentPs = Flankenschutzsuche(out bNatuerlichesEndeErreicht, out bFlankenschutzObjektGefunden, out bMitAnmeldeueberwachung);

          // Every path that reports a found object has added an entry first, so the result closed
          // here is never empty.
          if (bFlankenschutzObjektGefunden == true)
          {
            bFlankenschutzObjektGefunden = false;
            m_bFlankenschutzFound = true;
            if (m_currentSearchresultFlankenschutz != null)
            {
              m_Searchresults.Add(m_currentSearchresultFlankenschutz);
              m_currentSearchresultFlankenschutz = null;
            }
          }
          else
          {
            // check: sind immer noch noch FAHRSTRASSENELEMENTE in der Liste?
            if(m_currentSearchresultFlankenschutz.Count > 0)
            {
              // zurücksetzen
              m_bFlankenschutzFound = true;
              m_Searchresults.Add(m_currentSearchresultFlankenschutz);
              m_currentSearchresultFlankenschutz = null;
            }
          }
          // The method reported the end of a branch, so the next route switch step at the top of
          // the stack may set m_currentFahrwegWeichenId again.
          if (bMitAnmeldeueberwachung == true)
          {
            m_bFlankenschutzFound = true;
            bMitAnmeldeueberwachung = false;
          }
        }

        // Sonderweichen
        int lenTaWeichen = m_taWeichengruppenIDs.Count;
        // Copies Teilaufloesung into each created entry from the route element whose Value equals
        // the recorded switch ID. The first matching route element wins, and an entry with no
        // matching route element keeps its value.
        for (int i = 0; i < lenTaWeichen; i++)
        {
          string weichengruppenId = (string)m_taWeichengruppenIDs[i];
          IFlankenschutz  flankenschutz = (IFlankenschutz)m_tsIFlankenschutz[i];
          int lenFahrweg = FahrstrWizard.Fahrweg.Count;
          for (int j = 0; j < lenFahrweg; j++)
          {
            if (FahrstrWizard.Fahrweg[j].Value == weichengruppenId)
            {
              flankenschutz.Teilaufloesung = FahrstrWizard.Fahrweg[j].Teilaufloesung;
              break;
            }
          }
        }

        // anschliessend die erzeugten Fahrstrassenelemente in das Suchergebnis einfügen
        int lenSearchResult = m_Searchresults.Count;
        // Each result is sent as its ToString text; backgroundWorker_ProgressChanged reads only
        // that text, not the percentage. Results already removed by SearchresultsRemoveMultiple
        // are not reported, so the list box follows the remaining order of m_Searchresults.
        for (int i = 0; i < lenSearchResult; i++)
        {
          backgroundWorker.ReportProgress(1, m_Searchresults[i].ToString());
        }

        // m_Searchresults is kept, since StorePageContents maps checked list positions back onto
        // it.
        m_fwElementVerarbeitet.Clear();
        m_pendingSearches.Clear();
        m_FahrwegWeichengruppenUniqueIDs.Clear();
      }
      else
      {
        // Written through Invoke, as this runs on the worker thread; no search is started in this
        // case.
        InsertListBoxFehler("Keine Weichen im Fahrweg vorhanden. Abbruch.");
      }

      if (bCancel && !backgroundWorker.CancellationPending)
      {
        e.Result = "OK";
      }
      else if (bCancel && backgroundWorker.CancellationPending)
      {
        e.Result = "CANCEL";
      }
      else
      {
        e.Result = "NOK";
      }
    }

    /// <summary>
    /// Turns a direction of use such as Item3nach4 into the connection point text CP3CP4 used in
    /// visited keys. Only the ten listed directions are mapped; any other text, including null,
    /// gives an empty string.
    /// </summary>
    private string CreateAdditionalText(string verwendungsrichtung)
    {

      string retvalue = "";
      if (verwendungsrichtung == "Item1nach2")
      {
        retvalue = "CP1CP2";
      }
      else if (verwendungsrichtung == "Item1nach3")
      {
        retvalue = "CP1CP3";
      }
      else if (verwendungsrichtung == "Item1nach4")
      {
        retvalue = "CP1CP4";
      }
      else if (verwendungsrichtung == "Item2nach1")
      {
        retvalue = "CP2CP1";
      }
      else if (verwendungsrichtung == "Item2nach4")
      {
        retvalue = "CP2CP4";
      }
      else if (verwendungsrichtung == "Item3nach1")
      {
        retvalue = "CP3CP1";
      }
      else if (verwendungsrichtung == "Item3nach4")
      {
        retvalue = "CP3CP4";
      }
      else if (verwendungsrichtung == "Item4nach1")
      {
        retvalue = "CP4CP1";
      }
      else if (verwendungsrichtung == "Item4nach2")
      {
        retvalue = "CP4CP2";
      }
      else if (verwendungsrichtung == "Item4nach3")
      {
        retvalue = "CP4CP3";
      }
      return retvalue;
    }

    /// <summary>
    /// Performs one search step. It pops a step, classifies its element with the first IsCondition
    /// method that holds, in the order 1 to 10, may add an entry to the current result, and pushes
    /// the successors to be searched next. The first out flag reports that the whole search is
    /// over, the second that an object closed this branch, and the third that this branch ended
    /// without one. Returns the popped step, or null when the stack was empty.
    /// </summary>
    private PendigSearch Flankenschutzsuche(out bool flankenschutzSucheBeendet,
      out bool bFlankenschutzObjektGefunden, out bool bNatuerlichesEndeErreicht)
    {
      PendigSearch retvalue = null;
      flankenschutzSucheBeendet = false;
      bFlankenschutzObjektGefunden = false;
      bNatuerlichesEndeErreicht = false;
      bool bMitAnmeldeüberwachung = false;
      bool bZeitabweichendeSuche = false;
      // An empty stack is the normal end of the search.
      if (m_pendingSearches.Count == 0)
      {
        flankenschutzSucheBeendet = true;
      }
      else
      {
        retvalue = (PendigSearch) m_pendingSearches.Pop();

        // A route switch step starts a new branch, so entries made from here on are tied to this
        // switch.
        if (IsFahrwegelement(retvalue))
        {
          m_currentFahrwegWeichenId = retvalue.UniqueId.ID;

        }

        // Successors by exit point are computed before the element is classified; a condition may
        // then replace them with null to stop the branch, or with the entry-based successors to
        // pass through the element.
        PendigSearch[] arrNextSchritt = GetNextSearchResults(retvalue);
        bool bNatuerlichesEndeZielbereich = false;
        if (retvalue.UniqueId is ESTWRootFahrstrassengruppe)  // Unterscheidung Start/Ziel um veränderte Vorzugslage bei Schutzweiche am Zielpunkt zu verhindern
        {
          ESTWRootFahrstrassengruppe fs = (ESTWRootFahrstrassengruppe)retvalue.UniqueId;
          if (fs.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
          {
            // When set, the check for the end of the whole search below is skipped for this step.
            if (arrNextSchritt == null)
            {
              bNatuerlichesEndeZielbereich = true;
            }
          }
        }


        // Holds only for groups with a named first signal group. The route's own start and
        // destination end the branch there; any other such group records its signal chain.
        if (IsCondition1(retvalue))
        {
          // Reaching the route's own start or destination group from outside ends the branch
          // quietly, with no entry and no message.
          if ((FahrstrWizard.StartPunkt != null && FahrstrWizard.StartPunkt.ID == retvalue.UniqueId.ID)
            || (FahrstrWizard.ZielPunkt != null && FahrstrWizard.ZielPunkt.ID == retvalue.UniqueId.ID))
          {
            bFlankenschutzObjektGefunden = false;
            bNatuerlichesEndeErreicht = true;
            arrNextSchritt = null;
          }
          else
          {
            // es ist die erste Signalgruppe im Zusammenhang gefunden
            IUniqueID[] signalspur = GetSignalspur(retvalue);
            // Each signal in the chain becomes an entry with the halt aspect from
            // CalculateRequiredSignalbegriff and position undef, is recorded under its bare ID and
            // is closed at once as its own result. A signal already recorded is built but not
            // kept.
            int len = signalspur.Length;
            for (int i = 0; i < len; i++)
            {
              m_bFlankenschutzFound = true;

              SignalSign requiredSignalbegriff = CalculateRequiredSignalbegriff(signalspur[i]);
              IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(signalspur[i], null, m_currentFahrwegWeichenId,
                requiredSignalbegriff, ESTWRootWeichengruppeVorzugslage.undef, false,
                 FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.Antrieb1);
              if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(signalspur[i].ID))
              {
                this.m_EigenzwieschutzweichenErkennung.Add(signalspur[i].ID, fs);
                this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
                this.m_tsIFlankenschutz.Add(fs);
                m_currentSearchresultFlankenschutz.Add(fs);

                m_Searchresults.Add(m_currentSearchresultFlankenschutz);
                m_currentSearchresultFlankenschutz = new SearchresultFlankenschutz(Form1.m_estwRoot);
              }
            }
            // The branch stops after the signal chain; bMitAnmeldeüberwachung keeps both "no flank
            // protection object" notes below from being written for this step.
            arrNextSchritt = null;
            bMitAnmeldeüberwachung = true;
          }
        }
        else if (IsCondition2(retvalue))
        {
          object currentElement = Form1.m_estwRoot.GetObjFRomId(retvalue.UniqueId.ID);
          string stellbefehlId = "";
          if (currentElement is IUniqueStellbefehl)
          {
            stellbefehlId = ((IUniqueStellbefehl)currentElement).Stellbefehl;
          }
          if (AskFlankenschutzAbbruch(stellbefehlId))
          {
            bNatuerlichesEndeErreicht = true;
            InsertListBoxFehler("Am Start/Zielpunkt [" + retvalue.UniqueId.ID + "] " + stellbefehlId + " ein Signal für Haltprüfung erwartet. Suche wird auf diesem Strang abgebrochen.");
            arrNextSchritt = null;
          }
        }
        else if (IsCondition3(retvalue))
        {
          // jetzt muss die nächste Fahrstrassengruppe oder die nächste Prellbockgruppe gefunden werden
          ESTWRootWeichengruppeVorzugslage requiredPosition = CalculateRequiredWeichenlage(retvalue);
          // The entry is built before the duplicate check; it is kept only on the first visit and
          // dropped otherwise.
          IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
            SignalSign.HP_0, requiredPosition, false,
            FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.Antrieb1);

          // The key is the bare element ID. Example: a switch first reached with required position
          // Plus records Plus and closes the branch. Reached later with Minus, the positions
          // differ, so the stored entry becomes undef with Belegtpruefung and the search
          // is pushed past the switch again. A third arrival finds undef, so bPlus is
          // true and no forced re-search starts.
          bool bAlreadyInserted = this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID);

          bool bDoppelt = false;
          if (bAlreadyInserted)
          {
            IFlankenschutz existingFs = (IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID];
            // Positions are compared as enum names: the stored RequiredState text against
            // requiredPosition.ToString().
            if ((existingFs != null) && (existingFs.RequiredState == requiredPosition.ToString()))
            {
              bDoppelt = true;
            }
          }

          // First visit: the entry is recorded, closes the result and stops the branch at this
          // switch.
          if (!bAlreadyInserted)
          {
            m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
            m_tsIFlankenschutz.Add(fs);
            m_currentSearchresultFlankenschutz.Add(fs);
            m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID, fs);
            bFlankenschutzObjektGefunden = true;
            arrNextSchritt = null;
          }
          else if (bDoppelt == true)
          {
            // Same position as already recorded: the branch ends here without a new entry or a
            // note.
            bFlankenschutzObjektGefunden = false;
            bNatuerlichesEndeErreicht = true;
            arrNextSchritt = null;
          }
          else
          {
            // On conflicting positions, bPlus records whether the entry had already been widened
            // to undef before this step.
            bool bPlus = (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID] != null) && (((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString());
            if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID] != null)
            {
              ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
              ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).Belegtpruefung = true;
            }
            // When bPlus holds, the exit-based successors from the start of the step stay in place
            // and are pushed under the normal visited-key rule.
            if (bPlus == false)
            {
              // A forced re-search pushes the exit-based successors whatever the visited keys say
              // and records none of them, so the search runs once more beyond this switch.
              bZeitabweichendeSuche = true;
              arrNextSchritt = GetNextSearchResults(retvalue);
            }
          }
        }
        else if (IsCondition4(retvalue))
        {
          // A Weiche or Dreiwegeweiche entered at N gets an entry with position undef and the
          // sixth argument true. It is recorded once per bare ID, but the branch goes on: the
          // found flag stays false, the exit-based successors stay in place, and DoWork closes the
          // entry into its own result.
          IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
                SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.undef, true,
                FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.Antrieb1);
          if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID))
          {
            this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID, fs);
            this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
            this.m_tsIFlankenschutz.Add(fs);
            m_currentSearchresultFlankenschutz.Add(fs);
          }
        }
        else if (IsCondition5(retvalue))
        {
          // For a Kreuzung the required position follows the entry leg: N gives
          // KreuzungCD_B_Stellung1, R KreuzungCD_B_Stellung4, P KreuzungAB_A_Stellung2 and L KreuzungAB_A_Stellung3. N and R use
          // KreuzungCD_B; P and L use KreuzungAB_A. The first visit records the entry and
          // continues with the successors from the start of the step. A later visit widens the
          // stored entry and searches on once more if it was not yet undef.
          if (retvalue.CpInput == ConnectionPoint.CP1)
          {
            // N entry: position KreuzungCD_B_Stellung1 with drive type KreuzungCD_B. The entry is
            // recorded under the bare ID, so a later arrival at any leg of this Kreuzung finds it.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungCD_B);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID, fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
            }
            else
            {
              // Unlike the Weiche case, any later arrival widens the stored entry whether or not
              // its position matches. bPlus holds once the entry is undef, so a Kreuzung triggers
              // at most one forced re-search per run.
              bool bPlus = ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString();
              if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID] != null)
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).Belegtpruefung = true;
              }
              if (bPlus == false)
              {
                bZeitabweichendeSuche = true;
                arrNextSchritt = GetNextSearchResults(retvalue);
              }
            }
          }
          else if (retvalue.CpInput == ConnectionPoint.CP4)
          {
            // R entry: position KreuzungCD_B_Stellung4 with drive type KreuzungCD_B, handled like
            // the N entry.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungCD_B);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID, fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
            }
            else
            {
              bool bPlus = ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString();
              if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID] != null)
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).Belegtpruefung = true;
              }
              if (bPlus == false)
              {
                bZeitabweichendeSuche = true;
                arrNextSchritt = GetNextSearchResults(retvalue);
              }
            }
          }
          else if (retvalue.CpInput == ConnectionPoint.CP2)
          {
            // P entry: position KreuzungAB_A_Stellung2 with drive type KreuzungAB_A, handled like
            // the N entry.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungAB_A);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID, fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
            }
            else
            {
              bool bPlus = ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString();
              if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID] != null)
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).Belegtpruefung = true;
              }
              if (bPlus == false)
              {
                bZeitabweichendeSuche = true;
                arrNextSchritt = GetNextSearchResults(retvalue);
              }
            }
          }
          else if (retvalue.CpInput == ConnectionPoint.CP3)
          {
            // L entry: position KreuzungAB_A_Stellung3 with drive type KreuzungAB_A. An entry leg
            // other than N, P, L and R adds nothing and leaves the exit-based successors.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungAB_A);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID, fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
            }
            else
            {
              bool bPlus = ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString();
              if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID] != null)
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID]).Belegtpruefung = true;
              }
              if (bPlus == false)
              {
                bZeitabweichendeSuche = true;
                arrNextSchritt = GetNextSearchResults(retvalue);
              }
            }
          }
        }
        else if (IsCondition6(retvalue))
        {
          // A Kreuzungsweiche is tracked in two halves: entries arriving at N or R go under
          // ID + "CD_B", and those at P or L go under ID + "AB_A". After either half gets a
          // conflicting position, ID + "undef" exists, and from then on neither half takes the
          // first-visit path again. The position mapping is the same as for Kreuzung.
          if (retvalue.CpInput == ConnectionPoint.CP1)
          {
            // Example for a Kreuzungsweiche with ID K: the first arrival at N stores K + "CD_B"
            // with KreuzungCD_B_Stellung1. A later arrival at R finds that half with another
            // position, so both halves become undef with Belegtpruefung, K + "undef" is added and
            // a forced re-search runs. A third arrival at P finds K + "undef", takes the else
            // path, and as bPlus now holds, no further re-search starts.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungCD_B);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "CD_B") && !this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "CD_B", fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
              // The switch group is looked up again by its position in AllWeichengruppen. When its
              // DriveCount text is "2", the entry closes the result and the branch stops;
              // otherwise the search passes through the crossing.
              int indexId = Form1.m_estwRoot.FindWeiche(retvalue.UniqueId.ID);
              ESTWRootWeichengruppe firstId = Form1.m_estwRoot.AllWeichengruppen[indexId];
              if (firstId.DriveCount == 2.ToString())
              {
                bFlankenschutzObjektGefunden = true;
              }
              else
              {
                // Two-argument overload: successors chosen by the entry leg, replacing the
                // exit-based ones from the start of the step.
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
            }
            else
            {
              IFlankenschutz existingElement = (IFlankenschutz)(m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]);
              // Same position in this half as recorded: no new entry, and the search passes
              // through again by the entry leg.
              if ((existingElement != null) && (existingElement.RequiredState == fs.RequiredState))
              {
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
              else
              {
                // On conflict, bPlus is true when this half was already undef or the
                // undef marker exists. In both cases no forced re-search follows.
                bool bPlus = ((m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"] != null) && (((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString())) || (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "undef"] != null);
                if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"] != null)
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).Belegtpruefung = true;
                }
                // The other half is widened as well, so both halves end up undef with
                // Belegtpruefung.
                if (m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "AB_A"))
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).Belegtpruefung = true;
                }



                // Among the closed results, all but the first whose first entry names this element
                // are removed.
                if (SearchresultsContainsMultiple(retvalue.UniqueId.ID))
                {
                  SearchresultsRemoveMultiple(retvalue.UniqueId.ID);
                }

                // The marker stores the entry built in this step, set to undef with
                // Belegtpruefung. It is not added to any result or to the parallel lists, and from
                // now on it sends every arrival at either half into the else path.
                if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
                {
                  this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "undef", fs);
                  fs.RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  fs.Belegtpruefung = true;

                }

                if (bPlus == false)
                {
                  bZeitabweichendeSuche = true;
                  arrNextSchritt = GetNextSearchResults(retvalue, true);
                }
              }
            }
          }
          else if (retvalue.CpInput == ConnectionPoint.CP4)
          {
            // R entry in the CD_B half with KreuzungCD_B_Stellung4, handled like the N entry.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungCD_B);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "CD_B") && !this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "CD_B", fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
              int indexId = Form1.m_estwRoot.FindWeiche(retvalue.UniqueId.ID);
              ESTWRootWeichengruppe firstId = Form1.m_estwRoot.AllWeichengruppen[indexId];
              if (firstId.DriveCount == 2.ToString())
              {
                bFlankenschutzObjektGefunden = true;
              }
              else
              {
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
            }
            else
            {
              IFlankenschutz existingElement = (IFlankenschutz)(m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]);
              if ((existingElement != null) && (existingElement.RequiredState == fs.RequiredState))
              {
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
              else
              {
                bool bPlus = ((m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"] != null) && (((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString())) || (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "undef"] != null);
                if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"] != null)
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).Belegtpruefung = true;
                }
                if (m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "AB_A"))
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).Belegtpruefung = true;
                }




                if (SearchresultsContainsMultiple(retvalue.UniqueId.ID))
                {
                  SearchresultsRemoveMultiple(retvalue.UniqueId.ID);
                }

                if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
                {
                  this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "undef", fs);
                  fs.RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  fs.Belegtpruefung = true;

                }

                if (bPlus == false)
                {
                  bZeitabweichendeSuche = true;
                  arrNextSchritt = GetNextSearchResults(retvalue, true);
                }
              }
            }
          }
          else if (retvalue.CpInput == ConnectionPoint.CP2)
          {
            // P entry in the AB_A half with KreuzungAB_A_Stellung2; on a conflict the CD_B half is
            // widened as the other half.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungAB_A);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "AB_A") && !this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "AB_A", fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
              int indexId = Form1.m_estwRoot.FindWeiche(retvalue.UniqueId.ID);
              ESTWRootWeichengruppe firstId = Form1.m_estwRoot.AllWeichengruppen[indexId];
              if (firstId.DriveCount == 2.ToString())
              {
                bFlankenschutzObjektGefunden = true;
              }
              else
              {
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
            }
            else
            {
              IFlankenschutz existingElement = (IFlankenschutz)(m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]);
              if ((existingElement != null) && (existingElement.RequiredState == fs.RequiredState))
              {
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
              else
              {
                bool bPlus = ((m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"] != null) && (((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString())) || (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "undef"] != null);
                if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"] != null)
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).Belegtpruefung = true;
                }
                if (m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "CD_B"))
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).Belegtpruefung = true;
                }




                if (SearchresultsContainsMultiple(retvalue.UniqueId.ID))
                {
                  SearchresultsRemoveMultiple(retvalue.UniqueId.ID);
                }

                if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
                {
                  this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "undef", fs);
                  fs.RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  fs.Belegtpruefung = true;

                }

                if (bPlus == false)
                {
                  bZeitabweichendeSuche = true;
                  arrNextSchritt = GetNextSearchResults(retvalue, true);
                }
              }
            }
          }
          else if (retvalue.CpInput == ConnectionPoint.CP3)
          {
            // L entry in the AB_A half with KreuzungAB_A_Stellung3, handled like the P entry.
            IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
              SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3, false,
              FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.KreuzungAB_A);

            if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "AB_A") && !this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
            {
              this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "AB_A", fs);
              this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
              this.m_tsIFlankenschutz.Add(fs);
              m_currentSearchresultFlankenschutz.Add(fs);
              int indexId = Form1.m_estwRoot.FindWeiche(retvalue.UniqueId.ID);
              ESTWRootWeichengruppe firstId = Form1.m_estwRoot.AllWeichengruppen[indexId];
              if (firstId.DriveCount == 2.ToString())
              {
                bFlankenschutzObjektGefunden = true;
              }
              else
              {
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
            }
            else
            {
              IFlankenschutz existingElement = (IFlankenschutz)(m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]);
              if ((existingElement != null) && (existingElement.RequiredState == fs.RequiredState))
              {
                arrNextSchritt = GetNextSearchResults(retvalue, true);
              }
              else
              {
                bool bPlus = ((m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"] != null) && (((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).RequiredState == ESTWRootWeichengruppeVorzugslage.undef.ToString())) || (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "undef"] != null);
                if (m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"] != null)
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "AB_A"]).Belegtpruefung = true;
                }
                if (m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "CD_B"))
                {
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[retvalue.UniqueId.ID + "CD_B"]).Belegtpruefung = true;
                }




                if (SearchresultsContainsMultiple(retvalue.UniqueId.ID))
                {
                  SearchresultsRemoveMultiple(retvalue.UniqueId.ID);
                }

                if (!this.m_EigenzwieschutzweichenErkennung.ContainsKey(retvalue.UniqueId.ID + "undef"))
                {
                  this.m_EigenzwieschutzweichenErkennung.Add(retvalue.UniqueId.ID + "undef", fs);
                  fs.RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                  fs.Belegtpruefung = true;

                }

                if (bPlus == false)
                {
                  bZeitabweichendeSuche = true;
                  arrNextSchritt = GetNextSearchResults(retvalue, true);
                }
              }
            }
          }
        }
        else if (IsCondition7(retvalue))
        {
          // A Drehscheibe or Schiebebuehne ends the branch with a note and no entry.
          bNatuerlichesEndeErreicht = true;
          object currentElement = Form1.m_estwRoot.GetObjFRomId(retvalue.UniqueId.ID);
          string stellbefehlId = "";
          if (currentElement is IUniqueStellbefehl)
          {
            stellbefehlId = ((IUniqueStellbefehl)currentElement).Stellbefehl;
          }
          InsertListBoxFehler("Schiebebühne oder Drehscheibe [" + retvalue.UniqueId.ID + "] " + stellbefehlId + " gefunden. Suche wird auf diesem Strang abgebrochen.");
          arrNextSchritt = null;
        }
        else if (IsCondition8(retvalue))
        {
          // Echter Flanekschutz gefunden
          bFlankenschutzObjektGefunden = true;
          // This entry is not recorded in m_EigenzwieschutzweichenErkennung, so each arrival at
          // the group adds another one; the found flag closes the result and ends the branch.
          IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
            SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.undef, false,
            FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.Antrieb1);
          this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
          this.m_tsIFlankenschutz.Add(fs);
          m_currentSearchresultFlankenschutz.Add(fs);
        }
        else if (IsCondition9(retvalue))
        {
          // One of the five listed route group types, or a Prellbockgruppe, entered at N ends the
          // branch with a note and no entry.
          object currentElement = Form1.m_estwRoot.GetObjFRomId(retvalue.UniqueId.ID);
          string stellbefehlId = "";
          if (currentElement is IUniqueStellbefehl)
          {
            stellbefehlId = ((IUniqueStellbefehl)currentElement).Stellbefehl;
          }
          bNatuerlichesEndeErreicht = true;
          InsertListBoxFehler("Start/Zielpunkt [" + retvalue.UniqueId.ID + "] " + stellbefehlId + " in Suchrichtung ohne vorherige Gleisgruppe oder Signal in Gegenrichtung gefunden. Suche wird auf diesem Strang abgebrochen.");
          arrNextSchritt = null;
        }
        else if (IsCondition10(retvalue))
        {
          // A Gleisgruppe gets an entry with position undef and the sixth argument true on every
          // arrival, with no duplicate check, and the search goes on past it with the exit-based
          // successors.
          IFlankenschutz fs = FahrstrWizard.CreateFlankenschutz(retvalue.UniqueId, null, m_currentFahrwegWeichenId,
            SignalSign.HP_0, ESTWRootWeichengruppeVorzugslage.undef, true,
            FahrstrWizard.GetGesamtfunktion(), Erlaubnistyp.inRichtung1, Weichenantriebtyp.Antrieb1);
          this.m_taWeichengruppenIDs.Add(m_currentFahrwegWeichenId);
          this.m_tsIFlankenschutz.Add(fs);
          m_currentSearchresultFlankenschutz.Add(fs);
        }

        // Nothing is left anywhere: no successors, an empty stack and no other end reason. The
        // note names the element and its exit point, and flankenschutzSucheBeendet stops the loop
        // in DoWork.
        if (arrNextSchritt == null && m_pendingSearches.Count == 0 && bNatuerlichesEndeZielbereich == false &&
          bFlankenschutzObjektGefunden == false && bNatuerlichesEndeErreicht == false && bMitAnmeldeüberwachung == false)
        {
          flankenschutzSucheBeendet = true;
          object currentElement = Form1.m_estwRoot.GetObjFRomId(retvalue.UniqueId.ID);
          string stellbefehlId = "";
          if (currentElement is IUniqueStellbefehl)
          {
            stellbefehlId = ((IUniqueStellbefehl)currentElement).Stellbefehl;
          }
          InsertListBoxFehler("Am Objekt [" + retvalue.UniqueId.ID + "] " + stellbefehlId + " kein Flankenschutzobjekt gefunden an ConnectionPoint " + retvalue.CpOutput);
        }
        // Successors are pushed only when the branch neither closed with an object nor ended.
        if (bFlankenschutzObjektGefunden == false && bNatuerlichesEndeErreicht == false)
        {
          if (arrNextSchritt != null && arrNextSchritt.Length > 0)
          {
            List<string> processedElements = new List<string>();
            // Successors are pushed back to front so the first one is popped first. The key is ID
            // + input + output. A successor is pushed when its key is new, during a forced
            // re-search, or when its bare ID is in m_EigenzwieschutzweichenErkennung;
            // Kreuzungsweiche keys carry a suffix and so never match here.
            for (int i = arrNextSchritt.Length - 1; i >= 0; i--)
            {
              if ((m_fwElementVerarbeitet.Contains(arrNextSchritt[i].UniqueId.ID + arrNextSchritt[i].CpInput + arrNextSchritt[i].CpOutput) == false) ||
                bZeitabweichendeSuche == true || m_EigenzwieschutzweichenErkennung.ContainsKey(arrNextSchritt[i].UniqueId.ID) == true)
              {
                // A forced re-search records no keys, so these successors still count as new for a
                // later normal visit.
                if (bZeitabweichendeSuche == false)
                {
                  m_fwElementVerarbeitet.Add(arrNextSchritt[i].UniqueId.ID + arrNextSchritt[i].CpInput + arrNextSchritt[i].CpOutput);
                }

                m_pendingSearches.Push(arrNextSchritt[i]);
                processedElements.Add(arrNextSchritt[i].UniqueId.ID);
              }
              else if (processedElements.Contains(arrNextSchritt[i].UniqueId.ID) == true)
              {
                m_pendingSearches.Push(arrNextSchritt[i]);
              }
            }
          }
          else
          {
            // No successors remain on this branch. Unless the whole search has already been
            // reported over or a signal chain was recorded, a note is written and the branch ends.
            if (flankenschutzSucheBeendet == false)
            {
              if (bMitAnmeldeüberwachung == false)
              {
                object currentElement = Form1.m_estwRoot.GetObjFRomId(retvalue.UniqueId.ID);
                string stellbefehlId = "";
                if (currentElement is IUniqueStellbefehl)
                {
                  stellbefehlId = ((IUniqueStellbefehl)currentElement).Stellbefehl;
                }
                InsertListBoxFehler("Am Objekt [" + retvalue.UniqueId.ID + "] " + stellbefehlId + " kein Flankenschutzobjekt gefunden an ConnectionPoint " + retvalue.CpOutput);
                bNatuerlichesEndeErreicht = true;
              }
            }
          }
        }

        // A Prellbockgruppe always ends the branch, whatever the conditions decided. The
        // exit-based overload has no case for it, so no successors were pushed for it.
        if (retvalue.UniqueId is ESTWRootPrellbockgruppe)
        {
          // Natürliches Ende erreicht, da talseitiger Prellbock
          bNatuerlichesEndeErreicht = true;
        }

      }
      return retvalue;
    }

    /// <summary>
    /// Counts closed results whose first entry has this element as Value; true from two matches on.
    /// </summary>
    private bool SearchresultsContainsMultiple(string id)
    {
      bool retvalue = false;
      int c = 0;
      int len = m_Searchresults.Count;
        for (int i = 0; i < len; i++)
        {
        SearchresultFlankenschutz sfs = (SearchresultFlankenschutz)m_Searchresults[i];
        if (sfs[0].Value == id) c++;
        }
        if (c > 1) retvalue = true;

      return retvalue;
    }

    /// <summary>
    /// Removes all but the first matching result. Indices are gathered in ascending order and
    /// removed from the back, so earlier indices stay valid, and the loop stops before the first
    /// match. Example: matches at 2, 5 and 9 remove 9, then 5, and keep 2.
    /// </summary>
    private void SearchresultsRemoveMultiple(string id)
    {
      List<int> removeList = new List<int>();
      int len = m_Searchresults.Count;
      for (int i = 0; i < len; i++)
      {
        SearchresultFlankenschutz sfs = (SearchresultFlankenschutz)m_Searchresults[i];
        if (sfs[0].Value == id)
        {
          removeList.Add(i);
        }
      }
      for (int i = removeList.Count - 1; i > 0; i--)
      {
        m_Searchresults.RemoveAt(removeList[i]);
      }
    }


    /// <summary>
    /// ermittle den geforderten Flankenschutzsignalbegriff am Signal Signal
    /// </summary>
    /// <param name="uniqueId">Signalgruppe, die geprüft werden soll</param>
    /// <returns>geforderter Signalbegriff</returns>
    private SignalSign CalculateRequiredSignalbegriff(IUniqueID uniqueId)
    {
      // HP_0 unless the element is a signal group.
      SignalSign requiredSignalbegriff = SignalSign.HP_0;
      if (uniqueId is ESTWRootSignalgruppe)
      {
        // ermittle den geforderter Haltbegriff am Signal
        ESTWRootSignalgruppe signal = (ESTWRootSignalgruppe)uniqueId;
        // haltStates needs at least one entry that names a SignalSign member; otherwise
        // the index access or Enum.Parse throws.
        string[] haltStates = signal.GetHaltStates();
        // Only the first halt state that GetHaltStates returns is used.
        requiredSignalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), haltStates[0]);
      }
      return requiredSignalbegriff;

    }

    /// <summary>
    /// Collects the first signal group of a route or line group entered at P, followed by each
    /// group reached through NextSignalGruppe. The walk stops at a missing reference, one that is
    /// not a SignalGruppeREF or has an empty name, or one that resolves to null; the chain has to
    /// end that way for the loop to stop. Returns null when nothing was collected.
    /// </summary>
    private IUniqueID[] GetSignalspur(PendigSearch currentPs)
    {
      List<ESTWRootSignalgruppe> result = new List<ESTWRootSignalgruppe>();
      if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fs = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
        // Only the five route group types entered at P are walked, the same test that IsCondition1
        // makes.
        if ((fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart))
        {
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            // Die erste Signalgruppe ist automatisch die natürliche Schutzbereichsgrenze
            if (fs.FirstSignalgruppe != null)
            {
              if(fs.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF &&
                fs.FirstSignalgruppe.Item != null && !string.IsNullOrEmpty((string)fs.FirstSignalgruppe.Item))
              {
                ESTWRootSignalgruppe signal = 
                  (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId(
                  (string)fs.FirstSignalgruppe.Item);
                result.Add(signal);

                // jetzt gehts ab in die Liste der natürlichen Flankenschutzobjekte
                NextSignalGruppeType actualNext = signal.NextSignalGruppe;
                do
                {
                  if (actualNext != null)
                  {
                    if (actualNext.ItemElementName == ItemChoiceType1.SignalGruppeREF
                      && actualNext.Item != null && !string.IsNullOrEmpty((string)actualNext.Item))
                    {
                      signal = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId(
                        (string)actualNext.Item);
                      if (signal != null)
                      {
                        result.Add(signal);
                        actualNext = signal.NextSignalGruppe;
                      }
                    }
                    else signal = null;
                  }
                  else signal = null;
                }
                while (signal != null);
              }
            }
          }
        }
      }
      else if (currentPs.UniqueId is ESTWRootStreckengruppe)
      {
        ESTWRootStreckengruppe sg = (ESTWRootStreckengruppe)currentPs.UniqueId;
        // For line groups only the two Zugstrassengruppe types qualify, again when entered at P.
        if ((sg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe) || (sg.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe))
        {
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            // Die erste Signalgruppe ist automatisch die natürliche Schutzbereichsgrenze
            if (sg.FirstSignalgruppe != null)
            {
              if (sg.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF &&
                sg.FirstSignalgruppe.Item != null && !string.IsNullOrEmpty((string)sg.FirstSignalgruppe.Item))
              {
                 ESTWRootSignalgruppe signal = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId(
                  (string)sg.FirstSignalgruppe.Item);
                result.Add(signal);

                // jetzt gehts ab in die Liste der natürlichen Flankenschutzobjekte
                NextSignalGruppeType actualNext = signal.NextSignalGruppe;
                do
                {
                  if (actualNext != null)
                  {
                    if (actualNext.ItemElementName == ItemChoiceType1.SignalGruppeREF
                      && actualNext.Item != null && !string.IsNullOrEmpty((string)actualNext.Item))
                    {
                      signal = (ESTWRootSignalgruppe) Form1.m_estwRoot.GetObjFRomId(
                        (string)actualNext.Item);
                      if (signal != null)
                      {
                        result.Add(signal);
                        actualNext = signal.NextSignalGruppe;
                      }
                    }
                    else signal = null;
                  }
                  else signal = null;
                }
                while (signal != null);
              }
            }
          }
        }
      }

      if (result.Count == 0)
      {
        return null;
      }
      else
      {
        IUniqueID[] retvalue = result.ToArray();
        return retvalue;
      }
    }

    /// <summary>
    /// Required switch position from the entry leg. For a Weiche built as Item3rechtsoben or
    /// Item3rechtsunten, P gives Rechtslage and L gives Linkslage; any other Einbaurichtung swaps them.
    /// For a Dreiwegeweiche, P gives Rechtslage and L or R gives Mittellage. A Gleissperre always gives GS_aufgelegt, and
    /// anything else stays undef. The cast needs a switch group, which IsCondition3
    /// guarantees.
    /// </summary>
    private ESTWRootWeichengruppeVorzugslage CalculateRequiredWeichenlage(PendigSearch currentPs)
    {
      ESTWRootWeichengruppeVorzugslage retvalue = ESTWRootWeichengruppeVorzugslage.undef;
      ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)currentPs.UniqueId;
      if (wg.Type == ESTWRootWeichengruppeType.Weiche)
      {
        // Example: a Weiche with Einbaurichtung Item3rechtsunten entered at CP2 needs Rechtslage;
        // the same Weiche with any other Einbaurichtung entered at CP2 needs Linkslage.
        if (wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben ||
          wg.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
        {
          if ((currentPs.CpInput == ConnectionPoint.CP2))
          {
            retvalue = ESTWRootWeichengruppeVorzugslage.Rechtslage;
          }
          else if ((currentPs.CpInput == ConnectionPoint.CP3))
          {
            retvalue = ESTWRootWeichengruppeVorzugslage.Linkslage;
          }
        }
        else
        {
          if ((currentPs.CpInput == ConnectionPoint.CP2))
          {
            retvalue = ESTWRootWeichengruppeVorzugslage.Linkslage;
          }
          else if ((currentPs.CpInput == ConnectionPoint.CP3))
          {
            retvalue = ESTWRootWeichengruppeVorzugslage.Rechtslage;
          }
        }
      }
      else if (wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
      {
        if ((currentPs.CpInput == ConnectionPoint.CP2))
        {
          retvalue = ESTWRootWeichengruppeVorzugslage.Rechtslage;
        }
        else if ((currentPs.CpInput == ConnectionPoint.CP3))
        {
          retvalue = ESTWRootWeichengruppeVorzugslage.Mittellage;
        }
        else if ((currentPs.CpInput == ConnectionPoint.CP4))
        {
          retvalue = ESTWRootWeichengruppeVorzugslage.Mittellage;
        }
      }
      else if (wg.Type == ESTWRootWeichengruppeType.Gleissperre)
      {
        // Plus-oder Minuslage bei Sonderweichen
        retvalue = ESTWRootWeichengruppeVorzugslage.GS_aufgelegt;
      }

      return retvalue;
    }

    /// <summary>
    /// True when the step's element is a route switch with branch pairs from this run. The
    /// Hashtable indexer gives null for an unknown key, so other elements simply yield false.
    /// </summary>
    private bool IsFahrwegelement(PendigSearch currentPs)
    {
      if (m_FahrwegWeichengruppenUniqueIDs[currentPs.UniqueId.ID] != null)
      {
        return true;
      }
      return false;
    }
    /// <summary>
    /// Holds for a route group of one of the five listed types, or a Strecke_ZBZugstrassengruppe or
    /// Strecke_SBZugstrassengruppe, entered at P with a first signal group given by a non-empty name.
    /// </summary>
    private bool IsCondition1(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fs = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
        if ((fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart))
        {
          // Entry at P with a named first signal group reference; a missing or empty name sends
          // the step on to IsCondition2.
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            // Die erste Signalgruppe ist automatisch die natürliche Schutzbereichsgrenze
            if (fs.FirstSignalgruppe != null)
            {
              if(fs.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF &&
                fs.FirstSignalgruppe.Item != null && !string.IsNullOrEmpty((string)fs.FirstSignalgruppe.Item))
              {
                return true;
              }
            }
          }
        }
      }
      else if (currentPs.UniqueId is ESTWRootStreckengruppe)
      {
        ESTWRootStreckengruppe sg = (ESTWRootStreckengruppe)currentPs.UniqueId;
        if ((sg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe) || (sg.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe))
        {
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            // Die erste Signalgruppe ist automatisch die natürliche Schutzbereichsgrenze
            if (sg.FirstSignalgruppe != null)
            {
              if (sg.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF &&
                sg.FirstSignalgruppe.Item != null && !string.IsNullOrEmpty((string)sg.FirstSignalgruppe.Item))
              {
                return true;
              }
            }
          }
        }
      }

      return false;
    }

    /// <summary>
    /// Same groups and entry leg as IsCondition1 but without the signal group check;
    /// Flankenschutzsuche asks it only after IsCondition1 has failed.
    /// </summary>
    private bool IsCondition2(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fs = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
        if ((fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart))
        {
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            return true;
          }
        }
      }
      else if (currentPs.UniqueId is ESTWRootStreckengruppe)
      {
        ESTWRootStreckengruppe sg = (ESTWRootStreckengruppe)currentPs.UniqueId;
        if ((sg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe) || (sg.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe))
        {
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            return true;
          }
        }
      }

      return false;
    }

    private bool IsCondition3(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)currentPs.UniqueId;
        // A Weiche or Dreiwegeweiche entered at any leg but N, or a Gleissperre entered at any
        // leg.
        if (((wg.Type == ESTWRootWeichengruppeType.Weiche ||
          wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche) &&
          currentPs.CpInput != ConnectionPoint.CP1) ||
          (wg.Type == ESTWRootWeichengruppeType.Gleissperre))
        {
          return true;
        }
      }

      return false;
    }

    private bool IsCondition4(PendigSearch currentPs)
    {

      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)currentPs.UniqueId;
        // The N counterpart of IsCondition3; a Gleissperre never gets here.
        if ((wg.Type == ESTWRootWeichengruppeType.Weiche ||
          wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche) &&
          currentPs.CpInput == ConnectionPoint.CP1)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Any Kreuzung off the route, entered at any leg.
    /// </summary>
    private bool IsCondition5(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)currentPs.UniqueId;
        if (wg.Type == ESTWRootWeichengruppeType.Kreuzung)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// Any Kreuzungsweiche off the route, entered at any leg; Flankenschutzsuche tracks its two
    /// halves under separate keys.
    /// </summary>
    private bool IsCondition6(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)currentPs.UniqueId;
        if (wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// A Drehscheibe or Schiebebuehne off the route, entered at any leg.
    /// </summary>
    private bool IsCondition7(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }
      if (currentPs.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)currentPs.UniqueId;
        if (wg.Type == ESTWRootWeichengruppeType.Drehscheibe || wg.Type == ESTWRootWeichengruppeType.Schiebebuehne)
        {
          return true;
        }
      }

      return false;
    }

    private bool IsCondition8(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fs = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
        // Only a Stellwerksuebergang entered at N counts as genuine flank protection.
        if (fs.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
        {
          if(currentPs.CpInput == ConnectionPoint.CP1)
          {
            return true;
          }
        }
      }

      return false;
    }

    /// <summary>
    /// The same five route group types as IsCondition1, or a Prellbockgruppe, entered at N.
    /// </summary>
    private bool IsCondition9(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }

      if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fs = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
        if ((fs.Type == ESTWRootFahrstrassengruppeType.Zugstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz) ||
          (fs.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart))
        {
          if (currentPs.CpInput == ConnectionPoint.CP1)
          {
            return true;
          }
        }
      }
      else if(currentPs.UniqueId is ESTWRootPrellbockgruppe)
      {
        if(currentPs.CpInput == ConnectionPoint.CP1)
        {
          return true;
        }
      }


      return false;
    }

    /// <summary>
    /// m_FahrwegWeichengruppenUniqueIDs holds only switch groups, so this holds for any Gleisgruppe
    /// whose ID is not listed there.
    /// </summary>
    private bool IsCondition10(PendigSearch currentPs)
    {
      // ein Element, dass zum eingegebenen Fahrweg gehört, wird hier übergangen
      if (IsFahrwegelement(currentPs))
      {
        return false;
      }
      else if (currentPs.UniqueId is ESTWRootGleisgruppe)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Successors by entry point (CpInput), continuing through the switch to the far side; the
    /// one-argument overload goes by exit point. The bool only selects this overload. N leads to
    /// NextGruppe2 and NextGruppe3, plus NextGruppe4 for a Dreiwegeweiche. P and L lead to
    /// NextGruppe1, plus NextGruppe4 for crossings. R leads to NextGruppe1 for a Dreiwegeweiche and
    /// to NextGruppe2 otherwise, plus NextGruppe3 for crossings. Returns null when nothing is found
    /// or the element is not a switch group.
    /// </summary>
    private PendigSearch[] GetNextSearchResults(PendigSearch ps, bool bdummy)
    {
      List<PendigSearch> retvalue = new List<PendigSearch>();
      if (ps.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)ps.UniqueId;
        if (ps.CpInput == ConnectionPoint.CP1)
        {
          INextGruppe ng = wg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
          ng = wg.NextGruppe3;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
          // Example: a Dreiwegeweiche entered at N fans out to up to three successor groups, one
          // per far leg.
          if (wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
          {
            ng = wg.NextGruppe4;
            if (ng != null)
            {
              NextGrp(ng, retvalue, ng.VerbindungMit);
            }
          }
        }
        else if (ps.CpInput == ConnectionPoint.CP2)
        {
          INextGruppe ng = wg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
          if ((wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) ||
          (wg.Type == ESTWRootWeichengruppeType.Kreuzung))
          {
            ng = wg.NextGruppe4;
            if (ng != null)
            {
              NextGrp(ng, retvalue, ng.VerbindungMit);
            }
          }
        }
        else if (ps.CpInput == ConnectionPoint.CP3)
        {
          INextGruppe ng = wg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
          if ((wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) ||
          (wg.Type == ESTWRootWeichengruppeType.Kreuzung))
          {
            ng = wg.NextGruppe4;
            if (ng != null)
            {
              NextGrp(ng, retvalue, ng.VerbindungMit);
            }
          }
        }
        else if (ps.CpInput == ConnectionPoint.CP4)
        {
          if (wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
          {
            INextGruppe ng = wg.NextGruppe1;
            if (ng != null)
            {
              NextGrp(ng, retvalue, ng.VerbindungMit);
            }
          }
          else
          {
            INextGruppe ng = wg.NextGruppe2;
            if (ng != null)
            {
              NextGrp(ng, retvalue, ng.VerbindungMit);
            }
          }
          if ((wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) ||
          (wg.Type == ESTWRootWeichengruppeType.Kreuzung))
          {
            INextGruppe ng = wg.NextGruppe3;
            if (ng != null)
            {
              NextGrp(ng, retvalue, ng.VerbindungMit);
            }
          }
        }
      }

      // Null rather than an empty array, which the callers test for.
      if (retvalue.Count == 0) return null;
      else                     return retvalue.ToArray();
    }

    /// <summary>
    /// Successors by exit point. For most element types N maps to NextGruppe1 and P to NextGruppe2.
    /// Switch groups also map L to NextGruppe3, R to NextGruppe4, and the pairings CP5 to
    /// CP48, in order, to NextGruppe5 to NextGruppe48; for example, CP8 gives
    /// NextGruppe8. A Bahnuebergangsgruppe also maps L and R to NextGruppe3 and NextGruppe4. Other
    /// element types and unmatched exits give null.
    /// </summary>
    private PendigSearch[] GetNextSearchResults(PendigSearch ps)
    {
      List<PendigSearch> retvalue = new List<PendigSearch>();
      // Route groups only map N and P here, so a step that leaves one at any other point yields
      // null.
      if (ps.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fs = (ESTWRootFahrstrassengruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = fs.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = fs.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootWeichengruppe)
      {
        // For a switch group, the exit point selects the NextGruppe property with the same number.
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = wg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = wg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP3)
        {
          INextGruppe ng = wg.NextGruppe3;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP4)
        {
          INextGruppe ng = wg.NextGruppe4;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP5)
        {
          INextGruppe ng = wg.NextGruppe5;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP6)
        {
          INextGruppe ng = wg.NextGruppe6;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP7)
        {
          INextGruppe ng = wg.NextGruppe7;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP8)
        {
          INextGruppe ng = wg.NextGruppe8;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP9)
        {
          INextGruppe ng = wg.NextGruppe9;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP10)
        {
          INextGruppe ng = wg.NextGruppe10;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP11)
        {
          INextGruppe ng = wg.NextGruppe11;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP12)
        {
          INextGruppe ng = wg.NextGruppe12;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP13)
        {
          INextGruppe ng = wg.NextGruppe13;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP14)
        {
          INextGruppe ng = wg.NextGruppe14;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP15)
        {
          INextGruppe ng = wg.NextGruppe15;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP16)
        {
          INextGruppe ng = wg.NextGruppe16;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP17)
        {
          INextGruppe ng = wg.NextGruppe17;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP18)
        {
          INextGruppe ng = wg.NextGruppe18;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP19)
        {
          INextGruppe ng = wg.NextGruppe19;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP20)
        {
          INextGruppe ng = wg.NextGruppe20;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP21)
        {
          INextGruppe ng = wg.NextGruppe21;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP22)
        {
          INextGruppe ng = wg.NextGruppe22;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP23)
        {
          INextGruppe ng = wg.NextGruppe23;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP24)
        {
          INextGruppe ng = wg.NextGruppe24;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP25)
        {
          INextGruppe ng = wg.NextGruppe25;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP26)
        {
          INextGruppe ng = wg.NextGruppe26;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP27)
        {
          INextGruppe ng = wg.NextGruppe27;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP28)
        {
          INextGruppe ng = wg.NextGruppe28;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP29)
        {
          INextGruppe ng = wg.NextGruppe29;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP30)
        {
          INextGruppe ng = wg.NextGruppe30;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP31)
        {
          INextGruppe ng = wg.NextGruppe31;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP32)
        {
          INextGruppe ng = wg.NextGruppe32;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP33)
        {
          INextGruppe ng = wg.NextGruppe33;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP34)
        {
          INextGruppe ng = wg.NextGruppe34;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP35)
        {
          INextGruppe ng = wg.NextGruppe35;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP36)
        {
          INextGruppe ng = wg.NextGruppe36;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP37)
        {
          INextGruppe ng = wg.NextGruppe37;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP38)
        {
          INextGruppe ng = wg.NextGruppe38;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP39)
        {
          INextGruppe ng = wg.NextGruppe39;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP40)
        {
          INextGruppe ng = wg.NextGruppe40;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP41)
        {
          INextGruppe ng = wg.NextGruppe41;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP42)
        {
          INextGruppe ng = wg.NextGruppe42;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP43)
        {
          INextGruppe ng = wg.NextGruppe43;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP44)
        {
          INextGruppe ng = wg.NextGruppe44;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP45)
        {
          INextGruppe ng = wg.NextGruppe45;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP46)
        {
          INextGruppe ng = wg.NextGruppe46;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP47)
        {
          INextGruppe ng = wg.NextGruppe47;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP48)
        {
          INextGruppe ng = wg.NextGruppe48;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootGleisgruppe)
      {
        ESTWRootGleisgruppe gg = (ESTWRootGleisgruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = gg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = gg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootBahnuebergangsgruppe)
      {
        ESTWRootBahnuebergangsgruppe bue = (ESTWRootBahnuebergangsgruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = bue.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = bue.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP3)
        {
          INextGruppe ng = bue.NextGruppe3;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP4)
        {
          INextGruppe ng = bue.NextGruppe4;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootGleiskontakt)
      {
        ESTWRootGleiskontakt gk = (ESTWRootGleiskontakt)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = gk.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = gk.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootRichtungswechselgruppe)
      {
        ESTWRootRichtungswechselgruppe rwg = (ESTWRootRichtungswechselgruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = rwg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = rwg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootSchaltmittel)
      {
        ESTWRootSchaltmittel swm = (ESTWRootSchaltmittel)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = swm.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = swm.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootStreckengruppe)
      {
        ESTWRootStreckengruppe sg = (ESTWRootStreckengruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = sg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = sg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retvalue, ng.VerbindungMit);
          }
        }
      }

      if (retvalue.Count == 0) return null;
      else                     return retvalue.ToArray();
    }

    /// <summary>
    /// Turns one neighbour reference into search steps and appends them to retvalue. An empty
    /// reference and an ESTWwechsel reference add nothing.
    /// </summary>
    private void NextGrp(INextGruppe ng, List<PendigSearch> retvalue, ConnectionPoint cpNextInput)
    {
      if (string.IsNullOrEmpty(ng.Item) == false && ng.ItemElementName != ItemChoiceType.ESTWwechsel)
      {
        IUniqueID nextUniqueID = (IUniqueID) Form1.m_estwRoot.GetObjFRomId(ng.Item);

        // GetNextCPs gives the connection points of the next group that belong to the point it is
        // joined at. Each defined point becomes a step paired with cpNextInput, which every caller
        // takes from ng.VerbindungMit.
        ConnectionPoint[] actualCps = FahrwegsuchePage7.GetNextCPs(nextUniqueID, ng.VerbindungMit);
        if (actualCps != null)
        {
          int len = actualCps.Length;
          for (int i = 0; i < len; i++)
          {
            if (actualCps[i] != ConnectionPoint.CP_Undefined)
            {
              retvalue.Add(new PendigSearch(nextUniqueID, actualCps[i], cpNextInput));
            }
          }
        }
        else if (nextUniqueID is ESTWRootPrellbockgruppe)
        {
          // A Prellbockgruppe for which GetNextCPs gives null still becomes a step with both
          // points CP1, so IsCondition9 and the buffer-stop end in Flankenschutzsuche can handle
          // it.
          retvalue.Add(new PendigSearch(nextUniqueID, ConnectionPoint.CP1, ConnectionPoint.CP1));
        }
      }
    }

    /// <summary>
    /// Pairs of connection points at which flank searches start from a route switch, chosen by its
    /// direction of use. For example, a Weiche used Item1nach2 or Item2nach1 gives one pair (N, L).
    /// A Dreiwegeweiche gives two pairs, and a Kreuzung or Kreuzungsweiche gives two
    /// mirrored pairs. Returns null when the direction matches none of the listed cases.
    /// </summary>
    private CpStorage[] GetAbzweigpunkte(IFahrwegelement fwElement)
    {
      List<CpStorage> retvalue = new List<CpStorage>();
      string fwID = fwElement.Value;
      IUniqueID uniqueElement = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(fwID);
      if (uniqueElement is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)uniqueElement;
        string richtung = fwElement.VerwendungsrichtungProperty;
        // The direction text is parsed as an Einbaurichtung value; a text that names no member
        // makes Enum.Parse throw, which ends DoWork with an error shown by RunWorkerCompleted.
        ESTWRootPrellbockgruppeEinbaurichtung einbau = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), richtung);

        if (wg.Type == ESTWRootWeichengruppeType.Weiche)
        {
          if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 || 
            einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
          }
          else if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3 ||
            einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
          }
        }
        else if (wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
        {
          if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 || 
            einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP4));
          }
          else if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3 || 
            einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP4));
          }
          else if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach4 || 
            einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach1)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
          }
        }
        else if (wg.Type == ESTWRootWeichengruppeType.Kreuzung || wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
        {
          if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 || einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
          {
            // Example: a Kreuzung used Item1nach2 starts searches with the pairs (CP4, CP3) and
            // (CP3, CP4), one for each side leg.
            retvalue.Add(new CpStorage(ConnectionPoint.CP4, ConnectionPoint.CP3));
            retvalue.Add(new CpStorage(ConnectionPoint.CP3, ConnectionPoint.CP4));
          }
          else if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3 || einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP2, ConnectionPoint.CP4));
            retvalue.Add(new CpStorage(ConnectionPoint.CP4, ConnectionPoint.CP2));
          }
          else if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach4 || einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach2)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
            retvalue.Add(new CpStorage(ConnectionPoint.CP3, ConnectionPoint.CP1));
          }
          else if (einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4 || einbau == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3)
          {
            retvalue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
            retvalue.Add(new CpStorage(ConnectionPoint.CP2, ConnectionPoint.CP1));
          }
        }
        if (retvalue.Count == 0)
        {
          return null;
        }
        else
        {
          return retvalue.ToArray();
        }
      }
      else
      {
        // GetFahrwegWeichen only passes elements that cast to switch groups, so DoWork does not
        // reach this throw.
        throw new ArgumentException("unique_id is NOT ESTWRootWeichengruppe", "fwElement");
      }
    }

    private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
    {
      // Runs on the UI thread. The item is added checked, so every found result starts out
      // selected.
      checkedListBoxFlankenschutz.Items.Add(e.UserState.ToString(), true);
    }

    private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Restores the start button and hides the progress bar in every case.
      m_bRunning = false;
      buttonStart.Text = "Aktualisiere Flankenschutz Suche";
      progressBar.Visible = false;

      // When DoWork threw, e.Result must not be read, since RunWorkerCompletedEventArgs.Result
      // rethrows the error; the method returns after showing it.
      if (e.Error != null)
      {
        MessageBox.Show(this, e.Error.ToString(), "Fataler Fehler");
        return;
      }
      if ((string)e.Result == "OK")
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



    /// <summary>
    /// Starts a search, or stops the running one when the button reads Stop. Starting clears the
    /// notes, the list and all search state before RunWorkerAsync.
    /// </summary>
    private void buttonStart_Click(object sender, EventArgs e)
    {
      if (m_bRunning == false)
      {
        // Covers a worker that is still busy: the click is then ignored and m_bRunning stays
        // false.
        if (backgroundWorker.IsBusy)
        {
          return;
        }
        listBoxFehler.Items.Clear();
        m_Searchresults.Clear();
        m_bRunning = true;
        buttonStart.Text = "Stop";
        progressBar.Visible = true;
        checkedListBoxFlankenschutz.Items.Clear();
        m_Searchresults.Clear();
        m_SavedSelection = null;
        m_CurrentSelectionList = null;
        m_StoredHashcode = 0;
        m_pendingSearches.Clear();
        m_fwElementVerarbeitet.Clear();
        m_currentSearchresultFlankenschutz = null;
        m_FahrwegWeichengruppenUniqueIDs.Clear();
        m_taWeichengruppenIDs.Clear();
        m_tsIFlankenschutz.Clear();
        m_currentFahrwegWeichenId = null;
        m_EigenzwieschutzweichenErkennung.Clear();
        // ResetContents clears m_bValuesStored, so a later Next does not ask before discarding
        // input.
        ResetContents();
        // DoWork runs on a thread-pool thread; its results arrive through ProgressChanged, and
        // RunWorkerCompleted resets the button.
        backgroundWorker.RunWorkerAsync();
      }
      else
      {
        m_bRunning = false;
        // Blocks until the worker has finished, while still pumping UI messages.
        OnWizardCancel();
      }
    }

    /// <summary>
    /// Stops a running search before the wizard goes back; an error while stopping is shown and
    /// navigation continues.
    /// </summary>
    protected override string OnWizardBack()
    {
      try
      {
        OnWizardCancel();
      }
      catch (Exception exc)
      {
        MessageBox.Show(this, exc.ToString(), "Fataler Fehler");
      }
      return base.OnWizardBack();
    }

    /// <summary>
    /// Requests cancellation and waits until the worker has finished, returning at once when
    /// nothing runs. While waiting it pumps UI messages every 100 ms, because DoWork calls Invoke
    /// for notes and questions and needs the UI thread to serve them. StorePageContents,
    /// OnWizardBack and the Stop button call it as well.
    /// </summary>
    protected override void OnWizardCancel()
    {
      try
      {
        m_bRunning = false;
        backgroundWorker.CancelAsync();

        while (backgroundWorker.IsBusy)
        {
          Application.DoEvents();
          System.Threading.Thread.Sleep(100);
        }
      }
      catch (Exception exc)
      {
        MessageBox.Show(this, exc.ToString(), "Fataler Fehler");
      }
    }
    private delegate void InsertListBoxFehlerDelegate(string strText);

    /// <summary>
    /// Adds a note to listBoxFehler. Called from the worker thread, it re-calls itself through
    /// Invoke, which waits until the UI thread has added the line.
    /// </summary>
    private void InsertListBoxFehler(string strText)
    {
      if (InvokeRequired)
      {
        Invoke(
          new InsertListBoxFehlerDelegate(InsertListBoxFehler),
          new Object[] { strText });
      }
      else
      {
        listBoxFehler.Items.Add(strText);
      }
    }

    private delegate bool AskFlankenschutzAbbruchDelegate(string stellbefehlId);

    /// <summary>
    /// Asks on the UI thread whether the search ends at the element. The worker waits for the
    /// answer.
    /// </summary>
    private bool AskFlankenschutzAbbruch(string stellbefehlId)
    {
      // Invoke blocks the worker until the user has answered, and hands the answer back as a boxed
      // bool.
      if (InvokeRequired)
      {
        return (bool)Invoke(
          new AskFlankenschutzAbbruchDelegate(AskFlankenschutzAbbruch),
          new Object[] { stellbefehlId });
      }
      return MessageBox.Show(this, "Soll die Flankenschutzsuche am Element <"+stellbefehlId+
                  "> abgebrochen werden?", "Flankenschutz",
                  MessageBoxButtons.YesNo) == DialogResult.Yes;
    }

    private void checkedListBoxFlankenschutz_SelectedValueChanged(object sender, EventArgs e)
    {
      // Keeps m_CurrentSelectionList in step with the checked items; it becomes null when none are
      // checked.
      m_CurrentSelectionList = null;
      CheckedListBox.CheckedIndexCollection cic = checkedListBoxFlankenschutz.CheckedIndices;
      if (cic != null && cic.Count > 0)
      {
        m_CurrentSelectionList = new int[cic.Count];
        int len = cic.Count;
        for (int i = 0; i < len; i++)
        {
          m_CurrentSelectionList[i] = cic[i];
        }
      }
    }

    /// <summary>
    /// Collects route elements of the four Weichenelement classes whose switch group is a
    /// Kreuzung, Kreuzungsweiche, Dreiwegeweiche or Weiche; a Gleissperre, for
    /// instance, is left out. Returns null when none are found.
    /// </summary>
    private IFahrwegelement[] GetFahrwegWeichen()
    {
      List<IFahrwegelement> result = new List<IFahrwegelement>();
      if (FahrstrWizard.Fahrweg != null)
      {
        int len = FahrstrWizard.Fahrweg.Count;
        for (int i = 0; i < len; i++)
        {
          IFahrwegelement fw = FahrstrWizard.Fahrweg[i];
          // The four Weichenelement classes are handled alike, and each cast needs the Value to
          // resolve to a switch group. Route elements of other classes are not collected.
          if (fw is ESTWRootBlockabschnittWeichenelement)
          {
            ESTWRootBlockabschnittWeichenelement bwfw = (ESTWRootBlockabschnittWeichenelement)fw;
            ESTWRootWeichengruppe wgfw = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(bwfw.Value);
            if ((wgfw.Type == ESTWRootWeichengruppeType.Kreuzung) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Dreiwegeweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Weiche))
            {
              result.Add(fw);
            }
          }
          else if (fw is ESTWRootMittelweichenTeilFahrstrasseWeichenelement)
          {
            ESTWRootMittelweichenTeilFahrstrasseWeichenelement bwfw = (ESTWRootMittelweichenTeilFahrstrasseWeichenelement)fw;
            ESTWRootWeichengruppe wgfw = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(bwfw.Value);
            if ((wgfw.Type == ESTWRootWeichengruppeType.Kreuzung) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Dreiwegeweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Weiche))
            {
              result.Add(fw);
            }
          }
          else if (fw is ESTWRootRangierstrasseWeichenelement)
          {
            ESTWRootRangierstrasseWeichenelement bwfw = (ESTWRootRangierstrasseWeichenelement)fw;
            ESTWRootWeichengruppe wgfw = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(bwfw.Value);
            if ((wgfw.Type == ESTWRootWeichengruppeType.Kreuzung) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Dreiwegeweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Weiche))
            {
              result.Add(fw);
            }
          }
          else if (fw is ESTWRootZugstrasseWeichenelement)
          {
            ESTWRootZugstrasseWeichenelement bwfw = (ESTWRootZugstrasseWeichenelement)fw;
            ESTWRootWeichengruppe wgfw = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(bwfw.Value);
            if ((wgfw.Type == ESTWRootWeichengruppeType.Kreuzung) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Kreuzungsweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Dreiwegeweiche) ||
                (wgfw.Type == ESTWRootWeichengruppeType.Weiche))
            {
              result.Add(fw);
            }
          }
        }
      }

      if (result.Count == 0)
      {
        return null;
      }
      else
      {
        IFahrwegelement[] retvalue = result.ToArray();
        return retvalue;
      }
    }

    /// <summary>
    /// Releases the designer components before the base class disposes the page and its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (this.components != null))
      {
        this.components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Windows Form-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelFlankenschutz = new System.Windows.Forms.Label();
      this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
      this.checkedListBoxFlankenschutz = new System.Windows.Forms.CheckedListBox();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.buttonStart = new System.Windows.Forms.Button();
      this.labelFehler = new System.Windows.Forms.Label();
      this.listBoxFehler = new System.Windows.Forms.ListBox();
      ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
      this.SuspendLayout();
      // 
      // m_titleLabel
      // 
      this.m_titleLabel.Text = "Flankenschutz suchen";
      // 
      // m_subtitleLabel
      // 
      this.m_subtitleLabel.Text = "Alle möglichen Flankenschutzelemente zwischen Startpunkt und Zielpunkt auflisten und auswählen.";
      // 
      // labelFlankenschutz
      // 
      this.labelFlankenschutz.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelFlankenschutz.Location = new System.Drawing.Point(138, 81);
      this.labelFlankenschutz.Name = "labelFlankenschutz";
      this.labelFlankenschutz.Size = new System.Drawing.Size(465, 24);
      this.labelFlankenschutz.TabIndex = 23;
      this.labelFlankenschutz.Text = "Flankenschutz";
      this.labelFlankenschutz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // backgroundWorker
      // 
      this.backgroundWorker.WorkerReportsProgress = true;
      this.backgroundWorker.WorkerSupportsCancellation = true;
      this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
      this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
      // 
      // checkedListBoxFlankenschutz
      // 
      this.checkedListBoxFlankenschutz.CheckOnClick = true;
      this.checkedListBoxFlankenschutz.FormattingEnabled = true;
      this.checkedListBoxFlankenschutz.HorizontalScrollbar = true;
      this.checkedListBoxFlankenschutz.Location = new System.Drawing.Point(264, 128);
      this.checkedListBoxFlankenschutz.Name = "checkedListBoxFlankenschutz";
      this.checkedListBoxFlankenschutz.Size = new System.Drawing.Size(339, 244);
      this.checkedListBoxFlankenschutz.TabIndex = 24;
      this.checkedListBoxFlankenschutz.SelectedValueChanged += new System.EventHandler(this.checkedListBoxFlankenschutz_SelectedValueChanged);
      // 
      // progressBar
      // 
      this.progressBar.Location = new System.Drawing.Point(138, 110);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(87, 23);
      this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.progressBar.TabIndex = 22;
      this.progressBar.Visible = false;
      // 
      // buttonStart
      // 
      this.buttonStart.Location = new System.Drawing.Point(15, 76);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(87, 59);
      this.buttonStart.TabIndex = 21;
      this.buttonStart.Text = "Aktualisiere Flankenschutz Suche";
      this.buttonStart.UseVisualStyleBackColor = true;
      this.buttonStart.Click += new System.EventHandler(this.buttonStart_Click);
      // 
      // labelFehler
      // 
      this.labelFehler.AutoSize = true;
      this.labelFehler.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelFehler.Location = new System.Drawing.Point(56, 171);
      this.labelFehler.Name = "labelFehler";
      this.labelFehler.Size = new System.Drawing.Size(144, 24);
      this.labelFehler.TabIndex = 26;
      this.labelFehler.Text = "Besonderheiten";
      this.labelFehler.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // listBoxFehler
      // 
      this.listBoxFehler.FormattingEnabled = true;
      this.listBoxFehler.HorizontalScrollbar = true;
      this.listBoxFehler.Location = new System.Drawing.Point(23, 212);
      this.listBoxFehler.Name = "listBoxFehler";
      this.listBoxFehler.SelectionMode = System.Windows.Forms.SelectionMode.None;
      this.listBoxFehler.Size = new System.Drawing.Size(215, 160);
      this.listBoxFehler.TabIndex = 25;
      // 
      // FlankenschutzsuchePage9
      // 
      this.Controls.Add(this.labelFehler);
      this.Controls.Add(this.listBoxFehler);
      this.Controls.Add(this.labelFlankenschutz);
      this.Controls.Add(this.checkedListBoxFlankenschutz);
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.buttonStart);
      this.Name = "FlankenschutzsuchePage9";
      this.Controls.SetChildIndex(this.m_headerPanel, 0);
      this.Controls.SetChildIndex(this.m_headerSeparator, 0);
      this.Controls.SetChildIndex(this.m_titleLabel, 0);
      this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
      this.Controls.SetChildIndex(this.m_headerPicture, 0);
      this.Controls.SetChildIndex(this.buttonStart, 0);
      this.Controls.SetChildIndex(this.progressBar, 0);
      this.Controls.SetChildIndex(this.checkedListBoxFlankenschutz, 0);
      this.Controls.SetChildIndex(this.labelFlankenschutz, 0);
      this.Controls.SetChildIndex(this.listBoxFehler, 0);
      this.Controls.SetChildIndex(this.labelFehler, 0);
      ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion
  }
}
