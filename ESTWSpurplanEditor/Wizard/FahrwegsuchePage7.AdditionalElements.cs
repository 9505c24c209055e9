/*
 * Adds the extra path elements that the route search needs besides the plain track walk. When a
 * search step reaches a Fahrstrassengruppe or Streckengruppe, its linked chain of signal groups is
 * walked and the signals become path elements; entering via CP1 also adds the group's mirrored
 * Erlaubnisgruppe, and the wizard's target point gets the same Erlaubnisgruppe handling. Every
 * element comes from FahrstrWizard.CreateFahrwegelement, fed from the page's current search state
 * (direction, switch position, signal aspect, speeds, drives, Haltfallverhinderung flag), and is
 * appended to m_currentSearchresultFahrweg in call order. ChangeSignalbegriff must run before each
 * signal's element is created, and ChangeHaltfallverhinderung clears the Haltfallverhinderung flag
 * as the walk leaves a run of track-clearance sections.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using ESTWSpurplanEditor;
using System.Linq;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace Wizard
{
	public partial class FahrwegsuchePage7 : FahrstrWizardLibrary.Windows.Forms.InteriorFahrstrWizardPage
	{
		#region additional Zielpunkt 
		/// <summary>
		/// Adds the Erlaubnisgruppe element for the wizard's target point. A Fahrstrassengruppe
		/// target qualifies for train routes, block sections, shunting routes and
		/// intermediate-point part routes. A Streckengruppe target qualifies only for train routes
		/// and block sections, and any other target type adds nothing.
		/// </summary>
		private void AddAdditionalZielpunktErlaubnis()
		{ 
			IFahrstrassengruppe file = this.FahrstrWizard.ZielPunkt;
			if ((file is ESTWRootFahrstrassengruppe))
			{
				if (((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr)))
				{
					// Shunting and part-route targets reach this call, but the Fahrstrassengruppe
					// overload then drops any Erlaubnisgruppe that is not a Bahnhofsblock, so for
					// those functions only a station block gets through.
					AddErlaubnisGrp((ESTWRootFahrstrassengruppe)file);
				}
			}
			else if ((file is ESTWRootStreckengruppe))
			{
				if ((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt))
				{
					AddErlaubnisGrp((ESTWRootStreckengruppe)file);
				}
			}	
		}
		#endregion additional Zielpunkt

		#region additional FahrwegElemente
		/// <summary>
		/// Adds signals and permission elements for the group a search step has reached. Entering
		/// through CP1 adds the group's signals with proceed aspects and then its Erlaubnisgruppe.
		/// Entering through any other point adds the signals only for train routes and block
		/// sections, with the halt check on, and adds no Erlaubnisgruppe. A null step, a null id or
		/// another group type adds nothing.
		/// </summary>
		private void AddAdditionalFahrwegelements(PendigSearch currentPs)
		{
			if (currentPs != null)
			{ 
				if (currentPs.UniqueId != null)
				{
					if ((currentPs.UniqueId is ESTWRootFahrstrassengruppe))
					{
						ESTWRootFahrstrassengruppe grp = (ESTWRootFahrstrassengruppe)currentPs.UniqueId;
						if (currentPs.CpInput == ConnectionPoint.CP1)
						{	
							AddSignalspur(grp, false);
						}
						else
						{
							if ((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt))
							{
								// With bHaltpruefung true, ChangeSignalbegriff uses each signal's
								// first halt state as the aspect, and mast pre-signals and
								// repeaters are kept instead of dropped.
								AddSignalspur(grp, true);
							}
						}
						// This runs after AddSignalspur, so the Erlaubnisgruppe element is built
						// with m_currentSignalbegriff as left by the last signal in the chain, or
						// by an earlier step when the chain is empty.
						if (currentPs.CpInput == ConnectionPoint.CP1)
						{
							AddErlaubnisGrp(grp);
						}
					}
					else if ((currentPs.UniqueId is ESTWRootStreckengruppe))
					{
						// Same branching as for Fahrstrassengruppe, dispatching to the
						// Streckengruppe overloads.
						ESTWRootStreckengruppe grp = (ESTWRootStreckengruppe)currentPs.UniqueId;
						if (currentPs.CpInput == ConnectionPoint.CP1)
						{
							AddSignalspur(grp, false);
						}
						else
						{
							if ((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt))
							{
								AddSignalspur(grp, true);
							}
						}
						if (currentPs.CpInput == ConnectionPoint.CP1)
						{
							AddErlaubnisGrp(grp);
						}
					}
				}
			}
		}

		/// <summary>
		/// Builds an element for the block group itself rather than for a mirrored Erlaubnisgruppe.
		/// In shunting routes and intermediate-point part routes nothing is added, whatever the
		/// block type; otherwise the first element is appended, and the second one too when exactly
		/// two come back.
		/// </summary>
		private void AddErlaubnisGrp(ESTWRootRelaisBlockgruppe grp)
		{
			if ((grp != null))
			{
				// Every element in this file is built with Erlaubnistyp.inRichtung1 and
				// SwitchState.Undefined. Besides the element itself, only the halt-check flag for
				// signals and the page's current search fields vary between calls.
				IFahrwegelement[] result = this.FahrstrWizard.CreateFahrwegelement(grp, m_currentSuchrichtung, m_currentWeichenstellung, m_bHaltfallverhinderung, false, false, false, ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, m_currentSignalbegriff, SwitchState.Undefined, Erlaubnistyp.inRichtung1, null, null, null, false, null, m_geschwindigkeitBeiFahrtbegriff, m_geschwindigkeitBeiHaltbegriff, m_antrieb, m_antrieb2, m_currentWeichenstellung);
				if ((result != null))
				{	
					if ((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr))
					{
					}
					else
					{
						{

							m_currentSearchresultFahrweg.Add(result[0]);
							if ((result.Length == 2))
							{
								m_currentSearchresultFahrweg.Add(result[1]);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Resolves the Erlaubnisgruppe whose id the Streckengruppe holds in
		/// BlockZustandsSpiegelung and adds its element. An empty id, or an id that resolves to
		/// null, adds nothing, and the explicit cast throws if the id names an object of another
		/// type. Unlike the Fahrstrassengruppe overload, elements are appended without asking
		/// IsErlaubnisgruppeSchonEnthalten.
		/// </summary>
		private void AddErlaubnisGrp(ESTWRootStreckengruppe grp)
		{
			if ((!string.IsNullOrEmpty(grp.BlockZustandsSpiegelung)))
			{
				ESTWRootErlaubnisgruppe currentprgrp = (ESTWRootErlaubnisgruppe)Form1.m_estwRoot.GetObjFRomId(grp.BlockZustandsSpiegelung);
				if ((currentprgrp != null))
				{
					IFahrwegelement[] result = this.FahrstrWizard.CreateFahrwegelement(currentprgrp, m_currentSuchrichtung, m_currentWeichenstellung, m_bHaltfallverhinderung, false, false, false, ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, m_currentSignalbegriff, SwitchState.Undefined, Erlaubnistyp.inRichtung1, null, null, null, false, null, m_geschwindigkeitBeiFahrtbegriff, m_geschwindigkeitBeiHaltbegriff, m_antrieb, m_antrieb2, m_currentWeichenstellung);
					if ((result != null))
					{
						// Shunting and part routes keep only a Bahnhofsblock Erlaubnisgruppe. For
						// example, a Rangierstr whose group has Bahnhofsblock false adds nothing,
						// while a Zugstr adds the element either way.
						if (((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)) && (!currentprgrp.Bahnhofsblock))
						{
						}
						else
						{
							m_currentSearchresultFahrweg.Add(result[0]);
							if ((result.Length == 2))
							{
								m_currentSearchresultFahrweg.Add(result[1]);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the same lookup and shunting filter as the Streckengruppe overload, but each
		/// returned element is appended only when IsErlaubnisgruppeSchonEnthalten returns false for
		/// it.
		/// </summary>
		private void AddErlaubnisGrp(ESTWRootFahrstrassengruppe grp)
		{
			if ((grp.BlockZustandsSpiegelung != null) && (grp.BlockZustandsSpiegelung != string.Empty))
			{
				ESTWRootErlaubnisgruppe currentprgrp = (ESTWRootErlaubnisgruppe)Form1.m_estwRoot.GetObjFRomId(grp.BlockZustandsSpiegelung);
				if (currentprgrp != null)
				{
					IFahrwegelement[] result = this.FahrstrWizard.CreateFahrwegelement(currentprgrp, m_currentSuchrichtung, m_currentWeichenstellung, m_bHaltfallverhinderung, false, false, false, ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, m_currentSignalbegriff, SwitchState.Undefined, Erlaubnistyp.inRichtung1, null, null, null, false, null, m_geschwindigkeitBeiFahrtbegriff, m_geschwindigkeitBeiHaltbegriff, m_antrieb, m_antrieb2, m_currentWeichenstellung);
					if (result != null)
					{ 
						if (((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr)) && (!currentprgrp.Bahnhofsblock))
						{

						}
						else
						{ 
							// The one or two elements are checked separately, so the second can
							// still be added when the first is already present.
							if (!IsErlaubnisgruppeSchonEnthalten(result[0]))
							{ 
								m_currentSearchresultFahrweg.Add(result[0]);
							}
							if (result.Length == 2)
							{
								if (!IsErlaubnisgruppeSchonEnthalten(result[1]))
								{
									m_currentSearchresultFahrweg.Add(result[1]);
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Walks the group's chain of signal groups from FirstSignalgruppe and appends elements for
		/// the signals that pass the type filters. bHaltpruefung chooses the halt aspect in
		/// ChangeSignalbegriff and is also passed to CreateFahrwegelement. A missing first link, a
		/// first link that is not a SignalGruppeREF, or an empty id adds nothing.
		/// </summary>
		private void AddSignalspur(ESTWRootFahrstrassengruppe grp, bool bHaltpruefung)
		{
			SignalgruppeType curPath = grp.FirstSignalgruppe;
			
			if (curPath != null)
			{
				if ((curPath.ItemElementName == ItemChoiceType2.SignalGruppeREF) && (curPath.Item != null) && (!string.IsNullOrEmpty((string)curPath.Item)))
				{
					string str = (string)curPath.Item;
					while (str != null)
					{
						ESTWRootSignalgruppe signal = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId(str);
						// The aspect is set before CreateFahrwegelement reads
						// m_currentSignalbegriff. It is set for every signal, including those
						// later skipped, so the last signal in the chain decides the value left
						// for following elements.
						ChangeSignalbegriff(signal, bHaltpruefung);
 
						IFahrwegelement[] result = this.FahrstrWizard.CreateFahrwegelement(signal, m_currentSuchrichtung, m_currentWeichenstellung, m_bHaltfallverhinderung, false, false, bHaltpruefung, ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, m_currentSignalbegriff, SwitchState.Undefined, Erlaubnistyp.inRichtung1, null, null, null, false, null, m_geschwindigkeitBeiFahrtbegriff, m_geschwindigkeitBeiHaltbegriff, m_antrieb, m_antrieb2, m_currentWeichenstellung);

						// In shunting and intermediate-point part routes, the listed special signal
						// types and a GeschwindigkeitsVoranzeiger are skipped: they are still walked
						// through, but they add no path element. Every other signal is kept.
						if (((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueMittelweichenteilfahrstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueRangierstr))
							&& (!((signal.Type != ESTWRootSignalgruppeType.Vorsichtsignal)
								&& (signal.Type != ESTWRootSignalgruppeType.Vorsignal_am_Mast)
								&& (signal.Type != ESTWRootSignalgruppeType.Ersatzsignal)
								&& (signal.Type != ESTWRootSignalgruppeType.BUEUeberwachungssignal)
								&& (signal.Type != ESTWRootSignalgruppeType.Abfahrauftragsanzeiger)
								&& (signal.Type != ESTWRootSignalgruppeType.KSVorsignal)
								&& (signal.Type != ESTWRootSignalgruppeType.Richtungsvoranzeiger)
								&& (signal.Type != ESTWRootSignalgruppeType.Zugdeckungssignal)
								&& (signal.Type != ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer)
								&& (signal.Type != ESTWRootSignalgruppeType.Vorsignal_alleinstehend)
								&& (signal.Type != ESTWRootSignalgruppeType.HLVorsignal))
								|| (signal.Type == ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger)))
						{ 
						}
						else
						{ 
							if (result != null)
							{	
								// Vorsignal_am_Mast and Zusatzlicht_VS_Wiederholer are added only
								// on the halt check. For example, in a Zugstr a Vorsignal_am_Mast
								// reached via CP1 (bHaltpruefung false) adds nothing, while
								// reached through another point it is added.
								if (((signal.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast) || (signal.Type == ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer)) && (!bHaltpruefung))
								{

								}
								else
								{ 
									// KSVorsignal and HLVorsignal follow the same rule only when
									// IsVorsignalAmMast is both specified and true; otherwise they
									// are added on either pass.
									if  (((signal.Type == ESTWRootSignalgruppeType.KSVorsignal) ||
										 (signal.Type == ESTWRootSignalgruppeType.HLVorsignal)) && 
										 ((signal.IsVorsignalAmMastSpecified && signal.IsVorsignalAmMast) && (!bHaltpruefung)))
									{

									}
									else
									{
										m_currentSearchresultFahrweg.Add(result[0]);
										// Only the first two entries of the result are used; a
										// longer array contributes only its first element.
										if (result.Length == 2)
										{
											m_currentSearchresultFahrweg.Add(result[1]);
										}
									}
								}
							}
						}
						// The walk follows NextSignalGruppe links and stops at the first link that
						// has no id or is not a SignalGruppeREF. A cycle in those links would
						// keep this loop running without end.
						str = null;
						NextSignalGruppeType nextPath = signal.NextSignalGruppe;
						if (nextPath != null)
						{
							if ((nextPath.ItemElementName == ItemChoiceType1.SignalGruppeREF) && (nextPath.Item != null) && (!string.IsNullOrEmpty((string)nextPath.Item)))
							{
								str = (string)nextPath.Item;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Does the same chain walk as the Fahrstrassengruppe overload, but without the shunting
		/// and part-route type filter and without the KS/HL mast rule. Only Vorsignal_am_Mast and
		/// Zusatzlicht_VS_Wiederholer are dropped, and only when bHaltpruefung is false.
		/// </summary>
		private void AddSignalspur(ESTWRootStreckengruppe grp, bool bHaltpruefung)
		{
			SignalgruppeType curPath = grp.FirstSignalgruppe;

			if ((curPath != null))
			{
				if ((curPath.ItemElementName == ItemChoiceType2.SignalGruppeREF) && (curPath.Item != null) && (!string.IsNullOrEmpty((string)curPath.Item)))
				{
					string str = (string)curPath.Item;
					while (str != null)
					{
						ESTWRootSignalgruppe signal = (ESTWRootSignalgruppe)Form1.m_estwRoot.GetObjFRomId(str);
						ChangeSignalbegriff(signal, bHaltpruefung);

						IFahrwegelement[] result = this.FahrstrWizard.CreateFahrwegelement(signal, m_currentSuchrichtung, m_currentWeichenstellung, m_bHaltfallverhinderung, false, false, bHaltpruefung, ESTWRootRangierstrasseBahnuebergangBUEZustand.undef, m_currentSignalbegriff, SwitchState.Undefined, Erlaubnistyp.inRichtung1, null, null, null, false, null, m_geschwindigkeitBeiFahrtbegriff, m_geschwindigkeitBeiHaltbegriff, m_antrieb, m_antrieb2, m_currentWeichenstellung);

						if (result != null)
						{ 
							if (((signal.Type == ESTWRootSignalgruppeType.Vorsignal_am_Mast) || (signal.Type == ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer)) && (!bHaltpruefung))
							{

							}
							else
							{
								m_currentSearchresultFahrweg.Add(result[0]);
								if (result.Length == 2)
								{
									m_currentSearchresultFahrweg.Add(result[1]);
								}
							}
						}
						// Clearing str first ends the loop unless the next link is a non-empty
						// SignalGruppeREF.
						str = null;
						NextSignalGruppeType nextPath = signal.NextSignalGruppe;
						if (nextPath != null)
						{
							if ((nextPath.ItemElementName == ItemChoiceType1.SignalGruppeREF) && (nextPath.Item != null) && (!string.IsNullOrEmpty((string)nextPath.Item)))
							{
								str = (string)nextPath.Item;
							}
						}

					}
				}
			}
		}
		#endregion additional FahrwegElemente

		#region change Signalbegriff
		/// <summary>
		/// Sets m_currentSignalbegriff for the next element by parsing the first name in one of the
		/// signal's state lists into SignalSign. The halt check, the function type and, for train
		/// routes, an empty proceed list decide which list or fallback is used.
		/// </summary>
		private void ChangeSignalbegriff(ESTWRootSignalgruppe signal, bool bHaltpruefung)
		{
			if (bHaltpruefung)
			{
				// On the stop check, the first entry of the signal's halt states becomes the
				// aspect. Enum.Parse throws if the name is not a SignalSign member, and
				// indexing [0] throws if the list is empty.
				m_currentSignalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), signal.GetHaltStates()[0]);
			}
			else
			{
				if ((this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeueZugstr) || (this.FahrstrWizard.GetGesamtfunktion() == GesamtfunktionsauswahlPage2.Gesamtfunktion.NeuerBlockabschnitt))	
				{
					// For train routes and block sections, a signal without any proceed aspects
					// falls back to HP_0 instead of failing.
					if (!signal.GetFahrtStates().Any())
					{
						m_currentSignalbegriff = SignalSign.HP_0;
					}
					else
					{ 
						m_currentSignalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), signal.GetFahrtStates()[0]);
					}
				}
				else
				{
					// Shunting and part routes take the first shunting proceed state. This branch
					// has no empty-list fallback, so an empty list throws at [0].
					m_currentSignalbegriff = (SignalSign)Enum.Parse(typeof(SignalSign), signal.GetRangierstrFahrtStates()[0]);
				}
			}
		}
		#endregion change Signalbegriff

		#region change Haltfallverhinderung
		/// <summary>
		/// Keeps the track-clearance ids (Gleisfreimeldung) met along the search in m_strGfm and
		/// m_strGfm2, and clears m_bHaltfallverhinderung when the path leaves them. The flag is
		/// never set to true here, only kept or cleared. The same three-step rule is applied to
		/// each listed group type's Gleisfreimeldung; any other type passes only through the first
		/// null check.
		/// </summary>
		private void ChangeHaltfallverhinderung(PendigSearch ps)
		{
			// If either id is unset the flag is cleared, but the ids keep their values and the
			// type checks below still run.
			if ((m_strGfm == null) || (m_strGfm2 == null))
			{
				m_bHaltfallverhinderung = false;
			}
			if ((ps.UniqueId is ESTWRootFahrstrassengruppe))
			{
				ESTWRootFahrstrassengruppe fstr = (ESTWRootFahrstrassengruppe)ps.UniqueId;
				// An element without a clearance id resets both ids and the flag.
				if (String.IsNullOrEmpty(fstr.Gleisfreimeldung))
				{
					m_strGfm = null;
					m_strGfm2 = null;
					m_bHaltfallverhinderung = false;
				}
				else if ((fstr.Gleisfreimeldung != m_strGfm) && (m_strGfm == m_strGfm2))
				{
						// While both ids are equal, a new id becomes m_strGfm2, so the run now
						// spans two sections. For example, m_strGfm = m_strGfm2 = "A" and an
						// element on "B" gives "A","B", and the flag stays as it is.
						m_strGfm2 = fstr.Gleisfreimeldung;
				}
				else if ((fstr.Gleisfreimeldung != m_strGfm2)) 
				{
					// Once two different ids are held, any id other than m_strGfm2 resets
					// everything. For example, with "A","B", an element on "C" or back on "A"
					// clears both ids and the flag, while one on "B" changes nothing.
					if (m_strGfm != m_strGfm2)
					{
						m_strGfm = null;
						m_strGfm2 = null;
						m_bHaltfallverhinderung = false;
					}
				}
			}
			else if ((ps.UniqueId is ESTWRootWeichengruppe))
			{
				// Same rule, applied to the Weichengruppe's Gleisfreimeldung.
				ESTWRootWeichengruppe weichengruppe = (ESTWRootWeichengruppe)ps.UniqueId;
				if (String.IsNullOrEmpty(weichengruppe.Gleisfreimeldung))
				{
					m_strGfm = null;
					m_strGfm2 = null;
					m_bHaltfallverhinderung = false;
				}
				else if ((weichengruppe.Gleisfreimeldung != m_strGfm) && (m_strGfm == m_strGfm2))
				{
					m_strGfm2 = weichengruppe.Gleisfreimeldung;
				}
				else if ((weichengruppe.Gleisfreimeldung != m_strGfm2))
				{
					if (m_strGfm != m_strGfm2)
					{
						m_strGfm = null;
						m_strGfm2 = null;
						m_bHaltfallverhinderung = false;
					}
				}
			}
			else if ((ps.UniqueId is ESTWRootGleisgruppe))
			{
				// Same rule, applied to the Gleisgruppe's Gleisfreimeldung.
				ESTWRootGleisgruppe gleisgruppe = (ESTWRootGleisgruppe)ps.UniqueId;
				if (String.IsNullOrEmpty(gleisgruppe.Gleisfreimeldung))
				{
					m_strGfm = null;
					m_strGfm2 = null;
					m_bHaltfallverhinderung = false;
				}
				else if ((gleisgruppe.Gleisfreimeldung != m_strGfm) && (m_strGfm == m_strGfm2))
				{
					m_strGfm2 = gleisgruppe.Gleisfreimeldung;
				}
				else if ((gleisgruppe.Gleisfreimeldung != m_strGfm2))
				{
					if (m_strGfm != m_strGfm2)
					{
						m_strGfm = null;
						m_strGfm2 = null;
						m_bHaltfallverhinderung = false;
					}
				}
			}
			else if ((ps.UniqueId is ESTWRootBahnuebergangsgruppe))
			{
				// Same rule, applied to the Bahnuebergangsgruppe's Gleisfreimeldung.
				ESTWRootBahnuebergangsgruppe uegruppe = (ESTWRootBahnuebergangsgruppe)ps.UniqueId;
				if (String.IsNullOrEmpty(uegruppe.Gleisfreimeldung))
				{
					m_strGfm = null;
					m_strGfm2 = null;
					m_bHaltfallverhinderung = false;
				}
				else if ((uegruppe.Gleisfreimeldung != m_strGfm) && (m_strGfm == m_strGfm2))
				{
					m_strGfm2 = uegruppe.Gleisfreimeldung;
				}
				else if ((uegruppe.Gleisfreimeldung != m_strGfm2))
				{
					if (m_strGfm != m_strGfm2)
					{
						m_strGfm = null;
						m_strGfm2 = null;
						m_bHaltfallverhinderung = false;
					}
				}
			}
			else if ((ps.UniqueId is ESTWRootStreckengruppe))
			{
				// Same rule, applied to the Streckengruppe's Gleisfreimeldung.
				ESTWRootStreckengruppe streckengruppe = (ESTWRootStreckengruppe)ps.UniqueId;
				if (String.IsNullOrEmpty(streckengruppe.Gleisfreimeldung))
				{
					m_strGfm = null;
					m_strGfm2 = null;
					m_bHaltfallverhinderung = false;
				}
				else if ((streckengruppe.Gleisfreimeldung != m_strGfm) && (m_strGfm == m_strGfm2))
				{
					m_strGfm2 = streckengruppe.Gleisfreimeldung;
				}
				else if ((streckengruppe.Gleisfreimeldung != m_strGfm2))
				{
					if (m_strGfm != m_strGfm2)
					{
						m_strGfm = null;
						m_strGfm2 = null;
						m_bHaltfallverhinderung = false;
					}
				}
			}
			else if ((ps.UniqueId is ESTWRootRelaisBlockgruppe))
			{
				// Same rule, applied to the RelaisBlockgruppe's Gleisfreimeldung. It is checked
				// after Streckengruppe, so an object matching both type tests takes the
				// Streckengruppe branch.
				ESTWRootRelaisBlockgruppe blockgrp = (ESTWRootRelaisBlockgruppe)ps.UniqueId;
				if (String.IsNullOrEmpty(blockgrp.Gleisfreimeldung))
				{
					m_strGfm = null;
					m_strGfm2 = null;
					m_bHaltfallverhinderung = false;
				}
				else if ((blockgrp.Gleisfreimeldung != m_strGfm) && (m_strGfm == m_strGfm2))
				{
					m_strGfm2 = blockgrp.Gleisfreimeldung;
				}
				else if ((blockgrp.Gleisfreimeldung != m_strGfm2))
				{
					if (m_strGfm != m_strGfm2)
					{
						m_strGfm = null;
						m_strGfm2 = null;
						m_bHaltfallverhinderung = false;
					}
				}
			}
		}
		#endregion change Haltfallverhinderung
	}
}
