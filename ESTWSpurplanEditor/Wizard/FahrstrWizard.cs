/*
 * Runs a thirteen-page Windows Forms wizard for building Fahrstrassen and serves its pages as
 * shared data store and element factory. The constructor creates every page once and adds them to
 * the form's controls in page-number order. Start, target and overlap target points, the bypass
 * element, the edited object and the search results are kept in public properties that hold
 * references as given. The factory methods turn a selected track object plus the user's settings
 * into route, partial release, flank protection and overlap elements, and choose the element
 * family from the overall function on page 2 or from an argument. ChangesDetected ties change
 * tracking to the bypass flags and the window title, and Dispose releases all pages and drops the
 * stored references.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;

using System.Windows.Forms;

using FahrstrWizardLibrary.Windows.Forms;
using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
  /// <summary>
  /// Der Typ des Wizards für das Erstellen von Fahrstrassen
  /// </summary>
  public class FahrstrWizard : FahrstrWizardForm, IDisposable
  {
    #region Wizard pages
    /// <summary>
    /// Each of the thirteen page fields is created once in the constructor, added to Controls, and
    /// later disposed and set to null in Dispose(bool); when adding a page, extend all three places
    /// so the new page is shown and also released.
    /// </summary>
    private BegruessungsdialogPage1 m_BegruessungsdialogPage1;
    /// <summary>
    /// Page 2 is the only page this class queries: GetGesamtfunktion, GetCopyFrom and
    /// SetCopyFromNew forward to it, and CreateFahrwegelement, CreateTeilaufloesung and
    /// CreateDWegelement choose their element family from the function it reports.
    /// </summary>
    private GesamtfunktionsauswahlPage2 m_GesamtfunktionsauswahlPage2;
    private CopyObjectAuswahlPage3 m_CopyObjectAuswahlPage3;
    private UnterschiedZuCopyFestlegenPage4 m_UnterschiedZuCopyFestlegenPage4;
    private StartZielpunktWaehlenPage5 m_StartZielpunktWaehlenPage5;
    private UmfahrelementWaehlenPage6 m_UmfahrelementWaehlenPage6;
    private FahrwegsuchePage7 m_FahrwegsuchePage7;
    private TeilaufloesungWaehlenPage8 m_TeilaufloesungWaehlenPage8;
    private FlankenschutzsuchePage9 m_FlankenschutzsuchePage9;
    private DurchrutschwegZielWaehlenPage10 m_DurchrutschwegZielWaehlenPage10;
    private DurchrutschwegsuchePage11 m_DurchrutschwegsuchePage11;
    private DWegFlankenschutzsuchePage12 m_DWegFlankenschutzsuchePage12;
    private ErgebnisseUebernehmenPage13 m_ErgebnisseUebernehmenPage13;
    #endregion

    /// <summary>
    /// Designer component container; Dispose(bool) disposes it only when it is not null and then
    /// clears the field, so a repeated dispose skips it.
    /// </summary>
    private IContainer components = null;

    #region Initialisation

    public FahrstrWizard()
    {
      // InitializeComponent must run before the pages are created: it positions the back, next,
      // cancel and finish buttons inherited from FahrstrWizardForm, hooks the cancel and finish
      // handlers, and sets client size, name and the plain title that ChangesDetected later swaps.
      this.InitializeComponent();

      // Every page is a new instance per wizard, so two wizard forms never share page state or
      // selections.
      this.m_BegruessungsdialogPage1 = new Wizard.BegruessungsdialogPage1();
      this.m_GesamtfunktionsauswahlPage2 = new Wizard.GesamtfunktionsauswahlPage2();
      this.m_CopyObjectAuswahlPage3 = new Wizard.CopyObjectAuswahlPage3();
      this.m_UnterschiedZuCopyFestlegenPage4 = new Wizard.UnterschiedZuCopyFestlegenPage4();
      this.m_StartZielpunktWaehlenPage5 = new Wizard.StartZielpunktWaehlenPage5();
      this.m_UmfahrelementWaehlenPage6 = new Wizard.UmfahrelementWaehlenPage6();
      this.m_FahrwegsuchePage7 = new Wizard.FahrwegsuchePage7();
      this.m_TeilaufloesungWaehlenPage8 = new Wizard.TeilaufloesungWaehlenPage8();
      this.m_FlankenschutzsuchePage9 = new Wizard.FlankenschutzsuchePage9();
      this.m_DurchrutschwegZielWaehlenPage10 = new Wizard.DurchrutschwegZielWaehlenPage10();
      this.m_DurchrutschwegsuchePage11 = new Wizard.DurchrutschwegsuchePage11();
      this.m_DWegFlankenschutzsuchePage12 = new Wizard.DWegFlankenschutzsuchePage12();
      this.m_ErgebnisseUebernehmenPage13 = new Wizard.ErgebnisseUebernehmenPage13();
      // AddRange adds the pages in the order of this array, page 1 first and page 13 last; keep
      // that order in step with the numbering when inserting a page.
      this.Controls.AddRange(
        new Control[]{this.m_BegruessungsdialogPage1,
                       this.m_GesamtfunktionsauswahlPage2,
                       this.m_CopyObjectAuswahlPage3,
                       this.m_UnterschiedZuCopyFestlegenPage4,
                       this.m_StartZielpunktWaehlenPage5,
                       this.m_UmfahrelementWaehlenPage6,
                       this.m_FahrwegsuchePage7,
                       this.m_TeilaufloesungWaehlenPage8,
                       this.m_FlankenschutzsuchePage9,
                       this.m_DurchrutschwegZielWaehlenPage10,
                       this.m_DurchrutschwegsuchePage11,
                       this.m_DWegFlankenschutzsuchePage12,
                       this.m_ErgebnisseUebernehmenPage13});
    }

    #region Dispose
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    public new void Dispose()
    {
      // FahrstrWizard lists IDisposable again in its base list, so calls through an IDisposable
      // reference map to this hiding method rather than to the inherited one; both paths end in
      // Dispose(true).
      this.Dispose(true);
      // Dispose(true) has already released the pages and dropped the data references, so the
      // finalizer has nothing left to do and is suppressed.
      GC.SuppressFinalize(this);
    }

    protected override void Dispose(bool disposing)
    {
      // The base form is disposed first and the pages afterwards; because every page field is set
      // to null after its release, a second call to this method finds the fields null and skips
      // them.
      base.Dispose(disposing);

      // With disposing false only the base runs, so pages and data fields are left alone on that
      // path.
      if (disposing)
      {
        #region Assembly Designer Generated Code

        // The designer container is released and cleared the same way as the pages, guarded by a
        // null check.
        if (this.components != null)
        {
          this.components.Dispose();
          this.components = null;
        }
        if (this.m_BegruessungsdialogPage1 != null)
        {
          this.m_BegruessungsdialogPage1.Dispose();
          this.m_BegruessungsdialogPage1 = null;
        }
        // Once page 2 is null, GetGesamtfunktion and GetCopyFrom return Undefined and
        // SetCopyFromNew does nothing, so factory calls after disposal fall back to the Zugstrasse
        // or null branches.
        if (this.m_GesamtfunktionsauswahlPage2 != null)
        {
          this.m_GesamtfunktionsauswahlPage2.Dispose();
          this.m_GesamtfunktionsauswahlPage2 = null;
        }
        if (this.m_CopyObjectAuswahlPage3 != null)
        {
          this.m_CopyObjectAuswahlPage3.Dispose();
          this.m_CopyObjectAuswahlPage3 = null;
        }
        if (this.m_UnterschiedZuCopyFestlegenPage4 != null)
        {
          this.m_UnterschiedZuCopyFestlegenPage4.Dispose();
          this.m_UnterschiedZuCopyFestlegenPage4 = null;
        }
        if (this.m_StartZielpunktWaehlenPage5 != null)
        {
          this.m_StartZielpunktWaehlenPage5.Dispose();
          this.m_StartZielpunktWaehlenPage5 = null;
        }
        if (this.m_UmfahrelementWaehlenPage6 != null)
        {
          this.m_UmfahrelementWaehlenPage6.Dispose();
          this.m_UmfahrelementWaehlenPage6 = null;
        }
        if (this.m_FahrwegsuchePage7 != null)
        {
          this.m_FahrwegsuchePage7.Dispose();
          this.m_FahrwegsuchePage7 = null;
        }
        if (this.m_TeilaufloesungWaehlenPage8 != null)
        {
          this.m_TeilaufloesungWaehlenPage8.Dispose();
          this.m_TeilaufloesungWaehlenPage8 = null;
        }
        if (this.m_FlankenschutzsuchePage9 != null)
        {
          this.m_FlankenschutzsuchePage9.Dispose();
          this.m_FlankenschutzsuchePage9 = null;
        }
        if (this.m_DurchrutschwegZielWaehlenPage10 != null)
        {
          this.m_DurchrutschwegZielWaehlenPage10.Dispose();
          this.m_DurchrutschwegZielWaehlenPage10 = null;
        }
        if (this.m_DurchrutschwegsuchePage11 != null)
        {
          this.m_DurchrutschwegsuchePage11.Dispose();
          this.m_DurchrutschwegsuchePage11 = null;
        }
        if (this.m_DWegFlankenschutzsuchePage12 != null)
        {
          this.m_DWegFlankenschutzsuchePage12.Dispose();
          this.m_DWegFlankenschutzsuchePage12 = null;
        }
        if (this.m_ErgebnisseUebernehmenPage13 != null)
        {
          this.m_ErgebnisseUebernehmenPage13.Dispose();
          this.m_ErgebnisseUebernehmenPage13 = null;
        }
        #endregion //Assembly Designer Generated Code

        // Dropping the start, target and overlap target points, the bypass element, the search
        // results and the edited object lets them be collected even while the form object itself
        // is still referenced.
        this.m_StartPunkt = null;
        this.m_ZielPunkt = null;
        this.m_DWegZielPunkt = null;
        this.m_Umfahrelement = null;
        // m_itfFahrstrasse backs CopyObject; once it is null, CreateFlankenschutz no longer
        // matches its copy-based NeuerFlankenschutz conditions and uses its final branch.
        this.m_itfFahrstrasse = null;
        this.m_Fahrweg = null;
        this.m_Teilaufloesungen = null;
        this.m_Flankenschutz = null;
        this.m_DWeg = null;
        this.m_DWegFlankenschutz = null;
        // Clearing Controls last detaches any child controls still attached after the pages were
        // released.
        this.Controls.Clear();
      }
    }
    #endregion
    #endregion //Initialisation

    #region Wizard interface

    /// <summary>
    /// Gibt an, ob Änderungen vorgenommen wurden oder nicht
    /// </summary>
    public override bool ChangesDetected
    {
      set
      {
        // The flag is stored first so the getter reflects the new value immediately, before the
        // bypass flag and title are updated.
        this.m_bChangesDetected = value;

        // Setting true re-arms the bypass question by making UmfahrwegUserSelectionRequired true
        // again; only the Umfahrweg setter clears it. Setting false leaves that flag unchanged, so
        // clearing the change marker does not count as answering the question.
        if (this.m_bChangesDetected == true)
        {
          //Das Abwählen von 'Umfahrung nötig' wird nicht mitgespeichert sondern wieder neu gesucht
          this.UmfahrwegUserSelectionRequired = true;

          // The trailing asterisk in the title marks pending changes. Example: setting true gives
          // the title with asterisk, then setting false restores the same plain text that
          // InitializeComponent set.
          this.Text = "Assistent zum Erstellen von Fahrstrassen*";
        }
        else
        {
          this.Text = "Assistent zum Erstellen von Fahrstrassen";
        }
      }

      get
      {
        // Returns the last value written; the field starts as false, so a new wizard reports no
        // changes and shows the plain title.
        return this.m_bChangesDetected;
      }
    }
    private bool m_bChangesDetected;

    #region Abschliessen
    /// <summary>
    /// Wenn der Cancel-Button gedrückt wurde soll das Programm beendet werden
    /// </summary>
    private void m_cancelButton_Click(object sender, System.EventArgs e)
    {
      // Cancel only closes the form; nothing in this handler discards, resets or rolls back the
      // data stored in the properties.
      this.Close();
    }

    /// <summary>
    /// Wenn der Finish-Button gedrückt wurde soll das Programm beendet werden
    /// </summary>
    private void m_finishButton_Click(object sender, System.EventArgs e)
    {
      // Finish does exactly what Cancel does in this class; any difference between the two
      // outcomes has to come from code that reacts to the form closing, not from these handlers.
      this.Close();
    }
    #endregion

    #region Weitere Methoden für die Ablaufsteuerung
    /// <summary>
    /// Der Benutzer soll sich vorher entscheiden, ob die Fahrstrasse
    /// eine Umfahrung enthält oder nicht
    /// </summary>
    public bool UmfahrwegUserSelectionRequired
    {
      get
      {
        // Read to decide whether the bypass question still needs an answer; it is true at start
        // and again after any ChangesDetected = true.
        return this.m_bUmfahrwegUserSelectionRequired;
      }
      set
      {
        // Plain assignment without side effects; unlike the Umfahrweg setter it leaves
        // m_bUmfahrweg untouched, so a stored bypass answer survives while the question is
        // re-armed.
        m_bUmfahrwegUserSelectionRequired = value;
      }
    }
    /// <summary>
    /// Starts true so a stored bypass answer only counts after the user has set Umfahrweg at least
    /// once.
    /// </summary>
    private bool m_bUmfahrwegUserSelectionRequired = true;

    /// <summary>
    /// Der Benutzer soll sich vorher entscheiden, ob der Durchrutschweg identisch zum Fahrweg ist
    /// </summary>
    public bool DWegIdentisch
    {
      get
      {
        // Plain flag with no side effects and no coupling to ChangesDetected; defaults to false.
        return this.m_bDWegIdentisch;
      }
      set
      {
        this.m_bDWegIdentisch = value;
      }
    }
    /// <summary>
    /// Backing field for DWegIdentisch; starts false and is not reset by Dispose.
    /// </summary>
    private bool m_bDWegIdentisch;

    /// <summary>
    /// Gibt an, ob der Fahrweg identisch ist
    /// </summary>
    public bool FahrwegIdentisch
    {
      get
      {
        // Plain flag with no side effects; defaults to false and is not consulted by any factory
        // method in this class.
        return this.m_bFahrwegIdentisch;
      }
      set
      {
        this.m_bFahrwegIdentisch = value;
      }
    }
    /// <summary>
    /// Backing field for FahrwegIdentisch; starts false.
    /// </summary>
    private bool m_bFahrwegIdentisch;

    /// <summary>
    /// Der Benutzer soll sich vorher entscheiden, ob eine Umfahrung nötig ist
    /// </summary>
    public bool Umfahrweg
    {
      get
      {
        // Returns the last stored answer, false at start; read it together with
        // UmfahrwegUserSelectionRequired to know whether it is still valid.
        return this.m_bUmfahrweg;
      }
      set
      {
        this.m_bUmfahrweg = value;
        // Any write, true or false, counts as the user's answer and clears the selection-required
        // flag. Example: after ChangesDetected = true the flag is true; setting Umfahrweg = false
        // stores false and makes UmfahrwegUserSelectionRequired false.
        this.m_bUmfahrwegUserSelectionRequired = false;
      }
    }
    /// <summary>
    /// Backing field for Umfahrweg; starts false.
    /// </summary>
    private bool m_bUmfahrweg;

    /// <summary>
    /// Gibt die aktuelle Gesamtfunktion des änderbaren Objekts zurück
    /// </summary>
    /// <returns>Die Gesamtfunktion des änderbaren Objekts zurückgeben.
    /// </returns>
    public GesamtfunktionsauswahlPage2.Gesamtfunktion GetGesamtfunktion()
    {
      // Reads the live selection on page 2 on every call, so the value can change between two
      // calls while the user edits that page. After Dispose page 2 is null and Undefined is
      // returned, which sends CreateFahrwegelement and CreateTeilaufloesung to their Zugstrasse
      // branches and CreateDWegelement to null.
      if (this.m_GesamtfunktionsauswahlPage2 != null)
        return this.m_GesamtfunktionsauswahlPage2.GetGesamtfunktion();
      else
        return GesamtfunktionsauswahlPage2.Gesamtfunktion.Undefined;
    }

    /// <summary>
    /// Gibt die aktuelle Kopieroption des änderbaren Objekts zurück
    /// </summary>
    /// <returns>Die Kopieroption des änderbaren Objekts zurückgeben.
    /// </returns>
    public GesamtfunktionsauswahlPage2.CopyFrom GetCopyFrom()
    {
      // Like GetGesamtfunktion, this reads page 2 live each time and returns Undefined once the
      // page has been released.
      if (this.m_GesamtfunktionsauswahlPage2 != null)
        return this.m_GesamtfunktionsauswahlPage2.GetCopyFrom();
      else
        return GesamtfunktionsauswahlPage2.CopyFrom.Undefined;
    }

    /// <summary>
    /// Setzt die aktuelle Kopieroption des änderbaren Objekts auf 'Neu'
    /// </summary>
    public void SetCopyFromNew()
    {
      // Forwards to page 2 and silently does nothing once that page has been released, so the call
      // never throws for a disposed wizard.
      if (this.m_GesamtfunktionsauswahlPage2 != null)
        this.m_GesamtfunktionsauswahlPage2.SetCopyFromNew();
    }

    /// <summary>
    /// Erstellt in Abhängigkeit von der aktuellen Auswahl und dem übergebenen IUniqueID-Objekt
    /// die passenden IFahrwegelement-Objekte
    /// </summary>
    /// <param name="obj">Das IUniqueID-Objekt, welches als Fahrwegelement verwendet werden soll.</param>
    /// <param name="enumSuchrichtung">Die Einbaurichtung des Prellbocks im Fahrweg</param>
    /// <param name="enumWeichenStellung">Die Lage der Weiche</param>
    /// <param name="bHaltfallverhinderung">Wurde Haltfall verhindern aktiviert</param>
    /// <param name="bBremsabschnitt">Wurde Bremsabschnitt aktiviert</param>
    /// <param name="bHaltabschnitt">Wurde Haltabschnitt aktiviert</param>
    /// <param name="bHaltpruefung">Wurde Haltpruefung aktiviert</param>
    /// <param name="bueZustand">Der BUE-Zustand bei einer Rangierstrasse</param>
    /// <param name="signalbegriff">Der Signalbegriff wenn Signal gewählt wurde</param>
    /// <param name="schaltmittelZustand">Der gewünschte Signalzustand bei dem Schaltmittel</param>
    /// <param name="erlaubnisrichtung">Wurde Erlaubnisrichtung aktiviert</param>
    /// <param name="strGleisfreimeldung">Wurde Gleis am LOKKommando aktiviert</param>
    /// <param name="strKontakt">Wurde Kontakt am LOKKommando aktiviert</param>
    /// <param name="strFahrwegPosition">Gibt an wo der Post im Fahrweg eingesetzt wird</param>
    /// <param name="signalUnabhaengigLokGeschwindigkeitSenden">Entscheiden ob die Lok beschleunigen soll zum Sicherheitsbereich einfahren</param>
    /// <param name="signalAbhaengigLokGeschwindigkeitSenden">Entscheiden ob die Lok beschleunigen soll bei Fahrt oder Hauptsignal zeigen</param>
    /// <param name="geschwindigkeitBeiFahrtbegriff">Gibt die Messgruppe an die die Lok bei Fahrtbegriff verwenden soll</param>
    /// <param name="geschwindigkeitBeiHaltbegriff">Gibt die Messgruppe an die die Lok bei Haltbegriff verwenden soll</param>
    /// <param name="antrieb">Gibt den Antrieb an um den Schalter zu generieren</param>
    /// <returns>Das resultierende Fahrwegelement zurückgeben.</returns>
    public IFahrwegelement[] CreateFahrwegelement(IUniqueID obj,
                                                  ESTWRootPrellbockgruppeEinbaurichtung enumSuchrichtung,
                                                  ESTWRootWeichengruppeVorzugslage enumWeichenStellung,
                                                  bool bHaltfallverhinderung,
                                                  bool bBremsabschnitt,
                                                  bool bHaltabschnitt,
                                                  bool bHaltpruefung,
                                                  ESTWRootRangierstrasseBahnuebergangBUEZustand bueZustand,
                                                  SignalSign signalbegriff,
                                                  SwitchState schaltmittelZustand,
                                                  Erlaubnistyp erlaubnisrichtung,
                                                  string strGleisfreimeldung,
                                                  string strKontakt,
                                                  string strFahrwegPosition,
                                                  bool signalUnabhaengigLokGeschwindigkeitSenden,
                                                  string signalAbhaengigLokGeschwindigkeitSenden,
                                                  string geschwindigkeitBeiFahrtbegriff,
                                                  string geschwindigkeitBeiHaltbegriff,
                                                  Weichenantriebtyp antrieb, Weichenantriebtyp antrieb2,
                                                  ESTWRootWeichengruppeVorzugslage enumWeichenStellung2)
    {
      // GetGesamtfunktion is called again for each comparison; any value other than
      // NeuerBlockabschnitt, NeueRangierstr and NeueMittelweichenteilfahrstr, including Undefined,
      // reaches the final Zugstrasse branch. Inside each family the runtime type of obj is tested
      // in fixed order and the first match wins. Most matches return a one-element array, crossing
      // switches return two, and unmatched types return null rather than an empty array, so
      // callers must check for null before iterating.
      if (this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
      {
        // Every element built in this method receives null in the slot just before obj.ID and
        // carries obj.ID itself; each type takes only the arguments relevant to it and ignores the
        // rest.
        if (obj is ESTWRootBahnuebergangsgruppe)
        {
          // Level crossing elements carry bueZustand, bHaltfallverhinderung, the search direction
          // and all four speed settings.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittBahnuebergang(bueZustand,
                                     bHaltfallverhinderung,
                                     null,
                                     obj.ID,
                                     enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootFahrstrassengruppe)
        {
          // Route group elements take bHaltfallverhinderung and the search direction but no speed
          // settings.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittFahrstrassenelement(
                                     bHaltfallverhinderung,
                                     null,
                                     obj.ID,
                                     enumSuchrichtung)};
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          // Apart from switches, track elements are the only ones that read bBremsabschnitt and
          // bHaltabschnitt.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittGleis(bBremsabschnitt,
                                     bHaltabschnitt,
                                     bHaltfallverhinderung,
                                     null,
                                     obj.ID,
                                     enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootGleiskontakt)
        {
          // Contact elements take bHaltfallverhinderung, the search direction and the speed
          // settings, but neither brake nor stop section flags.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittKontakt(bHaltfallverhinderung,
                                     null,
                                     obj.ID,
                                     enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootRichtungswechselgruppe)
        {
          // Direction change elements take only the ID and search direction, without
          // bHaltfallverhinderung or speed settings.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittRichtungswechsel(null,
                                     obj.ID,
                                     enumSuchrichtung)};
        }
        else if (obj is ESTWRootSchaltmittel)
        {
          // Switching device elements take schaltmittelZustand followed by three nulls before
          // obj.ID, then the search direction and the speed settings.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittSchaltmittelStellen(schaltmittelZustand,
                                     null,
                                     null,
                                     null,
                                     obj.ID,
                                    enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootStreckengruppe)
        {
          // Line group elements take bHaltfallverhinderung and the search direction, with no speed
          // settings.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittStreckengruppenelement(bHaltfallverhinderung,
                                     null,
                                     obj.ID,
                                     enumSuchrichtung)};
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          // The as-cast cannot yield null here because the is-test has already matched the same
          // type.
          ESTWRootWeichengruppe grp = (obj as ESTWRootWeichengruppe);
          // Kreuzung and Kreuzungsweiche produce two elements for the same obj.ID, one per setting
          // pair; every other switch type produces one. Example: for a Kreuzungsweiche, index 0
          // gets enumWeichenStellung with antrieb and index 1 gets enumWeichenStellung2 with
          // antrieb2, giving an array of length 2.
          if (grp.Type == ESTWRootWeichengruppeType.Kreuzung ||
            grp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            IFahrwegelement[] objects = new IFahrwegelement[2];
            objects[0] = new ESTWRootBlockabschnittWeichenelement(bBremsabschnitt,
                                       enumWeichenStellung,
                                       bHaltabschnitt,
                                       bHaltfallverhinderung,
                                       null,
                                       obj.ID,
                                       enumSuchrichtung,
                                       signalUnabhaengigLokGeschwindigkeitSenden,
                                       signalAbhaengigLokGeschwindigkeitSenden,
                                       geschwindigkeitBeiFahrtbegriff,
                                       geschwindigkeitBeiHaltbegriff, antrieb);
            // The second element differs from the first only in enumWeichenStellung2 and antrieb2;
            // brake, stop, hold and speed settings are shared.
            objects[1] = new ESTWRootBlockabschnittWeichenelement(bBremsabschnitt,
                                       enumWeichenStellung2,
                                       bHaltabschnitt,
                                       bHaltfallverhinderung,
                                       null,
                                       obj.ID,
                                       enumSuchrichtung,
                                       signalUnabhaengigLokGeschwindigkeitSenden,
                                       signalAbhaengigLokGeschwindigkeitSenden,
                                       geschwindigkeitBeiFahrtbegriff,
                                       geschwindigkeitBeiHaltbegriff, antrieb2);
            return objects;
          }
          else
          {
            // Non-crossing switches ignore enumWeichenStellung2 and antrieb2 and return a single
            // element.
            return new IFahrwegelement[]{new ESTWRootBlockabschnittWeichenelement(bBremsabschnitt,
                                       enumWeichenStellung,
                                       bHaltabschnitt,
                                       bHaltfallverhinderung,
                                       null,
                                       obj.ID,
                                       enumSuchrichtung,
                                       signalUnabhaengigLokGeschwindigkeitSenden,
                                       signalAbhaengigLokGeschwindigkeitSenden,
                                       geschwindigkeitBeiFahrtbegriff,
                                       geschwindigkeitBeiHaltbegriff, antrieb)};
          }
        }
        else if (obj is ESTWRootErlaubnisgruppe)
        {
          // Permission elements take only erlaubnisrichtung and the ID, no search direction.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittErlaubnis(erlaubnisrichtung,
                                     null,
                                     obj.ID)};
        }
        else if (obj is ESTWRootRelaisBlockgruppe)
        {
          // Block sections handle every relay block group the same way. Only train routes tell
          // RelaisblockAnfangsfeld apart from the other types.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittVorblockSpiegelung(null,
                                     obj.ID)};
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          // Signal elements carry signalbegriff and bHaltpruefung; bHaltpruefung is read only by
          // the signal branches in this method.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittFWSignal(signalbegriff,
                                     bHaltpruefung,
                                     null,
                                     obj.ID,
                                     enumSuchrichtung)};
        }
        else if (obj is ESTWRootLOKkommando)
        {
          // Locomotive command elements take strGleisfreimeldung, strKontakt and the speed
          // settings but no search direction.
          return new IFahrwegelement[]{new ESTWRootBlockabschnittLOKKommandoAusfuehren(strGleisfreimeldung,
                                     strKontakt,
                                     null,
                                     obj.ID,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else
        {
          // Any type not listed above ends here with null.
          return null;
        }
      }
      else if (this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
      {
        // Shunting routes test the same types in the same order as the block branch but have no
        // ESTWRootRelaisBlockgruppe case, so a relay block group falls through to null here.
        if (obj is ESTWRootBahnuebergangsgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseBahnuebergang(bueZustand,
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootFahrstrassengruppe)
        {
          // As in the block branch, route group elements take only bHaltfallverhinderung and the
          // search direction.
          return new IFahrwegelement[]{new ESTWRootRangierstrasseFahrstrassenelement(
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung)};
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseGleis(bBremsabschnitt,
                                      bHaltabschnitt,
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootGleiskontakt)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseKontakt(bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootRichtungswechselgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseRichtungswechsel(null,
                                      obj.ID,
                                      enumSuchrichtung)};
        }
        else if (obj is ESTWRootSchaltmittel)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseSchaltmittelStellen(schaltmittelZustand,
                                      null,
                                      null,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootStreckengruppe)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseStreckengruppenelement(
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                     enumSuchrichtung)};
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          // The is-test above guarantees the as-cast succeeds.
          ESTWRootWeichengruppe grp = (obj as ESTWRootWeichengruppe);
          // Same crossing rule as for block sections: two elements for Kreuzung and
          // Kreuzungsweiche, otherwise one.
          if (grp.Type == ESTWRootWeichengruppeType.Kreuzung ||
            grp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            IFahrwegelement[] objects = new IFahrwegelement[2];
            objects[0] = new ESTWRootRangierstrasseWeichenelement(bBremsabschnitt,
                                        enumWeichenStellung,
                                        bHaltabschnitt,
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung,
                                        signalUnabhaengigLokGeschwindigkeitSenden,
                                        signalAbhaengigLokGeschwindigkeitSenden,
                                        geschwindigkeitBeiFahrtbegriff,
                                        geschwindigkeitBeiHaltbegriff, antrieb);
            objects[1] = new ESTWRootRangierstrasseWeichenelement(bBremsabschnitt,
                                        enumWeichenStellung2,
                                        bHaltabschnitt,
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung,
                                        signalUnabhaengigLokGeschwindigkeitSenden,
                                        signalAbhaengigLokGeschwindigkeitSenden,
                                        geschwindigkeitBeiFahrtbegriff,
                                        geschwindigkeitBeiHaltbegriff, antrieb2);
            return objects;
          }
          else
          {
            return new IFahrwegelement[]{new ESTWRootRangierstrasseWeichenelement(bBremsabschnitt,
                                        enumWeichenStellung,
                                        bHaltabschnitt,
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung,
                                        signalUnabhaengigLokGeschwindigkeitSenden,
                                        signalAbhaengigLokGeschwindigkeitSenden,
                                        geschwindigkeitBeiFahrtbegriff,
                                        geschwindigkeitBeiHaltbegriff, antrieb)};
          }
        }
        else if (obj is ESTWRootErlaubnisgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseErlaubnis(erlaubnisrichtung,
                                      null,
                                      obj.ID)};
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseFWSignal(signalbegriff,
                                      bHaltpruefung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung)};
        }
        else if (obj is ESTWRootLOKkommando)
        {
          return new IFahrwegelement[]{new ESTWRootRangierstrasseLOKKommandoAusfuehren(strGleisfreimeldung,
                                      strKontakt,
                                      null,
                                      obj.ID,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else
        {
          // Relay block groups and any other unlisted type return null in shunting routes.
          return null;
        }
      }
      else if (this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr)
      {
        // Mittelweichen partial routes follow the shunting route set of types, again without a
        // relay block case, so relay block groups return null here as well.
        if (obj is ESTWRootBahnuebergangsgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseBahnuebergang(bueZustand,
                                                       bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootFahrstrassengruppe)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement(
                                                       bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung)};
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseGleis(bBremsabschnitt,
                                                       bHaltabschnitt,
                                                       bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootGleiskontakt)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseKontakt(bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootRichtungswechselgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseRichtungswechsel(null,
                                                       obj.ID,
                                                       enumSuchrichtung)};
        }
        else if (obj is ESTWRootSchaltmittel)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseSchaltmittelStellen(schaltmittelZustand,
                                                       null,
                                                       null,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootStreckengruppe)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement(
                                                       bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung)};
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          ESTWRootWeichengruppe grp = (obj as ESTWRootWeichengruppe);
          // Same crossing rule: the first element uses enumWeichenStellung and antrieb, the second
          // enumWeichenStellung2 and antrieb2, both with the same obj.ID.
          if (grp.Type == ESTWRootWeichengruppeType.Kreuzung ||
            grp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            ESTWSpurplanEditor.IFahrwegelement[] objects = new ESTWSpurplanEditor.IFahrwegelement[2];
            objects[0] = new ESTWRootMittelweichenTeilFahrstrasseWeichenelement(bBremsabschnitt,
                                                       enumWeichenStellung,
                                                       bHaltabschnitt,
                                                       bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff, antrieb);
            objects[1] = new ESTWRootMittelweichenTeilFahrstrasseWeichenelement(bBremsabschnitt,
                                                       enumWeichenStellung2,
                                                       bHaltabschnitt,
                                                       bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff, antrieb2);
            return objects;
          }
          else
          {
            return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseWeichenelement(bBremsabschnitt,
                                                       enumWeichenStellung,
                                                       bHaltabschnitt,
                                                       bHaltfallverhinderung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff, antrieb)};
          }
        }
        else if (obj is ESTWRootErlaubnisgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseErlaubnis(erlaubnisrichtung,
                                                       null,
                                                       obj.ID)};
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseFWSignal(signalbegriff,
                                                       bHaltpruefung,
                                                       null,
                                                       obj.ID,
                                                       enumSuchrichtung)};
        }
        else if (obj is ESTWRootLOKkommando)
        {
          return new IFahrwegelement[]{new ESTWRootMittelweichenTeilFahrstrasseLOKKommandoAusfuehren(strGleisfreimeldung,
                                                       strKontakt,
                                                       null,
                                                       obj.ID,
                                                       signalUnabhaengigLokGeschwindigkeitSenden,
                                                       signalAbhaengigLokGeschwindigkeitSenden,
                                                       geschwindigkeitBeiFahrtbegriff,
                                                       geschwindigkeitBeiHaltbegriff)};
        }
        else
        {
          // Unlisted types, relay block groups included, return null.
          return null;
        }
      }
      else
      {
        // Fahrstrasse
        if (obj is ESTWRootBahnuebergangsgruppe)
        {
          // This branch serves NeueZugstr and every other function value that is not one of the
          // three tested above, for example Undefined, NeuerFlankenschutz or NeuerDurchrutschweg.
          return new IFahrwegelement[]{new ESTWRootZugstrasseBahnuebergang(bueZustand,
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootFahrstrassengruppe)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseFahrstrassenelement(
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung)};
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseGleis(bBremsabschnitt,
                                      bHaltabschnitt,
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootGleiskontakt)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseKontakt(bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootRichtungswechselgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseRichtungswechsel(null,
                                      obj.ID,
                                      enumSuchrichtung)};
        }
        else if (obj is ESTWRootSchaltmittel)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseSchaltmittelStellen(schaltmittelZustand,
                                      null,
                                      null,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                     geschwindigkeitBeiHaltbegriff)};
        }
        else if (obj is ESTWRootStreckengruppe)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseStreckengruppenelement(
                                      bHaltfallverhinderung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung)};
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          ESTWRootWeichengruppe grp = (obj as ESTWRootWeichengruppe);
          // Crossings again yield two train route switch elements, index 0 with the first setting
          // pair and index 1 with the second.
          if (grp.Type == ESTWRootWeichengruppeType.Kreuzung ||
            grp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            ESTWSpurplanEditor.IFahrwegelement[] objects = new ESTWSpurplanEditor.IFahrwegelement[2];
            objects[0] = new ESTWRootZugstrasseWeichenelement(bBremsabschnitt,
                                        enumWeichenStellung,
                                        bHaltabschnitt,
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                      geschwindigkeitBeiHaltbegriff, antrieb);
            objects[1] = new ESTWRootZugstrasseWeichenelement(bBremsabschnitt,
                                        enumWeichenStellung2,
                                        bHaltabschnitt,
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                      geschwindigkeitBeiHaltbegriff, antrieb2);
            return objects;
          }
          else
          {
            return new IFahrwegelement[]{new ESTWRootZugstrasseWeichenelement(bBremsabschnitt,
                                        enumWeichenStellung,
                                        bHaltabschnitt,
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung,
                                     signalUnabhaengigLokGeschwindigkeitSenden,
                                     signalAbhaengigLokGeschwindigkeitSenden,
                                     geschwindigkeitBeiFahrtbegriff,
                                      geschwindigkeitBeiHaltbegriff, antrieb)};
          }
        }
        else if (obj is ESTWRootErlaubnisgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseErlaubnis(erlaubnisrichtung,
                                      null,
                                      obj.ID)};
        }
        else if (obj is ESTWRootRelaisBlockgruppe)
        {
          // The two train route mirror elements both take bHaltfallverhinderung and the search
          // direction, whereas the block section mirror element takes only the ID.
          ESTWRootRelaisBlockgruppe blockGrp = (obj as ESTWRootRelaisBlockgruppe);
          // Only RelaisblockAnfangsfeld produces a Vorblock mirror element. Every other relay block type,
          // including any type added later, produces a Rueckblock mirror element.
          if (blockGrp.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld)
          {
            return new IFahrwegelement[]{new ESTWRootZugstrasseVorblockSpiegelung(
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung)};
          }
          else
          {
            return new IFahrwegelement[]{new ESTWRootZugstrasseRueckblockSpiegelung(
                                        bHaltfallverhinderung,
                                        null,
                                        obj.ID,
                                        enumSuchrichtung)};
          }
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseFWSignal(signalbegriff,
                                      bHaltpruefung,
                                      null,
                                      obj.ID,
                                      enumSuchrichtung)};
        }
        else if (obj is ESTWRootLOKkommando)
        {
          return new IFahrwegelement[]{new ESTWRootZugstrasseLOKKommandoAusfuehren(strGleisfreimeldung,
                                      strKontakt,
                                      null,
                                      obj.ID,
                                      signalUnabhaengigLokGeschwindigkeitSenden,
                                      signalAbhaengigLokGeschwindigkeitSenden,
                                      geschwindigkeitBeiFahrtbegriff,
                                      geschwindigkeitBeiHaltbegriff)};
        }
        else
        {
          // Any type not matched above returns null.
          return null;
        }
      }
    }

    /// <summary>
    /// Erstellt in Abhängigkeit von der aktuellen Auswahl und den übergebenen Parametern
    /// das passende Teilaufloesungs-Objekt
    /// </summary>
    /// <param name="bGesamtaufloesungDurchZielBelegung">Gibt an ob die Auflösung durch das Ziel erfolgt bei Belegung</param>
    /// <param name="bGesamtaufloesungDurchZielBelegungUndFreifahren">Gibt an ob die Auflösung durch das Ziel erfolgt bei Belegung und beim Freifahren</param>
    /// <param name="bRestaufloesung">Gibt an ob diese Teilaufloesung als Restauflösung aktiv sein soll</param>
    /// <param name="strVorliegenderGfm">Der vorliegende Gleisfreimelder</param>
    /// <param name="strNachfolgenderGfm">Der nachfolgende Gleisfreimelder</param>
    /// <param name="strValue">Die gesuchte Geschwindigkeit</param>
    /// <param name="idIgnorelist">Die zu ignorierenden Flankenschutzobjekte</param>
    /// <returns>Das resultierende Teilaufloesungs-Objekt zurückgeben.</returns>
    public IAufloesung CreateTeilaufloesung(bool bGesamtaufloesungDurchZielBelegung,
                                            bool bGesamtaufloesungDurchZielBelegungUndFreifahren,
                                            bool bRestaufloesung,
                                            string strVorliegenderGfm, string strNachfolgenderGfm,
                                            string strValue,
                                            int[] idIgnorelist)
    {
      // Uses the same four-way choice as CreateFahrwegelement, but every branch builds an object,
      // so this method never returns null. All seven arguments, including idIgnorelist, are passed
      // unchanged to the chosen constructor. Example: with Undefined, the final branch builds an
      // ESTWRootZugstrasseTeilaufloesung.
      if (this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
      {
        return new ESTWRootBlockabschnittTeilaufloesung(bGesamtaufloesungDurchZielBelegung,
                                                        bGesamtaufloesungDurchZielBelegungUndFreifahren,
                                                        bRestaufloesung,
                                                        strVorliegenderGfm, strNachfolgenderGfm,
                                                        strValue, idIgnorelist);
      }
      else if (this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
      {
        return new ESTWRootRangierstrasseTeilaufloesung(bGesamtaufloesungDurchZielBelegung,
                                                        bGesamtaufloesungDurchZielBelegungUndFreifahren,
                                                        bRestaufloesung,
                                                        strVorliegenderGfm, strNachfolgenderGfm,
                                                        strValue, idIgnorelist);
      }
      else if (this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr)
      {
        return new ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung(bGesamtaufloesungDurchZielBelegung,
                                                        bGesamtaufloesungDurchZielBelegungUndFreifahren,
                                                        bRestaufloesung,
                                                        strVorliegenderGfm, strNachfolgenderGfm,
                                                        strValue, idIgnorelist);
      }
      else
      {
        return new ESTWRootZugstrasseTeilaufloesung(bGesamtaufloesungDurchZielBelegung,
                                                    bGesamtaufloesungDurchZielBelegungUndFreifahren,
                                                    bRestaufloesung,
                                                    strVorliegenderGfm, strNachfolgenderGfm,
                                                    strValue, idIgnorelist);
      }
    }

    /// <summary>
    /// Erstellt in Abhängigkeit von der aktuellen Auswahl und den übergebenen Parametern
    /// das passende Flankenschutz-Objekt
    /// </summary>
    /// <param name="obj">Das zu verwendende TopKante-Objekt, welches als Flankenschutz verwendet werden soll.</param>
    /// <param name="strTeilaufloesung">Die zu verwendende Teilaufloesung</param>
    /// <param name="strFlankenSchutzFuerWeiche">ID der Flankenschutzweiche im übergeordneten Objekt</param>
    /// <param name="enumSignalbegriff">Der gewählte SignalSign</param>
    /// <param name="enumWeichenlage">Das Vorzugslage im Fahrweg</param>
    /// <param name="bBelegtpruefung">Ob die Belegtprüfung erstellt werden soll</param>
    /// <param name="gesamtfunktion">Die Gesamtfunktion soll explizit übergeben werden</param>
    /// <param name="erlaubnisrichtung">Die Erlaubnisrichtung für die Erlaubnisgruppe</param>
    /// <param name="antrieb">Der Antriebstyp für die FSWeiche</param>
    /// <returns>Das resultierende Flankenschutz-Objekt zurückgeben.</returns>
    /// <exception cref="System.InvalidOperationException">
    /// Falls das Objekt oder die Gesamtfunktion nicht unterstützt wird.
    /// </exception>
    public IFlankenschutz CreateFlankenschutz(IUniqueID obj,
                                              string strTeilaufloesung,
                                              string strFlankenSchutzFuerWeiche,
                                              SignalSign enumSignalbegriff,
                                              ESTWRootWeichengruppeVorzugslage enumWeichenlage,
                                              bool bBelegtpruefung,
                                              GesamtfunktionsauswahlPage2.Gesamtfunktion gesamtfunktion,
                                              Erlaubnistyp erlaubnisrichtung,
                                              Weichenantriebtyp antrieb)
    {
      // Unlike the other factories, the function comes from the gesamtfunktion argument, and
      // CopyObject decides the family when that argument is NeuerFlankenschutz. Since && binds
      // tighter than ||, this means NeuerBlockabschnitt, or a block section copy object together
      // with NeuerFlankenschutz. Example: NeuerFlankenschutz with a Mittelweichen partial route as
      // CopyObject fails here and the Rangier test, then enters the Mittelweichen branch.
      if (gesamtfunktion == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt ||
        this.CopyObject is ESTWRootBlockabschnitt && gesamtfunktion == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)
      {
        // Each family accepts four object types: route groups, tracks, signals and switches.
        if (obj is ESTWRootFahrstrassengruppe)
        {
          // Route group flank elements get no object ID, only the partial release and the switch
          // reference.
          return new ESTWRootBlockabschnittFSUmkehr(strTeilaufloesung,
                                                    strFlankenSchutzFuerWeiche);
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          return new ESTWRootBlockabschnittFSGleis(strTeilaufloesung,
                                                   obj.ID,
                                                   strFlankenSchutzFuerWeiche);
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          return new ESTWRootBlockabschnittFSSignalHalt(strTeilaufloesung,
                                                        obj.ID,
                                                        strFlankenSchutzFuerWeiche,
                                                        enumSignalbegriff);
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          // Only switch flank elements read enumWeichenlage, bBelegtpruefung and antrieb.
          return new ESTWRootBlockabschnittFSWeichenelement(strTeilaufloesung,
                                                            obj.ID,
                                                            strFlankenSchutzFuerWeiche,
                                                            enumWeichenlage,
                                                            bBelegtpruefung, antrieb);
        }
        else
        {
          // Any other object type throws an InvalidOperationException without a message.
          throw new System.InvalidOperationException();
        }
      }
      else if (gesamtfunktion == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
      {
        // For NeueRangierstr this method always throws, whatever obj is.
        throw new System.InvalidOperationException();
      }
      else if (gesamtfunktion == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr ||
        this.CopyObject is ESTWRootMittelweichenTeilFahrstrasse && gesamtfunktion == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)
      {
        // Same shape as the block section test: NeueMittelweichenteilfahrstr, or a Mittelweichen
        // partial route copy object together with NeuerFlankenschutz.
        if (obj is ESTWRootFahrstrassengruppe)
        {
          return new ESTWRootMittelweichenTeilFahrstrasseFSUmkehr(strTeilaufloesung,
                                                    strFlankenSchutzFuerWeiche);
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          return new ESTWRootMittelweichenTeilFahrstrasseFSGleis(strTeilaufloesung,
                                                   obj.ID,
                                                   strFlankenSchutzFuerWeiche);
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          return new ESTWRootMittelweichenTeilFahrstrasseFSSignalHalt(strTeilaufloesung,
                                                        obj.ID,
                                                        strFlankenSchutzFuerWeiche,
                                                        enumSignalbegriff);
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          return new ESTWRootMittelweichenTeilFahrstrasseFSWeichenelement(strTeilaufloesung,
                                                            obj.ID,
                                                            strFlankenSchutzFuerWeiche,
                                                            enumWeichenlage,
                                                            bBelegtpruefung, antrieb);
        }
        else
        {
          throw new System.InvalidOperationException();
        }
      }
      else
      {
        // Reached by NeueZugstr, Undefined, any other function, and by NeuerFlankenschutz when
        // CopyObject is neither a block section nor a Mittelweichen partial route, including when
        // CopyObject is null.
        if (obj is ESTWRootFahrstrassengruppe)
        {
          return new ESTWRootZugstrasseFSUmkehr(strTeilaufloesung,
                                                strFlankenSchutzFuerWeiche);
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          return new ESTWRootZugstrasseFSGleis(strTeilaufloesung,
                                               obj.ID,
                                               strFlankenSchutzFuerWeiche);
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          // Signal flank elements carry enumSignalbegriff besides the ID and the partial release
          // reference.
          return new ESTWRootZugstrasseFSSignalHalt(strTeilaufloesung,
                                                    obj.ID,
                                                    strFlankenSchutzFuerWeiche,
                                                    enumSignalbegriff);
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          return new ESTWRootZugstrasseFSWeichenelement(strTeilaufloesung,
                                                        obj.ID,
                                                        strFlankenSchutzFuerWeiche,
                                                        enumWeichenlage,
                                                        bBelegtpruefung, antrieb);
        }
        else
        {
          // Unsupported object types throw in this family too.
          throw new System.InvalidOperationException();
        }
      }
    }

    /// <summary>
    /// Erstellt in Abhängigkeit von der aktuellen Auswahl und dem übergebenen IUniqueID-Objekt
    /// die passenden IDurchrutschwegelement-Objekte
    /// </summary>
    /// <param name="obj">Das IUniqueID-Objekt, welches als Fahrwegelement verwendet werden soll.</param>
    /// <param name="enumSuchrichtung">Die Einbaurichtung des Prellbocks im Fahrweg</param>
    /// <param name="enumWeichenStellung">Die Lage der Weiche</param>
    /// <param name="bHaltpruefung">Wurde Haltpruefung aktiviert</param>
    /// <param name="bueZustand">Der BUE-Zustand bei einer Rangierstrasse</param>
    /// <param name="signalbegriff">Der Signalbegriff wenn Signal gewählt wurde</param>
    /// <param name="erlaubnisrichtung">Wurde Erlaubnisrichtung aktiviert</param>
    /// <param name="bBelegtpruefung">Wurde Belegtpruefung aktiviert</param>
    /// <param name="strFlankenSchutzFuerWeiche">Wurde Flankenschutz gewünscht</param>
    /// <param name="dWegFlankenschutzObjektErstellen">Wurde ein DWegFlankenschutzobjekt erstellt</param>
    /// <returns>Das resultierende Durchrutschwegelement zurückgeben.</returns>
    public IDurchrutschwegelement[] CreateDWegelement(IUniqueID obj,
                                                 ESTWRootPrellbockgruppeEinbaurichtung enumSuchrichtung,
                                                 ESTWRootWeichengruppeVorzugslage enumWeichenStellung,
                                                 bool bHaltpruefung,
                                                 ESTWRootRangierstrasseBahnuebergangBUEZustand bueZustand,
                                                 SignalSign signalbegriff,
                                                 Erlaubnistyp erlaubnisrichtung,
                                                 bool bBelegtpruefung,
                                                 string strFlankenSchutzFuerWeiche,
                                                 bool dWegFlankenschutzObjektErstellen,
                                                 Weichenantriebtyp antrieb, 
                                                 Weichenantriebtyp antrieb2,
                                                 ESTWRootWeichengruppeVorzugslage enumWeichenStellung2)
    {
      // Overlap elements are built only for NeueZugstr and NeuerDurchrutschweg; every other
      // function returns null at the end. All elements built here come from the train route
      // overlap family.
      if (this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr ||
        this.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg)
      {
        if (obj is ESTWRootBahnuebergangsgruppe)
        {
          // Level crossing overlap elements take bueZustand, the ID, the search direction and
          // bBelegtpruefung.
          return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWBahnuebergang(bueZustand,
                                                                           obj.ID,
                                                                           enumSuchrichtung,
                                                                           bBelegtpruefung)};
        }
        else if (obj is ESTWRootFahrstrassengruppe)
        {
          // obj is compared with DWegZielPunkt by reference, as both operands are interface-typed,
          // so the target branch is taken only for the very object stored in that property; a null
          // DWegZielPunkt never matches, because obj has already passed the is-test.
          ESTWRootFahrstrassengruppe grp = (obj as ESTWRootFahrstrassengruppe);

          // Durchrutschwegziel
          if (obj == this.DWegZielPunkt)
          {
            // A Stellwerksuebergang target with an Item1nach2 search direction gets only an overlap request
            // placeholder, unless a flank protection object is requested. Every other target gets
            // a regular target element with the occupancy check.
            if (grp.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang &&
              enumSuchrichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 && dWegFlankenschutzObjektErstellen == false)
            {
              // Dummyobjekt
              return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWExt_DWegAnforderung(obj.ID, erlaubnisrichtung)};
            }
            else
            {
              // The target element keeps bBelegtpruefung but not the search direction. Example: a
              // Stellwerksuebergang target searched Item1nach2 with
              // dWegFlankenschutzObjektErstellen true lands here instead of getting the
              // placeholder.
              return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWZiel(obj.ID, bBelegtpruefung)};
            }
          }
          //Flankenschutzobjekt
          else if (grp.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang && dWegFlankenschutzObjektErstellen == true)
          {
            // A Stellwerksuebergang that is not the overlap target becomes a reversal flank
            // element referring to strFlankenSchutzFuerWeiche when
            // dWegFlankenschutzObjektErstellen is true; its ID and search direction are not
            // passed.
            return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWFSUmkehr(strFlankenSchutzFuerWeiche)};
          }
          else
          {
            // Every other route group, and a non-target Stellwerksuebergang when no flank object
            // is requested, becomes a plain overlap route element with search direction and
            // occupancy check.
            return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWFahrstrassenelement((obj.ID),
                                             enumSuchrichtung,
                                             bBelegtpruefung)};
          }
        }
        else if (obj is ESTWRootGleisgruppe)
        {
          // Track overlap elements carry strFlankenSchutzFuerWeiche as well as the ID, search
          // direction and bBelegtpruefung.
          return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWGleis(obj.ID,
                                               enumSuchrichtung,
                                               bBelegtpruefung,
                                               strFlankenSchutzFuerWeiche)};
        }
        else if (obj is ESTWRootGleiskontakt)
        {
          // Contact overlap elements take only the ID and search direction, without
          // bBelegtpruefung.
          return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWKontakt(obj.ID,
                                               enumSuchrichtung)};
        }
        else if (obj is ESTWRootPrellbockgruppe)
        {
          // Buffer stops add no element to an overlap; like the direction change, switching
          // device, line group, permission and relay block cases below, the result is null, the
          // same value returned for unsupported functions.
          return null;
        }
        else if (obj is ESTWRootRichtungswechselgruppe)
        {
          return null;
        }
        else if (obj is ESTWRootSchaltmittel)
        {
          return null;
        }
        else if (obj is ESTWRootStreckengruppe)
        {
          return null;
        }
        else if (obj is ESTWRootWeichengruppe)
        {
          // The is-test above guarantees the as-cast succeeds.
          ESTWRootWeichengruppe grp = (obj as ESTWRootWeichengruppe);
          // Crossings produce two overlap switch elements, the first with enumWeichenStellung and
          // antrieb, the second with enumWeichenStellung2 and antrieb2; the trailing false is
          // passed for every overlap switch element in this method.
          if (grp.Type == ESTWRootWeichengruppeType.Kreuzung ||
            grp.Type == ESTWRootWeichengruppeType.Kreuzungsweiche)
          {
            IDurchrutschwegelement[] objects = new IDurchrutschwegelement[2];
            objects[0] = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement(enumWeichenStellung,
                                                         obj.ID,
                                                         enumSuchrichtung,
                                                         bBelegtpruefung,
                                                         strFlankenSchutzFuerWeiche, antrieb, false);
            objects[1] = new ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement(enumWeichenStellung2,
                                                         obj.ID,
                                                         enumSuchrichtung,
                                                         bBelegtpruefung,
                                                         strFlankenSchutzFuerWeiche, antrieb2, false);
            return objects;
          }
          else
          {
            return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement(enumWeichenStellung,
                                                         obj.ID,
                                                         enumSuchrichtung,
                                                         bBelegtpruefung,
                                                         strFlankenSchutzFuerWeiche, antrieb, false)};
          }
        }
        else if (obj is ESTWRootErlaubnisgruppe)
        {
          // Permission groups add nothing to an overlap; erlaubnisrichtung only reaches the
          // Stellwerksuebergang placeholder above.
          return null;
        }
        else if (obj is ESTWRootRelaisBlockgruppe)
        {
          return null;
        }
        else if (obj is ESTWRootSignalgruppe)
        {
          // Signal overlap elements take the ID, strFlankenSchutzFuerWeiche and signalbegriff, but
          // no search direction.
          return new IDurchrutschwegelement[] {new ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt(obj.ID,
                                               strFlankenSchutzFuerWeiche,
                                               signalbegriff)};
        }
        else
        {
          return null;
        }
      }
      else
      {
        // Any function other than NeueZugstr or NeuerDurchrutschweg, including Undefined after
        // page 2 is released, yields null.
        return null;
      }
    }

    /// <summary>
    /// Erstellt in Abhängigkeit von der aktuellen Auswahl und den übergebenen Parametern
    /// das passende Durchrutschweg-Flankenschutz-Objekt
    /// </summary>
    /// <param name="obj">Das zu verwendende TopKante-Objekt, welches als Flankenschutz verwendet werden soll.</param>
    /// <param name="strFlankenSchutzFuerWeiche">ID der Flankenschutzweiche im übergeordneten Objekt</param>
    /// <param name="enumSignalbegriff">Der gewählte SignalSign</param>
    /// <param name="enumWeichenlage">Das Vorzugslage im Fahrweg</param>
    /// <param name="bBelegtpruefung">Ob die Belegtprüfung erstellt werden soll</param>
    /// <param name="antrieb">Der Weichenantriebstyp des Flankenschutzobjekts</param>
    /// <returns>Das resultierende Durchrutschweg-Flankenschutz-Objekt zurückgeben.</returns>
    /// <exception cref="System.InvalidOperationException">
    /// Falls weder ein Signalgruppen- noch ein Weichengruppen-Objekt angegeben wurde.
    /// </exception>
    public IDurchrutschwegelement CreateDWegFlankenschutz(IUniqueID obj,
                                              string strFlankenSchutzFuerWeiche,
                                              SignalSign enumSignalbegriff,
                                              ESTWRootWeichengruppeVorzugslage enumWeichenlage,
                                              bool bBelegtpruefung,
                                              Weichenantriebtyp antrieb)
    {
      // Works independently of the page 2 function and of CopyObject: it always builds train route
      // overlap elements, and only from a signal or a switch.
      if (obj is ESTWRootSignalgruppe)
      {
        return new ESTWRootZugstrasseAllDWegeDurchrutschwegDWSignalHalt(obj.ID,
                                              strFlankenSchutzFuerWeiche, enumSignalbegriff);
      }
      else if (obj is ESTWRootWeichengruppe)
      {
        // Switches get the search direction Undefined and a single element even for crossings,
        // unlike CreateDWegelement, which builds two elements for Kreuzung and Kreuzungsweiche.
        return new ESTWRootZugstrasseAllDWegeDurchrutschwegDWWeichenelement(enumWeichenlage,
                                                  obj.ID, ESTWRootPrellbockgruppeEinbaurichtung.Undefined, bBelegtpruefung, strFlankenSchutzFuerWeiche, antrieb, false);
      }
      else
      {
        // Objects that are neither signal nor switch throw an InvalidOperationException without a
        // message.
        throw new System.InvalidOperationException();
      }

    }
    #endregion //Weitere Methoden für die Ablaufsteuerung
    #endregion //Wizard interface

    #region Wizard data stuff

    /// <summary>
    /// Das änderbare Objekt
    /// </summary>
    public IFahrstrasse CopyObject
    {
      set
      {
        // Stores the reference as given; CreateFlankenschutz tests its runtime type, so a null or
        // differently typed object sends NeuerFlankenschutz to the train route branch.
        this.m_itfFahrstrasse = value;
      }
      get
      {
        return this.m_itfFahrstrasse;
      }
    }
    /// <summary>
    /// Backing field for CopyObject; Dispose(bool) sets it to null.
    /// </summary>
    private IFahrstrasse m_itfFahrstrasse;

    /// <summary>
    /// Das von der uses-Beziehung geforderte Startobjekt
    /// </summary>
    public IFahrstrassengruppe StartPunkt
    {
      get
      {
        return this.m_StartPunkt;
      }
      set
      {
        // Stores the reference as given; the factory methods in this class do not read it, and
        // Dispose(bool) clears it.
        this.m_StartPunkt = value;
      }
    }
    /// <summary>
    /// Backing field for StartPunkt, cleared in Dispose(bool).
    /// </summary>
    private IFahrstrassengruppe m_StartPunkt;

    /// <summary>
    /// Das vom Benutzer ausgewählte Zielobjekt
    /// </summary>
    public IFahrstrassengruppe ZielPunkt
    {
      get
      {
        return this.m_ZielPunkt;
      }
      set
      {
        // Stores the reference as given; the factory methods here do not consult it, and
        // Dispose(bool) clears it.
        this.m_ZielPunkt = value;
      }
    }
    private IFahrstrassengruppe m_ZielPunkt;

    /// <summary>
    /// Das vom Benutzer ausgewählte Zielobjekt des Durchrutschwegs
    /// </summary>
    public IFahrstrassengruppe DWegZielPunkt
    {
      get
      {
        return this.m_DWegZielPunkt;
      }
      set
      {
        // CreateDWegelement compares route groups against this reference to pick the overlap
        // target element, so it has to hold the chosen target before overlap elements are built.
        this.m_DWegZielPunkt = value;
      }
    }
    /// <summary>
    /// Backing field for DWegZielPunkt, cleared in Dispose(bool); while null, no route group is
    /// treated as overlap target.
    /// </summary>
    private IFahrstrassengruppe m_DWegZielPunkt;

    /// <summary>
    /// Umfahrelement (falls gewünscht)
    /// </summary>
    public IUniqueID Umfahrelement
    {
      get
      {
        return this.m_Umfahrelement;
      }
      set
      {
        // Stores the bypass element reference as given; Dispose(bool) sets the field to null.
        this.m_Umfahrelement = value;
      }
    }
    private IUniqueID m_Umfahrelement;

    /// <summary>
    /// Die von der Suche nach dem Fahrweg ermittelten Elemente
    /// </summary>
    public SearchresultFahrweg Fahrweg
    {
      get
      {
        return this.m_Fahrweg;
      }
      set
      {
        // Stores the search result reference as given, without copying, and Dispose(bool) clears
        // it.
        this.m_Fahrweg = value;
      }
    }
    private SearchresultFahrweg m_Fahrweg;

    /// <summary>
    /// Die von der Suche nach dem Fahrweg ermittelten Teilaufloesungen
    /// </summary>
    public SearchresultTeilaufloesung Teilaufloesungen
    {
      get
      {
        return this.m_Teilaufloesungen;
      }
      set
      {
        // Stores the reference as given; Dispose(bool) clears it.
        this.m_Teilaufloesungen = value;
      }
    }
    private SearchresultTeilaufloesung m_Teilaufloesungen;

    /// <summary>
    /// Die von der Suche nach dem Flankenschutz nicht oder teilaufgelösten Flankenschutzweichen
    /// </summary>
    public SearchresultFlankenschutz Flankenschutz
    {
      get
      {
        return this.m_Flankenschutz;
      }
      set
      {
        // Stores the reference as given; Dispose(bool) clears it.
        this.m_Flankenschutz = value;
      }
    }
    private SearchresultFlankenschutz m_Flankenschutz;

    /// <summary>
    /// Die von der Suche nach dem Durchrutschweg ermittelten Elemente
    /// </summary>
    public SearchresultDWeg DWeg
    {
      get
      {
        return this.m_DWeg;
      }
      set
      {
        // Stores the overlap search result reference as given; Dispose(bool) clears it.
        this.m_DWeg = value;
      }
    }
    private SearchresultDWeg m_DWeg;

    /// <summary>
    /// Die von der Suche nach dem Durchrutschweg-Flankenschutz nicht oder teilaufgelösten Flankenschutzweichen
    /// </summary>
    public SearchresultDWegFlankenschutz DWegFlankenschutz
    {
      get
      {
        return this.m_DWegFlankenschutz;
      }
      set
      {
        // Stores the reference as given; Dispose(bool) clears it.
        this.m_DWegFlankenschutz = value;
      }
    }
    private SearchresultDWegFlankenschutz m_DWegFlankenschutz;

    /// <summary>
    /// Die Lupensicht um das geänderte Objekt
    /// </summary>
    public string[] Lupenbilder
    {
      get
      {
        return this.m_lupenbilder;
      }
      set
      {
        // Stores the array reference itself, so later changes to the elements of that array show
        // through the getter.
        this.m_lupenbilder = value;
      }
    }
    private string[] m_lupenbilder;

    /// <summary>
    /// Die Übersicht vom Stellwerksbereich
    /// </summary>
    public string Bereichsuebersicht
    {
      get
      {
        return this.m_bereichsuebersicht;
      }
      set
      {
        // Plain string storage with no side effects.
        this.m_bereichsuebersicht = value;
      }
    }
    private string m_bereichsuebersicht;
    #endregion //Wizard data stuff

    #region Windows Form Designer generated code


    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.SuspendLayout();
      // 
      // m_backButton
      // 
      this.m_backButton.Location = new System.Drawing.Point(328, 420);
      // 
      // m_nextButton
      // 
      this.m_nextButton.Location = new System.Drawing.Point(406, 420);
      // 
      // m_cancelButton
      // 
      this.m_cancelButton.Location = new System.Drawing.Point(547, 420);
      this.m_cancelButton.Click += new System.EventHandler(this.m_cancelButton_Click);
      // 
      // m_finishButton
      // 
      this.m_finishButton.Location = new System.Drawing.Point(12, 420);
      this.m_finishButton.Click += new System.EventHandler(this.m_finishButton_Click);
      // 
      // FahrstrWizard
      // 
      this.ClientSize = new System.Drawing.Size(634, 455);
      this.Name = "FahrstrWizard";
      this.Text = "Assistent zum Erstellen von Fahrstrassen";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
