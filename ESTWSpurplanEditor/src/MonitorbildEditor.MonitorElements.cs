/*
 * Builds the editor view of one monitor picture from the shared Form1.m_estwRoot data. It looks up
 * the picture whose ID is MonitorbildID, walks each element section of that picture, and resolves
 * every element's Ref against the matching group list. For each element it calls one Add method
 * with the parsed position, the angle and flags taken from the resolved group. There are two
 * branches, for IDs beginning with "LB" and with "BB", and they differ in which Add methods, flags
 * and sections they use. Unresolved references the user agrees to drop are removed by ID prefix
 * after all sections are read, and then the extension control is added to the form and wired for
 * drag and drop.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWClient;
using System.Drawing;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using System.Drawing.Drawing2D;

namespace ESTWSpurplanEditor
{
	/// <summary>
	/// Hauptform
	/// </summary>
	public partial class MonitorbildEditor : Form, IMonitorbildEditor
	{
		/// <summary>
		/// fügt alle vorhandenen Monitorbildelemente dem Panel hinzu
		/// </summary>
		private void AddMonitorElements()
		{
			// A null MonitorbildID makes the method do nothing, not even add the extension
			// control. An ID that starts with neither LB nor BB gets only the extension control
			// and no picture elements, because both element branches below are guarded by a prefix
			// test.
			if (MonitorbildID != null)
			{
				// AddExtensionControl is called before any element Add call of either branch.
				// m_extctrl itself is put into the form's Controls only at the very end of the
				// method, after the branch has finished.
				AddExtensionControl();

				// IDs starting with LB take this branch, which uses the AddLupe methods for most
				// element kinds. An ID cannot start with both LB and BB, so at most one of the two
				// branches runs per call.
				if (MonitorbildID.StartsWith("LB"))
				{
					// MissedIds collects the Ref of every element whose group lookup failed and
					// whose removal the user confirmed with Yes. Removal is deferred until after
					// the last section loop, so every removal happens in one pass at the end and
					// no section is read after removals have started.
					List<string> MissedIds = new List<string>();

					// The picture index is used without checking for a negative result, so this
					// branch expects MonitorbildID to be present in AllMonitorbilder.
					int i = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
					ESTWRootMonitorbild rootmonitorbild = Form1.m_estwRoot.AllMonitorbilder[i];

					// Each section below is skipped when its array is null, and an empty array
					// simply runs its loop zero times. Every section parses X, Y and Winkel with
					// Int32.Parse. That call throws on null or non-numeric text, and nothing in
					// this method catches it, so one bad coordinate ends the whole load at that
					// element.
					if (rootmonitorbild.Signalgruppen != null)
					{
						//Signalgruppen
						for (int j = 0; j < rootmonitorbild.Signalgruppen.Length; j++)
						{
							// Each signal element is resolved in two steps. Its Ref is first
							// looked up among the Signalgruppen. The signal group's ID is then
							// passed to FindCorrespondingFahrstrassengruppe, which supplies the
							// route or line group the display flags are read from.
							ESTWRootMonitorbildSignal sg = rootmonitorbild.Signalgruppen[j];

							int x = Int32.Parse(sg.X);
							int y = Int32.Parse(sg.Y);
							int winkel = Int32.Parse(sg.Winkel);

							// All display flags start false and are set only from the
							// corresponding group found below. A signal without such a group is
							// drawn with every flag false except lichtbild, which comes from the
							// signal group itself.
							bool run = false;
							bool reg = false;

							bool isangesto = false;
							bool isbs1 = false;
							bool isbs1q = false;
							bool isbs2 = false;

							bool zuglenkung = false;
							bool rzstart = false;
							bool rzstart_s = false;

							bool lichtbild = false;

							bool isgrma = false;

							// A negative index means the Ref is not among the signal groups. That
							// case goes to the Yes/No removal prompt in the else branch, not to
							// the missing-name message.
							int index = Form1.m_estwRoot.FindSignal(sg.Ref);
							if (index >= 0)
							{
								ESTWRootSignalgruppe rootsg = Form1.m_estwRoot.AllSignalgruppen[index];
								// lichtbild is read before the name check, but it only reaches an
								// Add call when the name is present.
								lichtbild = rootsg.IsGruppenAusfahrtLs;

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									// The result is typed as object and is tested against two
									// group types. Any other result, null included, leaves every
									// route-derived flag false, and the signal is still added
									// below.
									object o = this.FindCorrespondingFahrstrassengruppe(rootsg.ID);

									if (o != null)
									{
										if (o is ESTWRootFahrstrassengruppe)
										{
											ESTWRootFahrstrassengruppe frsg = (ESTWRootFahrstrassengruppe)o;

											// The three type tests form an else-if chain, so at
											// most one of run, reg and isgrma becomes true.
											// Example: a group of type
											// Fahrstrasse_Mittelweichenstart sets reg and leaves
											// run and isgrma false. Any other type leaves all
											// three false.
											if (frsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz)
											{
												run = true;
											}
											else if (frsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
											{
												reg = true;
											}
											else if (frsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)
											{
												isgrma = true;
											}

											// These three flags are copied whatever the type test
											// above chose, so they apply to every route group
											// type.
											rzstart_s = frsg.SupportSelbstStellbetrieb;
											zuglenkung = frsg.SupportZuglenkung;
											rzstart = frsg.ZugZiel;

											// SupportCheck receives the first signal group's Item
											// cast to string and fills isangesto and isbs2 through
											// ref. FirstSignalgruppe has to be non-null here, and
											// the cast throws if Item holds something other than a
											// string.
											SupportCheck((string)frsg.FirstSignalgruppe.Item, ref isangesto, ref isbs2);
										}
										else if (o is ESTWRootStreckengruppe)
										{
											ESTWRootStreckengruppe srsg = (ESTWRootStreckengruppe)o;

											// For a Streckengruppe, SB and ZB set
											// isbs1 and isbs1q. The route-only flags run, reg and
											// isgrma stay false.
											if (srsg.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
											{
												isbs1 = true;
											}
											else if (srsg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe)
											{
												isbs1q = true;
											}

											// Only ZugZiel is taken from a line group in this
											// branch. rzstart_s and zuglenkung stay false, while
											// the BB branch further down also copies
											// SupportZuglenkung and ZugStart.
											rzstart = srsg.ZugZiel;

											SupportCheck((string)srsg.FirstSignalgruppe.Item, ref isangesto, ref isbs2);
										}
									}

									// The signal is added only when its group has a name. Group
									// properties and the gathered flags are passed positionally,
									// and many neighbouring parameters are bool. Swapping two of
									// them therefore still compiles but changes what is drawn.
									this.AddLupeSignalElement(sg.Ref, x, y, winkel, rootsg.Type, rootsg.Name, rootsg.IsHauptsperrsignal,
										rootsg.SupportKennlicht, rootsg.Stellbefehl, run, reg, isbs1, isbs1q, rzstart,
										isangesto, rzstart_s, zuglenkung, isbs2, lichtbild, isgrma, rootsg.IsLinksVomGleis);
								}
								else
								{
									// A missing name only informs the user through a modal OK box.
									// The element is not added to the view and is not queued in
									// MissedIds, so this method leaves it in the picture data.
									MessageBox.Show(this, "Signalgruppe mit der ID: " + sg.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Signalgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								// An unresolved Ref asks one Yes/No question per element, so a
								// picture with many dangling references asks many times. Only Yes
								// queues the ID, and No just leaves the element out of the view
								// for this load.
								DialogResult result = MessageBox.Show(this, "Soll die Signalgruppe mit der ID: " + sg.Ref + " entfernt werden", "Signalgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(sg.Ref);
								}
							}
						}
					}

					// Elements of this section are looked up only among the Fahrstrassengruppen. A
					// Ref that exists only in another group list is therefore treated as
					// unresolved and offered for removal.
					if (rootmonitorbild.RangierstrStartOhneSignal != null)
					{
						//Rg-Start ohne Signal
						for (int j = 0; j < rootmonitorbild.RangierstrStartOhneSignal.Length; j++)
						{
							ESTWRootMonitorbildRgStartOhneSignal elm = rootmonitorbild.RangierstrStartOhneSignal[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									// The left-of-track flag is true only when
									// IsLinksVomGleisSpecified is also true. An unspecified value
									// counts as false whatever IsLinksVomGleis holds, and the
									// later start sections use the same rule.
									this.AddLupeRgStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis);
								}
								else
								{
									MessageBox.Show(this, "Rangierstr Startgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Fahrstrgruppe mit der ID: " + elm.Ref + " entfernt werden", "Fahrstrgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					// This section accepts three group kinds. All three lookups run for every
					// element, but the chain below takes the first hit in the order route group,
					// line group, relay block group. An ID present in more than one list is
					// therefore drawn as a route group.
					if (rootmonitorbild.ZugstrStartOhneSignal != null)
					{
						//Zg-Start ohne Signal
						for (int j = 0; j < rootmonitorbild.ZugstrStartOhneSignal.Length; j++)
						{
							ESTWRootMonitorbildZugStartOhneSignal elm = rootmonitorbild.ZugstrStartOhneSignal[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							int index_s = Form1.m_estwRoot.FindStreckenGruppe(elm.Ref);
							int index_rb = Form1.m_estwRoot.FindRelaisblockGruppe(elm.Ref);

							if (index >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									// The two type comparisons are passed separately:
									// Fahrstrasse_Elok_Schutz gives rzstart_a and
									// Fahrstrasse_Mittelweichenstart gives deckungsg. Any other
									// type leaves both false. The final false argument is the
									// value that line groups compute from their first signal
									// group.
									bool rzstart_a = rootsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz;
									bool deckungsg = rootsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart;
									bool rzstart = rootsg.ZugZiel;
									bool sel = rootsg.SupportSelbstStellbetrieb;
									bool zl = rootsg.SupportZuglenkung;

									this.AddLupeZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name,
										rootsg.IsAusfahrabschnittZielVerwendung, rzstart_a, rzstart, deckungsg, rootsg.Stellbefehl, sel, zl,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis, false);
								}
								else
								{
									MessageBox.Show(this, "Fahrstrgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else if (index_s >= 0)
							{
								ESTWRootStreckengruppe rootsg = Form1.m_estwRoot.AllStreckengruppen[index_s];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									// rgstart is true only when FirstSignalgruppe and its Item are
									// both non-null and the Item was chosen as a SignalGruppeREF.
									// The last argument is true only for a ZB group without such a
									// reference. Example: a Strecke_ZBZugstrassengruppe with a
									// null FirstSignalgruppe passes true, but the same group
									// pointing at a SignalGruppeREF passes false.
									bool rgstart = rootsg.FirstSignalgruppe != null && rootsg.FirstSignalgruppe.Item != null && rootsg.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF;
									this.AddLupeZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name,
										rootsg.IsAusfahrabschnittZielVerwendung, false, rootsg.ZugZiel, false, rootsg.Stellbefehl, rootsg.SupportSelbstStellbetrieb, rootsg.SupportZuglenkung,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis, (!rgstart && rootsg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe));
								}
								else
								{
									MessageBox.Show(this, "Streckengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Streckengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else if (index_rb >= 0)
							{
								ESTWRootRelaisBlockgruppe rootrbg = Form1.m_estwRoot.AllRelaisBlockgruppen[index_rb];

								if (!string.IsNullOrEmpty(rootrbg.Name))
								{
									// Relay block groups supply only their name, ZugZiel and
									// Stellbefehl to the start field. Every other flag of the call
									// is passed as false, including the left-of-track flag.
									this.AddLupeZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootrbg.Name, false,
										false, rootrbg.ZugZiel, false, rootrbg.Stellbefehl, false, false,
										false, false);
								}
								else
								{
									MessageBox.Show(this, "Streckengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Streckengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								// An ID not found in any of the three lists is offered for
								// removal. The cleanup at the end dispatches by prefix, so a
								// confirmed ID is only removed if it starts with one of the
								// prefixes tested there.
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					// Entries of Fahrstrassengruppen use the same AddLupeZugStartOhneSignalElement
					// call as the start fields above. Here the sixth argument is fixed to true and
					// the two type-derived flags are fixed to false.
					if (rootmonitorbild.Fahrstrassengruppen != null)
					{
						//Fahrstrassen
						for (int j = 0; j < rootmonitorbild.Fahrstrassengruppen.Length; j++)
						{
							ESTWRootMonitorbildFahrstrassenelement elm = rootmonitorbild.Fahrstrassengruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									bool rzstart = rootsg.ZugZiel;
									bool sel = rootsg.SupportSelbstStellbetrieb;
									bool zl = rootsg.SupportZuglenkung;
									this.AddLupeZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name, true,
										false, rzstart, false, rootsg.Stellbefehl, sel, zl,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis, false);
								}
								else
								{
									MessageBox.Show(this, "Fahrstrgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					// Line group entries use the same rgstart rule as line groups in the start
					// section above. The same group therefore produces an identical call from
					// either section.
					if (rootmonitorbild.Streckengruppen != null)
					{
						//Strecken
						for (int j = 0; j < rootmonitorbild.Streckengruppen.Length; j++)
						{
							ESTWRootMonitorbildStreckengruppenelement elm = rootmonitorbild.Streckengruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindStreckenGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootStreckengruppe rootsg = Form1.m_estwRoot.AllStreckengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									bool rgstart = rootsg.FirstSignalgruppe != null && rootsg.FirstSignalgruppe.Item != null && rootsg.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF;
									this.AddLupeZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name,
										rootsg.IsAusfahrabschnittZielVerwendung, false, rootsg.ZugZiel, false, rootsg.Stellbefehl, rootsg.SupportSelbstStellbetrieb, rootsg.SupportZuglenkung,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis, (!rgstart && rootsg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe));
								}
								else
								{
									MessageBox.Show(this, "Streckengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Streckengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					// FUEM entries accept route groups and line groups, looked up in that order. A
					// route group is added only when ZugStart is true, and otherwise it is left
					// out with no message and no removal prompt. Line groups are added whenever
					// they have a name.
					if (rootmonitorbild.FUEM != null)
					{
						for (int j = 0; j < rootmonitorbild.FUEM.Length; j++)
						{
							ESTWRootMonitorbildFUEMElement elm = rootmonitorbild.FUEM[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							int index_s = Form1.m_estwRoot.FindStreckenGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									if (rootsg.ZugStart)
									{
										this.AddLupeFuemElement(elm.Ref, x, y, winkel, rootsg.Name, rootsg.Ausfahrsperrmelder);
									}
								}
								else
								{
									MessageBox.Show(this, "Fahrstrassengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrassengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else if (index_s >= 0)
							{
								ESTWRootStreckengruppe rootsg = Form1.m_estwRoot.AllStreckengruppen[index_s];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									this.AddLupeFuemElement(elm.Ref, x, y, winkel, rootsg.Name, rootsg.Ausfahrsperrmelder);
								}
								else
								{
									MessageBox.Show(this, "Streckengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Streckengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					//Zfm
					if (rootmonitorbild.ZFM != null)
					{
						// ZFM entries check line groups first, then route groups, then relay block
						// groups. For the first two this is the reverse of the order the FUEM
						// section uses, which matters only for an ID found in both lists.
						for (int j = 0; j < rootmonitorbild.ZFM.Length; j++)
						{
							ESTWRootMonitorbildZFMElement elm = rootmonitorbild.ZFM[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index_s = Form1.m_estwRoot.FindStreckenGruppe(elm.Ref);
							int index_f = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							int index_rb = Form1.m_estwRoot.FindRelaisblockGruppe(elm.Ref);
							if (index_s >= 0)
							{
								// The type condition below groups as (ZB and ZugZiel) or SB,
								// because && binds tighter than ||. Example: an SB group with
								// ZugZiel false is added, while a ZB group with ZugZiel false is
								// skipped without any message.
								ESTWRootStreckengruppe rootsg = Form1.m_estwRoot.AllStreckengruppen[index_s];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									//Nur für bestimmte Streckengruppen bzw. Relaisbockgruppen vorhanden
									if (rootsg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe && rootsg.ZugZiel || rootsg.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
									{
										this.AddLupeZfmElement(elm.Ref, x, y, winkel, rootsg.Name);
									}
								}
								else
								{
									MessageBox.Show(this, "Streckengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Streckengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else if (index_f >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index_f];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									// Route groups get a ZFM element only when ZugZiel is true,
									// and otherwise they are skipped without a message.
									if (rootsg.ZugZiel)
									{
										this.AddLupeZfmElement(elm.Ref, x, y, winkel, rootsg.Name);
									}
								}
								else
								{
									MessageBox.Show(this, "Fahrstrassengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrassengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else if (index_rb >= 0)
							{
								ESTWRootRelaisBlockgruppe rootrbg = Form1.m_estwRoot.AllRelaisBlockgruppen[index_rb];

								if (!string.IsNullOrEmpty(rootrbg.Name))
								{
									// Relay block groups follow the same ZugZiel rule as route
									// groups in this section.
									if (rootrbg.ZugZiel)
									{
										this.AddLupeZfmElement(elm.Ref, x, y, winkel, rootrbg.Name);
									}
								}
								else
								{
									MessageBox.Show(this, "Relaisblockgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Relaisblockgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					//Erlaubnisfeld
					if (rootmonitorbild.Erlaubnisgruppen != null)
					{
						// Permission fields resolve only against Erlaubnisgruppen and pass the
						// group's Bahnhofsblock flag along with its name.
						for (int j = 0; j < rootmonitorbild.Erlaubnisgruppen.Length; j++)
						{
							ESTWRootMonitorbildErlaubnisfeldelemente elm = rootmonitorbild.Erlaubnisgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindErlaubnisGruppe(elm.Ref);

							if (index >= 0)
							{
								ESTWRootErlaubnisgruppe rooteg = Form1.m_estwRoot.AllErlaubnisgruppen[index];

								if (!string.IsNullOrEmpty(rooteg.Name))
								{
									this.AddLupeErlaubnisgruppe(elm.Ref, x, y, winkel, rooteg.Name, rooteg.Bahnhofsblock);
								}
								else
								{
									MessageBox.Show(this, "Erlaubnisgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Erlaubnisgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.RelaisBlockgruppen != null)
					{
						//Relaisblockgruppen
						for (int j = 0; j < rootmonitorbild.RelaisBlockgruppen.Length; j++)
						{
							ESTWRootMonitorbildRelaisblockgruppenelement elm = rootmonitorbild.RelaisBlockgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							// A relay block element is added as the block group itself and, for
							// some types, also as a start field under the same Ref. Both additions
							// happen only when the lookup succeeds and the name is present.
							int index = Form1.m_estwRoot.FindRelaisblockGruppe(elm.Ref);
							if (index >= 0)
							{
								// Two anchor points are defined in the element's own frame and
								// mapped to picture coordinates by translating to (x, y) and
								// rotating by winkel. The transforms are prepended, so each point
								// is rotated first and then shifted. Example: x 300, y 200, winkel
								// 0 turns (-95, 0) into (205, 200) and (-95, -52) into (205, 148).
								Point[] points = new Point[2];

								// CreateGraphics is used only to build this transform. Nothing is
								// drawn with it, and the using block disposes it before any
								// element is added. The unit scale leaves the matrix unchanged.
								using (System.Drawing.Graphics g = this.CreateGraphics())
								{
									g.ResetTransform();
									g.TranslateTransform(x, y);
									g.RotateTransform(winkel);
									g.ScaleTransform(1f, 1f);

									Matrix t = g.Transform;
									points[0].X = -95;
									points[0].Y = 0;
									points[1].X = -95;
									points[1].Y = -52;
									// TransformPoints on a Point array writes the mapped
									// coordinates back into the same array as whole numbers.
									t.TransformPoints(points);
								}

								ESTWRootRelaisBlockgruppe rootrbg = Form1.m_estwRoot.AllRelaisBlockgruppen[index];
								if (!string.IsNullOrEmpty(rootrbg.Name))
								{
									this.AddLupeRelaisblockgruppe(elm.Ref, x, y, winkel, rootrbg.Name, rootrbg.ShowErlaubnisfeld,
										rootrbg.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld, rootrbg.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld);

									// The start field is added in addition to the block group
									// itself, and only for the RelaisblockAnfangsfeld or when the
									// permission field is shown.
									if (rootrbg.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || rootrbg.ShowErlaubnisfeld)
									{
										// IsLinksVomGleis picks the anchor: true takes points[1],
										// the point offset by -52 in the rotated frame, and false
										// takes points[0]. The start field shares elm.Ref with the
										// block group, which matches the BLG cleanup case calling
										// two remove methods.
										this.AddLupeZugStartOhneSignalElement(elm.Ref, (rootrbg.IsLinksVomGleis ? points[1].X : points[0].X), (rootrbg.IsLinksVomGleis ? points[1].Y : points[0].Y), winkel, rootrbg.Name, false,
											false, rootrbg.ZugZiel, false, rootrbg.Stellbefehl, false, false,
											rootrbg.IsLinksVomGleis, false);
									}
								}
								else
								{
									MessageBox.Show(this, "Relaisblockgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Relaisblockgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					//BUE
					if (rootmonitorbild.Bahnuebergangsgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Bahnuebergangsgruppen.Length; j++)
						{
							ESTWRootMonitorbildBahnuebergang elm = rootmonitorbild.Bahnuebergangsgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							// Level crossings resolve against the Bahnuebergangsgruppen, and the
							// geometry comes from up to four connection point lists stored on the
							// picture element.
							int index = Form1.m_estwRoot.FindBahnuebergangGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootBahnuebergangsgruppe rootrbg = Form1.m_estwRoot.AllBahnuebergangsgruppen[index];
								if (!string.IsNullOrEmpty(rootrbg.Name))
								{
									// A null ConnectionPoint, or a CpCount of zero or less, leaves
									// its array null, and the Add call receives that null.
									PointF[] points1 = null;
									PointF[] points2 = null;
									PointF[] points3 = null;
									PointF[] points4 = null;
									// x_s and y_s are shared by every GetPos call of all four
									// point lists and are passed by ref. Each call therefore
									// starts from the strings the previous call left behind.
									string x_s = "";
									string y_s = "";
									if (elm.ConnectionPoint1 != null)
									{
										int cps = elm.ConnectionPoint1.CpCount;

										if (cps > 0)
										{
											// Each array gets exactly CpCount entries. A position
											// whose x or y text is empty is skipped and keeps the
											// PointF default of (0, 0). float.Parse reads the
											// decimal separator according to the current culture.
											points1 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint1.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points1[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint2 != null)
									{
										int cps = elm.ConnectionPoint2.CpCount;

										if (cps > 0)
										{
											points2 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint2.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points2[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint3 != null)
									{
										int cps = elm.ConnectionPoint3.CpCount;

										if (cps > 0)
										{
											points3 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint3.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points3[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint4 != null)
									{
										int cps = elm.ConnectionPoint4.CpCount;

										if (cps > 0)
										{
											points4 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint4.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points4[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}


									// Two bool arguments are passed as constant true. The
									// station-wide Form1.m_estwRoot.Stellbefehl is passed next to
									// the group's own Stellbefehl. The BB branch makes the same
									// call with the same arguments.
									this.AddLupeBerueBahnuebergangsgruppe(elm.Ref, x, y, winkel,
										rootrbg.Name, rootrbg.IsZweigleisig(), points1, points2, points3, points4,
										rootrbg.Stellbefehl, Form1.m_estwRoot.Stellbefehl, rootrbg.StellbefehlGleis1, rootrbg.StellbefehlGleis2,
										rootrbg.IsSelbstblockGleis1, rootrbg.IsSelbstblockGleis2, true, true, rootrbg.KmText, rootrbg.BueType1nach2,
										rootrbg.BueType2nach1, rootrbg.BueType3nach4, rootrbg.BueType4nach3, rootrbg.Schranken);
								}
								else
								{
									MessageBox.Show(this, "Bahnübergangsgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Bahnübergangsgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Gleisgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Gleisgruppen.Length; j++)
						{
							ESTWRootMonitorbildGleis elm = rootmonitorbild.Gleisgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindGleisGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootGleisgruppe rootgl = Form1.m_estwRoot.AllGleisgruppen[index];
								if (!string.IsNullOrEmpty(rootgl.Name))
								{
									// Tracks have at most two connection point arrays, read with
									// the same rules as the level crossing points: a null list or
									// a non-positive count gives null, and empty positions stay at
									// (0, 0).
									PointF[] points1 = null;
									PointF[] points2 = null;
									string x_s = "";
									string y_s = "";
									if (elm.ConnectionPoint1 != null)
									{
										int cps = elm.ConnectionPoint1.CpCount;

										if (cps > 0)
										{
											points1 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint1.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points1[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint2 != null)
									{
										int cps = elm.ConnectionPoint2.CpCount;

										if (cps > 0)
										{
											points2 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint2.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points2[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									// A track counts as a blind GFM only when its Gleisfreimeldung
									// ID resolves to a group of type Achszaehlung. An
									// unknown ID leaves it false.
									bool isblindegf = false;
									if (!string.IsNullOrEmpty(rootgl.Gleisfreimeldung))
									{
										int i_gfm = Form1.m_estwRoot.FindGfmGruppe(rootgl.Gleisfreimeldung);
										if (i_gfm >= 0)
										{
											if (Form1.m_estwRoot.AllGleisfreimeldegruppen[i_gfm].Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
											{
												isblindegf = true;
											}
										}
									}

									// Having a Gleisfreimeldung and having a Zugnummer are passed
									// as IsNullOrEmpty tests, independent of whether the GFM ID
									// resolved. Example: a Gleisfreimeldung ID that matches no
									// group still passes true in that position while isblindegf
									// stays false.
									this.AddLupeGleisElement(elm.Ref, x, y, winkel, rootgl.Name, points1, points2, isblindegf,
										rootgl.IsSelbstblock, rootgl.IsStrecke, !string.IsNullOrEmpty(rootgl.Gleisfreimeldung), !string.IsNullOrEmpty(rootgl.Zugnummer), rootgl.ShowVerschlussSymbolLinks, rootgl.ShowVerschlussSymbolRechts,
										rootgl.ShowGFMSymbol1, rootgl.ShowGFMSymbol2, rootgl.Stellbefehl, rootgl.IsForeignESTW, rootgl.OnlyShowZN);
								}
								else
								{
									MessageBox.Show(this, "Gleisgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Gleisgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gleisgruppe mit der ID: " + elm.Ref + " entfernt werden", "Gleisgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					//ZN
					if (rootmonitorbild.ZNMerkschildfelder != null)
					{
						for (int j = 0; j < rootmonitorbild.ZNMerkschildfelder.Length; j++)
						{
							ESTWRootMonitorbildZNMerkschild elm = rootmonitorbild.ZNMerkschildfelder[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							// Train number fields resolve against the ZN groups and are added
							// through AddZnField, the same method the BB branch uses. The group's
							// Stellbefehl and IsAnbietefeld flag are passed along.
							int index = Form1.m_estwRoot.FindZugnummerngruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootZNGruppe rootznmerkschild = Form1.m_estwRoot.AllZNGruppen[index];
								if (!string.IsNullOrEmpty(rootznmerkschild.Name))
								{
									this.AddZnField(elm.Ref, x, y, winkel, rootznmerkschild.Name, rootznmerkschild.Stellbefehl, rootznmerkschild.IsAnbietefeld);
								}
								else
								{
									MessageBox.Show(this, "Zugnummerngruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Zugnummerngruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Zugnummerngruppe mit der ID: " + elm.Ref + " entfernt werden", "Zugnummerngruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Prellbockgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Prellbockgruppen.Length; j++)
						{
							ESTWRootMonitorbildPrellbock elm = rootmonitorbild.Prellbockgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							// Buffer stops need only a resolved group with a name. Position and
							// angle come from the picture element.
							int index = Form1.m_estwRoot.FindPrellbockGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootPrellbockgruppe rootprb = Form1.m_estwRoot.AllPrellbockGruppen[index];
								if (!string.IsNullOrEmpty(rootprb.Name))
								{
									this.AddLupePrellbock(elm.Ref, x, y, winkel, rootprb.Name);
								}
								else
								{
									MessageBox.Show(this, "Prellbockgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Prellbockgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Prellbockgruppe mit der ID: " + elm.Ref + " entfernt werden", "Prellbockgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Weichengruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Weichengruppen.Length; j++)
						{
							ESTWRootMonitorbildWeichenelement elm = rootmonitorbild.Weichengruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindWeiche(elm.Ref);
							if (index >= 0)
							{
								ESTWRootWeichengruppe rootwg = Form1.m_estwRoot.AllWeichengruppen[index];
								if (!string.IsNullOrEmpty(rootwg.Name))
								{
									// Switches read four connection point arrays, with the same
									// null, count and empty-position rules as level crossings.
									PointF[] points1 = null;
									PointF[] points2 = null;
									PointF[] points3 = null;
									PointF[] points4 = null;
									string x_s = "";
									string y_s = "";
									if (elm.ConnectionPoint1 != null)
									{
										int cps = elm.ConnectionPoint1.CpCount;

										if (cps > 0)
										{
											points1 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint1.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points1[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint2 != null)
									{
										int cps = elm.ConnectionPoint2.CpCount;

										if (cps > 0)
										{
											points2 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint2.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points2[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint3 != null)
									{
										int cps = elm.ConnectionPoint3.CpCount;

										if (cps > 0)
										{
											points3 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint3.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points3[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint4 != null)
									{
										int cps = elm.ConnectionPoint4.CpCount;

										if (cps > 0)
										{
											points4 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint4.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points4[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									// The blind-GFM rule is the same as for tracks: the flag is
									// true only when Gleisfreimeldung resolves to a group of type
									// Achszaehlung.
									bool isblindegf = false;
									if (!string.IsNullOrEmpty(rootwg.Gleisfreimeldung))
									{
										int i_gfm = Form1.m_estwRoot.FindGfmGruppe(rootwg.Gleisfreimeldung);
										if (i_gfm >= 0)
										{
											if (Form1.m_estwRoot.AllGleisfreimeldegruppen[i_gfm].Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
											{
												isblindegf = true;
											}
										}
									}

									// driveCount stays 1 when DriveCount is null or empty. Any
									// other text goes through Int32.Parse and throws if it is not
									// an integer. Example: "2" gives 2, and "" keeps 1.
									int driveCount = 1;
									if (!string.IsNullOrEmpty(rootwg.DriveCount))
									{
										driveCount = Int32.Parse(rootwg.DriveCount);
									}

									string crossingSwitchType = rootwg.CrossingSwitchtype;
									KreuzungsweichenTyp crossingSwitchTyp_t = KreuzungsweichenTyp.DKW;
									// Enum.Parse is case-sensitive and throws on a name that is
									// not a member of KreuzungsweichenTyp. An empty or null text
									// keeps DKW.
									if (!string.IsNullOrEmpty(crossingSwitchType))
									{
										crossingSwitchTyp_t = (KreuzungsweichenTyp)Enum.Parse(typeof(KreuzungsweichenTyp), crossingSwitchType);
									}

									EkwType ekwType = EkwType.AbzweigA;
									// EKWType is parsed whenever it is not null or empty.
									if (!string.IsNullOrEmpty(rootwg.EKWType))
									{
										ekwType = (EkwType)Enum.Parse(typeof(EkwType), rootwg.EKWType);
									}

									// The switch type, Einbaurichtung, both parsed enums and a
									// long run of GFM support and symbol flags are passed in a
									// fixed order. The bool flags are positional, so reordering
									// them in either the call or the signature compiles but swaps
									// their meanings.
									this.AddLupeWeichenElement(elm.Ref, x, y, winkel, rootwg.Type, rootwg.Einbaurichtung, rootwg.Name,
										points1, points2, points3, points4, isblindegf, rootwg.IsStrecke, crossingSwitchTyp_t, driveCount, rootwg.Stellbefehl,
										rootwg.SupportGFMWeichenSpitze, rootwg.SupportGFMWeichenVorSchenkelLinks, rootwg.SupportGFMWeichenVorSchenkelRechts,
										rootwg.SupportGFMWeichenVorMittellage, rootwg.SupportGFMStrang1, rootwg.SupportGFMStrang2, rootwg.SupportGFMStrang3,
										rootwg.SupportGFMStrang4, rootwg.ShowWeichenVorspitzeGFMSymbol, rootwg.ShowWeichenVorSchenkelLinksGFMSymbol,
										rootwg.ShowWeichenVorSchenkelRechtsGFMSymbol, rootwg.ShowWeichenVorMittellageGFMSymbol,
										rootwg.ShowWeichenVorSchenkel1GFMSymbol, rootwg.ShowWeichenVorSchenkel2GFMSymbol,
										rootwg.ShowWeichenVorSchenkel3GFMSymbol, rootwg.ShowWeichenVorSchenkel4GFMSymbol, ekwType);
								}
								else
								{
									MessageBox.Show(this, "Weichengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Weichengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Weichengruppe mit der ID: " + elm.Ref + " entfernt werden", "Weichengruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					//Texte
					if (rootmonitorbild.Texte != null)
					{
						for (int j = 0; j < rootmonitorbild.Texte.Length; j++)
						{
							ESTWRootMonitorbildText elm = rootmonitorbild.Texte[j];

							// Texts have no group lookup of their own, so they never reach
							// MissedIds. An unparsable coordinate still throws here, as in every
							// other section.
							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							//Bf-Text
							if (elm.Ref == Form1.m_estwRoot.GUID)
							{
								// A text whose Ref equals the root GUID is the station text. It
								// takes Stellbefehl, Kurzbezeichnung and the two support flags
								// from Form1.m_estwRoot instead of from a group, and its Farbe is
								// not read.
								this.AddLupeBfTextElement(elm.Ref, x, y, winkel, elm.Text,
									Form1.m_estwRoot.Stellbefehl, Form1.m_estwRoot.Kurzbezeichnung,
									Form1.m_estwRoot.SupportSelbstStellbetrieb, Form1.m_estwRoot.SupportZuglenkung);
							}
							else
							{
								// White is the fallback colour. Farbe is parsed as a signed 32-bit
								// ARGB value with alpha in the top byte; for example "-65536" is
								// 0xFFFF0000, opaque red. Any exception, including one from a
								// null, empty or non-numeric Farbe, is caught and keeps white.
								EstwColor color = EstwColor.WhiteColor;

								try
								{
									//Color.FromArgb aus dem Int
									int color_t = Int32.Parse(elm.Farbe);
									Color color_a = Color.FromArgb(color_t);
									color = new EstwColor(color_a);
								}
								catch (Exception) { }

								this.AddLupeTextElement(elm.Ref, x, y, winkel, elm.Text, color);
							}
						}
					}

					//Bahnsteige
					if (rootmonitorbild.Bahnsteige != null)
					{
						for (int j = 0; j < rootmonitorbild.Bahnsteige.Length; j++)
						{
							ESTWRootMonitorbildBahnsteig elm = rootmonitorbild.Bahnsteige[j];
							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);
							// Feldanzahl is parsed without a default, so a missing or non-numeric
							// value throws in the same way the coordinates do.
							int feldanzahl = Int32.Parse(elm.Feldanzahl);

							// An empty Bahnsteigdarstellung keeps ZweiBahnsteigkanten. Any
							// other text must match an enum name exactly.
							BahnsteigDarstellung bahnsteigdarstellung = BahnsteigDarstellung.ZweiBahnsteigkanten;
							string bahnsteigdarstellung_t = elm.Bahnsteigdarstellung;
							if (!string.IsNullOrEmpty(bahnsteigdarstellung_t))
							{
								// Enum.Parse is case-sensitive and throws when the text is not a
								// member name of BahnsteigDarstellung. Nothing catches that here,
								// unlike the colour parsing above.
								bahnsteigdarstellung = (BahnsteigDarstellung)Enum.Parse(typeof(BahnsteigDarstellung), bahnsteigdarstellung_t);
							}

							this.AddLupeBahnsteig(elm.Ref, x, y, winkel, elm.Text, feldanzahl, bahnsteigdarstellung);
						}
					}

					// Schaltmittel are read only in this LB branch. The Add call receives the
					// group's Type and Stellbefehl plus the station-wide Stellbefehl.
					if (rootmonitorbild.Schaltmittelgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Schaltmittelgruppen.Length; j++)
						{
							ESTWRootMonitorbildSchaltmittelelement elm = rootmonitorbild.Schaltmittelgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindSchaltmittelGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootSchaltmittel rootsm = Form1.m_estwRoot.AllSchaltmittel[index];
								if (!string.IsNullOrEmpty(rootsm.Name))
								{
									this.AddLupeSchaltmittel(elm.Ref, x, y, winkel, rootsm.Name, rootsm.Type, rootsm.Stellbefehl, Form1.m_estwRoot.Stellbefehl);
								}
								else
								{
									MessageBox.Show(this, "Schaltmittel mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Schaltmittel wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll das Schaltmittel mit der ID: " + elm.Ref + " entfernt werden", "Schaltmittel nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					// Picture overlays have only X and Y and no angle. They are added directly
					// from Text and Dateiname without any group lookup.
					if (rootmonitorbild.Bildeinblendungen != null)
					{
						for (int j = 0; j < rootmonitorbild.Bildeinblendungen.Length; j++)
						{
							ESTWRootMonitorbildBilddatei elm = rootmonitorbild.Bildeinblendungen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);

							this.AddLupeBildeinblendung(elm.Ref, x, y, elm.Text, elm.Dateiname);
						}
					}

					//Nicht mehr vorhandene Monitorbildelemente bereinigen
					int l = MissedIds.Count;
					if (l > 0)
					{
						// The loop runs once per confirmed ID, in the order the sections queued
						// them. An ID confirmed in two sections appears twice and goes through its
						// remove methods twice.
						for (int k = 0; k < l; k++)
						{
							string id = MissedIds[k];

							// Prefixes are tested in a fixed order, which matters where one prefix
							// begins another. ST and SM come before S, so "SM4" reaches the
							// Schaltmittel case, "ST2" the line group case, and "S7" the signal
							// case. An ID matching none of the tested prefixes is left alone.
							if (id.StartsWith("ZN"))
							{
								this.RemoveMonitorbildZnGrp(id);
							}
							else if (id.StartsWith("BUE"))
							{
								this.RemoveMonitorbildBahnuebergangsgruppe(id);
							}
							else if (id.StartsWith("PB"))
							{
								this.RemoveMonitorbildPrellbock(id);
							}
							else if (id.StartsWith("ST"))
							{
								this.RemoveMonitorbildStreckengruppe(id);
							}
							else if (id.StartsWith("SM"))
							{
								this.RemoveMonitorbildSchaltmittelgruppe(id);
							}
							else if (id.StartsWith("S"))
							{
								this.RemoveMonitorbildSignalgruppe(id);
							}
							else if (id.StartsWith("G"))
							{
								this.RemoveMonitorbildGleisgruppe(id);
							}
							else if (id.StartsWith("W"))
							{
								this.RemoveMonitorbildWeichengruppe(id);
							}
							else if (id.StartsWith("F"))
							{
								// An F ID is removed from the Rangierstr start, Zugstr start and
								// Fahrstrassen lists one after another, whichever section queued
								// it.
								this.RemoveMonitorbildRangierstrgruppeOhneSignal(id);
								this.RemoveMonitorbildZugstrgruppeOhneSignal(id);
								this.RemoveMonitorbildFahrstrassengruppe(id);
							}
							else if (id.StartsWith("ERL"))
							{
								// ERL and BLG are tested after the single-letter cases. This works
								// because neither of them starts with S, G, W or F.
								this.RemoveMonitorbildErlaubnisgruppe(id);
							}
							else if (id.StartsWith("BLG"))
							{
								// A BLG ID is removed from both the relay block list and the
								// Zugstr start list. This matches the relay block section, which
								// can add a start field under the same Ref.
								this.RemoveMonitorbildRelaisblockgruppe(id);
								this.RemoveMonitorbildZugstrgruppeOhneSignal(id);
							}
						}
					}
				}

				// IDs starting with BB take this branch. It reads the same picture data but uses
				// the AddBerue methods for signals, start fields, permission fields, relay blocks
				// and tracks, and AddBerueWeichenElement for switches. It reuses the other Add
				// methods for the remaining kinds and has no FUEM, ZFM or Schaltmittel section.
				if (MonitorbildID.StartsWith("BB"))
				{
					List<string> MissedIds = new List<string>();

					// As in the LB branch, the picture index is used unchecked.
					int i = Form1.m_estwRoot.FindBerueLupenbild(MonitorbildID);
					ESTWRootMonitorbild rootmonitorbild = Form1.m_estwRoot.AllMonitorbilder[i];

					if (rootmonitorbild.Signalgruppen != null)
					{
						//Signalgruppen
						for (int j = 0; j < rootmonitorbild.Signalgruppen.Length; j++)
						{
							ESTWRootMonitorbildSignal sg = rootmonitorbild.Signalgruppen[j];

							int x = Int32.Parse(sg.X);
							int y = Int32.Parse(sg.Y);
							int winkel = Int32.Parse(sg.Winkel);

							bool run = false;
							bool reg = false;
							// ze exists only in this branch and is filled from the group's
							// ZugStart. Together with rzstart and lichtbild, it decides whether a
							// Lichtsperrsignal becomes a start field.
							bool ze = false;

							bool iansto = false;
							bool isbs1 = false;
							bool isbs1q = false;
							bool isbs2 = false;

							bool zuglenkung = false;
							bool rzstart = false;
							bool rzstart_s = false;

							bool lichtbild = false;

							bool isgrma = false;

							int index = Form1.m_estwRoot.FindSignal(sg.Ref);
							if (index >= 0)
							{
								ESTWRootSignalgruppe rootsg = Form1.m_estwRoot.AllSignalgruppen[index];
								lichtbild = rootsg.IsGruppenAusfahrtLs;

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									object o = this.FindCorrespondingFahrstrassengruppe(rootsg.ID);

									if (o != null)
									{
										if (o is ESTWRootFahrstrassengruppe)
										{
											ESTWRootFahrstrassengruppe frsg = (ESTWRootFahrstrassengruppe)o;

											if (frsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz)
											{
												run = true;
											}
											else if (frsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart)
											{
												reg = true;
											}
											else if (frsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal)
											{
												isgrma = true;
											}

											rzstart_s = frsg.SupportSelbstStellbetrieb;
											zuglenkung = frsg.SupportZuglenkung;                          
											rzstart = frsg.ZugZiel;
											// A route group here also supplies ze from ZugStart,
											// on top of the flags the LB branch copies.
											ze = frsg.ZugStart;

											SupportCheck((string)frsg.FirstSignalgruppe.Item, ref iansto, ref isbs2);
										}
										else if (o is ESTWRootStreckengruppe)
										{
											ESTWRootStreckengruppe srsg = (ESTWRootStreckengruppe)o;

											if (srsg.Type == ESTWRootStreckengruppeType.Strecke_SBZugstrassengruppe)
											{
												isbs1 = true;
											}
											else if (srsg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe)
											{
												isbs1q = true;
											}

											// Unlike the LB branch, a line group here sets ze and
											// zuglenkung as well as rzstart. rzstart_s still stays
											// false for line groups.
											rzstart = srsg.ZugZiel;
											ze = srsg.ZugStart;
											zuglenkung = srsg.SupportZuglenkung;
											SupportCheck((string)srsg.FirstSignalgruppe.Item, ref iansto, ref isbs2);
										}
									}

									// A Lichtsperrsignal is drawn as a start field
									// instead of a signal, once it has a train destination, a
									// train start or the light-signal flag. Otherwise the normal
									// signal element is used.
									if (rootsg.Type == ESTWRootSignalgruppeType.Lichtsperrsignal && (rzstart || ze || lichtbild))
									{
										// run and reg sit where the start sections pass rzstart_a
										// and deckungsg. Both pairs come from the same two route
										// types, so a Lichtsperrsignal gets the same flags as a
										// start field for that route group. The fifteenth argument
										// is fixed true here and lichtbild is passed last.
										this.AddBerueZugStartOhneSignalElement(sg.Ref, x, y, winkel, rootsg.Name,
											false, run, rzstart, reg, rootsg.Stellbefehl, rzstart_s,
											zuglenkung, false, false, true, lichtbild);
									}
									else
									{
										// Signals of any other type, and Lichtsperrsignale with
										// none of the three flags, get the same argument list as
										// in the LB branch but through AddBerueSignalElement.
										this.AddBerueSignalElement(sg.Ref, x, y, winkel, rootsg.Type, rootsg.Name, rootsg.IsHauptsperrsignal,
										rootsg.SupportKennlicht, rootsg.Stellbefehl, run, reg, isbs1, isbs1q, rzstart,
										iansto, rzstart_s, zuglenkung, isbs2, lichtbild, isgrma, rootsg.IsLinksVomGleis);
									}
								}
								else
								{
									MessageBox.Show(this, "Signalgruppe mit der ID: " + sg.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Signalgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Signalgruppe mit der ID: " + sg.Ref + " entfernt werden", "Signalgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(sg.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.RangierstrStartOhneSignal != null)
					{
						//Rg-Start ohne Signal
						for (int j = 0; j < rootmonitorbild.RangierstrStartOhneSignal.Length; j++)
						{
							ESTWRootMonitorbildRgStartOhneSignal elm = rootmonitorbild.RangierstrStartOhneSignal[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									// Same lookup, name check and left-of-track rule as in the LB
									// branch, added through AddBerueRgStartOhneSignalElement.
									this.AddBerueRgStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name, rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis);
								}
								else
								{
									MessageBox.Show(this, "Rangierstr Startgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Fahrstrgruppe mit der ID: " + elm.Ref + " entfernt werden", "Fahrstrgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.ZugstrStartOhneSignal != null)
					{
						//RZ-Start ohne Signal
						for (int j = 0; j < rootmonitorbild.ZugstrStartOhneSignal.Length; j++)
						{
							ESTWRootMonitorbildZugStartOhneSignal elm = rootmonitorbild.ZugstrStartOhneSignal[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							// Only route and line groups are looked up here. A relay block Ref in
							// this section therefore reaches the removal prompt instead of being
							// drawn.
							int index = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							int index_s = Form1.m_estwRoot.FindStreckenGruppe(elm.Ref);

							if (index >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									bool rzstart_a = rootsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz;
									bool deckungsg = rootsg.Type == ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart;
									bool rzstart = rootsg.ZugZiel;
									bool sel = rootsg.SupportSelbstStellbetrieb;
									bool zl = rootsg.SupportZuglenkung;
									// The BB call takes two extra arguments: whether the group has
									// RgStart or RgZiel set, and a signal-dependence flag, which
									// is always false for route groups.
									this.AddBerueZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name,
										rootsg.IsAusfahrabschnittZielVerwendung, rzstart_a, rzstart, deckungsg, rootsg.Stellbefehl, sel, zl,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis, false, rootsg.RgStart || rootsg.RgZiel, false);
								}
								else
								{
									MessageBox.Show(this, "Fahrstrgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else if (index_s >= 0)
							{
								// start_signalhabhaengig looks up the same Ref among the signal
								// groups. It becomes true only when a signal group with this ID
								// exists and has IsGruppenAusfahrtLs set, and stays false
								// otherwise.
								bool start_signalhabhaengig = false;

								int index_sig = Form1.m_estwRoot.FindSignal(elm.Ref);
								if(index_sig >= 0)
								{
									ESTWRootSignalgruppe rootsg = Form1.m_estwRoot.AllSignalgruppen[index_sig];
									start_signalhabhaengig = rootsg.IsGruppenAusfahrtLs;
								}

								ESTWRootStreckengruppe rootsg_s = Form1.m_estwRoot.AllStreckengruppen[index_s];

								if (!string.IsNullOrEmpty(rootsg_s.Name))
								{
									// rgstart follows the same rule as in the LB branch. The
									// ZB-without-signal-reference flag is computed the same way
									// before the two BB-only arguments.
									bool rgstart = rootsg_s.FirstSignalgruppe != null && rootsg_s.FirstSignalgruppe.Item != null && rootsg_s.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF;
									this.AddBerueZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg_s.Name,
										rootsg_s.IsAusfahrabschnittZielVerwendung, false, rootsg_s.ZugZiel, false, rootsg_s.Stellbefehl, rootsg_s.SupportSelbstStellbetrieb, rootsg_s.SupportZuglenkung,
										rootsg_s.IsLinksVomGleisSpecified && rootsg_s.IsLinksVomGleis, (!rgstart && rootsg_s.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe), rootsg_s.RgStart || rootsg_s.RgZiel, start_signalhabhaengig);
								}
								else
								{
									MessageBox.Show(this, "Streckengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Streckengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Fahrstrassengruppen != null)
					{
						//BZ-Start (manuelle Fahrstrassen)
						for (int j = 0; j < rootmonitorbild.Fahrstrassengruppen.Length; j++)
						{
							ESTWRootMonitorbildFahrstrassenelement elm = rootmonitorbild.Fahrstrassengruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindFahrstrGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootFahrstrassengruppe rootsg = Form1.m_estwRoot.AllFahrstrassengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									bool rzstart = rootsg.ZugZiel;
									bool sel = rootsg.SupportSelbstStellbetrieb;
									bool zl = rootsg.SupportZuglenkung;
									// As in the LB branch the sixth argument is fixed true. The BB
									// call also passes RgStart or RgZiel and a false
									// signal-dependence flag.
									this.AddBerueZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name, true,
										false, rzstart, false, rootsg.Stellbefehl, sel, zl,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis, false, rootsg.RgStart || rootsg.RgZiel, false);
								}
								else
								{
									MessageBox.Show(this, "Fahrstrgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Fahrstrgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Streckengruppen != null)
					{
						//BZ-Start (manuelle Strecken)
						for (int j = 0; j < rootmonitorbild.Streckengruppen.Length; j++)
						{
							ESTWRootMonitorbildStreckengruppenelement elm = rootmonitorbild.Streckengruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindStreckenGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootStreckengruppe rootsg = Form1.m_estwRoot.AllStreckengruppen[index];

								if (!string.IsNullOrEmpty(rootsg.Name))
								{
									bool rgstart = rootsg.FirstSignalgruppe != null && rootsg.FirstSignalgruppe.Item != null && rootsg.FirstSignalgruppe.ItemElementName == ItemChoiceType2.SignalGruppeREF;
									// Line group entries pass a false signal-dependence flag here.
									// Only the start section above derives that flag from a
									// matching signal group.
									this.AddBerueZugStartOhneSignalElement(elm.Ref, x, y, winkel, rootsg.Name,
										rootsg.IsAusfahrabschnittZielVerwendung, false, rootsg.ZugZiel, false, rootsg.Stellbefehl, rootsg.SupportSelbstStellbetrieb, rootsg.SupportZuglenkung,
										rootsg.IsLinksVomGleisSpecified && rootsg.IsLinksVomGleis, (!rgstart && rootsg.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe), rootsg.RgStart || rootsg.RgZiel, false);
								}
								else
								{
									MessageBox.Show(this, "Streckengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Streckengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Erlaubnisgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Erlaubnisgruppen.Length; j++)
						{
							ESTWRootMonitorbildErlaubnisfeldelemente elm = rootmonitorbild.Erlaubnisgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindErlaubnisGruppe(elm.Ref);

							if (index >= 0)
							{
								ESTWRootErlaubnisgruppe rooteg = Form1.m_estwRoot.AllErlaubnisgruppen[index];

								if (!string.IsNullOrEmpty(rooteg.Name))
								{
									// Permission fields go through AddBerueErlaubnisgruppe with
									// the same name and Bahnhofsblock arguments as in the LB
									// branch.
									this.AddBerueErlaubnisgruppe(elm.Ref, x, y, winkel, rooteg.Name, rooteg.Bahnhofsblock);
								}
								else
								{
									MessageBox.Show(this, "Erlaubnisgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Erlaubnisgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.RelaisBlockgruppen != null)
					{
						//Relaisblockgruppen
						for (int j = 0; j < rootmonitorbild.RelaisBlockgruppen.Length; j++)
						{
							ESTWRootMonitorbildRelaisblockgruppenelement elm = rootmonitorbild.RelaisBlockgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindRelaisblockGruppe(elm.Ref);
							if (index >= 0)
							{
								// Only one anchor is computed here, 25 units behind the origin in
								// the rotated frame. Example: x 300, y 200, winkel 0 gives (275,
								// 200). Unlike the LB branch, IsLinksVomGleis does not choose the
								// anchor and is only passed on to the start field.
								Point[] points = new Point[1];

								using (System.Drawing.Graphics g = this.CreateGraphics())
								{
									g.ResetTransform();
									g.TranslateTransform(x, y);
									g.RotateTransform(winkel);
									g.ScaleTransform(1f, 1f);

									Matrix t = g.Transform;
									points[0].X = -25;
									points[0].Y = 0;
									t.TransformPoints(points);
								}

								ESTWRootRelaisBlockgruppe rootrbg = Form1.m_estwRoot.AllRelaisBlockgruppen[index];
								if (!string.IsNullOrEmpty(rootrbg.Name))
								{
									this.AddBerueRelaisblockgruppe(elm.Ref, x, y, winkel, rootrbg.Name, rootrbg.ShowErlaubnisfeld,
										rootrbg.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld, rootrbg.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld);

									// The start field condition is the same as in the LB branch,
									// and the start field again shares elm.Ref with the block
									// group.
									if (rootrbg.Type == ESTWRootRelaisBlockgruppeType.RelaisblockAnfangsfeld || rootrbg.ShowErlaubnisfeld)
									{
										this.AddBerueZugStartOhneSignalElement(elm.Ref, points[0].X, points[0].Y, winkel, rootrbg.Name,
											false, false, rootrbg.ZugZiel, false, rootrbg.Stellbefehl, false, false,
											rootrbg.IsLinksVomGleis, false, false, false);
									}
								}
								else
								{
									MessageBox.Show(this, "Relaisblockgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Relaisblockgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					//BUE
					if (rootmonitorbild.Bahnuebergangsgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Bahnuebergangsgruppen.Length; j++)
						{
							ESTWRootMonitorbildBahnuebergang elm = rootmonitorbild.Bahnuebergangsgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindBahnuebergangGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootBahnuebergangsgruppe rootrbg = Form1.m_estwRoot.AllBahnuebergangsgruppen[index];
								if (!string.IsNullOrEmpty(rootrbg.Name))
								{
									// Level crossing handling matches the LB branch, including the
									// shared AddLupeBerueBahnuebergangsgruppe call and its two
									// constant true arguments.
									PointF[] points1 = null;
									PointF[] points2 = null;
									PointF[] points3 = null;
									PointF[] points4 = null;
									string x_s = "";
									string y_s = "";
									if (elm.ConnectionPoint1 != null)
									{
										int cps = elm.ConnectionPoint1.CpCount;

										if (cps > 0)
										{
											points1 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint1.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points1[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint2 != null)
									{
										int cps = elm.ConnectionPoint2.CpCount;

										if (cps > 0)
										{
											points2 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint2.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points2[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint3 != null)
									{
										int cps = elm.ConnectionPoint3.CpCount;

										if (cps > 0)
										{
											points3 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint3.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points3[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint4 != null)
									{
										int cps = elm.ConnectionPoint4.CpCount;

										if (cps > 0)
										{
											points4 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint4.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points4[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}


									this.AddLupeBerueBahnuebergangsgruppe(elm.Ref, x, y, winkel,
										rootrbg.Name, rootrbg.IsZweigleisig(), points1, points2, points3, points4,
										rootrbg.Stellbefehl, Form1.m_estwRoot.Stellbefehl, rootrbg.StellbefehlGleis1,
										rootrbg.StellbefehlGleis2, rootrbg.IsSelbstblockGleis1, rootrbg.IsSelbstblockGleis2, true, true, rootrbg.KmText,
										rootrbg.BueType1nach2, rootrbg.BueType2nach1, rootrbg.BueType3nach4, rootrbg.BueType4nach3, rootrbg.Schranken);
								}
								else
								{
									MessageBox.Show(this, "Bahnübergangsgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Bahnübergangsgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gruppe mit der ID: " + elm.Ref + " entfernt werden", "Gruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Gleisgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Gleisgruppen.Length; j++)
						{
							ESTWRootMonitorbildGleis elm = rootmonitorbild.Gleisgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindGleisGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootGleisgruppe rootgl = Form1.m_estwRoot.AllGleisgruppen[index];
								if (!string.IsNullOrEmpty(rootgl.Name))
								{
									// Same point and blind-GFM rules as the LB track section. Only
									// the Add method differs.
									PointF[] points1 = null;
									PointF[] points2 = null;
									string x_s = "";
									string y_s = "";
									if (elm.ConnectionPoint1 != null)
									{
										int cps = elm.ConnectionPoint1.CpCount;

										if (cps > 0)
										{
											points1 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint1.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points1[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint2 != null)
									{
										int cps = elm.ConnectionPoint2.CpCount;

										if (cps > 0)
										{
											points2 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint2.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points2[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									bool isblindegf = false;
									if (!string.IsNullOrEmpty(rootgl.Gleisfreimeldung))
									{
										int i_gfm = Form1.m_estwRoot.FindGfmGruppe(rootgl.Gleisfreimeldung);
										if (i_gfm >= 0)
										{
											if (Form1.m_estwRoot.AllGleisfreimeldegruppen[i_gfm].Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
											{
												isblindegf = true;
											}
										}
									}

									this.AddBerueGleisElement(elm.Ref, x, y, winkel, rootgl.Name, points1, points2, isblindegf,
										rootgl.IsSelbstblock, rootgl.IsStrecke, !string.IsNullOrEmpty(rootgl.Gleisfreimeldung), !string.IsNullOrEmpty(rootgl.Zugnummer), rootgl.ShowVerschlussSymbolLinks,
										rootgl.ShowVerschlussSymbolRechts, rootgl.ShowGFMSymbol1, rootgl.ShowGFMSymbol2, rootgl.Stellbefehl, rootgl.IsForeignESTW, rootgl.OnlyShowZN);
								}
								else
								{
									MessageBox.Show(this, "Gleisgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Gleisgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Gleisgruppe mit der ID: " + elm.Ref + " entfernt werden", "Gleisgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.ZNMerkschildfelder != null)
					{
						for (int j = 0; j < rootmonitorbild.ZNMerkschildfelder.Length; j++)
						{
							ESTWRootMonitorbildZNMerkschild elm = rootmonitorbild.ZNMerkschildfelder[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindZugnummerngruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootZNGruppe root_znmerkschild = Form1.m_estwRoot.AllZNGruppen[index];
								if (!string.IsNullOrEmpty(root_znmerkschild.Name))
								{
									// Train number fields are added exactly as in the LB branch.
									this.AddZnField(elm.Ref, x, y, winkel, root_znmerkschild.Name, root_znmerkschild.Stellbefehl, root_znmerkschild.IsAnbietefeld);
								}
								else
								{
									MessageBox.Show(this, "Zugnummerngruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Zugnummerngruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Zugnummerngruppe mit der ID: " + elm.Ref + " entfernt werden", "Zugnummerngruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Prellbockgruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Prellbockgruppen.Length; j++)
						{
							ESTWRootMonitorbildPrellbock elm = rootmonitorbild.Prellbockgruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindPrellbockGruppe(elm.Ref);
							if (index >= 0)
							{
								ESTWRootPrellbockgruppe rootprb = Form1.m_estwRoot.AllPrellbockGruppen[index];
								if (!string.IsNullOrEmpty(rootprb.Name))
								{
									// Buffer stops use AddLupePrellbock in this branch too.
									this.AddLupePrellbock(elm.Ref, x, y, winkel, rootprb.Name);
								}
								else
								{
									MessageBox.Show(this, "Prellbockgruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Prellbockgruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Prellbockgruppe mit der ID: " + elm.Ref + " entfernt werden", "Prellbockgruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Weichengruppen != null)
					{
						for (int j = 0; j < rootmonitorbild.Weichengruppen.Length; j++)
						{
							ESTWRootMonitorbildWeichenelement elm = rootmonitorbild.Weichengruppen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							int index = Form1.m_estwRoot.FindWeiche(elm.Ref);
							if (index >= 0)
							{
								ESTWRootWeichengruppe rootwg = Form1.m_estwRoot.AllWeichengruppen[index];
								if (!string.IsNullOrEmpty(rootwg.Name))
								{
									// Switch points, blind GFM, drive count and enum parsing
									// follow the LB rules. Only AddBerueWeichenElement receives
									// the result.
									PointF[] points1 = null;
									PointF[] points2 = null;
									PointF[] points3 = null;
									PointF[] points4 = null;
									string x_s = "";
									string y_s = "";
									if (elm.ConnectionPoint1 != null)
									{
										int cps = elm.ConnectionPoint1.CpCount;

										if (cps > 0)
										{
											points1 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint1.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points1[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint2 != null)
									{
										int cps = elm.ConnectionPoint2.CpCount;

										if (cps > 0)
										{
											points2 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint2.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points2[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint3 != null)
									{
										int cps = elm.ConnectionPoint3.CpCount;

										if (cps > 0)
										{
											points3 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint3.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points3[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									if (elm.ConnectionPoint4 != null)
									{
										int cps = elm.ConnectionPoint4.CpCount;

										if (cps > 0)
										{
											points4 = new PointF[cps];
											for (int p = 0; p < cps; p++)
											{
												elm.ConnectionPoint4.GetPos(p, ref x_s, ref y_s);

												if (!string.IsNullOrEmpty(x_s) && !string.IsNullOrEmpty(y_s))
												{
													points4[p] = new PointF(float.Parse(x_s), float.Parse(y_s));
												}
											}
										}
									}

									bool isblindegf = false;
									if (!string.IsNullOrEmpty(rootwg.Gleisfreimeldung))
									{
										int i_gfm = Form1.m_estwRoot.FindGfmGruppe(rootwg.Gleisfreimeldung);
										if (i_gfm >= 0)
										{
											if (Form1.m_estwRoot.AllGleisfreimeldegruppen[i_gfm].Type == ESTWRootGleisfreimeldegruppeType.Achszaehlung)
											{
												isblindegf = true;
											}
										}
									}

									int driveCount = 1;
									if (!string.IsNullOrEmpty(rootwg.DriveCount))
									{
										driveCount = Int32.Parse(rootwg.DriveCount);
									}

									string crossingSwitchType = rootwg.CrossingSwitchtype;
									KreuzungsweichenTyp crossingSwitchTyp_t = KreuzungsweichenTyp.DKW;
									if (!string.IsNullOrEmpty(crossingSwitchType))
									{
										// As in the LB branch, Enum.Parse throws on a name that is
										// not a member of KreuzungsweichenTyp, and an empty text
										// keeps DKW.
										crossingSwitchTyp_t = (KreuzungsweichenTyp)Enum.Parse(typeof(KreuzungsweichenTyp), crossingSwitchType);
									}

									EkwType ekwType = EkwType.AbzweigA;
									if (!string.IsNullOrEmpty(rootwg.EKWType))
									{
										// An empty or null EKWType keeps AbzweigA; any other text
										// is parsed as in the LB branch.
										ekwType = (EkwType)Enum.Parse(typeof(EkwType), rootwg.EKWType);
									}

									this.AddBerueWeichenElement(elm.Ref, x, y, winkel, rootwg.Type, rootwg.Einbaurichtung, rootwg.Name,
										points1, points2, points3, points4, isblindegf, rootwg.IsStrecke, crossingSwitchTyp_t,
										driveCount, rootwg.Stellbefehl, rootwg.SupportGFMWeichenSpitze,
										rootwg.SupportGFMWeichenVorSchenkelLinks, rootwg.SupportGFMWeichenVorSchenkelRechts,
										rootwg.SupportGFMWeichenVorMittellage, rootwg.SupportGFMStrang1, rootwg.SupportGFMStrang2,
										rootwg.SupportGFMStrang3, rootwg.SupportGFMStrang4, rootwg.ShowWeichenVorspitzeGFMSymbol,
										rootwg.ShowWeichenVorSchenkelLinksGFMSymbol, rootwg.ShowWeichenVorSchenkelRechtsGFMSymbol,
										rootwg.ShowWeichenVorMittellageGFMSymbol, rootwg.ShowWeichenVorSchenkel1GFMSymbol,
										rootwg.ShowWeichenVorSchenkel2GFMSymbol, rootwg.ShowWeichenVorSchenkel3GFMSymbol,
										rootwg.ShowWeichenVorSchenkel4GFMSymbol, ekwType);
								}
								else
								{
									MessageBox.Show(this, "Weichengruppe mit der ID: " + elm.Ref + " wird wegen fehlendem Namen nicht angezeigt", "Weichengruppe wird nicht angezeigt", MessageBoxButtons.OK);
								}
							}
							else
							{
								DialogResult result = MessageBox.Show(this, "Soll die Weichengruppe mit der ID: " + elm.Ref + " entfernt werden", "Weichengruppe nicht gefunden", MessageBoxButtons.YesNo);
								if (result == DialogResult.Yes)
								{
									MissedIds.Add(elm.Ref);
								}
							}
						}
					}

					if (rootmonitorbild.Texte != null)
					{
						for (int j = 0; j < rootmonitorbild.Texte.Length; j++)
						{
							ESTWRootMonitorbildText elm = rootmonitorbild.Texte[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);

							//Bf-Text
							if (elm.Ref == Form1.m_estwRoot.GUID)
							{
								// The station text rule and the colour fallback below are the same
								// as in the LB branch.
								this.AddLupeBfTextElement(elm.Ref, x, y, winkel, elm.Text,
									Form1.m_estwRoot.Stellbefehl, Form1.m_estwRoot.Kurzbezeichnung,
									Form1.m_estwRoot.SupportSelbstStellbetrieb, Form1.m_estwRoot.SupportZuglenkung);
							}
							else
							{
								EstwColor color = EstwColor.WhiteColor;

								try
								{
									//Color.FromArgb aus dem Int
									int color_t = Int32.Parse(elm.Farbe);
									Color color_a = Color.FromArgb(color_t);
									color = new EstwColor(color_a);
								}
								catch (Exception) { }

								this.AddLupeTextElement(elm.Ref, x, y, winkel, elm.Text, color);
							}
						}
					}

					if (rootmonitorbild.Bahnsteige != null)
					{
						for (int j = 0; j < rootmonitorbild.Bahnsteige.Length; j++)
						{
							ESTWRootMonitorbildBahnsteig elm = rootmonitorbild.Bahnsteige[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);
							int winkel = Int32.Parse(elm.Winkel);
							// Feldanzahl and Bahnsteigdarstellung are parsed with the same rules
							// and failure behaviour as in the LB branch.
							int feldanzahl = Int32.Parse(elm.Feldanzahl);

							BahnsteigDarstellung bahnsteigdarstellung = BahnsteigDarstellung.ZweiBahnsteigkanten;
							string bahnsteigdarstellung_t = elm.Bahnsteigdarstellung;
							if (!string.IsNullOrEmpty(bahnsteigdarstellung_t))
							{
								bahnsteigdarstellung = (BahnsteigDarstellung)Enum.Parse(typeof(BahnsteigDarstellung), bahnsteigdarstellung_t);
							}

							this.AddLupeBahnsteig(elm.Ref, x, y, winkel, elm.Text, feldanzahl, bahnsteigdarstellung);
						}
					}

					if (rootmonitorbild.Bildeinblendungen != null)
					{
						for (int j = 0; j < rootmonitorbild.Bildeinblendungen.Length; j++)
						{
							ESTWRootMonitorbildBilddatei elm = rootmonitorbild.Bildeinblendungen[j];

							int x = Int32.Parse(elm.X);
							int y = Int32.Parse(elm.Y);

							// Overlays are added without a lookup, as in the LB branch.
							this.AddLupeBildeinblendung(elm.Ref, x, y, elm.Text, elm.Dateiname);
						}
					}

					//Nicht mehr vorhandene Monitorbildelemente bereinigen
					int l = MissedIds.Count;
					if (l > 0)
					{
						for (int k = 0; k < l; k++)
						{
							string id = MissedIds[k];

							// The prefix dispatch is the same as in the LB branch. The SM case
							// remains, although this branch has no Schaltmittel section that could
							// queue such an ID.
							if (id.StartsWith("ZN"))
							{
								this.RemoveMonitorbildZnGrp(id);
							}
							else if (id.StartsWith("BUE"))
							{
								this.RemoveMonitorbildBahnuebergangsgruppe(id);
							}
							else if (id.StartsWith("PB"))
							{
								this.RemoveMonitorbildPrellbock(id);
							}
							else if (id.StartsWith("ST"))
							{
								this.RemoveMonitorbildStreckengruppe(id);
							}
							else if (id.StartsWith("SM"))
							{
								this.RemoveMonitorbildSchaltmittelgruppe(id);
							}
							else if (id.StartsWith("S"))
							{
								this.RemoveMonitorbildSignalgruppe(id);
							}
							else if (id.StartsWith("G"))
							{
								this.RemoveMonitorbildGleisgruppe(id);
							}
							else if (id.StartsWith("W"))
							{
								this.RemoveMonitorbildWeichengruppe(id);
							}
							else if (id.StartsWith("F"))
							{
								this.RemoveMonitorbildRangierstrgruppeOhneSignal(id);
								this.RemoveMonitorbildZugstrgruppeOhneSignal(id);
								this.RemoveMonitorbildFahrstrassengruppe(id);
							}
							else if (id.StartsWith("ERL"))
							{
								this.RemoveMonitorbildErlaubnisgruppe(id);
							}
							else if (id.StartsWith("BLG"))
							{
								this.RemoveMonitorbildRelaisblockgruppe(id);
								this.RemoveMonitorbildZugstrgruppeOhneSignal(id);
							}
						}
					}
				}

				// SuspendLayout holds layout while the extension control is added and its handlers
				// are attached. ResumeLayout(false) lifts that hold without an immediate layout
				// pass, and PerformLayout then runs one pass.
				this.SuspendLayout();
				this.Controls.Add(this.m_extctrl);
				// DragEnter and DragDrop of m_extctrl are routed to the form's own drag handlers.
				this.m_extctrl.DragEnter += new DragEventHandler(this.MonitorbildEditor_DragEnter);
				this.m_extctrl.DragDrop += new DragEventHandler(this.MonitorbildEditor_DragDrop);
				// EndInit is called after the handlers are attached and before layout resumes.
				this.m_extctrl.EndInit();
				this.ResumeLayout(false);
				this.PerformLayout();
			}
		}
	}
}
