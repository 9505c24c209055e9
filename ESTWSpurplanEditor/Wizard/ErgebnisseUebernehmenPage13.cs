/*
 * Last page of the route wizard: on Finish it reads the choices collected in the hosting
 * FahrstrWizard and writes them into the project root held by Form1. Depending on
 * GetGesamtfunktion it either builds a new Zugstrasse, Rangierstrasse,
 * Mittelweichenteilfahrstrasse or Blockabschnitt from start point, path, Teilaufloesungen,
 * Flankenschutz and Durchrutschweg data, or adds a Durchrutschweg, Flankenschutz or
 * Zugnummernweiterschaltung to the existing route in CopyObject. AddZugnummernweiterschaltung
 * rebuilds the Zugnummernweiterschaltung chain from the tracks on a route's Fahrweg plus a short
 * search from the wizard's StartPunkt. Each branch ends by refreshing either all routes or only
 * the changed one, chosen by the Autovalidate setting. An exception is shown in a message box and
 * makes the page's handler return false.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using FahrstrWizardLibrary.Windows.Forms;
using ESTWSpurplanEditor;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
	/// <summary>
	/// Derived from ExteriorFahrstrWizardPage, which supplies the inherited m_titleLabel and
	/// m_watermarkPicture that InitializeComponent configures.
	/// </summary>
	public class ErgebnisseUebernehmenPage13 : ExteriorFahrstrWizardPage
	{
		/// <summary>
		/// Description box whose text is loaded from the page's resources in InitializeComponent
		/// rather than set in code.
		/// </summary>
		RichTextBox richTextBoxBeschreibungstext;
		/// <summary>
		/// Prompt label placed at the bottom of the page.
		/// </summary>
		Label label2;
		/// <summary>
		/// Designer component container; it stays null unless the designer adds components, which
		/// is why Dispose checks it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#region Dispose
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only the managed path disposes the container; when disposing is false only the base
			// cleanup runs.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Dispose

		/// <summary>
		/// Builds the controls only; all data is read from the wizard later, in OnWizardFinish.
		/// </summary>
		public ErgebnisseUebernehmenPage13()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Designer-generated layout. BeginInit/EndInit brackets the watermark image setup, and
		/// layout stays suspended until every control is placed. Each SetChildIndex call moves its
		/// control to index 0, so the last one called, label2, ends up in front.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard.ErgebnisseUebernehmenPage13));
			this.richTextBoxBeschreibungstext = new System.Windows.Forms.RichTextBox();
			this.label2 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).BeginInit();
			this.SuspendLayout();
			// 
			// m_titleLabel
			// 
			this.m_titleLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point,
				((byte)(0)));
			this.m_titleLabel.Location = new System.Drawing.Point(203, 13);
			this.m_titleLabel.Size = new System.Drawing.Size(388, 78);
			this.m_titleLabel.Text = "Ergebnisse übernehmen";
			this.m_titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// m_watermarkPicture
			// 
			this.m_watermarkPicture.Image = ((System.Drawing.Image)(resources.GetObject("m_watermarkPicture.Image")));
			this.m_watermarkPicture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			// 
			// richTextBoxBeschreibungstext
			// 
			this.richTextBoxBeschreibungstext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBoxBeschreibungstext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
				((byte)(0)));
			this.richTextBoxBeschreibungstext.Location = new System.Drawing.Point(208, 116);
			this.richTextBoxBeschreibungstext.Name = "richTextBoxBeschreibungstext";
			this.richTextBoxBeschreibungstext.Size = new System.Drawing.Size(402, 218);
			this.richTextBoxBeschreibungstext.TabIndex = 2;
			this.richTextBoxBeschreibungstext.Text = resources.GetString("richTextBoxBeschreibungstext.Text");
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(205, 374);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(348, 20);
			this.label2.TabIndex = 4;
			this.label2.Text = "Drücken Sie Ergebnis übernehmen";
			// 
			// ErgebnisseUebernehmenPage13
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.label2);
			this.Controls.Add(this.richTextBoxBeschreibungstext);
			this.Name = "ErgebnisseUebernehmenPage13";
			this.Controls.SetChildIndex(this.richTextBoxBeschreibungstext, 0);
			this.Controls.SetChildIndex(this.m_titleLabel, 0);
			this.Controls.SetChildIndex(this.m_watermarkPicture, 0);
			this.Controls.SetChildIndex(this.label2, 0);
			((System.ComponentModel.ISupportInitialize)(this.m_watermarkPicture)).EndInit();
			this.ResumeLayout(false);

		}

		#region Overrides
		/// <summary>
		/// Runs when the page becomes current. If the base refuses activation the page refuses too;
		/// otherwise only Back and Finish are enabled, so the user can go back or commit here. An
		/// exception is shown and activation fails.
		/// </summary>
		protected override bool OnSetActive(NavigationDirection direction)
		{
			try
			{
				if (!base.OnSetActive(direction))
					return false;

				// When the parent is not a FahrstrWizard the buttons are left as they are.
				if (FahrstrWizard != null)
					FahrstrWizard.SetWizardButtons(WizardButton.Back | WizardButton.Finish);
				return true;

			}
			catch (Exception ee)
			{
				// Shows the exception's full ToString text, stack trace included, under the
				// caption Fataler Fehler.
				MessageBox.Show(this, ee.ToString(), "Fataler Fehler");
			}
			return false;
		}

		/// <summary>
		/// Hosting wizard, found by casting the parent control; null while the page is not a child
		/// of a FahrstrWizard. The cast is evaluated again on every access.
		/// </summary>
		protected FahrstrWizard FahrstrWizard
		{
			get { return Parent as FahrstrWizard; }
		}

		/// <summary>
		/// The page has no input fields of its own, so storing, restoring and resetting have
		/// nothing to do.
		/// </summary>
		public override void StorePageContents()
		{
		}

		public override void RestoreContents()
		{
		}

		public override void ResetContents()
		{
		}

		/// <summary>
		/// Commits the wizard's results to Form1's root. Returns true when every step ran; on an
		/// exception it shows the message and returns false.
		/// </summary>
		protected override bool OnWizardFinish()
		{
			try
			{
				// Suppressed while objects are built and refreshed; turned back on just before
				// returning true.
				Form1.ShowUpdateErrorMessageBox(false);
				// Form1 is reached through its static single instance; new objects are added and
				// views refreshed through it.
				Form1 theForm = Form1.m_uniqueInstance;

				// id first holds the Umfahrelement ID, later a Teilaufloesung ID that goes into
				// the route's start element.
				string id = null;
				string stellbef = null;
				// globStart first becomes the command string used as Name and Stellbefehl, then is
				// reused for the Teilaufloesung ID given to the end element.
				string globStart = null;
				// The Umfahrelement's command plus a trailing space, or empty when there is none;
				// it sits in the middle of globStart.
				string sGlobalStellbefehl = "";
				// Separator between the start part and the rest of the command string.
				string sGlobalDeUndFestlegung1 = "-";

				// Counts the monitor images of each kind, so that a single existing Lupenbild or
				// Bereichsuebersicht can be assigned to the new route automatically.
				int iCountMonitorbilder = Form1.m_estwRoot.AllMonitorbilder.Length;
				int iCountMonitorbilderWechsellupe = 0;
				int iCountMonitorbilderBereich = 0;
				string strMonitorbildWechsellupe = null;
				string strMonitorbildBereich = null;

				for (int i = 0; i < iCountMonitorbilder; i++)
				{
					// An ID is sorted by its first character compared with the first letter of the
					// MonitorbildTyp member name: an ID starting with 'L' counts as Lupenbild, one
					// starting with 'B' as Bereichsuebersicht. The last match of each kind is
					// kept, which matters only when that count ends at one.
					if (Form1.m_estwRoot.AllMonitorbilder[i].ID.Substring(0,1) == ESTWRoot.MonitorbildTyp.Lupenbild.ToString().Substring(0,1))
					{
						iCountMonitorbilderWechsellupe++;
						strMonitorbildWechsellupe = Form1.m_estwRoot.AllMonitorbilder[i].ID;
					}
					else if (Form1.m_estwRoot.AllMonitorbilder[i].ID.Substring(0, 1) == ESTWRoot.MonitorbildTyp.Bereichsuebersicht.ToString().Substring(0, 1))
					{
						iCountMonitorbilderBereich++;
						strMonitorbildBereich = Form1.m_estwRoot.AllMonitorbilder[i].ID;
					}
				}

				// '.' for Zugstrasse and Blockabschnitt, '-' for Rangierstrasse and
				// Mittelweichenteilfahrstrasse; other functions keep the initial '-'.
				if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
					sGlobalDeUndFestlegung1 = "."; //Zugstraße
				else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
					sGlobalDeUndFestlegung1 = "-"; //Rangierstraße
				else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr)
					sGlobalDeUndFestlegung1 = "-"; //Mittelweichenteilfahrstraße
				else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
					sGlobalDeUndFestlegung1 = "."; //Blockabschnitt

				// Builds the bypass part from the Umfahrelement's own Stellbefehl, looked up by ID
				// in the root. This runs whether or not Umfahrweg is set; only the Umfahrelement
				// reference is checked.
				if (FahrstrWizard != null && FahrstrWizard.Umfahrelement != null)
				{
					id = FahrstrWizard.Umfahrelement.ID;

					if (!string.IsNullOrEmpty(id))
					{
						ESTWSpurplanEditor.IUniqueStellbefehl ele = Form1.m_estwRoot.GetObjFRomId(id) as ESTWSpurplanEditor.IUniqueStellbefehl;

						if (ele != null)
						{
							stellbef = ele.Stellbefehl;

							if (!string.IsNullOrEmpty(stellbef))
							{
								// A trailing 'G' is dropped: 'W7G' becomes 'W7', and with the
								// appended space the part is 'W7 '.
								if (stellbef.EndsWith("G"))
								{
									sGlobalStellbefehl = stellbef.Substring(0, stellbef.Length - 1);
								}
								else
								{
									sGlobalStellbefehl = stellbef;
								}

								sGlobalStellbefehl = sGlobalStellbefehl + " ";
							}
						}
					}
				}

				if (FahrstrWizard != null)
				{
					if (FahrstrWizard.StartPunkt != null && FahrstrWizard.ZielPunkt != null)
					{
						// Root prefix, start command, separator, bypass part, root prefix again,
						// target command. With root 'X', start 'A1', separator '.', no bypass and
						// target 'B2' this gives 'XA1.XB2'. Stays null when start or target is
						// missing.
						globStart = Form1.m_estwRoot.Stellbefehl + FahrstrWizard.StartPunkt.Stellbefehl + sGlobalDeUndFestlegung1 + sGlobalStellbefehl + Form1.m_estwRoot.Stellbefehl + FahrstrWizard.ZielPunkt.Stellbefehl;
					}

					if (FahrstrWizard != null)
					{
						// New Zugstrasse: the fullest branch, with start and end elements for
						// Fahrstrassengruppe, Streckengruppe and RelaisBlockgruppe, plus
						// Flankenschutz, Durchrutschweg and Zugnummernweiterschaltung.
						if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr)
						{
							// Nothing is created unless start, target, path and Teilaufloesungen
							// are all present.
							if (FahrstrWizard.StartPunkt != null && FahrstrWizard.ZielPunkt != null && FahrstrWizard.Fahrweg != null && FahrstrWizard.Teilaufloesungen != null)
							{
								// The Ignorelist of the Teilaufloesungen collection is handed to
								// AddNewZugstrasse; the returned object is then filled field by
								// field.
								ESTWRootZugstrasse zugstr = theForm.AddNewZugstrasse(false, FahrstrWizard.Teilaufloesungen.Ignorelist);

								zugstr.Start = FahrstrWizard.StartPunkt.ID;
								zugstr.Ziel = FahrstrWizard.ZielPunkt.ID;
								// Name and Stellbefehl take the command string now; reusing
								// globStart further down does not change them.
								zugstr.Name = globStart;
								zugstr.Stellbefehl = globStart;
								zugstr.Lupenbilder = FahrstrWizard.Lupenbilder;
								zugstr.Bereichsuebersicht = FahrstrWizard.Bereichsuebersicht;

								// Unlike the command string, the Umfahrelement reference is stored
								// only when Umfahrweg is set.
								if (FahrstrWizard.Umfahrweg && FahrstrWizard.Umfahrelement != null)
								{
									zugstr.Umfahrelement = FahrstrWizard.Umfahrelement.ID;
								}

								// Copies the Teilaufloesungen into a typed array; an entry of
								// another type becomes null through the as-cast.
								ESTWRootZugstrasseTeilaufloesung[] Aufloesungen = new ESTWRootZugstrasseTeilaufloesung[FahrstrWizard.Teilaufloesungen.Count];
								int iCount = Aufloesungen.Length;

								for (int i = 0; i < iCount; i++)
								{
									Aufloesungen[i] = FahrstrWizard.Teilaufloesungen[i] as ESTWRootZugstrasseTeilaufloesung;
								}

								zugstr.FahrwegaufloesungProperty = Aufloesungen;

								// Chooses IDs for the end elements: with one Teilaufloesung both
								// use it; with more, the start element gets the second and the end
								// element the first. For T1, T2, T3 the start gets T2 and the end
								// T1. With none, id keeps the Umfahrelement ID or null and
								// globStart the command string.
								if (FahrstrWizard.Teilaufloesungen.Count == 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[0].ID;
								}
								else if (FahrstrWizard.Teilaufloesungen.Count > 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[1].ID;
								}

								// Slot 0 is the start element, slots 1 to Count the wizard's path
								// elements in order, the last slot the end element. A path of 3
								// gives length 5 with the end at index 4. A start or target of an
								// unhandled type leaves its slot null.
								object[] oFahrweg = new object[FahrstrWizard.Fahrweg.Count + 2];

								if (FahrstrWizard.StartPunkt is ESTWRootFahrstrassengruppe)
								{
									// The first flag is false only when the start group's type is
									// Rangierstrasse. Start elements of other kinds always pass true, and end
									// elements always pass false.
									oFahrweg[0] = new ESTWRootZugstrasseFahrstrassenelement((((ESTWRootFahrstrassengruppe)FahrstrWizard.StartPunkt).Type != ESTWRootFahrstrassengruppeType.Rangierstrasse), id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.StartPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[0] = new ESTWRootZugstrasseStreckengruppenelement(true, id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.StartPunkt is ESTWRootRelaisBlockgruppe)
								{
									// Relay block groups map by type: Anfangsfeld to
									// VorblockSpiegelung, Endfeld to RueckblockSpiegelung; any
									// other type leaves slot 0 null.
									ESTWRootRelaisBlockgruppe gr = (ESTWRootRelaisBlockgruppe)FahrstrWizard.StartPunkt;

									if (gr.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld)
									{
										oFahrweg[0] = new ESTWRootZugstrasseVorblockSpiegelung(true, id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
									}
									else if (gr.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld)
									{
										oFahrweg[0] = new ESTWRootZugstrasseRueckblockSpiegelung(true, id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
									}
								}

								int iCount1 = FahrstrWizard.Fahrweg.Count;

								for (int i = 0; i < iCount1; i++)
								{
									oFahrweg[i + 1] = FahrstrWizard.Fahrweg[i];
								}

								// The end element receives globStart and a false first flag,
								// whatever the target type.
								if (FahrstrWizard.ZielPunkt is ESTWRootFahrstrassengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootZugstrasseFahrstrassenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.ZielPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootZugstrasseStreckengruppenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.ZielPunkt is ESTWRootRelaisBlockgruppe)
								{
									ESTWRootRelaisBlockgruppe gr = (ESTWRootRelaisBlockgruppe)FahrstrWizard.ZielPunkt;

									if (gr.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld)
									{
										oFahrweg[oFahrweg.Length - 1] = new ESTWRootZugstrasseVorblockSpiegelung(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
									}
									else if (gr.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld)
									{
										oFahrweg[oFahrweg.Length - 1] = new ESTWRootZugstrasseRueckblockSpiegelung(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
									}
								}

								zugstr.Fahrweg = oFahrweg;

								// Flankenschutz is copied only when the wizard has at least one
								// entry; otherwise the value AddNewZugstrasse left stays.
								if (FahrstrWizard.Flankenschutz != null)
								{
									if (FahrstrWizard.Flankenschutz.Count > 0)
									{
										IFlankenschutz[] flSch = new IFlankenschutz[FahrstrWizard.Flankenschutz.Count];

										int iCountFlSch = FahrstrWizard.Flankenschutz.Count;

										for (int i = 0; i < iCountFlSch; i++)
										{
											flSch[i] = FahrstrWizard.Flankenschutz[i];
										}

										zugstr.Flankenschutz = flSch;
									}
								}

								// Stays -1 unless a Durchrutschweg is added below; the flank
								// protection step after it checks this.
								int DwegIndex = -1;

								// Three outcomes: target plus non-empty DWeg gives D0 and one
								// Durchrutschweg; target and an empty DWeg leave AllDWege unset; a
								// missing target or list gives only the default D0.
								if (FahrstrWizard.DWegZielPunkt != null && FahrstrWizard.DWeg != null)
								{
									if (FahrstrWizard.DWeg.Count > 0)
									{
										// A fresh AllDWege replaces whatever the new route had, so
										// it holds exactly one Durchrutschweg, at index 0.
										zugstr.AllDWege = new ESTWRootZugstrasseAllDWege();
										zugstr.AllDWege.Durchrutschweg0 = new ESTWRootZugstrasseAllDWegeDurchrutschweg0();
										zugstr.AllDWege.Durchrutschweg0.Name = "D0";
										zugstr.AllDWege.Durchrutschweg0.Stellbefehl = "D0";
										zugstr.AllDWege.Durchrutschweg0.Auflosezeit = 10;

										ESTWRootZugstrasseAllDWegeDurchrutschweg[] DWege = new ESTWRootZugstrasseAllDWegeDurchrutschweg[1];

										ESTWRootZugstrasseAllDWegeDurchrutschweg Dweg = new ESTWRootZugstrasseAllDWegeDurchrutschweg();

										Dweg.Auflosezeit = 10;
										// Name and command of the Durchrutschweg come from its
										// target point.
										Dweg.Name = FahrstrWizard.DWegZielPunkt.Name;
										Dweg.Stellbefehl = FahrstrWizard.DWegZielPunkt.Stellbefehl;

										// Slot 0 holds the target element, then the DWeg elements
										// follow in order; a DWeg of 4 gives 5 items.
										object[] oDWeg = new object[FahrstrWizard.DWeg.Count + 1];

										// The target point becomes the first item, built by the
										// wizard with default and undefined settings; only the
										// first element of the returned array is used.
										ESTWSpurplanEditor.IDurchrutschwegelement[] ele = FahrstrWizard.CreateDWegelement(FahrstrWizard.DWegZielPunkt, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootWeichengruppeVorzugslage.Keine_Vorzugslage, false, ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.undef, Erlaubnistyp.PermissionDirection_Undefined, true, null, false, Weichenantriebtyp.Antrieb1, Weichenantriebtyp.Antrieb1, ESTWRootWeichengruppeVorzugslage.Keine_Vorzugslage);

										oDWeg[0] = ele[0];

										int iCountDWeg = FahrstrWizard.DWeg.Count;

										for (int i = 0; i < iCountDWeg; i++)
										{
											oDWeg[i + 1] = FahrstrWizard.DWeg[i];
										}

										Dweg.Items = oDWeg;

										DwegIndex = 0;

										DWege[DwegIndex] = Dweg;

										zugstr.AllDWege.Durchrutschweg = DWege;
									}
								}
								else
								{
									// Without a Durchrutschweg target or list the route still gets
									// the D0 entry with the same fixed values.
									zugstr.AllDWege = new ESTWRootZugstrasseAllDWege();
									zugstr.AllDWege.Durchrutschweg0 = new ESTWRootZugstrasseAllDWegeDurchrutschweg0();
									zugstr.AllDWege.Durchrutschweg0.Name = "D0";
									zugstr.AllDWege.Durchrutschweg0.Stellbefehl = "D0";
									zugstr.AllDWege.Durchrutschweg0.Auflosezeit = 10;
								}

								// Appends DWegFlankenschutz after the items of the Durchrutschweg
								// at DwegIndex. With 5 items and 2 entries the new array has 7,
								// flank protection at 5 and 6. The object[] cast matches how Items
								// was stored above.
								if (zugstr.AllDWege != null && zugstr.AllDWege.Durchrutschweg != null && zugstr.AllDWege.Durchrutschweg.Length > 0)
								{
									if (DwegIndex >= 0)
									{
										if (FahrstrWizard.DWegFlankenschutz != null)
										{
											if (FahrstrWizard.DWegFlankenschutz.Count > 0)
											{
												ESTWRootZugstrasseAllDWegeDurchrutschweg Dweg = zugstr.AllDWege.Durchrutschweg[DwegIndex];

												object[] Items = new object[((object[])Dweg.Items).Length + FahrstrWizard.DWegFlankenschutz.Count];

												int index = 0;

												int iCountItems = ((object[])Dweg.Items).Length;

												for (int i = 0; i < iCountItems; i++)
												{
													Items[index] = ((object[])Dweg.Items)[i];
													index++;
												}

												int iCounth = FahrstrWizard.DWegFlankenschutz.Count;

												for (int i = 0; i < iCounth; i++)
												{
													Items[index] = FahrstrWizard.DWegFlankenschutz[i];
													index++;
												}

												Dweg.Items = Items;
											}
										}
									}
								}

								// Must follow the assignment of zugstr.Fahrweg, because
								// AddZugnummernweiterschaltung reads it.
								if (FahrstrWizard.Fahrweg != null)
								{
									AddZugnummernweiterschaltung(zugstr);
								}

								// When the layout has exactly one Lupenbild, it replaces the
								// wizard's Lupenbilder set above. With none or several, the
								// wizard's choice stands.
								if (iCountMonitorbilderWechsellupe == 1)
								{
									string[] sLupen = new string[1];

									sLupen[0] = strMonitorbildWechsellupe;

									zugstr.Lupenbilder = sLupen;
								}

								// Same rule for the area overview: exactly one Bereichsuebersicht
								// overrides the wizard's selection.
								if (iCountMonitorbilderBereich == 1)
								{
									zugstr.Bereichsuebersicht = strMonitorbildBereich;
								}
							}

							// With Autovalidate every route is refreshed; otherwise only the last
							// Zugstrasse, which is the new one when AddNewZugstrasse appended it.
							// This runs even when the block above created nothing.
							if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
							{
								theForm.UpdateFahrstrassen(true);
							}
							else
							{
								theForm.UpdateZugstrassen(true, Form1.m_estwRoot.AllZugstrassen.Length - 1);
							}
						}
						else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt)
						{
							// Blockabschnitt repeats the Zugstrasse steps but handles only
							// Fahrstrassengruppe and Streckengruppe as start or target and adds no
							// Durchrutschweg.
							if (FahrstrWizard.StartPunkt != null && FahrstrWizard.ZielPunkt != null && FahrstrWizard.Fahrweg != null && FahrstrWizard.Teilaufloesungen != null)
							{
								ESTWRootBlockabschnitt ba = theForm.AddNewBlockabschnitt(false, FahrstrWizard.Teilaufloesungen.Ignorelist);

								ba.Start = FahrstrWizard.StartPunkt.ID;
								ba.Ziel = FahrstrWizard.ZielPunkt.ID;
								ba.Name = globStart;
								ba.Stellbefehl = globStart;
								ba.Lupenbilder = FahrstrWizard.Lupenbilder;
								ba.Bereichsuebersicht = FahrstrWizard.Bereichsuebersicht;

								if (FahrstrWizard.Umfahrweg && FahrstrWizard.Umfahrelement != null)
								{
									ba.Umfahrelement = FahrstrWizard.Umfahrelement.ID;
								}

								ESTWRootBlockabschnittTeilaufloesung[] Aufloesungen = new ESTWRootBlockabschnittTeilaufloesung[FahrstrWizard.Teilaufloesungen.Count];
								int iCount = Aufloesungen.Length;

								for (int i = 0; i < iCount; i++)
								{
									Aufloesungen[i] = FahrstrWizard.Teilaufloesungen[i] as ESTWRootBlockabschnittTeilaufloesung;
								}

								ba.FahrwegaufloesungProperty = Aufloesungen;

								// Same ID choice as for Zugstrasse: with several Teilaufloesungen
								// the start element gets the second ID, the end element the first.
								if (FahrstrWizard.Teilaufloesungen.Count == 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[0].ID;
								}
								else if (FahrstrWizard.Teilaufloesungen.Count > 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[1].ID;
								}

								object[] oFahrweg = new object[FahrstrWizard.Fahrweg.Count + 2];

								if (FahrstrWizard.StartPunkt is ESTWRootFahrstrassengruppe)
								{
									oFahrweg[0] = new ESTWRootBlockabschnittFahrstrassenelement((((ESTWRootFahrstrassengruppe)FahrstrWizard.StartPunkt).Type != ESTWRootFahrstrassengruppeType.Rangierstrasse), id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.StartPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[0] = new ESTWRootBlockabschnittStreckengruppenelement(true, id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}

								int iCount1 = FahrstrWizard.Fahrweg.Count;

								for (int i = 0; i < iCount1; i++)
								{
									oFahrweg[i + 1] = FahrstrWizard.Fahrweg[i];
								}

								if (FahrstrWizard.ZielPunkt is ESTWRootFahrstrassengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootBlockabschnittFahrstrassenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.ZielPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootBlockabschnittStreckengruppenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}

								ba.Fahrweg = oFahrweg;

								if (FahrstrWizard.Flankenschutz != null)
								{
									if (FahrstrWizard.Flankenschutz.Count > 0)
									{
										IFlankenschutz[] flSch = new IFlankenschutz[FahrstrWizard.Flankenschutz.Count];

										int iCountFlSch = FahrstrWizard.Flankenschutz.Count;

										for (int i = 0; i < iCountFlSch; i++)
										{
											flSch[i] = FahrstrWizard.Flankenschutz[i];
										}

										ba.Flankenschutz = flSch;
									}
								}

								if (FahrstrWizard.Fahrweg != null)
								{
									// Called after ba.Fahrweg is set, since the method reads it.
									AddZugnummernweiterschaltung(ba);
								}

								if (iCountMonitorbilderWechsellupe == 1)
								{
									string[] sLupen = new string[1];

									sLupen[0] = strMonitorbildWechsellupe;

									ba.Lupenbilder = sLupen;
								}

								if (iCountMonitorbilderBereich == 1)
								{
									ba.Bereichsuebersicht = strMonitorbildBereich;
								}
							}

							if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
							{
								theForm.UpdateFahrstrassen(true);
							}
							else
							{
								// Without Autovalidate only the last entry of AllBlockabschnitte
								// is refreshed.
								theForm.UpdateBlockabschnitte(true, Form1.m_estwRoot.AllBlockabschnitte.Length - 1);
							}
						}
						else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr)
						{
							// Mittelweichenteilfahrstrasse repeats the Blockabschnitt steps with
							// its own element and Teilaufloesung types.
							if (FahrstrWizard.StartPunkt != null && FahrstrWizard.ZielPunkt != null && FahrstrWizard.Fahrweg != null && FahrstrWizard.Teilaufloesungen != null)
							{
								ESTWRootMittelweichenTeilFahrstrasse mwtfs = theForm.AddNewMittelweichenTeilFahrstrasse(false, FahrstrWizard.Teilaufloesungen.Ignorelist);

								mwtfs.Start = FahrstrWizard.StartPunkt.ID;
								mwtfs.Ziel = FahrstrWizard.ZielPunkt.ID;
								mwtfs.Name = globStart;
								mwtfs.Stellbefehl = globStart;
								mwtfs.Lupenbilder = FahrstrWizard.Lupenbilder;
								mwtfs.Bereichsuebersicht = FahrstrWizard.Bereichsuebersicht;

								if (FahrstrWizard.Umfahrweg && FahrstrWizard.Umfahrelement != null)
								{
									mwtfs.Umfahrelement = FahrstrWizard.Umfahrelement.ID;
								}

								ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[] Aufloesungen = new ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung[FahrstrWizard.Teilaufloesungen.Count];
								int iCount = Aufloesungen.Length;

								for (int i = 0; i < iCount; i++)
								{
									Aufloesungen[i] = FahrstrWizard.Teilaufloesungen[i] as ESTWRootMittelweichenTeilFahrstrasseTeilaufloesung;
								}

								mwtfs.FahrwegaufloesungProperty = Aufloesungen;

								if (FahrstrWizard.Teilaufloesungen.Count == 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[0].ID;
								}
								else if (FahrstrWizard.Teilaufloesungen.Count > 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[1].ID;
								}

								object[] oFahrweg = new object[FahrstrWizard.Fahrweg.Count + 2];

								if (FahrstrWizard.StartPunkt is ESTWRootFahrstrassengruppe)
								{
									oFahrweg[0] = new ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement((((ESTWRootFahrstrassengruppe)FahrstrWizard.StartPunkt).Type != ESTWRootFahrstrassengruppeType.Rangierstrasse), id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.StartPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[0] = new ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement(true, id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}

								int iCount1 = FahrstrWizard.Fahrweg.Count;

								for (int i = 0; i < iCount1; i++)
								{
									oFahrweg[i + 1] = FahrstrWizard.Fahrweg[i];
								}

								if (FahrstrWizard.ZielPunkt is ESTWRootFahrstrassengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootMittelweichenTeilFahrstrasseFahrstrassenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.ZielPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootMittelweichenTeilFahrstrasseStreckengruppenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}

								mwtfs.Fahrweg = oFahrweg;

								if (FahrstrWizard.Flankenschutz != null)
								{
									if (FahrstrWizard.Flankenschutz.Count > 0)
									{
										IFlankenschutz[] flSch = new IFlankenschutz[FahrstrWizard.Flankenschutz.Count];

										int iCountFlSch = FahrstrWizard.Flankenschutz.Count;

										for (int i = 0; i < iCountFlSch; i++)
										{
											flSch[i] = FahrstrWizard.Flankenschutz[i];
										}

										mwtfs.Flankenschutz = flSch;
									}
								}

								if (FahrstrWizard.Fahrweg != null)
								{
									AddZugnummernweiterschaltung(mwtfs);
								}

								if (iCountMonitorbilderWechsellupe == 1)
								{
									string[] sLupen = new string[1];

									sLupen[0] = strMonitorbildWechsellupe;

									mwtfs.Lupenbilder = sLupen;
								}

								if (iCountMonitorbilderBereich == 1)
								{
									mwtfs.Bereichsuebersicht = strMonitorbildBereich;
								}
							}

							if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
							{
								theForm.UpdateFahrstrassen(true);
							}
							else
							{
								// Without Autovalidate only the last entry of
								// AllMittelweichenTeilFahrstrassen is refreshed.
								theForm.UpdateMittelweichenteilfahrstrassen(true, Form1.m_estwRoot.AllMittelweichenTeilFahrstrassen.Length - 1);
							}
						}
						else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)
						{
							// Rangierstrasse: like the other new routes, but no Flankenschutz is
							// copied and no Durchrutschweg is added.
							if (FahrstrWizard.StartPunkt != null && FahrstrWizard.ZielPunkt != null && FahrstrWizard.Fahrweg != null && FahrstrWizard.Teilaufloesungen != null)
							{
								ESTWRootRangierstrasse rngstr = theForm.AddNewRangierstrasse(false, FahrstrWizard.Teilaufloesungen.Ignorelist);

								rngstr.Start = FahrstrWizard.StartPunkt.ID;
								rngstr.Ziel = FahrstrWizard.ZielPunkt.ID;
								rngstr.Name = globStart;
								rngstr.Stellbefehl = globStart;
								rngstr.Lupenbilder = FahrstrWizard.Lupenbilder;
								rngstr.Bereichsuebersicht = FahrstrWizard.Bereichsuebersicht;

								if (FahrstrWizard.Umfahrweg && FahrstrWizard.Umfahrelement != null)
								{
									rngstr.Umfahrelement = FahrstrWizard.Umfahrelement.ID;
								}

								ESTWRootRangierstrasseTeilaufloesung[] Aufloesungen = new ESTWRootRangierstrasseTeilaufloesung[FahrstrWizard.Teilaufloesungen.Count];
								int iCount = Aufloesungen.Length;

								for (int i = 0; i < iCount; i++)
								{
									Aufloesungen[i] = FahrstrWizard.Teilaufloesungen[i] as ESTWRootRangierstrasseTeilaufloesung;
								}

								rngstr.FahrwegaufloesungProperty = Aufloesungen;

								if (FahrstrWizard.Teilaufloesungen.Count == 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[0].ID;
								}
								else if (FahrstrWizard.Teilaufloesungen.Count > 1)
								{
									globStart = FahrstrWizard.Teilaufloesungen[0].ID;
									id = FahrstrWizard.Teilaufloesungen[1].ID;
								}

								object[] oFahrweg = new object[FahrstrWizard.Fahrweg.Count + 2];

								if (FahrstrWizard.StartPunkt is ESTWRootFahrstrassengruppe)
								{
									// A Fahrstrassengruppe start of type Rangierstrasse gets a
									// false first flag here too.
									oFahrweg[0] = new ESTWRootRangierstrasseFahrstrassenelement((((ESTWRootFahrstrassengruppe)FahrstrWizard.StartPunkt).Type != ESTWRootFahrstrassengruppeType.Rangierstrasse), id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.StartPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[0] = new ESTWRootRangierstrasseStreckengruppenelement(true, id, FahrstrWizard.StartPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}

								int iCount1 = FahrstrWizard.Fahrweg.Count;

								for (int i = 0; i < iCount1; i++)
								{
									oFahrweg[i + 1] = FahrstrWizard.Fahrweg[i];
								}

								if (FahrstrWizard.ZielPunkt is ESTWRootFahrstrassengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootRangierstrasseFahrstrassenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}
								else if (FahrstrWizard.ZielPunkt is ESTWRootStreckengruppe)
								{
									oFahrweg[oFahrweg.Length - 1] = new ESTWRootRangierstrasseStreckengruppenelement(false, globStart, FahrstrWizard.ZielPunkt.ID, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
								}

								rngstr.Fahrweg = oFahrweg;

								if (FahrstrWizard.Fahrweg != null)
								{
									AddZugnummernweiterschaltung(rngstr);
								}

								if (iCountMonitorbilderWechsellupe == 1)
								{
									string[] sLupen = new string[1];

									sLupen[0] = strMonitorbildWechsellupe;

									rngstr.Lupenbilder = sLupen;
								}

								if (iCountMonitorbilderBereich == 1)
								{
									rngstr.Bereichsuebersicht = strMonitorbildBereich;
								}
							}

							if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
							{
								theForm.UpdateFahrstrassen(true);
							}
							else
							{
								// Without Autovalidate only the last entry of AllRangierstrassen
								// is refreshed.
								theForm.UpdateRangierstrassen(true, Form1.m_estwRoot.AllRangierstrassen.Length - 1);
							}
						}
						else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerDurchrutschweg)
						{
							// Adds a Durchrutschweg to the existing route in CopyObject; if that
							// is not a Zugstrasse the as-cast yields null and nothing changes.
							ESTWRootZugstrasse zugstr = this.FahrstrWizard.CopyObject as ESTWRootZugstrasse;

							int DwegIndex = -1;

							if (zugstr != null && FahrstrWizard.DWegZielPunkt != null && FahrstrWizard.DWeg != null)
							{
								if (FahrstrWizard.DWeg.Count > 0)
								{
									// AllDWege and D0 are created only when missing; existing ones
									// are kept.
									if (zugstr.AllDWege == null)
									{
										zugstr.AllDWege = new ESTWRootZugstrasseAllDWege();
									}

									if (zugstr.AllDWege.Durchrutschweg0 == null)
									{
										zugstr.AllDWege.Durchrutschweg0 = new ESTWRootZugstrasseAllDWegeDurchrutschweg0();
										zugstr.AllDWege.Durchrutschweg0.Name = "D0";
										zugstr.AllDWege.Durchrutschweg0.Stellbefehl = "D0";
										zugstr.AllDWege.Durchrutschweg0.Auflosezeit = 10;
									}

									// The Durchrutschweg array grows by one: existing entries are
									// copied in order and the new one takes the last slot. With 2
									// entries the array has 3 and DwegIndex becomes 2.
									ESTWRootZugstrasseAllDWegeDurchrutschweg[] DWege;

									if (zugstr.AllDWege.Durchrutschweg == null)
									{
										DWege = new ESTWRootZugstrasseAllDWegeDurchrutschweg[1];
									}
									else
									{
										DWege = new ESTWRootZugstrasseAllDWegeDurchrutschweg[zugstr.AllDWege.Durchrutschweg.Length + 1];

										int index = 0;

										int iCount = zugstr.AllDWege.Durchrutschweg.Length;

										for (int i = 0; i < iCount; i++)
										{
											DWege[index] = zugstr.AllDWege.Durchrutschweg[i];
											index++;
										}
									}

									ESTWRootZugstrasseAllDWegeDurchrutschweg Dweg = new ESTWRootZugstrasseAllDWegeDurchrutschweg();

									Dweg.Auflosezeit = 10;
									Dweg.Name = FahrstrWizard.DWegZielPunkt.Name;
									Dweg.Stellbefehl = FahrstrWizard.DWegZielPunkt.Stellbefehl;

									// Target element first, then the DWeg elements, as for a new
									// Zugstrasse.
									object[] oFahrweg = new object[FahrstrWizard.DWeg.Count + 1];

									ESTWSpurplanEditor.IDurchrutschwegelement[] ele = FahrstrWizard.CreateDWegelement(FahrstrWizard.DWegZielPunkt, ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootWeichengruppeVorzugslage.Keine_Vorzugslage, false, ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, SignalSign.undef, Erlaubnistyp.PermissionDirection_Undefined, true, null, false, Weichenantriebtyp.Antrieb1, Weichenantriebtyp.Antrieb1, ESTWRootWeichengruppeVorzugslage.Keine_Vorzugslage);

									oFahrweg[0] = ele[0];

									int iCountDWeg = FahrstrWizard.DWeg.Count;

									for (int i = 0; i < iCountDWeg; i++)
									{
										oFahrweg[i + 1] = FahrstrWizard.DWeg[i];
									}

									Dweg.Items = oFahrweg;

									DwegIndex = DWege.Length - 1;

									DWege[DwegIndex] = Dweg;

									zugstr.AllDWege.Durchrutschweg = DWege;
								}
							}

							// DWegFlankenschutz goes only into the Durchrutschweg just added,
							// found through DwegIndex.
							if (zugstr != null)
							{
								if (zugstr.AllDWege != null && zugstr.AllDWege.Durchrutschweg != null && zugstr.AllDWege.Durchrutschweg.Length > 0)
								{
									if (DwegIndex >= 0)
									{
										if (FahrstrWizard.DWegFlankenschutz != null)
										{
											if (FahrstrWizard.DWegFlankenschutz.Count > 0)
											{
												ESTWRootZugstrasseAllDWegeDurchrutschweg Dweg = zugstr.AllDWege.Durchrutschweg[DwegIndex];

												object[] Items = new object[((object[])Dweg.Items).Length + FahrstrWizard.DWegFlankenschutz.Count];

												int index = 0;

												int iCount = ((object[])Dweg.Items).Length;

												for (int i = 0; i < iCount; i++)
												{
													Items[index] = ((object[])Dweg.Items)[i];
													index++;
												}

												int iCounth = FahrstrWizard.DWegFlankenschutz.Count;

												for (int i = 0; i < iCounth; i++)
												{
													Items[index] = FahrstrWizard.DWegFlankenschutz[i];
													index++;
												}

												Dweg.Items = Items;
											}
										}
									}
								}

								// Refreshes only when a Durchrutschweg was added; FindZugstrasse
								// gives the position used for the single-route update.
								if (DwegIndex >= 0)
								{
									int Index = Form1.m_estwRoot.FindZugstrasse(zugstr.ID);

									if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
									{
										theForm.UpdateFahrstrassen(true);
									}
									else
									{
										theForm.UpdateZugstrassen(true, Index);
									}
								}
							}
						}
						else if (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerFlankenschutz)
						{
							// Replaces the Flankenschutz of the existing route in CopyObject with
							// the wizard's full list; an empty list changes nothing and triggers
							// no refresh.
							ESTWSpurplanEditor.IFahrstrasse fs = this.FahrstrWizard.CopyObject;

							if (fs != null)
							{
								if (FahrstrWizard.Flankenschutz != null)
								{
									if (FahrstrWizard.Flankenschutz.Count > 0)
									{
										ESTWSpurplanEditor.IFlankenschutz[] flSch = new ESTWSpurplanEditor.IFlankenschutz[FahrstrWizard.Flankenschutz.Count];

										int iCount = FahrstrWizard.Flankenschutz.Count;

										for (int i = 0; i < iCount; i++)
										{
											flSch[i] = FahrstrWizard.Flankenschutz[i];
										}

										fs.Flankenschutz = flSch;

										// The refresh depends on the route's concrete type; each
										// type has its own Find method for the index used when
										// Autovalidate is off.
										if (fs is ESTWRootZugstrasse)
										{
											int Index = Form1.m_estwRoot.FindZugstrasse(fs.ID);

											if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
											{
												theForm.UpdateFahrstrassen(true);
											}
											else
											{
												theForm.UpdateZugstrassen(true, Index);
											}
										}
										else if (fs is ESTWRootRangierstrasse)
										{
											int Index = Form1.m_estwRoot.FindRangierstrasse(fs.ID);

											if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
											{
												theForm.UpdateFahrstrassen(true);
											}
											else
											{
												theForm.UpdateRangierstrassen(true, Index);
											}
										}
										else if (fs is ESTWRootMittelweichenTeilFahrstrasse)
										{
											int Index = Form1.m_estwRoot.FindMittelweichenTeilfahrstr(fs.ID);

											if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
											{
												theForm.UpdateFahrstrassen(true);
											}
											else
											{
												theForm.UpdateMittelweichenteilfahrstrassen(true, Index);
											}
										}
										else if (fs is ESTWRootBlockabschnitt)
										{
											int Index = Form1.m_estwRoot.FindBlockabschnitt(fs.ID);

											if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
											{
												theForm.UpdateFahrstrassen(true);
											}
											else
											{
												theForm.UpdateBlockabschnitte(true, Index);
											}
										}
									}
								}
							}
						}
						else if (FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZnWeiterschaltung)
						{
							// Rebuilds the Zugnummernweiterschaltung of the existing route, then
							// refreshes it by type as in the Flankenschutz branch.
							ESTWSpurplanEditor.IFahrstrasse fs = this.FahrstrWizard.CopyObject;

							if (fs != null)
							{
								AddZugnummernweiterschaltung(fs);

								if (fs is ESTWRootZugstrasse)
								{
									int Index = Form1.m_estwRoot.FindZugstrasse(fs.ID);

									if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
									{
										theForm.UpdateFahrstrassen(true);
									}
									else
									{
										theForm.UpdateZugstrassen(true, Index);
									}
								}
								else if (fs is ESTWRootRangierstrasse)
								{
									int Index = Form1.m_estwRoot.FindRangierstrasse(fs.ID);

									if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
									{
										theForm.UpdateFahrstrassen(true);
									}
									else
									{
										theForm.UpdateRangierstrassen(true, Index);
									}
								}
								else if (fs is ESTWRootMittelweichenTeilFahrstrasse)
								{
									int Index = Form1.m_estwRoot.FindMittelweichenTeilfahrstr(fs.ID);

									if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
									{
										theForm.UpdateFahrstrassen(true);
									}
									else
									{
										theForm.UpdateMittelweichenteilfahrstrassen(true, Index);
									}
								}
								else if (fs is ESTWRootBlockabschnitt)
								{
									int Index = Form1.m_estwRoot.FindBlockabschnitt(fs.ID);

									if (ESTWSpurplanEditor.Properties.Settings.Default.Autovalidate)
									{
										theForm.UpdateFahrstrassen(true);
									}
									else
									{
										theForm.UpdateBlockabschnitte(true, Index);
									}
								}
							}
						}
					}
				}

				// Reached only when no exception occurred; otherwise control goes to the message
				// box.
				Form1.ShowUpdateErrorMessageBox(true);

				return true;
			}
			catch (Exception ee)
			{
				// A failure while building or refreshing is shown in full and makes Finish return
				// false.
				MessageBox.Show(this, ee.ToString(), "Fataler Fehler");
			}
			return false;
		}

		/// <summary>
		/// Recomputes fahrstr's Zugnummernweiterschaltung entries: collects, in path order, each
		/// Gleisgruppe on fahrstr.Fahrweg with a Zugnummer, finds one more such Gleisgruppe by
		/// stepping from the wizard's StartPunkt, removes all existing entries and adds one per
		/// neighbouring pair. Does nothing when fahrstr.Fahrweg is null.
		/// </summary>
		void AddZugnummernweiterschaltung(ESTWSpurplanEditor.IFahrstrasse fahrstr)
		{
			List<ESTWSpurplanEditor.IUniqueName> vonListe = new List<ESTWSpurplanEditor.IUniqueName>();

			if ((object[])fahrstr.Fahrweg != null)
			{
				int iCount = ((object[])fahrstr.Fahrweg).Length;

				for (int i = 0; i < iCount; i++)
				{
					// Every Fahrweg item, start and end elements included, is cast to
					// IFahrwegelement; its Value is used as an ID and resolved through the root.
					ESTWSpurplanEditor.IFahrwegelement ele = (ESTWSpurplanEditor.IFahrwegelement)((object[])fahrstr.Fahrweg)[i];

					string id = ele.Value;
					ESTWSpurplanEditor.IUniqueName Element = (ESTWSpurplanEditor.IUniqueName)Form1.m_estwRoot.GetObjFRomId(id);

					// Only Gleisgruppe objects with a non-empty Zugnummer join the list; other
					// elements are skipped.
					if (Element is ESTWRootGleisgruppe)
					{
						ESTWRootGleisgruppe gr = (ESTWRootGleisgruppe)Element;

						if (!string.IsNullOrEmpty(gr.Zugnummer))
						{
							vonListe.Add(Element);
						}
					}
				}

				bool bSuchen = true;
				int count = 0;
				string zielId = null;
				// The search starts at the wizard's StartPunkt, not at fahrstr's own Start, so for
				// an existing route it uses whatever start the wizard holds.
				PendigSearch search = new PendigSearch(FahrstrWizard.StartPunkt, ConnectionPoint.CP2, ConnectionPoint.CP1);

				// The loop condition tests count < 10 and then increments it, only while still
				// searching, so GetNextSearchResults runs at most 11 times.
				do
				{
					PendigSearch[] searches = FahrwegsuchePage7.GetNextSearchResults(search);

					if (searches != null && searches.Length > 0)
					{
						// More than one result means the next element is not unique, so the search
						// ends without a zielId.
						if (searches.Length > 1)
						{
							bSuchen = false;
						}
						else
						{
							search = searches[0];

							// The first Gleisgruppe with a Zugnummer reached this way becomes
							// zielId and ends the search.
							if (search.UniqueId is ESTWRootGleisgruppe)
							{
								ESTWRootGleisgruppe gr = (ESTWRootGleisgruppe)search.UniqueId;

								if (!string.IsNullOrEmpty(gr.Zugnummer))
								{
									zielId = gr.ID;
									bSuchen = false;
								}
							}
						}
					}
					else
					{
						// No further result also ends the search, leaving zielId null.
						bSuchen = false;
					}
				}
				while (bSuchen ? count++ < 10 : false);

				// All existing entries are removed before new ones are added; the count is read
				// once and index 0 is removed each time.
				int iCounth = (fahrstr as ESTWSpurplanEditor.IZugnummerWeiterschaltung).GetZugnummerWeiterschaltungCount();

				for (int i = 0; i < iCounth; i++)
				{
					(fahrstr as ESTWSpurplanEditor.IZugnummerWeiterschaltung).RemoveZugnummerWeiterschaltung(0);
				}

				// Each entry pairs the previous ID with the current one, starting from zielId.
				// With zielId G0 and tracks G1, G2, G3 the pairs are (G0, G1), (G1, G2), (G2, G3);
				// with no zielId the first pair is skipped. An empty list leaves fahrstr without
				// entries.
				if (vonListe.Count > 0)
				{
					int iCount1 = vonListe.Count;

					for (int i = 0; i < iCount1; i++)
					{
						string vonId = ((ESTWSpurplanEditor.IUniqueID)vonListe[i]).ID;

						if (!string.IsNullOrEmpty(zielId) && !string.IsNullOrEmpty(vonId))
						{
							(fahrstr as ESTWSpurplanEditor.IZugnummerWeiterschaltung).AddZugnummerWeiterschaltung(zielId, vonId);
						}

						// The current track becomes the first argument of the next pair.
						zielId = vonId;
					}
				}
			}
		}
		#endregion Overrides
	}
}
