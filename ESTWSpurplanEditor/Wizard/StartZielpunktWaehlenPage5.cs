/*
 * A wizard page where the user picks one start group and one target group from two list boxes.
 * ResetContents and RestoreContents fill the lists from Form1.m_estwRoot, filtered by the wizard's
 * chosen Gesamtfunktion, and every selection change re-evaluates the wizard buttons. On Next, the
 * current selection is compared with the one stored on an earlier pass; a change asks the user
 * before later input is discarded. StorePageContents cuts the ID out of each "[ID] Stellbefehl:
 * ..." entry, looks the group up in the root and writes it to the wizard's StartPunkt and
 * ZielPunkt. The page's stored selection and the wizard's shared ChangesDetected flag decide
 * whether the confirmation is shown.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using FahrstrWizardLibrary.Windows.Forms;
using ESTWSpurplanEditor;

namespace Wizard
{
  /// <summary>
  /// Einzelner Fahrstrassenassistent. Hierbei auch wieder eine Page
  /// </summary>
  public class StartZielpunktWaehlenPage5 : InteriorFahrstrWizardPage
  {
		/// <summary>
		/// Entry text of the last stored start selection; RestoreContents reselects it and
		/// IsChangeDetected compares against it.
		/// </summary>
		private string m_strStartSelection;
		private string m_strZielSelection;
		/// <summary>
		/// Set by StorePageContents and cleared by ResetContents; until set, IsChangeDetected never
		/// reports a change.
		/// </summary>
		private bool m_bValuesStored = false;
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.ListBox listBoxStartpunkt;
    private System.Windows.Forms.ListBox listBoxZielpunkt;
    private System.Windows.Forms.Label labelStartpunkt;
    private System.Windows.Forms.Label labelZielpunkt;

    public StartZielpunktWaehlenPage5()
    {
      // This call is required by the Windows.Forms Designer.
      InitializeComponent();
    }

    /// <summary>
    /// The wizard is the parent control, so this is null while the page has no FahrstrWizard
    /// parent.
    /// </summary>
    protected FahrstrWizard FahrstrWizard
    {
      get 
      {
        return Parent as FahrstrWizard;
      }
    }

    /// <summary>
    /// Return true, if a change of some value was detected
    /// </summary>
    public override bool ChangesDetected
    {
      // The flag lives on the wizard, so all pages share it; without a parent it reads false and
      // writes are dropped.
      get
      {
        if (FahrstrWizard != null)
          return FahrstrWizard.ChangesDetected;
        return false;
      }
      set
      {
        if (FahrstrWizard != null)
          FahrstrWizard.ChangesDetected = value;
      }
    }

		/// <summary>
		/// Check fro data changes
		/// </summary>
		/// <returns></returns>
		private bool IsChangeDetected()
		{
      // A list without a selection gives null here, which differs from any stored entry text.
      string strStartSelection	= (string)listBoxStartpunkt.SelectedItem;
			string strZielSelection		= (string)listBoxZielpunkt.SelectedItem;

			// True only when a selection differs from the stored one, no change is flagged yet,
			// and a store has happened; so the first pass through the page never asks.
			return (
              ((m_strStartSelection	!= strStartSelection)	||
				       (m_strZielSelection		!= strZielSelection))	&&
              !ChangesDetected			&&
              m_bValuesStored			);
		}


    /// <summary>
    /// Overwrite
    /// <br />Next page is created from previous page.
    /// </summary>
    /// <param name="direction">Where from we are here</param>
    /// <returns>true, if OK</returns>
    protected override bool OnSetActive(NavigationDirection direction)
    {
      try
      {
        // If the base page refuses activation, the buttons are left untouched and false is
        // returned.
        if (!base.OnSetActive(direction))
          return false;

        // Selections can survive from an earlier visit, so the buttons are re-evaluated on every
        // activation.
        SetWizardButtons();

        return true;
      }
      catch (Exception exp)
      {
        // Any exception is shown to the user, and activation then reports failure.
        MessageBox.Show(this, exp.ToString(), "Fataler Fehler");        
      }
      return false;
    }

    private void SetWizardButtons()
    {
      if (FahrstrWizard != null)
      {
        // Next is offered only when both lists have a selection and the two texts differ. Both
        // lists use the same "[ID] Stellbefehl: ..." form, so picking the same group as start and
        // target leaves only Back.
        if (listBoxStartpunkt.SelectedItem != null && listBoxZielpunkt.SelectedItem != null && listBoxStartpunkt.SelectedItem.ToString() != listBoxZielpunkt.SelectedItem.ToString())
        {
          FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Next);
        }
        else
        {
          FahrstrWizard.SetWizardButtons(WizardButton.Back);
        }
      }
    }


    protected override string OnWizardNext()
    {
      try
      {
				// Pr?fungen, ob sich etwas ÿber die Seiten hinaus gendert hat
				if (IsChangeDetected())
				{
					// Ist was anders, dann "Sicherheitsabfrage"
					if (AskDeleteAlreadyCreatedData())
					{
						// Ab in die n?chste Seite, Daten speichern
						ChangesDetected = true;
						// Setting the flag first lets later pages see the change, and
						// IsChangeDetected stays false while it is set, so the question is not
						// repeated.
						StorePageContents();
						// Goes to UmfahrelementWaehlenPage6 when the wizard reports Umfahrweg or
						// UmfahrwegUserSelectionRequired, and otherwise to FahrwegsuchePage7;
						// without a wizard the name is empty.
						return GetNextPage();
					}
					// Wird nicht gel?scht, dann alte werte wiederherstellen
					RestoreContents();
					// Returning this page's own name keeps the wizard here, showing the lists and
					// selection as restored from the last store.
					return "StartZielpunktWaehlenPage5";
				}
				else
				{
					// With no detected change, the selection is stored again; this also covers the
					// first visit.
					StorePageContents();
					return GetNextPage();
				}
      }
      catch (Exception exp)
      {
        MessageBox.Show(this, exp.ToString(), "Fataler Fehler");        
      }

			// Im Fehlerfall wieder zur?ck
      RestoreContents();
      // After an exception the lists are refilled and the stored selection is reapplied before
      // staying on this page.
      return "StartZielpunktWaehlenPage5";

    }

		/// <summary>
		/// Ermittelt die n?chste Seite. 
    /// <br />Auswahl der n?chsten Seite erfolgt nach Bild O_bild0003_w.tif, aber ohne R?ckw?rts
		/// </summary>
		/// <returns>Scriptname der n?chsten Seite</returns>
		private string GetNextPage()
		{
			// N?chste Seite in Abh?ngigkeit davon bestimmen, ob Einzelelemente in Fahrwegsuche oder alle DB?-Elelemente vorliegen
      if (FahrstrWizard != null)
				if (FahrstrWizard.Umfahrweg || FahrstrWizard.UmfahrwegUserSelectionRequired)
					return "UmfahrelementWaehlenPage6";
				else
					return "FahrwegsuchePage7";
			else 
				return "";
				
		}

    public override void StorePageContents()
    {
			// Precondition: both lists have a selection and the parent wizard is set;
			// SetWizardButtons offers Next only with both selections.
			m_strStartSelection	= (string)listBoxStartpunkt.SelectedItem;
			m_strZielSelection	= (string)listBoxZielpunkt.SelectedItem;
      //Ok. We need to strip ID from Text
      string tmp = m_strStartSelection.Substring(1);
      int pos = tmp.IndexOf("]");
      tmp = tmp.Substring(0,pos);
      // The as cast yields null for an object that is not an IFahrstrassengruppe, and that null is
      // stored as it is.
      FahrstrWizard.StartPunkt = Form1.m_estwRoot.GetObjFRomId(tmp) as IFahrstrassengruppe;

      tmp = m_strZielSelection.Substring(1);
      pos = tmp.IndexOf("]");
      tmp = tmp.Substring(0,pos);
      FahrstrWizard.ZielPunkt = Form1.m_estwRoot.GetObjFRomId(tmp) as IFahrstrassengruppe;

			// Marks that a stored selection now exists, enabling the change check in
			// IsChangeDetected.
			m_bValuesStored = true;
    }
    
    public override void RestoreContents()
    {
      // The lists are rebuilt before reselecting, because SelectedItem is matched against the
      // stored entry text among the current items.
      FillStartPoints();
      FillZielPoints();

      listBoxStartpunkt.SelectedItem = m_strStartSelection;
      listBoxZielpunkt.SelectedItem	= m_strZielSelection;
    }

		public override void ResetContents()
		{
			// Eintrge zurcksetzen
			m_bValuesStored = false;

			// Clearing here depends on the flag, but both Fill methods clear their list again
			// anyway.
			if (FahrstrWizard.ChangesDetected)
				listBoxZielpunkt.Items.Clear();
			if (FahrstrWizard.ChangesDetected)
				listBoxStartpunkt.Items.Clear();

			FillStartPoints();
			FillZielPoints();
      
		}

    private void FillStartPoints()
    {
      listBoxStartpunkt.Items.Clear();
      int len = Form1.m_estwRoot.AllFahrstrassengruppen.Length;
      // A Fahrstrassengruppe is a start candidate when ZugStart is set for NeueZugstr or
      // NeuerBlockabschnitt, or RgStart for NeueRangierstr or NeueMittelweichenteilfahrstr. It
      // also needs a Stellbefehl, must not be Fahrstrasse_DWeg, and must pass
      // AllowAddOfFahrstrStartGrp.
      for (int i = 0; i < len; ++i)
      {
        if (FahrstrWizard != null)
          if ((FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt) && Form1.m_estwRoot.AllFahrstrassengruppen[i].ZugStart ||
            (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr && Form1.m_estwRoot.AllFahrstrassengruppen[i].RgStart) ||
            (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr && Form1.m_estwRoot.AllFahrstrassengruppen[i].RgStart))
          {
            // Fahrstrasse_DWeg groups never appear as start points, whatever AllowAddOfFahrstrStartGrp returns.
            if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllFahrstrassengruppen[i].Stellbefehl) && Form1.m_estwRoot.AllFahrstrassengruppen[i].Type != ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
            {
              if (AllowAddOfFahrstrStartGrp(Form1.m_estwRoot.AllFahrstrassengruppen[i]))
              {
                listBoxStartpunkt.Items.Add("[" + Form1.m_estwRoot.AllFahrstrassengruppen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllFahrstrassengruppen[i].Stellbefehl);
              }
            }
          }
      }

      
      // Streckengruppen follow the same ZugStart/RgStart rule, except that none qualify for
      // NeueMittelweichenteilfahrstr, and no type filter is applied to them.
      len = Form1.m_estwRoot.AllStreckengruppen.Length;
      for (int i = 0; i < len; ++i)
      {
        if (FahrstrWizard != null)
          if ((FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt) && Form1.m_estwRoot.AllStreckengruppen[i].ZugStart ||
            (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr && Form1.m_estwRoot.AllStreckengruppen[i].RgStart))
          {
            if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllStreckengruppen[i].Stellbefehl))
            {
              listBoxStartpunkt.Items.Add("[" + Form1.m_estwRoot.AllStreckengruppen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllStreckengruppen[i].Stellbefehl);
            }
          }
      }
    }

    /// <summary>
    /// For NeuerBlockabschnitt only Stellwerksuebergang and Zugstrasse groups qualify as targets; for every other
    /// function any non-Fahrstrasse_DWeg group does.
    /// </summary>
    private bool AllowAddOfFahrstrZielGrp(ESTWRootFahrstrassengruppe fahrstrassengruppe)
    {
      // Im Falle des NeuerBlockabschnitt-Wizardes muessen gerne die FMBs im ZielPunkt landen duerfen (wird in BKA-Aufl?sung entsprechend behandelt)
      if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
      {
        if (fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Zugstrasse || fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
			  if (fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
			  {
				  return true;
        }
        else
        {
          return false;
        }
      }
    }

    /// <summary>
    /// NeueZugstr accepts only the listed types and NeuerBlockabschnitt only Stellwerksuebergang; every other
    /// function accepts any non-Fahrstrasse_DWeg group.
    /// </summary>
    private bool AllowAddOfFahrstrStartGrp(ESTWRootFahrstrassengruppe fahrstrassengruppe)
    {
      // The last two branches apply the same test, so NeueMittelweichenteilfahrstr behaves here
      // like any function not named above.
      if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
      {
        if (fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Zugstrasse || 
            fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang  || 
            fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal   || 
            fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Rangierstrasse  || 
            fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz   ||
            fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart  )
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
      {
        if (fahrstrassengruppe.Type == ESTWRootFahrstrassengruppeType.Stellwerksuebergang)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr)
      {
        if (fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
      else
      {
        if (fahrstrassengruppe.Type != ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
        {
          return true;
        }
        else
        {
          return false;
        }
      }
    }

    private void FillZielPoints()
    {
      listBoxZielpunkt.Items.Clear();

      int len = Form1.m_estwRoot.AllFahrstrassengruppen.Length;

      // Precondition: the page sits in a FahrstrWizard, since FahrstrWizard is read here without a
      // null check. Selection mirrors FillStartPoints, using ZugZiel/RgZiel and
      // AllowAddOfFahrstrZielGrp.
      for (int i = 0; i < len; ++i)
      {
        if ((FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt) && Form1.m_estwRoot.AllFahrstrassengruppen[i].ZugZiel ||
          (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr && Form1.m_estwRoot.AllFahrstrassengruppen[i].RgZiel) ||
          (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr && Form1.m_estwRoot.AllFahrstrassengruppen[i].RgZiel))
        {
          // Fahrstrasse_DWeg groups are filtered here before AllowAddOfFahrstrZielGrp is asked.
          if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllFahrstrassengruppen[i].Stellbefehl) && Form1.m_estwRoot.AllFahrstrassengruppen[i].Type != ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg)
          {
            if (AllowAddOfFahrstrZielGrp(Form1.m_estwRoot.AllFahrstrassengruppen[i]))
            {
              listBoxZielpunkt.Items.Add("[" + Form1.m_estwRoot.AllFahrstrassengruppen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllFahrstrassengruppen[i].Stellbefehl);
            }
          }
				}
      }
			
      len = Form1.m_estwRoot.AllStreckengruppen.Length;

      for (int i = 0; i < len; ++i)
      {
        // For NeueMittelweichenteilfahrstr a Streckengruppe needs both RgZiel and ZugZiel, which
        // is stricter than for the other functions.
        if ((FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr || FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt) && Form1.m_estwRoot.AllStreckengruppen[i].ZugZiel ||
          (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr && Form1.m_estwRoot.AllStreckengruppen[i].RgZiel) ||
          (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr && Form1.m_estwRoot.AllStreckengruppen[i].RgZiel && Form1.m_estwRoot.AllStreckengruppen[i].ZugZiel))
        {
          if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllStreckengruppen[i].Stellbefehl))
          {
            listBoxZielpunkt.Items.Add("[" + Form1.m_estwRoot.AllStreckengruppen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllStreckengruppen[i].Stellbefehl);
          }
        }
      }

      int len2 = Form1.m_estwRoot.AllRelaisBlockgruppen.Length;
      for (int i = 0; i < len2; ++i)
      {
        // Relaisblockgruppen are targets only for NeueZugstr, and only when they show an
        // Erlaubnisfeld or are of type RelaisblockAnfangsfeld.
        if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
        {
          if (!String.IsNullOrEmpty(Form1.m_estwRoot.AllRelaisBlockgruppen[i].Stellbefehl))
          {
            if (Form1.m_estwRoot.AllRelaisBlockgruppen[i].ShowErlaubnisfeld || Form1.m_estwRoot.AllRelaisBlockgruppen[i].Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld)
            {
              listBoxZielpunkt.Items.Add("[" + Form1.m_estwRoot.AllRelaisBlockgruppen[i].ID + "] Stellbefehl: " + Form1.m_estwRoot.AllRelaisBlockgruppen[i].Stellbefehl);
            }
          }
        }
      }
    }


    /// <summary>
    /// A change in either list re-evaluates whether Next may be offered.
    /// </summary>
    private void listBoxStartpunkt_SelectedIndexChanged(object sender, System.EventArgs e)
    {
      SetWizardButtons();		
    }

    private void listBoxZielpunkt_SelectedIndexChanged(object sender, System.EventArgs e)
    {
		
      SetWizardButtons();		
    }

    
		private bool AskDeleteAlreadyCreatedData()
		{
			// OK confirms discarding input on the following pages; Cancel or closing the box
			// returns false, which leads to a restore.
			DialogResult res = MessageBox.Show(this, "Sollen bereits bestehende Eingaben auf den Folgeseiten gelöscht werden?", "Gefahr für Datenverlust", MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
			if (res == DialogResult.OK)
				return (true);
			return (false);
		}

    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose( bool disposing )
    {
      // Designer components are released only on explicit disposal, not when called from a
      // finalizer.
      if (disposing)
      {
        if (components != null) 
        {
          components.Dispose();
        }
      }
      base.Dispose( disposing );
    }

    #region Vom Komponenten-Designer generierter Code
    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung. 
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent()
    {
      this.listBoxStartpunkt = new System.Windows.Forms.ListBox();
      this.listBoxZielpunkt = new System.Windows.Forms.ListBox();
      this.labelStartpunkt = new System.Windows.Forms.Label();
      this.labelZielpunkt = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).BeginInit();
      this.SuspendLayout();
      // 
      // m_titleLabel
      // 
      this.m_titleLabel.Text = "Start- und Zielpunkt auswählen";
      // 
      // m_subtitleLabel
      // 
      this.m_subtitleLabel.Text = "Die selektierten Einträge in der Auswahl entsprechen dem Startpunkt und dem Zielp" +
          "unkt.";
      // 
      // listBoxStartpunkt
      // 
      this.listBoxStartpunkt.FormattingEnabled = true;
      this.listBoxStartpunkt.Location = new System.Drawing.Point(33, 120);
      this.listBoxStartpunkt.Name = "listBoxStartpunkt";
      this.listBoxStartpunkt.Size = new System.Drawing.Size(260, 251);
      this.listBoxStartpunkt.TabIndex = 6;
      this.listBoxStartpunkt.TabStop = false;
      this.listBoxStartpunkt.SelectedIndexChanged += new System.EventHandler(this.listBoxStartpunkt_SelectedIndexChanged);
      // 
      // listBoxZielpunkt
      // 
      this.listBoxZielpunkt.FormattingEnabled = true;
      this.listBoxZielpunkt.Location = new System.Drawing.Point(338, 120);
      this.listBoxZielpunkt.Name = "listBoxZielpunkt";
      this.listBoxZielpunkt.Size = new System.Drawing.Size(260, 251);
      this.listBoxZielpunkt.TabIndex = 7;
      this.listBoxZielpunkt.TabStop = false;
      this.listBoxZielpunkt.SelectedIndexChanged += new System.EventHandler(this.listBoxZielpunkt_SelectedIndexChanged);
      // 
      // labelStartpunkt
      // 
      this.labelStartpunkt.AutoSize = true;
      this.labelStartpunkt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelStartpunkt.Location = new System.Drawing.Point(106, 78);
      this.labelStartpunkt.Name = "labelStartpunkt";
      this.labelStartpunkt.Size = new System.Drawing.Size(92, 24);
      this.labelStartpunkt.TabIndex = 8;
      this.labelStartpunkt.Text = "Startpunkt";
      // 
      // labelZielpunkt
      // 
      this.labelZielpunkt.AutoSize = true;
      this.labelZielpunkt.Font = new System.Drawing.Font("Microsoft Sans Serif", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.labelZielpunkt.Location = new System.Drawing.Point(421, 78);
      this.labelZielpunkt.Name = "labelZielpunkt";
      this.labelZielpunkt.Size = new System.Drawing.Size(87, 24);
      this.labelZielpunkt.TabIndex = 9;
      this.labelZielpunkt.Text = "Zielpunkt";
      // 
      // StartZielpunktWaehlenPage5
      // 
      this.Controls.Add(this.labelZielpunkt);
      this.Controls.Add(this.labelStartpunkt);
      this.Controls.Add(this.listBoxZielpunkt);
      this.Controls.Add(this.listBoxStartpunkt);
      this.Name = "StartZielpunktWaehlenPage5";
      this.Controls.SetChildIndex(this.m_headerPanel, 0);
      this.Controls.SetChildIndex(this.m_headerSeparator, 0);
      this.Controls.SetChildIndex(this.m_titleLabel, 0);
      this.Controls.SetChildIndex(this.m_subtitleLabel, 0);
      this.Controls.SetChildIndex(this.m_headerPicture, 0);
      this.Controls.SetChildIndex(this.listBoxStartpunkt, 0);
      this.Controls.SetChildIndex(this.listBoxZielpunkt, 0);
      this.Controls.SetChildIndex(this.labelStartpunkt, 0);
      this.Controls.SetChildIndex(this.labelZielpunkt, 0);
            ((System.ComponentModel.ISupportInitialize)(this.m_headerPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

    }
    #endregion
  }
}
