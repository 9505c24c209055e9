using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using ESTWSpurplanEditor;
using FahrstrWizardLibrary.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
	/// <summary>
	/// Zusammenfassung für FahrwegsuchePage7.
	/// </summary>
	public partial class FahrwegsuchePage7 : InteriorFahrstrWizardPage
	{
		/// <summary>
		/// Lists the connection points through which a path can leave the element ps after entering
		/// it at inputCp. The result is null, never an empty array, when ps is null, when ps is of
		/// a type not handled here, or when there is no exit from that point. For a Weichengruppe,
		/// two cases differ. A listed entry point combined with an element type that has no rule
		/// for it throws InvalidDataException. An entry point with no branch at all returns null.
		/// </summary>
		public static ConnectionPoint[] GetNextCPs(IUniqueID ps, ConnectionPoint inputCp)
		{
			// This collects the exits. It stays empty when no rule matches, which leads to the
			// null result at the end.
			ArrayList arl = new ArrayList();
				
			// This is a two-ended element: entering at CP0 leaves at CP1 and the other way round.
			// Any other entry point adds nothing, so the result is null.
			if (ps is ESTWSpurplanEditor.ESTWRootFahrstrassengruppe)
			{
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootWeichengruppe)
			{
				// This cast cannot fail because of the is test just above.
				ESTWSpurplanEditor.ESTWRootWeichengruppe w = (ESTWSpurplanEditor.ESTWRootWeichengruppe)ps;

				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					// Inside each entry point, the switch type decides the exits. The
					// crossing-switch strings are read only for Querweiche and PlWeiche.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweQuerweiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint1);

						// The extra exit CP2 is always added for a DW crossing switch. For a PW
						// crossing switch it is added only when EKWType is Rechts. Both sides of
						// each comparison are strings matched against enum member names, so the
						// stored text must match exactly, case included. Null or any other value
						// leaves CP1 as the only exit.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeicheDW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeichePW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.Rechts.ToString()))
							arl.Add(ConnectionPoint.ConnectionPoint2);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.rowePlWeiche)
					{
						// A PlWeiche entered at CP0 always offers both CP1 and CP2. The
						// crossing-switch test applies only to entries at CP1, CP2 and CP3.
						arl.Add(ConnectionPoint.ConnectionPoint1);
						arl.Add(ConnectionPoint.ConnectionPoint2);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweEinfacheWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweDkw)
					{
						// A Dkw entered at CP0 may leave at any of the other three points. Entry
						// at CP1, CP2 or CP3 leads only back to CP0.
						arl.Add(ConnectionPoint.ConnectionPoint1);
						arl.Add(ConnectionPoint.ConnectionPoint2);
						arl.Add(ConnectionPoint.ConnectionPoint3);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweDWWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						// On a Strecke, every point from CP0 to CP23 leads to CP48, and every
						// point from CP24 to CP47 leads to CP49. The CP48 and CP49 branches
						// further down return exactly these two groups. A change on one side needs
						// the matching change on the other.
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						// On a Gleis, even points lead to CP48 and odd points lead to CP49, but
						// only for CP0 to CP23. For example, entry at CP7 leaves at CP49, and
						// entry at CP49 yields the twelve odd points CP1, CP3 … CP23.
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						// A switch type not named in this chain throws rather than returning null.
						// A new ESTWRootWeichengruppeType value therefore needs a branch under
						// every entry point it should accept.
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					// Entry at CP1 of a Querweiche, EinfacheWeiche, Dkw or DWWeiche always leads
					// only to CP0. Only PlWeiche adds a second exit.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweQuerweiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.rowePlWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
	
						// This is the same test as for entry at CP0, but it uses Links. The
						// CP1/CP3 side of a PW crossing switch opens only for Links, while a DW
						// crossing switch opens on both sides.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeicheDW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeichePW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.Links.ToString()))
							arl.Add(ConnectionPoint.ConnectionPoint3);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweEinfacheWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweDkw)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweDWWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						// Unlike a Strecke, a Gleis sends odd entry points to CP49, so CP1 leaves
						// at CP49 here.
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint2)
				{
					// The types with a rule for entry at CP2 are Querweiche, PlWeiche,
					// EinfacheWeiche, Dkw, Strecke and Gleis. Any other type throws.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweQuerweiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.rowePlWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint3);
						// This mirrors the CP0 case. The exit to CP3 is always present and listed
						// first. The exit to CP0 is added under the same Rechts condition.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeicheDW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeichePW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.Rechts.ToString()))
							arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweEinfacheWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint3);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweDkw)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint3)
				{
					// Only PlWeiche, EinfacheWeiche, Dkw, Strecke and Gleis have a rule for entry
					// at CP3. Every other switch type reaching this point throws.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.rowePlWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint2);
						// This mirrors the CP1 case. CP2 is always present, and CP1 is added under
						// the Links condition.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeicheDW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.eKWWeichePW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.Links.ToString()))
							arl.Add(ConnectionPoint.ConnectionPoint1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweEinfacheWeiche)
					{
						arl.Add(ConnectionPoint.ConnectionPoint2);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweDkw)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}	
				else if (inputCp==ConnectionPoint.ConnectionPoint4)
				{
					// From CP4 to CP23, only a Strecke or a Gleis has rules. Every other switch
					// type throws InvalidDataException.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint5)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint6)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint7)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint8)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint9)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint10)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint11)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint12)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint13)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint14)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint15)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint16)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint17)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}				
				else if (inputCp==ConnectionPoint.ConnectionPoint18)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint19)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint20)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint21)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint22)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint23)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint24)
				{
					// From CP24 on, only a Strecke has rules, and each of these points leads to
					// CP49. A Gleis entered here throws.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint25)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint26)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint27)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint28)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint29)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint30)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint31)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint32)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint33)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint34)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint35)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint36)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint37)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint38)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint39)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint40)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint41)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint42)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint43)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint44)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint45)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint46)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint47)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint49);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint48)
				{
					// This is the reverse of the Strecke rule above. Entry at CP48 yields 24
					// exits, CP0 to CP23, in ascending order.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint0);
						arl.Add(ConnectionPoint.ConnectionPoint1);
						arl.Add(ConnectionPoint.ConnectionPoint2);
						arl.Add(ConnectionPoint.ConnectionPoint3);
						arl.Add(ConnectionPoint.ConnectionPoint4);
						arl.Add(ConnectionPoint.ConnectionPoint5);
						arl.Add(ConnectionPoint.ConnectionPoint6);
						arl.Add(ConnectionPoint.ConnectionPoint7);
						arl.Add(ConnectionPoint.ConnectionPoint8);
						arl.Add(ConnectionPoint.ConnectionPoint9);
						arl.Add(ConnectionPoint.ConnectionPoint10);
						arl.Add(ConnectionPoint.ConnectionPoint11);
						arl.Add(ConnectionPoint.ConnectionPoint12);
						arl.Add(ConnectionPoint.ConnectionPoint13);
						arl.Add(ConnectionPoint.ConnectionPoint14);
						arl.Add(ConnectionPoint.ConnectionPoint15);
						arl.Add(ConnectionPoint.ConnectionPoint16);
						arl.Add(ConnectionPoint.ConnectionPoint17);
						arl.Add(ConnectionPoint.ConnectionPoint18);
						arl.Add(ConnectionPoint.ConnectionPoint19);
						arl.Add(ConnectionPoint.ConnectionPoint20);
						arl.Add(ConnectionPoint.ConnectionPoint21);
						arl.Add(ConnectionPoint.ConnectionPoint22);
						arl.Add(ConnectionPoint.ConnectionPoint23);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						// This is the reverse of the Gleis rule. Entry at CP48 yields the 12 even
						// points CP0 to CP22.
						arl.Add(ConnectionPoint.ConnectionPoint0);
						arl.Add(ConnectionPoint.ConnectionPoint2);
						arl.Add(ConnectionPoint.ConnectionPoint4);
						arl.Add(ConnectionPoint.ConnectionPoint6);
						arl.Add(ConnectionPoint.ConnectionPoint8);
						arl.Add(ConnectionPoint.ConnectionPoint10);
						arl.Add(ConnectionPoint.ConnectionPoint12);
						arl.Add(ConnectionPoint.ConnectionPoint14);
						arl.Add(ConnectionPoint.ConnectionPoint16);
						arl.Add(ConnectionPoint.ConnectionPoint18);
						arl.Add(ConnectionPoint.ConnectionPoint20);
						arl.Add(ConnectionPoint.ConnectionPoint22);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint49)
				{
					// Entry at CP49 of a Strecke yields 24 exits, CP24 to CP47. Together with the
					// CP48 case, every point from CP0 to CP47 is reached exactly once.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweStrecke)
					{
						arl.Add(ConnectionPoint.ConnectionPoint24);
						arl.Add(ConnectionPoint.ConnectionPoint25);
						arl.Add(ConnectionPoint.ConnectionPoint26);
						arl.Add(ConnectionPoint.ConnectionPoint27);
						arl.Add(ConnectionPoint.ConnectionPoint28);
						arl.Add(ConnectionPoint.ConnectionPoint29);
						arl.Add(ConnectionPoint.ConnectionPoint30);
						arl.Add(ConnectionPoint.ConnectionPoint31);
						arl.Add(ConnectionPoint.ConnectionPoint32);
						arl.Add(ConnectionPoint.ConnectionPoint33);
						arl.Add(ConnectionPoint.ConnectionPoint34);
						arl.Add(ConnectionPoint.ConnectionPoint35);
						arl.Add(ConnectionPoint.ConnectionPoint36);
						arl.Add(ConnectionPoint.ConnectionPoint37);
						arl.Add(ConnectionPoint.ConnectionPoint38);
						arl.Add(ConnectionPoint.ConnectionPoint39);
						arl.Add(ConnectionPoint.ConnectionPoint40);
						arl.Add(ConnectionPoint.ConnectionPoint41);
						arl.Add(ConnectionPoint.ConnectionPoint42);
						arl.Add(ConnectionPoint.ConnectionPoint43);
						arl.Add(ConnectionPoint.ConnectionPoint44);
						arl.Add(ConnectionPoint.ConnectionPoint45);
						arl.Add(ConnectionPoint.ConnectionPoint46);
						arl.Add(ConnectionPoint.ConnectionPoint47);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.roweGleis)
					{
						// Entry at CP49 of a Gleis yields the 12 odd points CP1 to CP23, the
						// counterpart of the even list at CP48.
						arl.Add(ConnectionPoint.ConnectionPoint1);
						arl.Add(ConnectionPoint.ConnectionPoint3);
						arl.Add(ConnectionPoint.ConnectionPoint5);
						arl.Add(ConnectionPoint.ConnectionPoint7);
						arl.Add(ConnectionPoint.ConnectionPoint9);
						arl.Add(ConnectionPoint.ConnectionPoint11);
						arl.Add(ConnectionPoint.ConnectionPoint13);
						arl.Add(ConnectionPoint.ConnectionPoint15);
						arl.Add(ConnectionPoint.ConnectionPoint17);
						arl.Add(ConnectionPoint.ConnectionPoint19);
						arl.Add(ConnectionPoint.ConnectionPoint21);
						arl.Add(ConnectionPoint.ConnectionPoint23);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootGleisgruppe)
			{
				// This follows the same end-to-end rule as a two-ended element. Entry at CP2 or
				// above gives null.
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
					else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootBahnuebergangsgruppe)
			{
				// The four points form two independent pairs, CP0 with CP1 and CP2 with CP3. A
				// path never passes from one pair to the other here. Any point above CP3 gives
				// null.
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint2)
				{
					arl.Add(ConnectionPoint.ConnectionPoint3);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint3)
				{
					arl.Add(ConnectionPoint.ConnectionPoint2);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootGleiskontakt)
			{
				// This element and the ones after it pass straight through, from CP0 to CP1 and
				// back. Any other point gives null.
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootRichtungswechselgruppe)
			{
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootSchaltmittel)
			{
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootStreckengruppe)
			{
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootRelaisBlockgruppe)
			{
				if (inputCp==ConnectionPoint.ConnectionPoint0)
				{
					arl.Add(ConnectionPoint.ConnectionPoint1);
				}
				else if (inputCp==ConnectionPoint.ConnectionPoint1)
				{
					arl.Add(ConnectionPoint.ConnectionPoint0);
				}
			}
				
			// Callers receive null rather than an empty array when no exit exists, and must test
			// for it before using the result.
			if (arl.Count==0) return null;

			// ToArray(Type) builds a typed array from the boxed enum values in the order they were
			// added. The order of the Add calls above is therefore the order of the exits
			// returned.
			return (ConnectionPoint[])arl.ToArray(typeof(ConnectionPoint));
		}
	}
}
