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
				
			// This is a two-ended element: entering at CP1 leaves at CP2 and the other way round.
			// Any other entry point adds nothing, so the result is null.
			if (ps is ESTWSpurplanEditor.ESTWRootFahrstrassengruppe)
			{
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootWeichengruppe)
			{
				// This cast cannot fail because of the is test just above.
				ESTWSpurplanEditor.ESTWRootWeichengruppe w = (ESTWSpurplanEditor.ESTWRootWeichengruppe)ps;

				if (inputCp==ConnectionPoint.CP1)
				{
					// Inside each entry point, the switch type decides the exits. The
					// crossing-switch strings are read only for the Kreuzungsweiche.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzungsweiche)
					{
						arl.Add(ConnectionPoint.CP2);

						// The diverging exit CP3 is always added for a DKW. For an EKW it is
						// added only when EKWType is AbzweigA, as the way back from CP3 below.
						// Both sides of each comparison are strings matched against enum member
						// names, so the stored text must match exactly, case included. Null or
						// any other value leaves CP2 as the only exit.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.EKW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.AbzweigA.ToString()))
							arl.Add(ConnectionPoint.CP3);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Weiche)
					{
						// A Weiche entered at its tip CP1 always offers both legs, CP2 and CP3.
						arl.Add(ConnectionPoint.CP2);
						arl.Add(ConnectionPoint.CP3);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzung)
					{
						arl.Add(ConnectionPoint.CP2);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Dreiwegeweiche)
					{
						// A Dreiwegeweiche entered at CP1 may leave at any of the other three points. Entry
						// at CP2, CP3 or CP4 leads only back to CP1.
						arl.Add(ConnectionPoint.CP2);
						arl.Add(ConnectionPoint.CP3);
						arl.Add(ConnectionPoint.CP4);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Gleissperre)
					{
						arl.Add(ConnectionPoint.CP2);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						// On a Drehscheibe, every point from CP1 to CP24 leads to CPSchlitten1, and every
						// point from CP25 to CP48 leads to CPSchlitten2. The CPSchlitten1 and CPSchlitten2 branches
						// further down return exactly these two groups. A change on one side needs
						// the matching change on the other.
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						// On a Schiebebuehne, odd points lead to CPSchlitten1 and even points lead to CPSchlitten2, but
						// only for CP1 to CP24. For example, entry at CP8 leaves at CPSchlitten2, and
						// entry at CPSchlitten2 yields the twelve even points CP2, CP4 … CP24.
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						// A switch type not named in this chain throws rather than returning null.
						// A new ESTWRootWeichengruppeType value therefore needs a branch under
						// every entry point it should accept.
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					// Entry at CP2 of a Weiche, Kreuzung, Dreiwegeweiche or Gleissperre always leads
					// only to CP1. Only Kreuzungsweiche adds a second exit.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Weiche)
					{
						arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzungsweiche)
					{
						arl.Add(ConnectionPoint.CP1);
	
						// This is the same test as for entry at CP1, but it uses AbzweigB. The
						// CP2/CP4 side of an EKW opens only for AbzweigB, while a DKW
						// crossing switch opens on both sides.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.EKW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.AbzweigB.ToString()))
							arl.Add(ConnectionPoint.CP4);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzung)
					{
						arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Dreiwegeweiche)
					{
						arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Gleissperre)
					{
						arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						// Unlike a Drehscheibe, a Schiebebuehne sends even entry points to CPSchlitten2, so CP2 leaves
						// at CPSchlitten2 here.
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP3)
				{
					// The types with a rule for entry at CP3 are Weiche, Kreuzungsweiche,
					// Kreuzung, Dreiwegeweiche, Drehscheibe and Schiebebuehne. Any other type throws.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Weiche)
					{
						arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzungsweiche)
					{
						arl.Add(ConnectionPoint.CP4);
						// This mirrors the CP1 case. The exit to CP4 is always present and listed
						// first. The exit to CP1 is added under the same AbzweigA condition.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.EKW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.AbzweigA.ToString()))
							arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzung)
					{
						arl.Add(ConnectionPoint.CP4);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Dreiwegeweiche)
					{
						arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP4)
				{
					// Only Kreuzungsweiche, Kreuzung, Dreiwegeweiche, Drehscheibe and Schiebebuehne have a rule for entry
					// at CP4. Every other switch type reaching this point throws.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzungsweiche)
					{
						arl.Add(ConnectionPoint.CP3);
						// This mirrors the CP2 case. CP3 is always present, and CP2 is added under
						// the AbzweigB condition.
						if (w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.DKW.ToString() ||
							(w.CrossingSwitchtype == ESTW.ClientServerInterfaces.ESTWStellwerk.KreuzungsweichenTyp.EKW.ToString() && w.EKWType == ESTW.ClientServerInterfaces.ESTWStellwerk.EkwType.AbzweigB.ToString()))
							arl.Add(ConnectionPoint.CP2);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Kreuzung)
					{
						arl.Add(ConnectionPoint.CP3);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Dreiwegeweiche)
					{
						arl.Add(ConnectionPoint.CP1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}	
				else if (inputCp==ConnectionPoint.CP5)
				{
					// From CP5 to CP24, only a Drehscheibe or a Schiebebuehne has rules. Every other switch
					// type throws InvalidDataException.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP6)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP7)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP8)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP9)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP10)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP11)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP12)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP13)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP14)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP15)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP16)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP17)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP18)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}				
				else if (inputCp==ConnectionPoint.CP19)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP20)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP21)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP22)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP23)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP24)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten1);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP25)
				{
					// From CP25 on, only a Drehscheibe has rules, and each of these points leads to
					// CPSchlitten2. A Schiebebuehne entered here throws.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP26)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP27)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP28)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP29)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP30)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP31)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP32)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP33)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP34)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP35)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP36)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP37)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP38)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP39)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP40)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP41)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP42)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP43)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP44)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP45)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP46)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP47)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CP48)
				{
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CPSchlitten2);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CPSchlitten1)
				{
					// This is the reverse of the Drehscheibe rule above. Entry at CPSchlitten1 yields 24
					// exits, CP1 to CP24, in ascending order.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CP1);
						arl.Add(ConnectionPoint.CP2);
						arl.Add(ConnectionPoint.CP3);
						arl.Add(ConnectionPoint.CP4);
						arl.Add(ConnectionPoint.CP5);
						arl.Add(ConnectionPoint.CP6);
						arl.Add(ConnectionPoint.CP7);
						arl.Add(ConnectionPoint.CP8);
						arl.Add(ConnectionPoint.CP9);
						arl.Add(ConnectionPoint.CP10);
						arl.Add(ConnectionPoint.CP11);
						arl.Add(ConnectionPoint.CP12);
						arl.Add(ConnectionPoint.CP13);
						arl.Add(ConnectionPoint.CP14);
						arl.Add(ConnectionPoint.CP15);
						arl.Add(ConnectionPoint.CP16);
						arl.Add(ConnectionPoint.CP17);
						arl.Add(ConnectionPoint.CP18);
						arl.Add(ConnectionPoint.CP19);
						arl.Add(ConnectionPoint.CP20);
						arl.Add(ConnectionPoint.CP21);
						arl.Add(ConnectionPoint.CP22);
						arl.Add(ConnectionPoint.CP23);
						arl.Add(ConnectionPoint.CP24);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						// This is the reverse of the Schiebebuehne rule. Entry at CPSchlitten1 yields the 12 odd
						// points CP1 to CP23.
						arl.Add(ConnectionPoint.CP1);
						arl.Add(ConnectionPoint.CP3);
						arl.Add(ConnectionPoint.CP5);
						arl.Add(ConnectionPoint.CP7);
						arl.Add(ConnectionPoint.CP9);
						arl.Add(ConnectionPoint.CP11);
						arl.Add(ConnectionPoint.CP13);
						arl.Add(ConnectionPoint.CP15);
						arl.Add(ConnectionPoint.CP17);
						arl.Add(ConnectionPoint.CP19);
						arl.Add(ConnectionPoint.CP21);
						arl.Add(ConnectionPoint.CP23);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
				else if (inputCp==ConnectionPoint.CPSchlitten2)
				{
					// Entry at CPSchlitten2 of a Drehscheibe yields 24 exits, CP25 to CP48. Together with the
					// CPSchlitten1 case, every point from CP1 to CP48 is reached exactly once.
					if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Drehscheibe)
					{
						arl.Add(ConnectionPoint.CP25);
						arl.Add(ConnectionPoint.CP26);
						arl.Add(ConnectionPoint.CP27);
						arl.Add(ConnectionPoint.CP28);
						arl.Add(ConnectionPoint.CP29);
						arl.Add(ConnectionPoint.CP30);
						arl.Add(ConnectionPoint.CP31);
						arl.Add(ConnectionPoint.CP32);
						arl.Add(ConnectionPoint.CP33);
						arl.Add(ConnectionPoint.CP34);
						arl.Add(ConnectionPoint.CP35);
						arl.Add(ConnectionPoint.CP36);
						arl.Add(ConnectionPoint.CP37);
						arl.Add(ConnectionPoint.CP38);
						arl.Add(ConnectionPoint.CP39);
						arl.Add(ConnectionPoint.CP40);
						arl.Add(ConnectionPoint.CP41);
						arl.Add(ConnectionPoint.CP42);
						arl.Add(ConnectionPoint.CP43);
						arl.Add(ConnectionPoint.CP44);
						arl.Add(ConnectionPoint.CP45);
						arl.Add(ConnectionPoint.CP46);
						arl.Add(ConnectionPoint.CP47);
						arl.Add(ConnectionPoint.CP48);
					}
					else if (w.Type==ESTWSpurplanEditor.ESTWRootWeichengruppeType.Schiebebuehne)
					{
						// Entry at CPSchlitten2 of a Schiebebuehne yields the 12 even points CP2 to CP24, the
						// counterpart of the odd list at CPSchlitten1.
						arl.Add(ConnectionPoint.CP2);
						arl.Add(ConnectionPoint.CP4);
						arl.Add(ConnectionPoint.CP6);
						arl.Add(ConnectionPoint.CP8);
						arl.Add(ConnectionPoint.CP10);
						arl.Add(ConnectionPoint.CP12);
						arl.Add(ConnectionPoint.CP14);
						arl.Add(ConnectionPoint.CP16);
						arl.Add(ConnectionPoint.CP18);
						arl.Add(ConnectionPoint.CP20);
						arl.Add(ConnectionPoint.CP22);
						arl.Add(ConnectionPoint.CP24);
					}
					else
					{
						throw new InvalidDataException();
					}
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootGleisgruppe)
			{
				// This follows the same end-to-end rule as a two-ended element. Entry at CP3 or
				// above gives null.
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
					else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootBahnuebergangsgruppe)
			{
				// The four points form two independent pairs, CP1 with CP2 and CP3 with CP4. A
				// path never passes from one pair to the other here. Any point above CP4 gives
				// null.
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
				}
				else if (inputCp==ConnectionPoint.CP3)
				{
					arl.Add(ConnectionPoint.CP4);
				}
				else if (inputCp==ConnectionPoint.CP4)
				{
					arl.Add(ConnectionPoint.CP3);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootGleiskontakt)
			{
				// This element and the ones after it pass straight through, from CP1 to CP2 and
				// back. Any other point gives null.
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootRichtungswechselgruppe)
			{
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootSchaltmittel)
			{
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootStreckengruppe)
			{
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
				}
			}
			else if (ps is ESTWSpurplanEditor.ESTWRootRelaisBlockgruppe)
			{
				if (inputCp==ConnectionPoint.CP1)
				{
					arl.Add(ConnectionPoint.CP2);
				}
				else if (inputCp==ConnectionPoint.CP2)
				{
					arl.Add(ConnectionPoint.CP1);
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
