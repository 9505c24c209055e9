/*
 * Works out a search direction for one step of a route search. ChangeCurrentSuchrichtung reads the
 * element in ps.UniqueId and its entry and exit connection points, then stores a matching
 * ESTWRootPrellbockgruppeEinbaurichtung value in the page field m_currentSuchrichtung. The method
 * returns nothing, so its result can only be seen through that field of the partial
 * FahrwegsuchePage7 class. A chain of type tests picks the element. For ESTWRootWeichengruppe both
 * CpInput and CpOutput decide, and Drehscheibe or Schiebebuehne groups map their carriage points
 * CPSchlitten1 and CPSchlitten2 to numbered positions. When no branch matches, the field keeps the
 * value it held before the call.
 */
using System;
using System.Windows.Forms;

using ESTWSpurplanEditor;

using FahrstrWizardLibrary.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;



namespace Wizard
{
	public partial class FahrwegsuchePage7:InteriorFahrstrWizardPage
	{
		/// <summary>
		/// Assigns m_currentSuchrichtung at most once per call, because every branch is an else-if
		/// and each leaf only assigns. A null ps throws NullReferenceException on the first
		/// ps.UniqueId read. A null UniqueId fails every is test and leaves the field as it was.
		/// Any connection point pair that no branch covers also leaves the direction from an
		/// earlier call in the field.
		/// </summary>
		private void ChangeCurrentSuchrichtung(PendigSearch ps)
		{
			// For this element and the plain elements further down, only the entry connection
			// counts and CpOutput is ignored. CP1 gives Item1nach2 and CP2 gives Item2nach1.
			if (ps.UniqueId is ESTWRootFahrstrassengruppe)
			{
				// Only CP1 and CP2 are handled here. Any other CpInput, such as CP3, matches
				// neither test and the field is left unchanged.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					// Example: CpInput CP1 lands here and yields Item1nach2 whatever CpOutput
					// holds, even CPSchlitten1.
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					// This is the mirror case. Entry at CP2 gives Item2nach1, again without
					// reading CpOutput.
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootWeichengruppe)
			{
				// The cast cannot fail because of the type test just above. g is needed only to
				// tell Drehscheibe from Schiebebuehne in the crossing branches.
				ESTWRootWeichengruppe g = (ESTWRootWeichengruppe)ps.UniqueId;
				// For entries CP1 to CP4 the plain CP-to-CP exits are tested first and have no
				// g.Type check, so they apply to every Weichengruppe type. Only the carriage exits
				// also require the type to match.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					// From CP1 each of CP2, CP3 and CP4 is a plain exit. An exit of CP1 itself, or
					// CPSchlitten2, finds no branch and the field keeps its value.
					if (ps.CpOutput == ConnectionPoint.CP2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
					}
					else if (ps.CpOutput == ConnectionPoint.CP3)
					{
						// Example: entry CP1 and exit CP3 give Item1nach3 regardless of g.Type.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach3;
					}
					else if (ps.CpOutput == ConnectionPoint.CP4)
					{
						// Item1nach4 completes the CP1 row. CP1 and CP4 are the only entries with
						// three plain exits.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach4;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// A Drehscheibe entered at CP1 and left through its first carriage point
						// gives Pos1. The Schiebebuehne case just below also gives Pos1, so the
						// two types agree for this pair.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos1;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// On a Schiebebuehne the odd points pair with CPSchlitten1, and CP(2k-1)
						// gives Pos k. CP1 is k = 1, so the result is Pos1.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos1;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					// From CP2 only CP1 and CP4 are plain exits. CP2 to CP3 has no branch and
					// leaves the field unchanged.
					if (ps.CpOutput == ConnectionPoint.CP1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
					}
					else if (ps.CpOutput == ConnectionPoint.CP4)
					{
						// Example: entry CP2 and exit CP4 give Item2nach4.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach4;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// On a Drehscheibe, entry CPn with exit CPSchlitten1 gives Pos n, here
						// with n = 2. The branches that follow keep this rule for every n from 1
						// to 24.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos2;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// On a Schiebebuehne the even points pair with CPSchlitten2, and CP(2k)
						// gives Pos k. CP2 is k = 1, so the result is Pos1. CP2 with CPSchlitten1
						// on a Schiebebuehne has no branch.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos1;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP3)
				{
					// From CP3 the plain exits are CP1 and CP4 only. CP3 to CP2 is not mapped.
					if (ps.CpOutput == ConnectionPoint.CP1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item3nach1;
					}
					else if (ps.CpOutput == ConnectionPoint.CP4)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// A Drehscheibe entered at CP3 through CPSchlitten1 follows the Pos n rule
						// and gives Pos3.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos3;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// CP3 is the second odd Schiebebuehne point. Since 3 = 2·2 - 1, k = 2 and
						// the result is Pos2.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos2;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP4)
				{
					// Like CP1, CP4 has three plain exits: CP1, CP2 and CP3 give Item4nach1,
					// Item4nach2 and Item4nach3.
					if (ps.CpOutput == ConnectionPoint.CP1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item4nach1;
					}
					else if (ps.CpOutput == ConnectionPoint.CP2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item4nach2;
					}
					else if (ps.CpOutput == ConnectionPoint.CP3)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// A Drehscheibe entered at CP4 through CPSchlitten1 gives Pos4.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos4;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// CP4 on a Schiebebuehne is even (4 = 2·2), so it pairs with CPSchlitten2
						// and gives Pos2. That is the same position reached through CP3 and
						// CPSchlitten1.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos2;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP5)
				{
					// From CP5 onward there are no plain CP exits. Only the carriage exits of a
					// Drehscheibe or Schiebebuehne assign a value, and any other type or exit
					// leaves the field unchanged.
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos5;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// On a Schiebebuehne, CP5 = 2·3 - 1, so the result is Pos3.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos3;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP6)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos6;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// On a Schiebebuehne, CP6 = 2·3 with CPSchlitten2, so the result is also
						// Pos3.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos3;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP7)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos7;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos4;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP8)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// Example: CP8 on a Drehscheibe through CPSchlitten1 gives Pos8. On a
						// Schiebebuehne, just below, CP8 = 2·4 through CPSchlitten2 gives Pos4.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos8;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos4;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP9)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos9;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// On a Schiebebuehne, CP9 = 2·5 - 1 through CPSchlitten1 gives Pos5.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos5;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP10)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos10;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos5;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP11)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// The Drehscheibe rule stays one to one: CP11 through CPSchlitten1 gives
						// Pos11.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos11;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos6;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP12)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos12;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos6;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP13)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos13;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos7;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP14)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos14;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// Example: on a Schiebebuehne, CP14 = 2·7 through CPSchlitten2 gives Pos7.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos7;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP15)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos15;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos8;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP16)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// A Drehscheibe entered at CP16 through CPSchlitten1 gives Pos16.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos16;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos8;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP17)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos17;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// On a Schiebebuehne, CP17 through CPSchlitten1 gives Pos9, because (17 +
						// 1) / 2 = 9.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos9;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP18)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos18;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos9;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP19)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos19;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos10;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP20)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos20;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// On a Schiebebuehne, CP20 gives Pos10, with k = 20 / 2.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos10;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP21)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos21;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos11;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP22)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos22;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos11;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP23)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos23;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos12;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP24)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten1)
					{
						// CP24 is the last point that pairs with CPSchlitten1 on a Drehscheibe,
						// giving Pos24. It is also the last Schiebebuehne point: CP24 with
						// CPSchlitten2, below, gives Pos12, the highest Schiebebuehne position.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos24;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos12;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP25)
				{
					// From CP25 to CP48 only a Drehscheibe assigns, and its exit must be
					// CPSchlitten2 rather than CPSchlitten1. A Schiebebuehne entered here, or a
					// Drehscheibe left through CPSchlitten1, leaves the field unchanged.
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// Pos n still equals the entry number: CP25 through CPSchlitten2 gives
						// Pos25.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos25;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP26)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos26;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP27)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos27;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP28)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos28;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP29)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos29;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP30)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos30;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP31)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos31;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP32)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos32;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP33)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos33;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP34)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos34;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP35)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos35;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP36)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// Example: entry CP36 and exit CPSchlitten2 on a Drehscheibe give Pos36.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos36;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP37)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos37;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP38)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos38;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP39)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos39;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP40)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos40;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP41)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos41;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP42)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos42;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP43)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos43;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP44)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos44;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP45)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos45;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP46)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos46;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP47)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos47;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CP48)
				{
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CPSchlitten2)
					{
						// CP48 through CPSchlitten2 gives Pos48, the highest Drehscheibe position.
						// No branch handles a numbered entry beyond CP48.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos48;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CPSchlitten1)
				{
					// This is the reverse direction. Entry at CPSchlitten1 and exit at a numbered
					// point give the same Pos value as the opposite path, so CP5 to CPSchlitten1
					// and CPSchlitten1 to CP5 both give Pos5 on a Drehscheibe. The Drehscheibe and
					// Schiebebuehne tests are interleaved, but each pairs one type with its own
					// CpOutput, so at most one can match and their order does not change the
					// result.
					if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP1)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos1;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP1)
					{
						// From CPSchlitten1 a Schiebebuehne exits only through odd points. CP1
						// gives Pos1 here, as it does on a Drehscheibe.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos1;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos2;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP3)
					{
						// A Schiebebuehne exit at CP3 gives Pos2, since (3 + 1) / 2 = 2. An even
						// exit such as CP2 from CPSchlitten1 has no branch.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos2;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP3)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos3;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP5)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos3;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP4)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos4;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP7)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos4;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP5)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos5;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP9)
					{
						// Example: on a Schiebebuehne, CPSchlitten1 to CP9 gives Pos5, since (9 +
						// 1) / 2 = 5.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos5;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP6)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos6;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP11)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos6;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP7)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos7;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP13)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos7;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP8)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos8;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP15)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos8;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP9)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos9;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP17)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos9;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP10)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos10;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP19)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos10;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP11)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos11;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP21)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos11;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP12)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos12;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP23)
					{
						// CP23 is the last odd Schiebebuehne point and gives Pos12. The remaining
						// tests in this block are for a Drehscheibe only.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos12;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP13)
					{
						// Drehscheibe exits CP13 to CP24 from CPSchlitten1 keep the Pos n rule.
						// CP25 and above are paired only with CPSchlitten2.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos13;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP14)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos14;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP15)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos15;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP16)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos16;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP17)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos17;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP18)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos18;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP19)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos19;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP20)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos20;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP21)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos21;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP22)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos22;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP23)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos23;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP24)
					{
						// CP24 is the highest exit from CPSchlitten1. A Drehscheibe left from
						// CPSchlitten1 through CP25 or above is not mapped and the field keeps its
						// value.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos24;
					}
				}
				else if (ps.CpInput == ConnectionPoint.CPSchlitten2)
				{
					// From CPSchlitten2 a Schiebebuehne exits through even points, with CP(2k)
					// giving Pos k. A Drehscheibe exits through CP25 to CP48, giving Pos n. A
					// Drehscheibe going from CPSchlitten2 to CP1 through CP24 has no branch.
					if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP2)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos1;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP4)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos2;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP6)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos3;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP8)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos4;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP10)
					{
						// Example: on a Schiebebuehne, CPSchlitten2 to CP10 gives Pos5, since 10 /
						// 2 = 5.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos5;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP12)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos6;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP14)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos7;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP16)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos8;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP18)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos9;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP20)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos10;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP22)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos11;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Schiebebuehne && ps.CpOutput == ConnectionPoint.CP24)
					{
						// CP24 gives Pos12, the last Schiebebuehne case. The tests below are for a
						// Drehscheibe only.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos12;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP25)
					{
						// On a Drehscheibe, CPSchlitten2 to CP25 gives Pos25, matching the
						// CP25-to-CPSchlitten2 case above.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos25;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP26)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos26;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP27)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos27;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP28)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos28;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP29)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos29;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP30)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos30;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP31)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos31;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP32)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos32;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP33)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos33;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP34)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos34;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP35)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos35;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP36)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos36;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP37)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos37;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP38)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos38;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP39)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos39;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP40)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos40;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP41)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos41;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP42)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos42;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP43)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos43;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP44)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos44;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP45)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos45;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP46)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos46;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP47)
					{
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos47;
					}
					else if (g.Type == ESTWRootWeichengruppeType.Drehscheibe && ps.CpOutput == ConnectionPoint.CP48)
					{
						// CP48 gives Pos48, the last Drehscheibe position reachable from
						// CPSchlitten2.
						this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Pos48;
					}
				}
			}
			else if (ps.UniqueId is ESTWRootGleisgruppe)
			{
				// Any CpInput other than CP1 or CP2, including a carriage point, matches nothing
				// here and the previous direction stays.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootBahnuebergangsgruppe)
			{
				// Four entries are handled here, in two separate pairs: CP1 and CP2 map to each
				// other, and so do CP3 and CP4. CpOutput is not read.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
				else if (ps.CpInput == ConnectionPoint.CP3)
				{
					// Example: entry CP3 gives Item3nach4, the counterpart of Item4nach3 below. An
					// entry at CP3 never yields a direction toward CP1 or CP2 here.
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4;
				}
				else if (ps.CpInput == ConnectionPoint.CP4)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item4nach3;
				}
			}
			else if (ps.UniqueId is ESTWRootGleiskontakt)
			{
				// With no CpOutput test, an entry at CP3 or higher leaves the field as it was.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootRichtungswechselgruppe)
			{
				// This uses the same two-entry mapping. Any other entry point leaves
				// m_currentSuchrichtung unchanged.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootSchaltmittel)
			{
				// Only CP1 and CP2 are recognised as entries here.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootStreckengruppe)
			{
				// This uses the same two-entry mapping, with the exit point ignored.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
			else if (ps.UniqueId is ESTWRootRelaisBlockgruppe)
			{
				// This is the last type tested. An element whose type matches none of the tests in
				// this chain gets no direction from this method, and the field keeps its earlier
				// value.
				if (ps.CpInput == ConnectionPoint.CP1)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2;
				}
				else if (ps.CpInput == ConnectionPoint.CP2)
				{
					this.m_currentSuchrichtung = ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1;
				}
			}
		}
	}
}
