/*
 * Searches, on a background worker, for the flank protection elements of the overlap chosen
 * earlier in the wizard, shows each found group as a ticked list item and hands the ticked groups
 * to the wizard. DoWork seeds a stack with one pending pass per unused leg of each overlap switch,
 * then calls Flankenschutzsuche once per step; each step pops one pass, classifies the reached
 * element with the IsCondition checks, records elements and pushes the successors that
 * GetNextSearchResults and NextGrp find. Closed groups collect in m_Searchresults in the same
 * order as the list items, so a ticked index is also an index into m_Searchresults. The search
 * state lives in fields shared by the worker thread and the UI thread. Messages and questions from
 * the worker go through Invoke, and StorePageContents, Back and Stop first cancel the worker and
 * wait for it.
 */
using System;
using System.Collections;
using System.ComponentModel;
using FahrstrWizardLibrary.Windows.Forms;
using System.Collections.Generic;
using ESTWSpurplanEditor;
using System.Windows.Forms;
using System.Threading;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{

  /// <summary>
  /// Keeps the whole search state in fields rather than locals, so the worker, the navigation
  /// overrides and buttonStart_Click all act on the same data. Each new search must clear these
  /// fields first, which buttonStart_Click and DoWork do between them.
  /// </summary>
  public class DWegFlankenschutzsuchePage12 : InteriorFahrstrWizardPage
  {
    /// <summary>
    /// Set by StorePageContents and cleared by ResetContents and by a new search start. Together
    /// with the wizard's ChangesDetected it decides in IsChangeDetected whether OnWizardNext asks
    /// before moving on.
    /// </summary>
    private bool m_bValuesStored;
    /// <summary>
    /// True from a click on Start until Stop, OnWizardCancel or RunWorkerCompleted.
    /// buttonStart_Click reads it to decide whether the button starts or stops the search.
    /// </summary>
    private bool m_bRunning;
    /// <summary>
    /// Sum of the hash codes of the selected result groups. Every StorePageContents rebuilds it,
    /// and a reset or a new search sets it to 0.
    /// </summary>
    private int m_StoredHashcode;
    /// <summary>
    /// Ticked list indices as of the last StorePageContents, or null when nothing was ticked.
    /// RestoreContents puts the list back into this state.
    /// </summary>
    private int[] m_SavedSelection;
    /// <summary>
    /// Ticked indices as seen by the last selection change, store or restore. It is null when
    /// nothing is ticked.
    /// </summary>
    private int[] m_CurrentSelectionList;
    /// <summary>
    /// Closed result groups in the order they were found. StorePageContents hands on element 0 of
    /// each selected group, and list item i shows group i.
    /// </summary>
    private readonly ArrayList m_Searchresults = new ArrayList();
    /// <summary>
    /// LIFO stack of passes still to run, so the search goes depth first. The successors pushed for
    /// a branch are taken up before any older branch waiting lower in the stack.
    /// </summary>
    private readonly Stack m_pendingSearches = new Stack();
    /// <summary>
    /// Keys of passes already queued, built as element ID plus entry leg name plus exit leg name,
    /// for example "W7CP1CP2". A successor whose key is already in here is normally not pushed
    /// again.
    /// </summary>
    private readonly ArrayList m_fwElementVerarbeitet = new ArrayList();
    /// <summary>
    /// Group being filled on the current branch. DoWork creates it lazily and moves it to
    /// m_Searchresults when the branch closes; it is then null until the next step.
    /// </summary>
    private SearchresultDWegFlankenschutz m_currentSearchresultDWegFlankenschutz;
    /// <summary>
    /// Overlap switches by ID. IsDWegelement looks them up here, so every IsCondition check returns
    /// false for them and they are only passed through.
    /// </summary>
    private readonly Hashtable m_DWegWeichengruppenUniqueIDs = new Hashtable();
    /// <summary>
    /// ID of the overlap switch whose flank is being searched. Every element created on the branch
    /// passes it on to CreateDWegelement.
    /// </summary>
    private string m_currentDWegWeichenId;
    /// <summary>
    /// True after a branch has closed. DoWork only adopts the next overlap switch on the stack as
    /// owner while this is true, and then clears it.
    /// </summary>
    private bool m_bFlankenschutzFound;
    /// <summary>
    /// Elements already entered as flank protection. Keys are the bare element ID for signals and
    /// most switches. Kreuzungsweiche switches use the ID plus "CD_B", "AB_A" or "undef", so for ID "W7" the
    /// keys are "W7CD_B", "W7AB_A" and "W7undef". A second visit to the same key compares or
    /// changes the stored element instead of adding a new one.
    /// </summary>
    private readonly System.Collections.Hashtable m_EigenzwieschutzweichenErkennung =
      new System.Collections.Hashtable();

    /// <summary>
    /// All controls and the three worker events are set up in InitializeComponent.
    /// </summary>
    public DWegFlankenschutzsuchePage12()
    {
      //
      // Erforderlich für die Windows Form-Designerunterstützung
      //
      InitializeComponent();
    }

    /// <summary>
    /// Null when the page is not hosted directly in a FahrstrWizard. Most methods use it without a
    /// null check, so they need the page to be hosted.
    /// </summary>
    protected FahrstrWizard FahrstrWizard
    {
      get
      {
        return Parent as FahrstrWizard;
      }
    }

    /// <summary>
    /// Kept in the parent wizard, not on the page, so all pages share one flag. Without a parent it
    /// reads false and setting it does nothing.
    /// </summary>
    public override bool ChangesDetected
    {
      get
      {
        if (FahrstrWizard != null)
        {
          return FahrstrWizard.ChangesDetected;
        }
        else
        {
          return false;
        }
      }
      set
      {
        if (FahrstrWizard != null)
        {
          FahrstrWizard.ChangesDetected = value;
        }
      }
    }

    /// <summary>
    /// Builds the heading from the names of start, target and overlap target. If one of them is
    /// missing, the name access throws. The exception is shown in a box and the page refuses
    /// activation by returning false.
    /// </summary>
    protected override bool OnSetActive(FahrstrWizardPage.NavigationDirection direction)
    {
      try
      {
        if (!base.OnSetActive(direction)) return false;

        IFahrstrassengruppe startpunkt = FahrstrWizard.StartPunkt;
        IFahrstrassengruppe zielpunkt = FahrstrWizard.ZielPunkt;
        IFahrstrassengruppe dwegZielpunkt = FahrstrWizard.DWegZielPunkt;

        labelDWegFlankenschutz.Text = "Flankenschutz für den D-Weg " + startpunkt.Name + " --> " + zielpunkt.Name + " " + dwegZielpunkt.Name;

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
    /// Enables Back and Next. Next is usable before any search has run, and then an empty result is
    /// stored.
    /// </summary>
    private void SetWizardButtons()
    {
      if (FahrstrWizard != null)
      {
        FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
      }
    }

    /// <summary>
    /// Returns the name of the page to show next. If the page was stored before and the wizard has
    /// no pending change, the user is asked whether input on later pages may be deleted. OK sets
    /// ChangesDetected, stores and goes on to page 13. Cancel restores the last ticks and stays
    /// here. Any exception also restores and stays.
    /// </summary>
    protected override string OnWizardNext()
    {
      try
      {
        if (IsChangeDetected())
        {
          if (AskDeleteAlreadyCreatedData())
          {
            ChangesDetected = true;
            StorePageContents();
            return "ErgebnisseUebernehmenPage13";
          }
          else
          {
            RestoreContents();
            return "DWegFlankenschutzsuchePage12";
          }
        }
        StorePageContents();
        return "ErgebnisseUebernehmenPage13";
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
      }
      RestoreContents();
      return "DWegFlankenschutzsuchePage12";
    }

    /// <summary>
    /// True only when this page was stored earlier and the wizard's flag is false. For example,
    /// coming back after a stored visit while no other page has set ChangesDetected makes the next
    /// Next ask the question.
    /// </summary>
    private bool IsChangeDetected()
    {
      return (!ChangesDetected && m_bValuesStored);
    }

    /// <summary>
    /// Stops a running search first, because the list and m_Searchresults must not change while
    /// they are read. It copies the ticked indices into both selection arrays and hands element 0
    /// of each ticked group to a new SearchresultDWegFlankenschutz that replaces
    /// FahrstrWizard.DWegFlankenschutz. This relies on list item i and m_Searchresults entry i
    /// being the same group.
    /// </summary>
    public override void StorePageContents()
    {
      OnWizardCancel();
      if (FahrstrWizard != null && FahrstrWizard.Fahrweg != null)
      {
        SearchresultDWegFlankenschutz flankenschutzSucheErgebnisse = new SearchresultDWegFlankenschutz(Form1.m_estwRoot);
        CheckedListBox.CheckedIndexCollection flankenschutzCheckedIndezes = checkedListBoxDWegFlankenschutz.CheckedIndices;
        m_SavedSelection = null;
        // With nothing ticked, FahrstrWizard.DWegFlankenschutz receives an empty result and
        // m_SavedSelection stays null.
        if ((flankenschutzCheckedIndezes != null) && (flankenschutzCheckedIndezes.Count > 0))
        {
          m_SavedSelection = new int[flankenschutzCheckedIndezes.Count];
          m_CurrentSelectionList = new int[flankenschutzCheckedIndezes.Count];
          for (int i = 0, count = flankenschutzCheckedIndezes.Count; i < count; i++)
          {
            m_SavedSelection[i] = flankenschutzCheckedIndezes[i];
            m_CurrentSelectionList[i] = flankenschutzCheckedIndezes[i];
          }

          // Walks the ticked indices from last to first. If groups 0, 2 and 5 are ticked, their
          // elements are added in the order 5, 2, 0. Only element 0 of each group is handed on.
          for (int i = flankenschutzCheckedIndezes.Count - 1; i >= 0; i--)
          {
            int index = flankenschutzCheckedIndezes[i];
            SearchresultDWegFlankenschutz sr = (SearchresultDWegFlankenschutz)m_Searchresults[index]; 
            flankenschutzSucheErgebnisse.Add(sr[0]);
          }
        }
        FahrstrWizard.DWegFlankenschutz = flankenschutzSucheErgebnisse;
        // The hash is the plain sum of the GetHashCode values and wraps on overflow in the default
        // unchecked context. With no selection array it stays 0.
        m_StoredHashcode = 0;
        if (m_CurrentSelectionList != null)
        {
          for (int i = 0, count = m_CurrentSelectionList.Length; i < count; i++)
          {
            m_StoredHashcode = m_StoredHashcode + m_Searchresults[m_CurrentSelectionList[i]].GetHashCode();
          }
        }
      }
      // Set even when there is no wizard or no route, so from now on IsChangeDetected treats the
      // page as stored.
      m_bValuesStored = true;
    }

    /// <summary>
    /// Ticks exactly the indices of the last store and stores them again, so the wizard gets the
    /// same result. SetItemChecked throws ArgumentOutOfRangeException if a saved index is not below
    /// the current item count, for example after a new search found fewer groups. With nothing
    /// saved, only the final assignment runs and sets both arrays to null.
    /// </summary>
    public override void RestoreContents()
    {
      // StorePageContents rebuilds both arrays as fresh copies. tmp keeps the old array, so
      // afterwards both fields point to that one array.
      int[] tmp = m_SavedSelection;
      if (m_SavedSelection != null)
      {
        int count = checkedListBoxDWegFlankenschutz.Items.Count;
        for (int i = 0; i < count; i++)
        {
          checkedListBoxDWegFlankenschutz.SetItemChecked(i, false);
        }
        int length = m_SavedSelection.Length;
        for (int i = 0; i < length; i++)
        {
          checkedListBoxDWegFlankenschutz.SetItemChecked(m_SavedSelection[i], true);
        }
        StorePageContents();
      }
      m_SavedSelection = m_CurrentSelectionList = tmp;
    }

    /// <summary>
    /// Always marks the page as unstored. Results, selection and search state are discarded only
    /// when the wizard reports changes; otherwise the list and results stay for the next visit.
    /// m_EigenzwieschutzweichenErkennung is not cleared here, but DoWork clears it at the start of
    /// every search.
    /// </summary>
    public override void ResetContents()
    {
      m_bValuesStored = false;
      if (this.FahrstrWizard.ChangesDetected)
      {
        checkedListBoxDWegFlankenschutz.Items.Clear();
        m_Searchresults.Clear();
        m_SavedSelection = null;
        m_CurrentSelectionList = null;
        m_pendingSearches.Clear();
        m_fwElementVerarbeitet.Clear();
        m_currentSearchresultDWegFlankenschutz = null;
        m_DWegWeichengruppenUniqueIDs.Clear();
        m_StoredHashcode = 0;
        m_bValuesStored = false;
        m_currentDWegWeichenId = null;
      }
    }

    /// <summary>
    /// True only for OK. Closing the box counts as Cancel, so it gives false.
    /// </summary>
    private bool AskDeleteAlreadyCreatedData()
    {
      return (MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK);
    }

    /// <summary>
    /// Runs on the worker thread. It seeds the stack with the flank legs of every overlap switch
    /// and runs one Flankenschutzsuche step at a time until the search ends or a stop is requested.
    /// It then reports every result group through ReportProgress, so the UI thread fills the list.
    /// CancellationPending is read only between steps, so a stop waits for the current step,
    /// including any question box that step opened.
    /// </summary>
    private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
    {
      bool bStartZielOK = false;
      bool bCancellation = false;
      IDurchrutschwegelement[] dwWeichen = GetDWegWeichen();
      // Results of an earlier run are dropped first, so a run without overlap switches leaves an
      // empty result.
      m_Searchresults.Clear();
      if (dwWeichen != null && dwWeichen.Length > 0)
      {
        m_fwElementVerarbeitet.Clear();
        m_DWegWeichengruppenUniqueIDs.Clear();
        m_currentDWegWeichenId = null;
        // Entries in this table decide whether a switch or signal met again counts as a repeat, so
        // it must start empty on every run.
        m_EigenzwieschutzweichenErkennung.Clear();

        // zum validieren
        m_fwElementVerarbeitet.Add(FahrstrWizard.ZielPunkt.ID + "CP1CP2");
        m_fwElementVerarbeitet.Add(FahrstrWizard.DWegZielPunkt.ID + "CP1CP2");

        // Each overlap element is marked as passed in its own direction. For example, a switch
        // with Value "W3" used Item1nach3 gives "W3CP1CP3", the same format Flankenschutzsuche
        // builds from entry and exit leg, so a branch that runs into the overlap the same way is
        // not queued again. Target and overlap target are marked with CP1CP2.
        int count = FahrstrWizard.DWeg.Count;
        for (int i = 0; i < count; i++)
        {
          string richtung = FahrstrWizard.DWeg[i].VerwendungsrichtungProperty;
          string additionalText = CreateAdditionalText(richtung);
          m_fwElementVerarbeitet.Add(FahrstrWizard.DWeg[i].Value + additionalText);
        }

        // 1. alle Weichen werden in den Push-Stack geworfen
        for (int i = dwWeichen.Length - 1; i >= 0; i--)
        {
          // The switches are pushed from last to first, so the first overlap switch ends up on top
          // and is searched first. Its own pairs are pushed in list order, so its last pair is
          // popped first.
          IDurchrutschwegelement dwElement = dwWeichen[i];
          IUniqueID uniqueId = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(dwElement.Value);
          CpStorage[] cps = GetAbzweigpunkte(dwElement);
          if (cps != null && cps.Length > 0)
          {
            for (int j = 0, ljcount = cps.Length; j < ljcount; j++)
            {
              // m_output goes in the same argument position as the exit legs NextGrp passes, and
              // m_input in the position of the entry leg.
              PendigSearch ps = new PendigSearch(uniqueId, cps[j].m_output, cps[j].m_input);
              m_pendingSearches.Push(ps);
              // A switch with two flank legs is pushed twice but registered once. The registry is
              // what makes IsDWegelement true for it.
              if (!m_DWegWeichengruppenUniqueIDs.ContainsKey(uniqueId.ID))
              {
                m_DWegWeichengruppenUniqueIDs.Add(uniqueId.ID, uniqueId);
              }
            }
          }
        }
        // Starting with true lets the first overlap switch on the stack become the owner in the
        // first step.
        m_bFlankenschutzFound = true;
        // Ends when Flankenschutzsuche reports an empty stack or an emergency stop through
        // bCancellation, or when a stop is requested.
        while(!backgroundWorker.CancellationPending && !bCancellation)
        { 
          if (m_currentSearchresultDWegFlankenschutz == null)
          {
            m_currentSearchresultDWegFlankenschutz = new SearchresultDWegFlankenschutz(Form1.m_estwRoot);
          }

          if (m_pendingSearches.Count > 0)
          {
            // wenn ein neuer DWeg Teil gefunden wird, wird der Flankenschutz
            // nur zurückgesetzt, wenn bei nachfolgenden Abfragen mittendrin ein
            // neuer Flankenschutz gefunden wird. Wird kein neuer Flankenschutz gefunden
            // und reicht einfache Fahrstrassenelemente,
            // entfällt der Flankenschutz.
            PendigSearch currentPs = (PendigSearch)m_pendingSearches.Peek();
            // Peeks without popping; Flankenschutzsuche pops this same entry right after. The
            // owner moves to this switch only if the previous branch closed, and the flag is then
            // cleared until a branch closes again.
            if (IsDWegelement(currentPs))
            {
              // wenn es diese Wule in den Durchrutschweg-Elementen gibt, dann
              // auf false setzen
              if (m_bFlankenschutzFound)
              { 
                m_bFlankenschutzFound = false;
                m_currentDWegWeichenId = currentPs.UniqueId.ID;
              }
            }
          }

          // Fresh for every step; Flankenschutzsuche fills them through ref.
          bool bFlankenschutzObjektGefunden = false;
          bool bNatuerlichesEndeErreicht = false;
          // hole die nächste Weiche aus dem Stack
          // alle Möglichkeiten der Abzweigungen werden analysiert
          Flankenschutzsuche(ref bCancellation, ref bFlankenschutzObjektGefunden, ref bNatuerlichesEndeErreicht);
          // 2. wird ein Flankenschutzobjekt gefunden, wird ein neues
          // ArrayList erstellt
          if (bFlankenschutzObjektGefunden)
          {
            // A found protection object closes the current group and moves it to m_Searchresults.
            // The next step then starts a new group.
            m_bFlankenschutzFound = true;
            bFlankenschutzObjektGefunden = false;
            if (m_currentSearchresultDWegFlankenschutz != null)
            {
              m_Searchresults.Add(m_currentSearchresultDWegFlankenschutz);
              m_currentSearchresultDWegFlankenschutz = null;
            }
          }
          else
          {
            // Without a found object, the group is still closed if it holds anything, for example
            // track sections collected before a natural end or a dead end. An empty group stays
            // open and is reused in the next step.
            if (m_currentSearchresultDWegFlankenschutz.Count > 0)
            { // falls Punkte in die aktuelle Flankenschutzsuche eingetragen sind, diese aber abgearbeitet wurde bzw. mit einem NatürlichesEndeErreicht abgebrochen wurde,
              // wird die Fahrwegsuche auch in die Ergebnisse übernommen
              m_bFlankenschutzFound = true;
              m_Searchresults.Add(m_currentSearchresultDWegFlankenschutz);
              m_currentSearchresultDWegFlankenschutz = null;
            }
          }
          // A natural end counts as a closed branch for the owner handover, even when nothing was
          // recorded.
          if (bNatuerlichesEndeErreicht)
          {
            m_bFlankenschutzFound = true;
            bNatuerlichesEndeErreicht = false;
          }
        }
        // ALLE Ergebnisse in die Checkbox übertragen
        for (int i = 0, searchCount = m_Searchresults.Count; i < searchCount; i++)
        {
          // Each group goes to the UI thread as its ToString text. ProgressChanged adds the items
          // in this order, which keeps list index and m_Searchresults index equal. This loop also
          // runs after a stop, so a stopped run lists the groups found so far.
          this.backgroundWorker.ReportProgress(1, m_Searchresults[i].ToString());
        }

        // The working sets are emptied, but m_Searchresults is kept because StorePageContents
        // reads the ticked groups from it later.
        m_fwElementVerarbeitet.Clear();
        m_pendingSearches.Clear();
        m_DWegWeichengruppenUniqueIDs.Clear();
      }
      else
      {
        // Without Weiche, Kreuzung, Kreuzungsweiche or Dreiwegeweiche switches in the overlap there is nothing to
        // search. Only this message is shown and the list stays empty.
        InsertListBoxFehler("Keine Weichen im Durchrutschweg vorhanden. Abbruch.");
      }
      if (bStartZielOK && !backgroundWorker.CancellationPending)
      {
        e.Result = "OK";
      }
      else if (bStartZielOK && backgroundWorker.CancellationPending)
      {
        e.Result = "CANCEL";
      }
      else
      {
        e.Result = "NOK";
      }
    }

    /// <summary>
    /// Turns a usage direction name into the leg suffix used in m_fwElementVerarbeitet keys. For
    /// example, "Item2nach4" gives "CP2CP4". Any other name gives an empty string, so that element
    /// is keyed by its bare ID and never matches a key built from legs.
    /// </summary>
    private string CreateAdditionalText(string verwendungsrichtung)
    {
      string retValue = "";
      if (verwendungsrichtung == "Item1nach2")
      {
        retValue = "CP1CP2";
      }
      else if (verwendungsrichtung == "Item1nach3")
      {
        retValue = "CP1CP3";
      }
      else if (verwendungsrichtung == "Item1nach4")
      {
        retValue = "CP1CP4";
      }
      else if (verwendungsrichtung == "Item2nach1")
      {
        retValue = "CP2CP1";
      }
      else if (verwendungsrichtung == "Item2nach4")
      {
        retValue = "CP2CP4";
      }
      else if (verwendungsrichtung == "Item3nach1")
      {
        retValue = "CP3CP1";
      }
      else if (verwendungsrichtung == "Item3nach4")
      {
        retValue = "CP3CP4";
      }
      else if (verwendungsrichtung == "Item4nach1")
      {
        retValue = "CP4CP1";
      }
      else if (verwendungsrichtung == "Item4nach2")
      {
        retValue = "CP4CP2";
      }
      else if (verwendungsrichtung == "Item4nach3")
      {
        retValue = "CP4CP3";
      }

      return retValue;
    }

    /// <summary>
    /// Runs on the UI thread. Every result is added ticked, so by default every found group is
    /// taken over on Next.
    /// </summary>
    private void backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
    {
      checkedListBoxDWegFlankenschutz.Items.Add(e.UserState.ToString(), true);
    }

    /// <summary>
    /// Runs on the UI thread after DoWork returns or throws. It puts the button and progress bar
    /// back into their idle state and shows any exception DoWork raised, which the worker passes in
    /// e.Error.
    /// </summary>
    private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
    {
      this.m_bRunning = false;
      buttonStart.Text = "Aktualisiere D-Weg Flankenschutz Suche";
      progressBar.Visible = false;
      if (e.Error != null)
      {
        MessageBox.Show(this, e.Error.ToString(), "Fataler Fehler");
      }
      else if ((string)e.Result == "OK")
      {
      }
      else if ((string)e.Result == "NOK")
      {
      }
      else if ((string)e.Result == "CANCEL")
      {
      }
    }

    private delegate void InsertListBoxFehlerDelegate(string strText);

    /// <summary>
    /// Callable from the worker. Invoke runs this same method on the UI thread and waits for it, so
    /// the message is in the list before the search goes on.
    /// </summary>
    private void InsertListBoxFehler(string strText)
    {
      if (this.InvokeRequired)
      {
        this.Invoke(new InsertListBoxFehlerDelegate(this.InsertListBoxFehler), new object[1] { strText });
      }
      else
      {
        listBoxFehler.Items.Add(strText);
      }
    }

    private delegate bool AskFlankenschutzAbbruchDelegate(string dwStellbefehl);

    /// <summary>
    /// Called from the worker. Invoke blocks the search until the user answers on the UI thread.
    /// Yes means stop this branch; No lets the caller go on past the element. An element without
    /// Stellbefehl shows empty angle brackets.
    /// </summary>
    private bool AskFlankenschutzAbbruch(string dwStellbefehl)
    {
      if (this.InvokeRequired)
      {
        return (bool)this.Invoke(new AskFlankenschutzAbbruchDelegate(this.AskFlankenschutzAbbruch), new object[1] { dwStellbefehl });
      }
      return (MessageBox.Show(this, "Soll die Flankenschutzsuche am Element <" + dwStellbefehl + "> abgebrochen werden?", "Flankenschutz", MessageBoxButtons.YesNo) == DialogResult.Yes);
    }

    /// <summary>
    /// Keeps only the overlap switch elements whose group is of Weiche, Kreuzung, Kreuzungsweiche or Dreiwegeweiche. It
    /// returns null, not an empty array, when there are none. Each element's Value must resolve to
    /// an ESTWRootWeichengruppe, otherwise the cast throws.
    /// </summary>
    private IDurchrutschwegelement[] GetDWegWeichen()
    {
      List<IDurchrutschwegelement> retValue = new List<IDurchrutschwegelement>();
      if (FahrstrWizard.DWeg != null)
      {
        for (int i = 0, count = FahrstrWizard.DWeg.Count; i < count; i++)
        {
          IDurchrutschwegelement vwg = FahrstrWizard.DWeg[i];
          // Only DWWeichenelement items are looked at. Any other overlap element is skipped,
          // whatever it refers to.
          if (vwg is ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement)
          {
            ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement dwh = (ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement)vwg;
            ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)Form1.m_estwRoot.GetObjFRomId(dwh.Value);
            if (wg.Type == ESTWRootWeichengruppeType.Weiche
                     || wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche
                     || wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche
                     || wg.Type == ESTWRootWeichengruppeType.Kreuzung)
            {
              retValue.Add(vwg);
            }
          }
        }
      }
      if (retValue.Count == 0)
        return null;
      else
        return retValue.ToArray();
    }

    /// <summary>
    /// Maps the switch type and the usage direction in the overlap to the legs from which flank
    /// movements can come. Weiche gives one pair, Dreiwegeweiche, Kreuzung and Kreuzungsweiche give two pairs. It returns
    /// null when no case matches.
    /// </summary>
    private CpStorage[] GetAbzweigpunkte(IDurchrutschwegelement dwElement)
    {
      List<CpStorage> retValue = new List<CpStorage>();
      string id = dwElement.Value;
      IUniqueID uniqueId = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(id);
      if (uniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)uniqueId;
        string verwendungsrichtung = dwElement.VerwendungsrichtungProperty;
        // Enum.Parse throws ArgumentException for a direction name that is not a member of
        // ESTWRootPrellbockgruppeEinbaurichtung.
        ESTWRootPrellbockgruppeEinbaurichtung vwg = (ESTWRootPrellbockgruppeEinbaurichtung)Enum.Parse(typeof(ESTWRootPrellbockgruppeEinbaurichtung), verwendungsrichtung);
        if (wg.Type == ESTWRootWeichengruppeType.Weiche)
        {
          // Weiche example: used between legs 1 and 2, the pair is CP1 with CP3, the branch leg
          // that the overlap does not use. Used between legs 1 and 3, the pair is CP1 with CP2.
          // Any other direction adds nothing.
          if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
          }
          else if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
          }
        }
        else if (wg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
        {
          // Dreiwegeweiche: the two legs other than leg 1 that the overlap does not use are listed
          // with leg 1. For example, used 1-4 gives pairs with CP3 and CP2.
          if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP4));
          }
          else if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP4));
          }
          else if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach4  || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach1)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
          }
        }
        else if (wg.Type == ESTWRootWeichengruppeType.Kreuzung || wg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
        {
          // For Kreuzung and Kreuzungsweiche each pair is also queued the other way round, so both directions
          // through the crossing part are searched.
          if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1)
          {
            // Example: a Kreuzung used 1-2 gives CP4/CP3 and CP3/CP4, the two legs the overlap
            // does not use, once in each order.
            retValue.Add(new CpStorage(ConnectionPoint.CP4, ConnectionPoint.CP3));
            retValue.Add(new CpStorage(ConnectionPoint.CP3, ConnectionPoint.CP4));
          }
          else if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP2, ConnectionPoint.CP4));
            retValue.Add(new CpStorage(ConnectionPoint.CP4, ConnectionPoint.CP2));
          }
          else if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item2nach4 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach2)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP3));
            retValue.Add(new CpStorage(ConnectionPoint.CP3, ConnectionPoint.CP1));
          }
          else if (vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4 || vwg == ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3)
          {
            retValue.Add(new CpStorage(ConnectionPoint.CP1, ConnectionPoint.CP2));
            retValue.Add(new CpStorage(ConnectionPoint.CP2, ConnectionPoint.CP1));
          }
        }
        // A combination not listed, such as a Weiche used 2-3, gives null. DoWork then pushes
        // nothing for that switch and does not register it in m_DWegWeichengruppenUniqueIDs.
        if (retValue.Count == 0)
        {
          return null;
        }
        else
        {
          return retValue.ToArray();
        }
      }
      else
        throw new ArgumentException("unique_id is NOT ESTWRootWeichengruppe", "dwElement");
    }

    /// <summary>
    /// The Hashtable indexer returns null for a missing key, so an element outside the overlap
    /// simply gives false.
    /// </summary>
    private bool IsDWegelement(PendigSearch currentPs)
    {
      if (m_DWegWeichengruppenUniqueIDs[currentPs.UniqueId.ID] != null)
      {
        return true;
      }
      return false;
    }

    /// <summary>
    /// Runs one step: it pops a pass and decides from the reached element whether the branch found
    /// a protection object, reached a natural end or goes on. It records elements and pushes the
    /// next passes. The ref flags report the outcome to DoWork, and the first flag ends the whole
    /// search. The IsCondition checks run in a fixed order and each returns false for overlap
    /// switches, so an overlap switch matches none of them and is continued through its exit leg.
    /// </summary>
    private PendigSearch Flankenschutzsuche(ref bool flankenschutzSucheBeendet, ref bool bFlankenschutzObjektGefunden,
      ref bool bNatuerlichesEndeErreicht)
    {
      PendigSearch retValue = null;
      bool bEigenzwieschutzwiedergefunden = false;
      bool bEigenzwieschutz = false;
      // An empty stack is the normal end of the search.
      if (m_pendingSearches.Count == 0)
      {
        flankenschutzSucheBeendet = true;
        return retValue;
      }
      else
      {
        retValue = (PendigSearch)m_pendingSearches.Pop();
        // An overlap switch popped here becomes the owner of everything recorded until the next
        // one.
        if (IsDWegelement(retValue))
        {
          m_currentDWegWeichenId = retValue.UniqueId.ID;
        }
      }
      // Successors are first taken from the exit leg only. Some cases below replace or drop this
      // list.
      PendigSearch[] psArray = GetNextSearchResults(retValue);
      bool bEndeFrankenschutzSuche = false;
      IUniqueID currentUniqueId = retValue.UniqueId;
      // A Stellwerksuebergang with no successor is a regular end, so the emergency stop below is
      // skipped for it.
      if (currentUniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fsg = (ESTWRootFahrstrassengruppe)currentUniqueId;
        if (fsg.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang && psArray == null)
        {
          bEndeFrankenschutzSuche = true;
        }
      }
      if (IsCondition1(retValue)) // 1.3.1 Schutzsignal gefunden
      {
        // Reaching the route's own start point ends the branch without recording anything.
        if (FahrstrWizard.StartPunkt != null && FahrstrWizard.StartPunkt.ID == retValue.UniqueId.ID)
        {
          bFlankenschutzObjektGefunden = false;
          bNatuerlichesEndeErreicht = true;
          psArray = null;
        }
        else
        {
          m_bFlankenschutzFound = true;
          // IsCondition1 checked the same first signal reference, so the list has at least one
          // entry. Each signal in the chain, for example S1 followed by S2, becomes its own
          // one-element group in m_Searchresults. A signal already recorded under its bare ID is
          // skipped.
          IUniqueID[] signalspur = GetSignalspur(retValue);
          int signalspurcount = signalspur.Length;
          for(int i = 0; i < signalspurcount; i++)
          {
            SignalSign vBegriff = CalculateRequiredSignalbegriff(signalspur[i]);
            // erstelle DwElement für Signal
            IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(signalspur[i],
              ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1,
              ESTWRootWeichengruppeVorzugslage.undef, true,
              ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, vBegriff,
              Erlaubnistyp.inRichtung1, false,
              m_currentDWegWeichenId, true,
              Weichenantriebtyp.Antrieb1,
              Weichenantriebtyp.Antrieb1,
              ESTWRootWeichengruppeVorzugslage.undef);
            if (!m_EigenzwieschutzweichenErkennung.ContainsKey(signalspur[i].ID))
            {
              m_EigenzwieschutzweichenErkennung.Add(signalspur[i].ID, dwElement[0]);
              m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
              // The group is moved to the results here rather than in DoWork, because
              // bFlankenschutzObjektGefunden stays false in this case. bEigenzwieschutz keeps the
              // dead-end handling below from reporting the branch.
              m_Searchresults.Add(m_currentSearchresultDWegFlankenschutz);
              m_currentSearchresultDWegFlankenschutz = new SearchresultDWegFlankenschutz(Form1.m_estwRoot);
            }
          }          
          psArray = null;
          bEigenzwieschutz = true;
        }
      }
      else if (IsCondition2(retValue)) // 1.3.2 fehlerhaft - Haltprüfung aber kein Signal da
      {
        // Reached only when IsCondition1 did not match. If the user declines, psArray still holds
        // the successors of the exit leg, so the search walks on past this element.
        object dwElement = Form1.m_estwRoot.GetObjFRomId(retValue.UniqueId.ID);
        string dwStellbefehl = "";
        if (dwElement is IUniqueStellbefehl)
        {
          IUniqueStellbefehl usb = (IUniqueStellbefehl)dwElement;
          dwStellbefehl = usb.Stellbefehl;
        }
        if (AskFlankenschutzAbbruch(dwStellbefehl))
        {
          bNatuerlichesEndeErreicht = true;
          InsertListBoxFehler("Am Start/Zielpunkt [" + retValue.UniqueId.ID + "] " + dwStellbefehl + " ein Signal für Haltprüfung erwartet. Suche wird auf diesem Strang abgebrochen.");
          psArray = null;
        }

      }
      else if (IsCondition3(retValue)) // 1.3.3 Eigenzwieschutz
      {
        // Only used for Weiche and Dreiwegeweiche switches entered away from leg 1, or with an undefined
        // type, which is what IsCondition3 lets through.
        ESTWRootWeichengruppeVorzugslage rwgVl = CalculateRequiredWeichenlage(retValue);
        // erstelle DwElement für Weiche
        IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
          ESTWRootPrellbockgruppeEinbaurichtung.Undefined, rwgVl, false,
          ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false, 
          m_currentDWegWeichenId, true, Weichenantriebtyp.Antrieb1,
          Weichenantriebtyp.Antrieb1, rwgVl);
        // There are three outcomes, keyed by the bare ID. A first visit records the position and
        // closes the group. A repeat with the same position, for example Linkslage both times,
        // just ends the branch. A repeat with a different position, for example Linkslage after
        // Rechtslage, turns the stored entry into undef with occupancy check and goes on.
        bool bHitEigenzwieschutzweichenErkennung = m_EigenzwieschutzweichenErkennung.ContainsKey(retValue.UniqueId.ID);
        bool bEigensicherungGleichBelegt = false;
        if (bHitEigenzwieschutzweichenErkennung)
        {
          IDurchrutschwegelement dse = (IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID];
          // RequiredState is text, so it is compared with the enum name of the newly computed
          // position.
          if (dse.RequiredState == rwgVl.ToString())
          {
            bEigensicherungGleichBelegt = true;
          }
        }
        if (!bHitEigenzwieschutzweichenErkennung)
        {
          m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
          m_EigenzwieschutzweichenErkennung.Add(retValue.UniqueId.ID, dwElement[0]);
          // The entry stored in the table is the same element object that was passed to the
          // group's Add, so later changes through the table reach that object.
          bFlankenschutzObjektGefunden = true;
          psArray = null;
        }
        else if (bEigensicherungGleichBelegt)
        {
          bFlankenschutzObjektGefunden = false;
          bNatuerlichesEndeErreicht = true;
          psArray = null;
        }
        else
        {
          bool hatteSchonWeichenlage = ((m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID] != null)
                   && (((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState 
                      == ESTWRootWeichengruppeVorzugslage.undef.ToString()));
          if (m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID] != null)
          {
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).Belegtpruefung = true;
          }
          // The search is continued through all other legs only the first time a conflict is
          // found. Once the entry is already undef, it is not expanded again.
          if (!hatteSchonWeichenlage)
          {
            // bEigenzwieschutzwiedergefunden makes the push loop below queue these successors even
            // if their keys are already known, and keeps it from recording their keys.
            bEigenzwieschutzwiedergefunden = true;
            psArray = GetNextSearchResults(retValue);
          }
        }
      }
      else if (IsCondition4(retValue))  // 2 Weiche mit Vorzugslage wird im Dweg benötigt
      {
        // 2.1 im Flankenschutz dWeg eintragen (Einzelweichenantrieb)
        IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
          ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.undef, false,
          ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, true, 
          m_currentDWegWeichenId, true, Weichenantriebtyp.Antrieb1,
          Weichenantriebtyp.Antrieb1, ESTWRootWeichengruppeVorzugslage.undef);
        // A switch entered at its tip is recorded once but does not close the group. No flag is
        // set, so the search goes on with the exit-leg successors in psArray.
        if (!m_EigenzwieschutzweichenErkennung.ContainsKey(retValue.UniqueId.ID))
        {
          m_EigenzwieschutzweichenErkennung.Add(retValue.UniqueId.ID, dwElement[0]);
          m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
        }
      }
      else if (IsCondition5(retValue)) // 3.
      {
        // Kreuzung: the entry leg sets the required position. Leg 1 gives links, leg 4 rechts, leg 2
        // plus and leg 3 minus. On a first visit psArray keeps the output-leg successors and the
        // search continues.
        if (retValue.CpInput == ConnectionPoint.CP1)
        {
          // 3.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false, 
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungCD_B,
            Weichenantriebtyp.KreuzungCD_B, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1);
          // A repeat visit does not compare positions. It always resets the entry to undef
          // with an occupancy check, and re-expands through all other legs only if it was not
          // undef already.
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(retValue.UniqueId.ID))
          {
            m_EigenzwieschutzweichenErkennung.Add(retValue.UniqueId.ID, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
          }
          else
          {
            bool hatteSchonWeichenlage = (((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState ==
              ESTWRootWeichengruppeVorzugslage.undef.ToString());
            // im EigenzwieschutzweichenErkennung auf Unbekant setzen, da ein neuer
            // Eigenzwieschutz verlangt wird
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).Belegtpruefung = true;
            if (!hatteSchonWeichenlage)
            {
              bEigenzwieschutzwiedergefunden = true;
              psArray = GetNextSearchResults(retValue);
            }
          }
        }
        else if (retValue.CpInput == ConnectionPoint.CP4)
        {
          // 3.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false, 
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungCD_B,
            Weichenantriebtyp.KreuzungCD_B, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4);
          // Same handling as the leg 1 case, with KreuzungCD_B_Stellung4 as the required position.
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(retValue.UniqueId.ID))
          {
            m_EigenzwieschutzweichenErkennung.Add(retValue.UniqueId.ID, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
          }
          else
          {
            bool hatteSchonWeichenlage = (((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState ==
              ESTWRootWeichengruppeVorzugslage.undef.ToString());
            // im EigenzwieschutzweichenErkennung auf Unbekant setzen, da ein neuer
            // Eigenzwieschutz verlangt wird
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).Belegtpruefung = true;
            if (!hatteSchonWeichenlage)
            {
              bEigenzwieschutzwiedergefunden = true;
              psArray = GetNextSearchResults(retValue);
            }
          }
        }
        else if (retValue.CpInput == ConnectionPoint.CP2)
        {
          // 3.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false, 
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungAB_A,
            Weichenantriebtyp.KreuzungAB_A, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2);
          // Entry at legs 2 and 3 uses the KreuzungAB_A drive and positions, and is otherwise
          // handled the same way.
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(retValue.UniqueId.ID))
          {
            m_EigenzwieschutzweichenErkennung.Add(retValue.UniqueId.ID, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
          }
          else
          {
            bool hatteSchonWeichenlage = (((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState ==
              ESTWRootWeichengruppeVorzugslage.undef.ToString());
            // im EigenzwieschutzweichenErkennung auf Unbekant setzen, da ein neuer
            // Eigenzwieschutz verlangt wird
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).Belegtpruefung = true;
            if (!hatteSchonWeichenlage)
            {
              bEigenzwieschutzwiedergefunden = true;
              psArray = GetNextSearchResults(retValue);
            }
          }
        }
        else if (retValue.CpInput == ConnectionPoint.CP3)
        {
          // 3.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false, 
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungAB_A,
            Weichenantriebtyp.KreuzungAB_A, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3);
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(retValue.UniqueId.ID))
          {
            m_EigenzwieschutzweichenErkennung.Add(retValue.UniqueId.ID, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
          }
          else
          {
            bool hatteSchonWeichenlage = (((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState ==
              ESTWRootWeichengruppeVorzugslage.undef.ToString());
            // im EigenzwieschutzweichenErkennung auf Unbekant setzen, da ein neuer
            // Eigenzwieschutz verlangt wird
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
            ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[retValue.UniqueId.ID]).Belegtpruefung = true;
            if (!hatteSchonWeichenlage)
            {
              bEigenzwieschutzwiedergefunden = true;
              psArray = GetNextSearchResults(retValue);
            }
          }
        }
      }
      else if (IsCondition6(retValue)) // 4.
      {
        // tricky - der Spurplan verhindert, dass ein Abzweig einen Ablauf zweimal
        // verarbeitet
        if (retValue.CpInput == ConnectionPoint.CP1)
        {
          // 4.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false,
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungCD_B,
            Weichenantriebtyp.KreuzungCD_B, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung1);
          // Kreuzungsweiche keeps separate entries per half. Legs 1 and 4 use the "CD_B" key, legs 2 and 3
          // use "AB_A", and "undef" marks a switch that has already had a conflict.
          string vliCD_B = retValue.UniqueId.ID + "CD_B";
          string vliAB_A = retValue.UniqueId.ID + "AB_A";
          string vliundef = retValue.UniqueId.ID + "undef";
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliCD_B)
            && !m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
          {
            m_EigenzwieschutzweichenErkennung.Add(vliCD_B, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
            // The drive count is compared as text with "2". With two drives, this half alone
            // closes the group. Otherwise the search goes on through the other legs, using the
            // overload of GetNextSearchResults that works from the entry leg; from leg 1 these are
            // legs 2 and 3.
            int index = Form1.m_estwRoot.FindWeiche(retValue.UniqueId.ID);
            ESTWRootWeichengruppe estwrWg = (ESTWRootWeichengruppe)Form1.m_estwRoot.AllWeichengruppen[index];
            if (estwrWg.DriveCount == (2).ToString())
            {
              bFlankenschutzObjektGefunden = true;
            }
            else
            {
              psArray = GetNextSearchResults(retValue, true);
            }
          }
          else
          {
            // This branch is reached when the CD_B key or the undef key exists. If only the undef
            // key exists, dwh_ is null and the conflict path runs; hatteSchonWeichenlage is then
            // true, so nothing is pushed.
            IDurchrutschwegelement dwh_ = (IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B];
            // Same required position as before, for example KreuzungCD_B_Stellung1 again: the
            // switch is passed through without new entries.
            if (dwh_ != null && dwh_.RequiredState == dwElement[0].RequiredState)
            {
              psArray = GetNextSearchResults(retValue, true);
            }
            else
            {
              // The conflict case resets both halves to undef with an occupancy check. It
              // keeps only the earliest result group that starts with this switch and records the
              // "undef" key.
              bool hatteSchonWeichenlage = (m_EigenzwieschutzweichenErkennung[vliCD_B] != null 
                && ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B]).RequiredState 
                == ESTWRootWeichengruppeVorzugslage.undef.ToString())
                || (m_EigenzwieschutzweichenErkennung[vliundef] != null);
              // zweiter Status einfügen
              if (m_EigenzwieschutzweichenErkennung[vliCD_B] != null)
              {
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B]).Belegtpruefung = true;
              }
              // falls im AB_A_Vector,dann unbekannt setzen
              if (m_EigenzwieschutzweichenErkennung.ContainsKey(vliAB_A))
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliAB_A]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliAB_A]).Belegtpruefung = true;
              }
              // prüfen ob es AB_A in den Ergebnissen gibt
              if (SearchresultsContainsMultiple(retValue.UniqueId.ID))
              {
                // Only the earliest group whose element 0 has this ID survives.
                SearchresultsRemoveMultiple(retValue.UniqueId.ID);
              }


              // dann nachfolgendes Element (im Ergebnis) unbekannt setzen
              if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
              {
                // The undef key holds the new element object, which is not added to any group and
                // only serves as a marker. Its own state is set to undef as well.
                m_EigenzwieschutzweichenErkennung.Add(vliundef, dwElement[0]);
                dwElement[0].RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                dwElement[0].Belegtpruefung = true;
              }
              if (!hatteSchonWeichenlage)
              {
                bEigenzwieschutzwiedergefunden = true;
                psArray = GetNextSearchResults(retValue, true);
              }
            }
          }

        }
        else if (retValue.CpInput == ConnectionPoint.CP4)
        {
          // 4.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false,
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungCD_B,
            Weichenantriebtyp.KreuzungCD_B, ESTWRootWeichengruppeVorzugslage.KreuzungCD_B_Stellung4);
          // Legs 1 and 4 share the CD_B key. Entering at leg 4 after leg 1 compares
          // KreuzungCD_B_Stellung4 with the stored KreuzungCD_B_Stellung1 and so takes the
          // conflict path.
          string vliCD_B = retValue.UniqueId.ID + "CD_B";
          string vliAB_A = retValue.UniqueId.ID + "AB_A";
          string vliundef = retValue.UniqueId.ID + "undef";
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliCD_B)
            && !m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
          {
            m_EigenzwieschutzweichenErkennung.Add(vliCD_B, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
            int index = Form1.m_estwRoot.FindWeiche(retValue.UniqueId.ID);
            ESTWRootWeichengruppe estwrWg = (ESTWRootWeichengruppe)Form1.m_estwRoot.AllWeichengruppen[index];
            if (estwrWg.DriveCount == (2).ToString())
            {
              bFlankenschutzObjektGefunden = true;
            }
            else
            {
              psArray = GetNextSearchResults(retValue, true);
            }
          }
          else
          {
            IDurchrutschwegelement dwh_ = (IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B];
            if (dwh_ != null && dwh_.RequiredState == dwElement[0].RequiredState)
            {
              psArray = GetNextSearchResults(retValue, true);
            }
            else
            {
              bool hatteSchonWeichenlage = (m_EigenzwieschutzweichenErkennung[vliCD_B] != null
                && ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B]).RequiredState
                == ESTWRootWeichengruppeVorzugslage.undef.ToString())
                || (m_EigenzwieschutzweichenErkennung[vliundef] != null);
              // zweiter Status einfügen
              if (m_EigenzwieschutzweichenErkennung[vliCD_B] != null)
              {
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliCD_B]).Belegtpruefung = true;
              }
              // falls im AB_A_Vector,dann unbekannt setzen
              if (m_EigenzwieschutzweichenErkennung.ContainsKey(vliAB_A))
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliAB_A]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliAB_A]).Belegtpruefung = true;
              }
              // prüfen ob es AB_A in den Ergebnissen gibt
              if (SearchresultsContainsMultiple(retValue.UniqueId.ID))
              {
                SearchresultsRemoveMultiple(retValue.UniqueId.ID);
              }


              // dann nachfolgendes Element (im Ergebnis) unbekannt setzen
              if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
              {
                m_EigenzwieschutzweichenErkennung.Add(vliundef, dwElement[0]);
                dwElement[0].RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                dwElement[0].Belegtpruefung = true;
              }
              if (!hatteSchonWeichenlage)
              {
                bEigenzwieschutzwiedergefunden = true;
                psArray = GetNextSearchResults(retValue, true);
              }
            }
          }
        }
        else if (retValue.CpInput == ConnectionPoint.CP2)
        {
          // 4.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false,
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungAB_A,
            Weichenantriebtyp.KreuzungAB_A, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung2);
          // Legs 2 and 3 share the AB_A key. Here the AB_A entry is compared, and CD_B is the
          // other half that gets reset in a conflict.
          string vliCD_B = retValue.UniqueId.ID + "CD_B";
          string vliAB_A = retValue.UniqueId.ID + "AB_A";
          string vliundef = retValue.UniqueId.ID + "undef";
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliAB_A)
            && !m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
          {
            m_EigenzwieschutzweichenErkennung.Add(vliAB_A, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
            int index = Form1.m_estwRoot.FindWeiche(retValue.UniqueId.ID);
            ESTWRootWeichengruppe estwrWg = (ESTWRootWeichengruppe)Form1.m_estwRoot.AllWeichengruppen[index];
            if (estwrWg.DriveCount == (2).ToString())
            {
              bFlankenschutzObjektGefunden = true;
            }
            else
            {
              psArray = GetNextSearchResults(retValue, true);
            }
          }
          else
          {
            IDurchrutschwegelement dwh_ = (IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A];
            if (dwh_ != null && dwh_.RequiredState == dwElement[0].RequiredState)
            {
              psArray = GetNextSearchResults(retValue, true);
            }
            else
            {
              bool hatteSchonWeichenlage = (m_EigenzwieschutzweichenErkennung[vliAB_A] != null
                && ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A]).RequiredState
                == ESTWRootWeichengruppeVorzugslage.undef.ToString())
                || (m_EigenzwieschutzweichenErkennung[vliundef] != null);
              // zweiter Status einfügen
              if (m_EigenzwieschutzweichenErkennung[vliAB_A] != null)
              {
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A]).Belegtpruefung = true;
              }
              // falls im CD_B_Vector,dann unbekannt setzen
              if (m_EigenzwieschutzweichenErkennung.ContainsKey(vliCD_B))
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliCD_B]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliCD_B]).Belegtpruefung = true;
              }
              // prüfen ob es AB_A in den Ergebnissen gibt
              if (SearchresultsContainsMultiple(retValue.UniqueId.ID))
              {
                SearchresultsRemoveMultiple(retValue.UniqueId.ID);
              }


              // dann nachfolgendes Element (im Ergebnis) unbekannt setzen
              if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
              {
                m_EigenzwieschutzweichenErkennung.Add(vliundef, dwElement[0]);
                dwElement[0].RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                dwElement[0].Belegtpruefung = true;
              }
              if (!hatteSchonWeichenlage)
              {
                bEigenzwieschutzwiedergefunden = true;
                psArray = GetNextSearchResults(retValue, true);
              }
            }
          }
        }
        else if (retValue.CpInput == ConnectionPoint.CP3)
        {
          // 4.1
          // erstelle DwElement für Weiche
          IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
            ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3, false,
            ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false,
            m_currentDWegWeichenId, true, Weichenantriebtyp.KreuzungAB_A,
            Weichenantriebtyp.KreuzungAB_A, ESTWRootWeichengruppeVorzugslage.KreuzungAB_A_Stellung3);
          // Entering at leg 3 after leg 2 compares KreuzungAB_A_Stellung3 with the stored
          // KreuzungAB_A_Stellung2 and takes the conflict path.
          string vliCD_B = retValue.UniqueId.ID + "CD_B";
          string vliAB_A = retValue.UniqueId.ID + "AB_A";
          string vliundef = retValue.UniqueId.ID + "undef";
          if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliAB_A)
            && !m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
          {
            m_EigenzwieschutzweichenErkennung.Add(vliAB_A, dwElement[0]);
            m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
            int index = Form1.m_estwRoot.FindWeiche(retValue.UniqueId.ID);
            ESTWRootWeichengruppe estwrWg = (ESTWRootWeichengruppe)Form1.m_estwRoot.AllWeichengruppen[index];
            if (estwrWg.DriveCount == (2).ToString())
            {
              bFlankenschutzObjektGefunden = true;
            }
            else
            {
              psArray = GetNextSearchResults(retValue, true);
            }
          }
          else
          {
            IDurchrutschwegelement dwh_ = (IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A];
            if (dwh_ != null && dwh_.RequiredState == dwElement[0].RequiredState)
            {
              psArray = GetNextSearchResults(retValue, true);
            }
            else
            {
              bool hatteSchonWeichenlage = (m_EigenzwieschutzweichenErkennung[vliAB_A] != null
                && ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A]).RequiredState
                == ESTWRootWeichengruppeVorzugslage.undef.ToString())
                || (m_EigenzwieschutzweichenErkennung[vliundef] != null);
              // zweiter Status einfügen
              if (m_EigenzwieschutzweichenErkennung[vliAB_A] != null)
              {
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IDurchrutschwegelement)m_EigenzwieschutzweichenErkennung[vliAB_A]).Belegtpruefung = true;
              }
              // falls im CD_B_Vector,dann unbekannt setzen
              if (m_EigenzwieschutzweichenErkennung.ContainsKey(vliCD_B))
              {
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliCD_B]).RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                ((IFlankenschutz)m_EigenzwieschutzweichenErkennung[vliCD_B]).Belegtpruefung = true;
              }
              // prüfen ob es AB_A in den Ergebnissen gibt
              if (SearchresultsContainsMultiple(retValue.UniqueId.ID))
              {
                SearchresultsRemoveMultiple(retValue.UniqueId.ID);
              }


              // dann nachfolgendes Element (im Ergebnis) unbekannt setzen
              if (!m_EigenzwieschutzweichenErkennung.ContainsKey(vliundef))
              {
                m_EigenzwieschutzweichenErkennung.Add(vliundef, dwElement[0]);
                dwElement[0].RequiredState = ESTWRootWeichengruppeVorzugslage.undef.ToString();
                dwElement[0].Belegtpruefung = true;
              }
              if (!hatteSchonWeichenlage)
              {
                bEigenzwieschutzwiedergefunden = true;
                psArray = GetNextSearchResults(retValue, true);
              }
            }
          }
        }
      }
      else if (IsCondition7(retValue)) // 5.1.1 Schiebebühne
      {
        // Ends the branch without recording the element; only the message is added.
        bNatuerlichesEndeErreicht = true;
        object dwElement = Form1.m_estwRoot.GetObjFRomId(retValue.UniqueId.ID);
        string dwStellbefehl = "";
        if (dwElement is IUniqueStellbefehl)
        {
          IUniqueStellbefehl usb = (IUniqueStellbefehl)dwElement;
          dwStellbefehl = usb.Stellbefehl;
        }
        InsertListBoxFehler("Schiebebühne oder Drehscheibe [" + retValue.UniqueId.ID + "] " + dwStellbefehl + " gefunden. Suche wird auf diesem Strang abgebrochen.");
        psArray = null;
      }
      else if (IsCondition8(retValue)) // 5.1.2 Fahrstraße umgekehrt eingegeben - keine Schutzweiche gefunden
      {
        // für die Tauschweiche im Tauschgleis wird das Flankenschutzelement in den DWeg eingestellt
        bFlankenschutzObjektGefunden = true;
        // 2.1 im Flankenschutz dWeg eintragen (Einzelweichenantrieb)
        IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
          ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.undef, false,
          ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false, 
          m_currentDWegWeichenId, true, Weichenantriebtyp.Antrieb1,
          Weichenantriebtyp.Antrieb1, ESTWRootWeichengruppeVorzugslage.undef);
        // Added without a repeat check, so the same Stellwerksuebergang reached on two branches
        // appears in two groups.
        m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
      }
      else if (IsCondition9(retValue)) // 5.1.3 "falsches Ende" eingegeben
      {
        // If the user declines, psArray still holds the exit-leg successors. For a buffer stop,
        // GetNextSearchResults(PendigSearch) has no branch and returns null.
        object dwElement = Form1.m_estwRoot.GetObjFRomId(retValue.UniqueId.ID);
        string dwStellbefehl = "";
        if (dwElement is IUniqueStellbefehl)
        {
          IUniqueStellbefehl usb = (IUniqueStellbefehl)dwElement;
          dwStellbefehl = usb.Stellbefehl;
        }
        if (AskFlankenschutzAbbruch(dwStellbefehl))
        {
          bNatuerlichesEndeErreicht = true;
          InsertListBoxFehler("Start/Zielpunkt [" + retValue.UniqueId.ID + "] " + dwStellbefehl + " in Suchrichtung ohne vorherige Gleisgruppe oder Signal in Gegenrichtung gefunden. Suche wird auf diesem Strang abgebrochen.");
          psArray = null;
        }
      }
      else if (IsCondition10(retValue)) // 6 bei Gleisgruppe
      {
        // für die Tauschweiche im Tauschgleis wird das Flankenschutzelement in den DWeg eingestellt
        IDurchrutschwegelement[] dwElement = FahrstrWizard.CreateDWegelement(retValue.UniqueId,
          ESTWRootPrellbockgruppeEinbaurichtung.Undefined, ESTWRootWeichengruppeVorzugslage.undef, false,
          ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.HP_0, Erlaubnistyp.inRichtung1, false,
          m_currentDWegWeichenId, true, Weichenantriebtyp.Antrieb1,
          Weichenantriebtyp.Antrieb1, ESTWRootWeichengruppeVorzugslage.undef);
        // Every track section passed is recorded with undef state and leaves the group open, so
        // the elements of one branch gather in one group until it closes.
        m_currentSearchresultDWegFlankenschutz.Add(dwElement[0]);
      }

      // 6 Nothalt     
      if ((psArray == null
        && m_pendingSearches.Count == 0)
        && !bEndeFrankenschutzSuche
        && !bFlankenschutzObjektGefunden
        && !bNatuerlichesEndeErreicht
        && !bEigenzwieschutz)
      {
        // Fires only when this was the last pass, nothing follows and no case ended or recorded
        // the branch. It ends the whole search, not just the branch, and the message names the
        // exit leg where the search stopped.
        flankenschutzSucheBeendet = true;
        object dwElement = Form1.m_estwRoot.GetObjFRomId(retValue.UniqueId.ID);
        string dwStellbefehl = "";
        if (dwElement is IUniqueStellbefehl)
        {
          IUniqueStellbefehl usb = (IUniqueStellbefehl)dwElement;
          dwStellbefehl = usb.Stellbefehl;
        }
        InsertListBoxFehler("Am Objekt [" + retValue.UniqueId.ID + "] " + dwStellbefehl + " kein Flankenschutzobjekt gefunden an ConnectionPoint " + retValue.CpOutput);
      }
      // Successors are queued only while the branch is still open.
      if (!bFlankenschutzObjektGefunden && !bNatuerlichesEndeErreicht)
      {
        if (psArray != null && psArray.Length > 0)
        {
          List<string> vErsteMalVerarbeitet = new List<string>();
          // Pushed from last to first, so psArray[0] is popped next. A successor is queued when
          // its key is new, when this step re-expands after a conflict, or when its element is in
          // the table under its bare ID. vErsteMalVerarbeitet then lets further legs of an element
          // queued in this same step through. With successors [A by a known key, A by a new key],
          // the new one is seen first and pushed, so the known one is pushed as well.
          for (int i = psArray.Length - 1; i >= 0; i--)
          {
            // wenn es einen Eigenzwieschutz gibt
            if (!m_fwElementVerarbeitet.Contains(psArray[i].UniqueId.ID + psArray[i].CpInput + psArray[i].CpOutput)
              || bEigenzwieschutzwiedergefunden || m_EigenzwieschutzweichenErkennung.ContainsKey(psArray[i].UniqueId.ID))
            {
              // Keys are recorded only on a normal expansion. A conflict re-expansion leaves them
              // out, so the same passes can be queued again later.
              if (!bEigenzwieschutzwiedergefunden)
              {
                m_fwElementVerarbeitet.Add(psArray[i].UniqueId.ID + psArray[i].CpInput + psArray[i].CpOutput);
              }
              m_pendingSearches.Push(psArray[i]);
              vErsteMalVerarbeitet.Add(psArray[i].UniqueId.ID);
            }
            else if (vErsteMalVerarbeitet.Contains(psArray[i].UniqueId.ID))
            {
              m_pendingSearches.Push(psArray[i]);
            }
          }
        }
        else
        {
          // Dead end: nothing follows and nothing ended the branch, so it is logged and counted as
          // a natural end. This is skipped after an emergency stop, which already logged, and in
          // the signal case, which moved its groups itself.
          if (!flankenschutzSucheBeendet && !bEigenzwieschutz)
          {
            object dwElement = Form1.m_estwRoot.GetObjFRomId(retValue.UniqueId.ID);
            string dwStellbefehl = "";
            if (dwElement is IUniqueStellbefehl)
            {
              IUniqueStellbefehl usb = (IUniqueStellbefehl)dwElement;
              dwStellbefehl = usb.Stellbefehl;
            }
            InsertListBoxFehler("Am Objekt [" + retValue.UniqueId.ID + "] " + dwStellbefehl + " kein Flankenschutzobjekt gefunden an ConnectionPoint " + retValue.CpOutput);
            bNatuerlichesEndeErreicht = true;
          }
        }
      }
      // Set after the pushes. A buffer stop has no successors from
      // GetNextSearchResults(PendigSearch), so nothing was queued for it.
      if (retValue.UniqueId is ESTWRootPrellbockgruppe)
      {
        // wenn man am Prellbock angelangt ist, dann
        // ist das natürliche Ende erreicht
        bNatuerlichesEndeErreicht = true;
      }

      return retValue;
    }

    /// <summary>
    /// Counts closed groups whose first element refers to id. The group still being filled is not
    /// in m_Searchresults and is not counted. Returns true only for two or more.
    /// </summary>
    private bool SearchresultsContainsMultiple(string id)
    {
      int anzahlVorkommen = 0;
      for (int j = m_Searchresults.Count, i = 0; i < j; i++)
      {
        SearchresultDWegFlankenschutz serhresultTmp = (SearchresultDWegFlankenschutz)m_Searchresults[i];
        if (serhresultTmp[0].Value == id)
        {
          anzahlVorkommen++;
        }
      }
      return (anzahlVorkommen > 1);
    }

    /// <summary>
    /// Removes every matching group but the first. Indices are collected first and removed from the
    /// highest down, so one removal does not shift the indices still to remove. Matches at 1, 4 and
    /// 6 remove 6, then 4, and keep 1.
    /// </summary>
    private void SearchresultsRemoveMultiple(string id)
    {
      List<int> vRemoveIndex = new List<int>();
      for (int j = m_Searchresults.Count, i = 0; i < j; i++)
      {
        SearchresultDWegFlankenschutz serhresultTmp = (SearchresultDWegFlankenschutz)m_Searchresults[i];
        if (serhresultTmp[0].Value == id)
        {
          vRemoveIndex.Add(i);
        }
      }
      for (int i = vRemoveIndex.Count - 1; i > 0; i--)
      {
        m_Searchresults.RemoveAt(vRemoveIndex[i]);
      }
    }

    /// <summary>
    /// Continues from a switch through every leg except the one it was entered by. From leg 1 that
    /// means legs 2 and 3, plus leg 4 for Dreiwegeweiche. Kreuzung and Kreuzungsweiche have their own leg pairings. It
    /// returns null when nothing follows.
    /// </summary>
    private PendigSearch[] GetNextSearchResults(PendigSearch ps, bool bdummy)
    {
      List<PendigSearch> retValue = new List<PendigSearch>();
      // Anything that is not a switch group gives null.
      if (ps.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe currentWg = (ESTWRootWeichengruppe)ps.UniqueId;
        // Leg pairs: from leg 1 to legs 2 and 3, plus 4 on a Dreiwegeweiche. From leg 2 or 3 to
        // leg 1, plus leg 4 on a Kreuzung or Kreuzungsweiche. From leg 4 to leg 1 on a
        // Dreiwegeweiche or to leg 2 otherwise, plus leg 3 on a Kreuzung or Kreuzungsweiche.
        if (ps.CpInput == ConnectionPoint.CP1)
        {
          INextGruppe ng = currentWg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
          ng = currentWg.NextGruppe3;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
          if (currentWg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
          {
            ng = currentWg.NextGruppe4;
            if (ng != null)
            {
              NextGrp(ng, retValue, ng.VerbindungMit);
            }
          }
        }
        else if (ps.CpInput == ConnectionPoint.CP2)
        {
          INextGruppe ng = currentWg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
          if (currentWg.Type == ESTWRootWeichengruppeType.Kreuzung || currentWg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            ng = currentWg.NextGruppe4;
            if (ng != null)
            {
              NextGrp(ng, retValue, ng.VerbindungMit);
            }
          }
        }
        else if (ps.CpInput == ConnectionPoint.CP3)
        {
          INextGruppe ng = currentWg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
          if (currentWg.Type == ESTWRootWeichengruppeType.Kreuzung || currentWg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            ng = currentWg.NextGruppe4;
            if (ng != null)
            {
              NextGrp(ng, retValue, ng.VerbindungMit);
            }
          }
        }
        else if (ps.CpInput == ConnectionPoint.CP4)
        {
          if (currentWg.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
          {
            INextGruppe ng = currentWg.NextGruppe1;
            if (ng != null)
            {
              NextGrp(ng, retValue, ng.VerbindungMit);
            }
          }
          else
          {
            INextGruppe ng = currentWg.NextGruppe2;
            if (ng != null)
            {
              NextGrp(ng, retValue, ng.VerbindungMit);
            }
          } 
          if (currentWg.Type == ESTWRootWeichengruppeType.Kreuzung || currentWg.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            INextGruppe ng = currentWg.NextGruppe3;
            if (ng != null)
            {
              NextGrp(ng, retValue, ng.VerbindungMit);
            }
          }
        }
      }
      if (retValue.Count == 0)
        return null;
      else
        return retValue.ToArray();
    }

    /// <summary>
    /// Follows only the neighbour at the exit leg. Fahrstrassengruppe, Gleisgruppe, Gleiskontakt,
    /// Richtungswechselgruppe, Schaltmittel and Streckengruppe use legs 1 and 2,
    /// Bahnuebergangsgruppe legs 1 to 4, and Weichengruppe legs 1 to 48. Any other element type, or
    /// an exit leg outside these, gives null, which the caller treats as the end of the branch.
    /// </summary>
    private PendigSearch[] GetNextSearchResults(PendigSearch ps)
    {
      List<PendigSearch> retValue = new List<PendigSearch>();
      if (ps.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fsgr = (ESTWRootFahrstrassengruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = fsgr.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = fsgr.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootWeichengruppe)
      {
        ESTWRootWeichengruppe wg = (ESTWRootWeichengruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = wg.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = wg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP3)
        {
          INextGruppe ng = wg.NextGruppe3;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP4)
        {
          INextGruppe ng = wg.NextGruppe4;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP5)
        {
          INextGruppe ng = wg.NextGruppe5;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP6)
        {
          INextGruppe ng = wg.NextGruppe6;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP7)
        {
          INextGruppe ng = wg.NextGruppe7;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP8)
        {
          INextGruppe ng = wg.NextGruppe8;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP9)
        {
          INextGruppe ng = wg.NextGruppe9;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP10)
        {
          INextGruppe ng = wg.NextGruppe10;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP11)
        {
          INextGruppe ng = wg.NextGruppe11;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP12)
        {
          INextGruppe ng = wg.NextGruppe12;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP13)
        {
          INextGruppe ng = wg.NextGruppe13;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP14)
        {
          INextGruppe ng = wg.NextGruppe14;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP15)
        {
          INextGruppe ng = wg.NextGruppe15;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP16)
        {
          INextGruppe ng = wg.NextGruppe16;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP17)
        {
          INextGruppe ng = wg.NextGruppe17;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP18)
        {
          INextGruppe ng = wg.NextGruppe18;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP19)
        {
          INextGruppe ng = wg.NextGruppe19;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP20)
        {
          INextGruppe ng = wg.NextGruppe20;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP21)
        {
          INextGruppe ng = wg.NextGruppe21;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP22)
        {
          INextGruppe ng = wg.NextGruppe22;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP23)
        {
          INextGruppe ng = wg.NextGruppe23;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP24)
        {
          INextGruppe ng = wg.NextGruppe24;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP25)
        {
          INextGruppe ng = wg.NextGruppe25;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP26)
        {
          INextGruppe ng = wg.NextGruppe26;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP27)
        {
          INextGruppe ng = wg.NextGruppe27;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP28)
        {
          INextGruppe ng = wg.NextGruppe28;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP29)
        {
          INextGruppe ng = wg.NextGruppe29;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP30)
        {
          INextGruppe ng = wg.NextGruppe30;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP31)
        {
          INextGruppe ng = wg.NextGruppe31;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP32)
        {
          INextGruppe ng = wg.NextGruppe32;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP33)
        {
          INextGruppe ng = wg.NextGruppe33;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP34)
        {
          INextGruppe ng = wg.NextGruppe34;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP35)
        {
          INextGruppe ng = wg.NextGruppe35;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP36)
        {
          INextGruppe ng = wg.NextGruppe36;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP37)
        {
          INextGruppe ng = wg.NextGruppe37;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP38)
        {
          INextGruppe ng = wg.NextGruppe38;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP39)
        {
          INextGruppe ng = wg.NextGruppe39;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP40)
        {
          INextGruppe ng = wg.NextGruppe40;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP41)
        {
          INextGruppe ng = wg.NextGruppe41;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP42)
        {
          INextGruppe ng = wg.NextGruppe42;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP43)
        {
          INextGruppe ng = wg.NextGruppe43;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP44)
        {
          INextGruppe ng = wg.NextGruppe44;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP45)
        {
          INextGruppe ng = wg.NextGruppe45;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP46)
        {
          INextGruppe ng = wg.NextGruppe46;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP47)
        {
          INextGruppe ng = wg.NextGruppe47;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP48)
        {
          INextGruppe ng = wg.NextGruppe48;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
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
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = gg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootBahnuebergangsgruppe)
      {
        ESTWRootBahnuebergangsgruppe bu = (ESTWRootBahnuebergangsgruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = bu.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = bu.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP3)
        {
          INextGruppe ng = bu.NextGruppe3;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP4)
        {
          INextGruppe ng = bu.NextGruppe4;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootGleiskontakt)
      {
        ESTWRootGleiskontakt bu = (ESTWRootGleiskontakt)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = bu.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = bu.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootRichtungswechselgruppe)
      {
        ESTWRootRichtungswechselgruppe bu = (ESTWRootRichtungswechselgruppe)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = bu.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = bu.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
      }
      else if (ps.UniqueId is ESTWRootSchaltmittel)
      {
        ESTWRootSchaltmittel bu = (ESTWRootSchaltmittel)ps.UniqueId;
        if (ps.CpOutput == ConnectionPoint.CP1)
        {
          INextGruppe ng = bu.NextGruppe1;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = bu.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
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
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
        else if (ps.CpOutput == ConnectionPoint.CP2)
        {
          INextGruppe ng = sg.NextGruppe2;
          if (ng != null)
          {
            NextGrp(ng, retValue, ng.VerbindungMit);
          }
        }
      }
      if (retValue.Count == 0)
        return null;
      else
        return retValue.ToArray();
    }
    /// <summary>
    /// Turns one neighbour link into passes: one per exit leg that GetNextCPs returns for the entry
    /// leg. Empty links and links to an ESTWwechsel end here without a pass.
    /// </summary>
    private void NextGrp(INextGruppe ng, List<PendigSearch> retvalue, ConnectionPoint cpNextInput)
    {
      if (!String.IsNullOrEmpty(ng.Item) && ng.ItemElementName != ItemChoiceType.ESTWwechsel)
      {
        IUniqueID id_ = (IUniqueID)Form1.m_estwRoot.GetObjFRomId(ng.Item);
        ConnectionPoint[] nextCPs = FahrwegsuchePage7.GetNextCPs(id_, ng.VerbindungMit);
        if (nextCPs != null)
        {
          // Each defined exit leg becomes a pass with the same entry leg. For example, a neighbour
          // entered at CP1 that returns CP2, CP3 and CP_Undefined yields two passes.
          for (int i = nextCPs.Length, j = 0; j < i; j++)
          {
            if (nextCPs[j] != ConnectionPoint.CP_Undefined)
            {
              retvalue.Add(new PendigSearch(id_, nextCPs[j], cpNextInput));
            }
          }
        }
        else if (id_ is ESTWRootPrellbockgruppe)
        {
          // A buffer stop without exit legs still gets one pass, with CP1 as both legs, so
          // Flankenschutzsuche sees it and can end the branch there.
          retvalue.Add(new PendigSearch(id_, ConnectionPoint.CP1, ConnectionPoint.CP1));
        }
      }
    }

    /// <summary>
    /// Required position of a switch that is reached away from its tip. Weiche gives unten from leg
    /// 2 and oben from leg 3, and the reverse when installed as Item3rechtsoben or Item3rechtsunten. Dreiwegeweiche
    /// gives oben from leg 2 and mitte from legs 3 and 4. Anything else gives undef, except an
    /// undefined type.
    /// </summary>
    private ESTWRootWeichengruppeVorzugslage CalculateRequiredWeichenlage(PendigSearch currentPs)
    {
      ESTWRootWeichengruppeVorzugslage retValue = ESTWRootWeichengruppeVorzugslage.undef;
      // The cast throws InvalidCastException for anything but a switch group; IsCondition3 only
      // lets switch groups through.
      ESTWRootWeichengruppe weichengrupppe = (ESTWRootWeichengruppe)currentPs.UniqueId;
      // Example: a Weiche in normal installation entered at leg 2 needs Linkslage, but installed
      // as Item3rechtsoben it needs Rechtslage. Entry at leg 1 or 4 leaves undef.
      if (weichengrupppe.Type == ESTWRootWeichengruppeType.Weiche)
      {
        // Einbaurichtung
        if (weichengrupppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben
          || weichengrupppe.Einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten)
        { 
          // Eingabe
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            retValue = ESTWRootWeichengruppeVorzugslage.Rechtslage;
          }
          else if (currentPs.CpInput == ConnectionPoint.CP3)
          {
            retValue = ESTWRootWeichengruppeVorzugslage.Linkslage;
          }
        }
        else 
        {
          // Eingabe
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            retValue = ESTWRootWeichengruppeVorzugslage.Linkslage;
          }
          else if (currentPs.CpInput == ConnectionPoint.CP3)
          {
            retValue = ESTWRootWeichengruppeVorzugslage.Rechtslage;
          }
        }
      }
      else if (weichengrupppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
      {
        // Eingabe
        if (currentPs.CpInput == ConnectionPoint.CP2)
        {
          retValue = ESTWRootWeichengruppeVorzugslage.Rechtslage;
        }
        else if (currentPs.CpInput == ConnectionPoint.CP3)
        {
          retValue = ESTWRootWeichengruppeVorzugslage.Mittellage;
        }
        else if (currentPs.CpInput == ConnectionPoint.CP4)
        {
          retValue = ESTWRootWeichengruppeVorzugslage.Mittellage;
        }
      }
      else if (weichengrupppe.Type == ESTWRootWeichengruppeType.Gleissperre)
      {
        // A Gleissperre always gives GS_aufgelegt, whatever leg it is entered at.
        retValue = ESTWRootWeichengruppeVorzugslage.GS_aufgelegt;
      }
      return retValue;
    }

    /// <summary>
    /// The first halt state of a signal group, parsed as a SignalSign. A name that is not a
    /// member makes Enum.Parse throw. An empty state list throws on [0]. Anything that is not a
    /// signal group gives HP_0.
    /// </summary>
    private SignalSign CalculateRequiredSignalbegriff(IUniqueID uniqueId)
    {
      SignalSign retValue = SignalSign.HP_0;
      if (uniqueId is ESTWRootSignalgruppe)
      {
        ESTWRootSignalgruppe ssgr = (ESTWRootSignalgruppe)uniqueId;
        String[] arrStates = ssgr.GetHaltStates();
        retValue = (SignalSign)Enum.Parse(typeof(SignalSign), arrStates[0]);
      }
      return retValue;
    }

    /// <summary>
    /// Returns the signal chain of a route or line group entered at leg 2: the group named by
    /// FirstSignalgruppe, then each group reached through NextSignalGruppe. It uses the same type
    /// and leg checks as IsCondition1 and returns null when they fail.
    /// </summary>
    private IUniqueID[] GetSignalspur(PendigSearch currentPs)
    {
      List<ESTWRootSignalgruppe> retValue = new List<ESTWRootSignalgruppe>();
      if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
      {
        ESTWRootFahrstrassengruppe fstrgr = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
        if (fstrgr.Type == ESTWRootFahrstrassengruppeType.Zugstrasse
          || fstrgr.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse
          || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal
          || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz
          || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
        {
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            if (fstrgr.FirstSignalgruppe != null)
            {
              if (fstrgr.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF && fstrgr.FirstSignalgruppe.Item != null && !String.IsNullOrEmpty((String)(fstrgr.FirstSignalgruppe.Item)))
              {
                // ersten Signalgruppe für den Signalquerverschub heranholen
                // danach müssen ggf. zusätzliche Signalgruppe für den Signalquerverschub
                // gebildet werden
                ESTWRootSignalgruppe currentSgr = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId((String)(fstrgr.FirstSignalgruppe.Item));
                retValue.Add(currentSgr);
                // The walk stops at the first link that is missing, is not a SignalGruppeREF, is
                // empty, or resolves to null. For S1 linking to S2 and S2 linking nowhere, the
                // result is S1, S2.
                NextSignalGruppeType nextSignalGr = currentSgr.NextSignalGruppe;
                do
                {
                  if (nextSignalGr != null)
                  {
                    if (nextSignalGr.ItemElementName == ItemChoiceType1.SignalGruppeREF && nextSignalGr.Item != null && !String.IsNullOrEmpty((String)(nextSignalGr.Item)))
                    {
                      currentSgr = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId((String)(nextSignalGr.Item));
                      if (currentSgr != null)
                      {
                        retValue.Add(currentSgr);
                        nextSignalGr = currentSgr.NextSignalGruppe;
                      }
                    }
                    else
                    {
                      currentSgr = null;
                    }
                  }
                  else
                  {
                    currentSgr = null;
                  }
                } while (currentSgr != null);
              }
            }
          }
        }
      }
      else if (currentPs.UniqueId is ESTWRootStreckengruppe)
      {
        ESTWRootStreckengruppe strgr = (ESTWRootStreckengruppe)currentPs.UniqueId;
        if (strgr.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe || strgr.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
        {
          if (currentPs.CpInput == ConnectionPoint.CP2)
          {
            if (strgr.FirstSignalgruppe != null)
            {
              if (strgr.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF && strgr.FirstSignalgruppe.Item != null && !String.IsNullOrEmpty((String)(strgr.FirstSignalgruppe.Item)))
              {
                // ersten Signalgruppe für den Signalquerverschub heranholen
                // danach müssen ggf. zusätzliche Signalgruppe für den Signalquerverschub
                // gebildet werden
                ESTWRootSignalgruppe currentSgr = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId((String)(strgr.FirstSignalgruppe.Item));
                retValue.Add(currentSgr);
                NextSignalGruppeType nextSignalGr = currentSgr.NextSignalGruppe;
                do
                {
                  if (nextSignalGr != null)
                  {
                    if (nextSignalGr.ItemElementName == ItemChoiceType1.SignalGruppeREF && nextSignalGr.Item != null && !String.IsNullOrEmpty((String)(nextSignalGr.Item)))
                    {
                      currentSgr = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId((String)(nextSignalGr.Item));
                      if (currentSgr != null)
                      {
                        retValue.Add(currentSgr);
                        nextSignalGr = currentSgr.NextSignalGruppe;
                      }
                    }
                    else
                    {
                      currentSgr = null;
                    }
                  }
                  else
                  {
                    currentSgr = null;
                  }
                } while (currentSgr != null);
              }
            }
          }
        }
      }
      if (retValue.Count == 0)
      {
        return null;
      }
      else
      {
        IUniqueID[] vRetValue = retValue.ToArray();
        return vRetValue;
      }
    }

    /// <summary>
    /// True for a route group of one of the five listed types, or a Streckengruppe of type
    /// Strecke_ZBZugstrassengruppe or Strecke_SBZugstrassengruppe, entered at leg 2 whose
    /// FirstSignalgruppe holds a non-empty SignalGruppeREF.
    /// </summary>
    private bool IsCondition1(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
        {
          ESTWRootFahrstrassengruppe fstrgr = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
          if (fstrgr.Type == ESTWRootFahrstrassengruppeType.Zugstrasse
            || fstrgr.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse
            || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal
            || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz
            || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
          {
            if (currentPs.CpInput == ConnectionPoint.CP2)
            {
              if (fstrgr.FirstSignalgruppe != null)
              {
                if (fstrgr.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF 
                  && fstrgr.FirstSignalgruppe.Item != null && !String.IsNullOrEmpty((String)(fstrgr.FirstSignalgruppe.Item)))
                {
                  return true;
                }
              }
            }
          }
        }
        else if (currentPs.UniqueId is ESTWRootStreckengruppe)
        {
          ESTWRootStreckengruppe strgr = (ESTWRootStreckengruppe)currentPs.UniqueId;
          if (strgr.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe || strgr.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
          {
            if (currentPs.CpInput == ConnectionPoint.CP2)
            {
              if (strgr.FirstSignalgruppe != null)
              {
                if (strgr.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF 
                  && strgr.FirstSignalgruppe.Item != null && !String.IsNullOrEmpty((String)(strgr.FirstSignalgruppe.Item)))
                {
                  return true;
                }
              }
            }
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Every path that reaches the leg 2 check returns true, so for these types any entry at leg 2
    /// matches. Because Flankenschutzsuche tests IsCondition1 first, this only decides the cases
    /// without a usable first signal group.
    /// </summary>
    private bool IsCondition2(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
          if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
          {
            ESTWRootFahrstrassengruppe fstrgr = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
            if (fstrgr.Type == ESTWRootFahrstrassengruppeType.Zugstrasse
              || fstrgr.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse
              || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal
              || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz
              || fstrgr.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
            {
              if (currentPs.CpInput == ConnectionPoint.CP2)
              {
                if (fstrgr.FirstSignalgruppe != null)
                {
                  if (fstrgr.FirstSignalgruppe.ItemElementName == ItemChoiceType2.KeineSignalGruppe 
                    || fstrgr.FirstSignalgruppe.Item == null || fstrgr.FirstSignalgruppe.Item != null 
                    && String.IsNullOrEmpty((String)(fstrgr.FirstSignalgruppe.Item)))
                  {
                    return true;
                  }
                }
                else
                {
                  return true;
                } 
                return true;
              }
            }
          }
          else if (currentPs.UniqueId is ESTWRootStreckengruppe)
          {
            ESTWRootStreckengruppe strgr = (ESTWRootStreckengruppe)currentPs.UniqueId;
            if (strgr.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe || strgr.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
            {
              if (currentPs.CpInput == ConnectionPoint.CP2)
              {
                if (strgr.FirstSignalgruppe != null)
                {
                  if (strgr.FirstSignalgruppe.ItemElementName == ItemChoiceType2.KeineSignalGruppe 
                    || strgr.FirstSignalgruppe.Item == null || strgr.FirstSignalgruppe.Item != null 
                    && String.IsNullOrEmpty((String)(strgr.FirstSignalgruppe.Item)))
                  {
                    return true;
                  }
                }
                else
                {
                  return true;
                }
                return true;
              }
            }
          }
          return false;
      }

    }

    /// <summary>
    /// A Weiche or Dreiwegeweiche switch entered away from its tip, or a switch of undefined type.
    /// </summary>
    private bool IsCondition3(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootWeichengruppe)
        {
          ESTWRootWeichengruppe weichengruppe = (ESTWRootWeichengruppe)currentPs.UniqueId;
          // A Gleissperre matches at any entry leg. Weiche and Dreiwegeweiche match only away from
          // leg 1, so a tip entry falls through to IsCondition4.
          if (((weichengruppe.Type == ESTWRootWeichengruppeType.Weiche
            || weichengruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
            && currentPs.CpInput != ConnectionPoint.CP1)
            || weichengruppe.Type == ESTWRootWeichengruppeType.Gleissperre)
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// A Weiche or Dreiwegeweiche switch entered at its tip leg.
    /// </summary>
    private bool IsCondition4(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootWeichengruppe)
        {
          ESTWRootWeichengruppe weichengruppe = (ESTWRootWeichengruppe)currentPs.UniqueId;
          if ((weichengruppe.Type == ESTWRootWeichengruppeType.Weiche
            || weichengruppe.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
            && currentPs.CpInput == ConnectionPoint.CP1)
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Any entry leg of a Kreuzung matches; Flankenschutzsuche picks the required position from the
    /// leg.
    /// </summary>
    private bool IsCondition5(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootWeichengruppe)
        {
          ESTWRootWeichengruppe weichengruppe = (ESTWRootWeichengruppe)currentPs.UniqueId;
          if (weichengruppe.Type == ESTWRootWeichengruppeType.Kreuzung)
          {
            return true;
          }
        }
        return false;
     }
    }

    /// <summary>
    /// Any entry leg of a Kreuzungsweiche matches; Flankenschutzsuche picks the half and the
    /// position from the leg.
    /// </summary>
    private bool IsCondition6(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootWeichengruppe)
        {
          ESTWRootWeichengruppe weichengruppe = (ESTWRootWeichengruppe)currentPs.UniqueId;
          if (weichengruppe.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Drehscheibe and Schiebebuehne groups match at any entry leg and end the branch in
    /// Flankenschutzsuche.
    /// </summary>
    private bool IsCondition7(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootWeichengruppe)
        {
          ESTWRootWeichengruppe weichengruppe = (ESTWRootWeichengruppe)currentPs.UniqueId;
          if (weichengruppe.Type == ESTWRootWeichengruppeType.Drehscheibe
            || weichengruppe.Type == ESTWRootWeichengruppeType.Schiebebuehne)
          {
            return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// A Stellwerksuebergang entered at leg 1.
    /// </summary>
    private bool IsCondition8(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
        {
          ESTWRootFahrstrassengruppe fsgr = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
          if (fsgr.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
          {
            if (currentPs.CpInput == ConnectionPoint.CP1)
            {
              return true;
            }
          } 
        }
        return false;
      }
    }

    /// <summary>
    /// Matches entry at leg 1, the opposite side from the leg 2 entry that IsCondition1 and
    /// IsCondition2 test for route groups, and also a buffer stop entered at leg 1.
    /// </summary>
    private bool IsCondition9(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootFahrstrassengruppe)
        {
          ESTWRootFahrstrassengruppe weichengruppe = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
          if (weichengruppe.Type == ESTWRootFahrstrassengruppeType.Zugstrasse
            || weichengruppe.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse
            || weichengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal
            || weichengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz
            || weichengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
          {
            if (currentPs.CpInput == ConnectionPoint.CP1)
            {
              return true;
            }
          }
        }
        else if (currentPs.UniqueId is ESTWRootPrellbockgruppe)
        {
          if (currentPs.CpInput == ConnectionPoint.CP1)
          {
           return true;
          }
        }
        return false;
      }
    }

    /// <summary>
    /// Any Gleisgruppe matches, whatever the leg.
    /// </summary>
    private bool IsCondition10(PendigSearch currentPs)
    {
      if (IsDWegelement(currentPs))
      {
        return false;
      }
      else
      {
        if (currentPs.UniqueId is ESTWRootGleisgruppe)
        {
          return true;
        }
        return false;
      }
    }

    /// <summary>
    /// Toggles between starting and stopping the search. The IsBusy check keeps RunWorkerAsync
    /// from being called while a stopped worker is still busy, which would throw.
    /// </summary>
    private void buttonStart_Click(object sender, EventArgs e)
    {
      if (!m_bRunning)
      {
        if (this.backgroundWorker.IsBusy)
        {
          return;
        }
        // All results, selection and search state are dropped before the worker starts, so Next
        // during or after the run sees only the new search. ResetContents then clears again if the
        // wizard reports changes, and it needs the page to be hosted.
        listBoxFehler.Items.Clear();
        m_Searchresults.Clear();
        m_bRunning = true;
        buttonStart.Text = "Stop";
        progressBar.Visible = true;
        checkedListBoxDWegFlankenschutz.Items.Clear();
        m_Searchresults.Clear();
        m_SavedSelection = null;
        m_CurrentSelectionList = null;
        m_pendingSearches.Clear();
        m_fwElementVerarbeitet.Clear();
        m_currentSearchresultDWegFlankenschutz = null;
        m_DWegWeichengruppenUniqueIDs.Clear();
        m_StoredHashcode = 0;
        m_bValuesStored = false;
        m_currentDWegWeichenId = null;
        ResetContents();
        // RunWorkerAsync returns at once. DoWork runs on a pool thread, and the list fills through
        // ProgressChanged.
        this.backgroundWorker.RunWorkerAsync();
      }
      else
      {
        // Stop only requests cancellation and waits. The groups found up to the current step are
        // still listed by DoWork.
        m_bRunning = false;
        this.OnWizardCancel();
      }
    }

    /// <summary>
    /// Waits for the worker to stop before the base class picks the previous page.
    /// </summary>
    protected override string OnWizardBack()
    {
      try
      {
        OnWizardCancel();
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
      }
      return base.OnWizardBack();
    }

    /// <summary>
    /// Also used internally to stop the search. It requests cancellation and blocks the UI thread
    /// until the worker is idle, polling every 100 ms. Application.DoEvents keeps messages flowing
    /// meanwhile, which the worker needs because InsertListBoxFehler, AskFlankenschutzAbbruch and
    /// ProgressChanged run on this thread. Without it, a pending Invoke would never return. With no
    /// search running, the loop is skipped.
    /// </summary>
    protected override void OnWizardCancel()
    {
      try
      {
        m_bRunning = false;
        this.backgroundWorker.CancelAsync();
        while (this.backgroundWorker.IsBusy)
        {
          Application.DoEvents();
          Thread.Sleep(100);
        }
      }
      catch (Exception ex)
      {
        MessageBox.Show(this, ex.ToString(), "Fataler Fehler");
      }      
    }

    /// <summary>
    /// Keeps m_CurrentSelectionList in step with the ticked items; StorePageContents rebuilds it
    /// from the same data. With nothing ticked it becomes null.
    /// </summary>
    private void checkedListBoxDWegFlankenschutz_SelectedValueChanged(object sender, EventArgs e)
    {
      int i = 0;
      m_CurrentSelectionList = null;
      CheckedListBox.CheckedIndexCollection flankenschutzCheckedIndezes = checkedListBoxDWegFlankenschutz.CheckedIndices;
      if ((flankenschutzCheckedIndezes != null) && (flankenschutzCheckedIndezes.Count > 0))
      {
        m_CurrentSelectionList = new int[flankenschutzCheckedIndezes.Count];
        for (int count = flankenschutzCheckedIndezes.Count; i < count; i++)
        {
          m_CurrentSelectionList[i] = flankenschutzCheckedIndezes[i];
        }
      }
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.labelDWegFlankenschutz = new System.Windows.Forms.Label();
      this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
      this.checkedListBoxDWegFlankenschutz = new System.Windows.Forms.CheckedListBox();
      this.progressBar = new System.Windows.Forms.ProgressBar();
      this.buttonStart = new System.Windows.Forms.Button();
      this.labelFehler = new System.Windows.Forms.Label();
      this.listBoxFehler = new System.Windows.Forms.ListBox();
      ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
      this.SuspendLayout();
      // 
      // m_titleLabel
      // 
      this.m_titleLabel.Text = "Flankenschutz für den Durchrutschweg suchen";
      // 
      // m_subtitleLabel
      // 
      this.m_subtitleLabel.Text = "Alle möglichen Flankenschutzelemente zwischen Zielpunkt und Durchrutschweg-Zielpun" +
    "kt auflisten und auswählen.";
      // 
      // labelDWegFlankenschutz
      // 
      this.labelDWegFlankenschutz.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelDWegFlankenschutz.Location = new System.Drawing.Point(120, 76);
      this.labelDWegFlankenschutz.Name = "labelDWegFlankenschutz";
      this.labelDWegFlankenschutz.Size = new System.Drawing.Size(499, 24);
      this.labelDWegFlankenschutz.TabIndex = 27;
      this.labelDWegFlankenschutz.Text = "Flankenschutz für den D-Weg";
      this.labelDWegFlankenschutz.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // backgroundWorker
      // 
      this.backgroundWorker.WorkerReportsProgress = true;
      this.backgroundWorker.WorkerSupportsCancellation = true;
      this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
      this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
      this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
      // 
      // checkedListBoxDWegFlankenschutz
      // 
      this.checkedListBoxDWegFlankenschutz.CheckOnClick = true;
      this.checkedListBoxDWegFlankenschutz.FormattingEnabled = true;
      this.checkedListBoxDWegFlankenschutz.HorizontalScrollbar = true;
      this.checkedListBoxDWegFlankenschutz.Location = new System.Drawing.Point(264, 128);
      this.checkedListBoxDWegFlankenschutz.Name = "checkedListBoxDWegFlankenschutz";
      this.checkedListBoxDWegFlankenschutz.Size = new System.Drawing.Size(339, 244);
      this.checkedListBoxDWegFlankenschutz.TabIndex = 28;
      this.checkedListBoxDWegFlankenschutz.SelectedValueChanged += new System.EventHandler(this.checkedListBoxDWegFlankenschutz_SelectedValueChanged);
      // 
      // progressBar
      // 
      this.progressBar.Location = new System.Drawing.Point(138, 119);
      this.progressBar.Name = "progressBar";
      this.progressBar.Size = new System.Drawing.Size(87, 23);
      this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
      this.progressBar.TabIndex = 26;
      this.progressBar.Visible = false;
      // 
      // buttonStart
      // 
      this.buttonStart.Location = new System.Drawing.Point(16, 76);
      this.buttonStart.Name = "buttonStart";
      this.buttonStart.Size = new System.Drawing.Size(87, 70);
      this.buttonStart.TabIndex = 25;
      this.buttonStart.Text = "Aktualisiere D-Weg Flankenschutz Suche";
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
      this.labelFehler.TabIndex = 30;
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
      this.listBoxFehler.TabIndex = 29;
      // 
      // DWegFlankenschutzsuchePage12
      // 
      this.Controls.Add(this.labelFehler);
      this.Controls.Add(this.listBoxFehler);
      this.Controls.Add(this.labelDWegFlankenschutz);
      this.Controls.Add(this.checkedListBoxDWegFlankenschutz);
      this.Controls.Add(this.progressBar);
      this.Controls.Add(this.buttonStart);
      this.Name = "DWegFlankenschutzsuchePage12";
      this.Controls.SetChildIndex(this.m_headerPanel, 0);
      this.Controls.SetChildIndex(this.m_headerSeparator, 0);
      this.Controls.SetChildIndex(this.m_titleLabel, 0);
      this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
      this.Controls.SetChildIndex(this.m_headerPicture, 0);
      this.Controls.SetChildIndex(this.buttonStart, 0);
      this.Controls.SetChildIndex(this.progressBar, 0);
      this.Controls.SetChildIndex(this.checkedListBoxDWegFlankenschutz, 0);
      this.Controls.SetChildIndex(this.labelDWegFlankenschutz, 0);
      this.Controls.SetChildIndex(this.listBoxFehler, 0);
      this.Controls.SetChildIndex(this.labelFehler, 0);
      ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();

    }
    #endregion

    private System.Windows.Forms.Label labelDWegFlankenschutz;
    /// <summary>
    /// Set up to report progress and to support cancellation. Its DoWork, ProgressChanged and
    /// RunWorkerCompleted events go to the handlers above.
    /// </summary>
    private System.ComponentModel.BackgroundWorker backgroundWorker;
    private System.Windows.Forms.CheckedListBox checkedListBoxDWegFlankenschutz;
    private System.Windows.Forms.ProgressBar progressBar;
    private System.Windows.Forms.Button buttonStart;
    private System.Windows.Forms.Label labelFehler;
    private System.Windows.Forms.ListBox listBoxFehler;
    /// <summary> 
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary> 
    /// Die verwendeten Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
      // Only the designer container is disposed here; the base class handles the rest.
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }
  }
}
