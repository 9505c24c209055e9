/*
 * Holds the designer-editable properties of a two-track level crossing and keeps derived display
 * state in step with them. Each direction type, such as BueType4Nach3, feeds UpdateBueTypeGleis1
 * or UpdateBueTypeGleis2. These combine a track's two directions and assign the result through the
 * BueTypeGleis1 or BueTypeGleis2 setter. Those setters can reset the barrier type and crossing
 * state, and they recompute the symbol and text blink flags. SchrankenTyp and the two switch-off
 * fault properties recompute the text blink flag from the same shared fields. The selection
 * properties pass the selection on to the left and right paint objects of each track.
 */
using System.Windows.Forms;
using ESTW.ClientServerInterfaces;
using System.ComponentModel;
using System.Drawing.Design;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	public sealed partial class Bahnuebergang2GleisigBerue : UiBase, IBahnuebergang2Gleisig
	{
		#region Eigenschaften
		/// <summary>
		/// Direction 4 nach 3 of track 2. A change recombines the track 2 type through the
		/// BueTypeGleis2 setter. That can reset the barrier type and crossing state, recompute both
		/// blink flags and clear the automatic lock.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(BueType.HP)]
		[Category("ESTWDesigner")]
		[Description("Bahnübergangs Typ 4 nach 3 ändern (default = HP)")]
		[DisplayName("Bahnübergang Typ 4 nach 3")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public BueType BueType4Nach3
		{
			get { return this.m_bueType4Nach3; }
			set
			{
				if (!(m_bueType4Nach3 == value))
				{
					this.m_bueType4Nach3 = value;
					// The field has to be written first, because UpdateBueTypeGleis2 reads
					// m_bueType4Nach3 rather than the incoming value.
					UpdateBueTypeGleis2();
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Combines the two directions of track 1 into one type. Equal directions keep their value.
		/// UES mixed with FUE gives FUE. Any HP direction gives HP. A pair
		/// not listed here leaves BueTypeGleis1 unchanged. The result is assigned through the
		/// property so that its setter logic runs.
		/// </summary>
		private void UpdateBueTypeGleis1()
		{
			if (this.m_bueType1Nach2 == BueType.UES && this.m_bueType2Nach1 == BueType.UES)
			{
				this.BueTypeGleis1 = BueType.UES;
			}
			else if (this.m_bueType1Nach2 == BueType.FUE && this.m_bueType2Nach1 == BueType.FUE)
			{
				this.BueTypeGleis1 = BueType.FUE;
			}
			else if (this.m_bueType1Nach2 == BueType.HP && this.m_bueType2Nach1 == BueType.HP)
			{
				this.BueTypeGleis1 = BueType.HP;
			}
			else if (this.m_bueType1Nach2 == BueType.UES && this.m_bueType2Nach1 == BueType.FUE)
			{
				this.BueTypeGleis1 = BueType.FUE;
			}
			else if (this.m_bueType1Nach2 == BueType.FUE && this.m_bueType2Nach1 == BueType.UES)
			{
				this.BueTypeGleis1 = BueType.FUE;
			}
			else if (this.m_bueType1Nach2 == BueType.HP && this.m_bueType2Nach1 == BueType.FUE)
			{
				this.BueTypeGleis1 = BueType.HP;
			}
			else if (this.m_bueType1Nach2 == BueType.FUE && this.m_bueType2Nach1 == BueType.HP)
			{
				this.BueTypeGleis1 = BueType.HP;
			}
			else if (this.m_bueType1Nach2 == BueType.HP && this.m_bueType2Nach1 == BueType.UES)
			{
				this.BueTypeGleis1 = BueType.HP;
			}
			else if (this.m_bueType1Nach2 == BueType.UES && this.m_bueType2Nach1 == BueType.HP)
			{
				this.BueTypeGleis1 = BueType.HP;
			}
		}
		/// <summary>
		/// Track 2 counterpart, using directions 3 nach 4 and 4 nach 3. For example, 3 nach 4 = UES
		/// with 4 nach 3 = HP gives HP, and UES with FUE gives FUE. If either value is outside UES,
		/// FUE and HP, no branch matches and BueTypeGleis2 is not assigned.
		/// </summary>
		private void UpdateBueTypeGleis2()
		{
			if (this.m_bueType3Nach4 == BueType.UES && this.m_bueType4Nach3 == BueType.UES)
			{
				this.BueTypeGleis2 = BueType.UES;
			}
			else if (this.m_bueType3Nach4 == BueType.FUE && this.m_bueType4Nach3 == BueType.FUE)
			{
				this.BueTypeGleis2 = BueType.FUE;
			}
			else if (this.m_bueType3Nach4 == BueType.HP && this.m_bueType4Nach3 == BueType.HP)
			{
				this.BueTypeGleis2 = BueType.HP;
			}
			else if (this.m_bueType3Nach4 == BueType.UES && this.m_bueType4Nach3 == BueType.FUE)
			{
				this.BueTypeGleis2 = BueType.FUE;
			}
			else if (this.m_bueType3Nach4 == BueType.FUE && this.m_bueType4Nach3 == BueType.UES)
			{
				this.BueTypeGleis2 = BueType.FUE;
			}
			else if (this.m_bueType3Nach4 == BueType.HP && this.m_bueType4Nach3 == BueType.FUE)
			{
				this.BueTypeGleis2 = BueType.HP;
			}
			else if (this.m_bueType3Nach4 == BueType.FUE && this.m_bueType4Nach3 == BueType.HP)
			{
				this.BueTypeGleis2 = BueType.HP;
			}
			else if (this.m_bueType3Nach4 == BueType.HP && this.m_bueType4Nach3 == BueType.UES)
			{
				this.BueTypeGleis2 = BueType.HP;
			}
			else if (this.m_bueType3Nach4 == BueType.UES && this.m_bueType4Nach3 == BueType.HP)
			{
				this.BueTypeGleis2 = BueType.HP;
			}
		}
		/// <summary>
		/// True exactly when the two directions of track 1 differ among UES, FUE and HP.
		/// For example, UES and FUE gives true, and UES and UES gives false.
		/// </summary>
		private bool ShowBueTypesGleis1
		{
			get 
			{
				// Starts false, so equal pairs and any value outside the three listed types fall
				// through to false.
				bool x = false;
				if (this.m_bueType1Nach2 == BueType.UES && this.m_bueType2Nach1 == BueType.FUE)
				{
					x = true;
				}
				else if (this.m_bueType1Nach2 == BueType.FUE && this.m_bueType2Nach1 == BueType.UES)
				{
					x = true;
				}
				else if (this.m_bueType1Nach2 == BueType.HP && this.m_bueType2Nach1 == BueType.FUE)
				{
					x = true;
				}
				else if (this.m_bueType1Nach2 == BueType.FUE && this.m_bueType2Nach1 == BueType.HP)
				{
					x = true;
				}
				else if (this.m_bueType1Nach2 == BueType.HP && this.m_bueType2Nach1 == BueType.UES)
				{
					x = true;
				}
				else if (this.m_bueType1Nach2 == BueType.UES && this.m_bueType2Nach1 == BueType.HP)
				{
					x = true;
				}
				return x;
			}
		}
		/// <summary>
		/// Track 2 counterpart over directions 3 nach 4 and 4 nach 3. For example, HP with FUE
		/// gives true, and HP with HP gives false.
		/// </summary>
		private bool ShowBueTypesGleis2
		{
			get
			{
				bool x = false;
				if (this.m_bueType3Nach4 == BueType.UES && this.m_bueType4Nach3 == BueType.FUE)
				{
					x = true;
				}
				else if (this.m_bueType3Nach4 == BueType.FUE && this.m_bueType4Nach3 == BueType.UES)
				{
					x = true;
				}
				else if (this.m_bueType3Nach4 == BueType.HP && this.m_bueType4Nach3 == BueType.FUE)
				{
					x = true;
				}
				else if (this.m_bueType3Nach4 == BueType.FUE && this.m_bueType4Nach3 == BueType.HP)
				{
					x = true;
				}
				else if (this.m_bueType3Nach4 == BueType.HP && this.m_bueType4Nach3 == BueType.UES)
				{
					x = true;
				}
				else if (this.m_bueType3Nach4 == BueType.UES && this.m_bueType4Nach3 == BueType.HP)
				{
					x = true;
				}
				return x;
			}
		}
		/// <summary>
		/// Combined type of track 1, hidden from the designer and filled by UpdateBueTypeGleis1.
		/// Only a real change runs the barrier, state and blink recomputation. The automatic-lock
		/// check at the end runs on every set.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public BueType BueTypeGleis1
		{
			get { return this.m_BueTypeGleis1; }
			set
			{
				if (!(m_BueTypeGleis1 == value))
				{
					m_BueTypeGleis1 = value;
					// The condition holds when either track is FUE or UES. In that case the
					// barrier type becomes Keine. It is written to the field, so
					// the SchrankenTyp setter logic and its repaint do not run.
					if (!(m_BueTypeGleis1 != BueType.FUE && BueTypeGleis1 != BueType.UES && m_BueTypeGleis2 != BueType.FUE) || BueTypeGleis2 == BueType.UES)
					{
						m_SchrankenTyp = SchrankenType.Keine;
						// An expected train is turned into a locked crossing once a track carries
						// a signal or UES type.
						if (BueState == BueState.GefahrRaumFrei)
						{
							m_bueState = BueState.Aus;
						}
					}
					// The symbol blinks when there is no supervision. It also blinks when a track
					// is inactive while permanent switch-on is set and the state is
					// EinfahrtSchrankenGeschlossen. The && terms bind tighter than the leading
					// ||.
					if (!(BueUeberwachung) || (BueTypeGleis1 == BueType.HP ||
					                           BueTypeGleis2 == BueType.HP) &&
					    DauerEinschaltung
					    && (BueState == BueState.EinfahrtSchrankenGeschlossen))
					{
						// Both branches set m_bBlinkState to true, so after a recomputation the
						// blink phase is always true, whichever way the flag goes.
						m_bSymbolBlinking = true;
						m_bBlinkState = true;
					}
					else
					{
						m_bSymbolBlinking = false;
						m_bBlinkState = true;
					}
					// The text blinks in two cases. The first is when a track is inactive, the
					// state is DauerhaftEinschalten and the type is Vollschranken. The second is
					// when a track is FUE or UES and either track has a switch-off fault, while
					// the state is DauerhaftEinschalten, Ausschalten or AusschaltenErsetzen. The
					// same expression appears in every setter that can change its inputs.
					if (!((BueTypeGleis1 != BueType.HP) &&
					      (BueTypeGleis2 != BueType.HP)
					      || (BueState != BueState.EinfahrtSchrankenGeschlossen) ||
					      (SchrankenTyp != SchrankenType.Vollschranken)) ||
					      (((BueTypeGleis1 == BueType.FUE || BueTypeGleis1 == BueType.UES ||
					          BueTypeGleis2 == BueType.FUE || BueTypeGleis2 == BueType.UES) &&
					         (AusschaltstörungGleis1 || AusschaltstörungGleis2)) &&
					         (!(BueState != BueState.EinfahrtSchrankenGeschlossen &&
					           BueState != BueState.Blinklicht) ||
					          BueState == BueState.AusfahrtSchrankenGeschlossen)))
					{
						{
							m_bTextBlinking = true;
							m_bBlinkState = true;
						}
					}
					else
					{
						m_bTextBlinking = false;
						m_bBlinkState = true;
					}
				}
				// This check sits outside the change guard. Setting any non-HP value clears the
				// automatic lock, even when the value is unchanged.
				if (BueTypeGleis1 != BueType.HP)
				{
					this.m_bAutomatiksperre = false;
				}
			}
		}
		/// <summary>
		/// Combined type of track 2, filled by UpdateBueTypeGleis2. The body repeats the track 1
		/// setter, and its tests read both tracks, so setting either track recomputes from the
		/// pair.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[ESTWBrowsable(false)]
		[Browsable(false)]
		public BueType BueTypeGleis2
		{
			get { return this.m_BueTypeGleis2; }
			set
			{
				if (!(m_BueTypeGleis2 == value))
				{
					m_BueTypeGleis2 = value;
					// The test reduces to: either track is FUE or UES. For example, track 1 = HP
					// with track 2 = UES sets the barrier type to Keine through the field, without
					// the SchrankenTyp setter's recomputation and repaint.
					if (!(m_BueTypeGleis1 != BueType.FUE && BueTypeGleis1 != BueType.UES && m_BueTypeGleis2 != BueType.FUE) || BueTypeGleis2 == BueType.UES)
					{
						m_SchrankenTyp = SchrankenType.Keine;
						if (BueState == BueState.GefahrRaumFrei)
						{
							m_bueState = BueState.Aus;
						}
					}
					// Because && binds tighter, missing supervision alone makes the symbol blink.
					// With supervision, the symbol blinks only if a track is HP, DauerEinschaltung
					// is set and the state is EinfahrtSchrankenGeschlossen.
					if (!(BueUeberwachung) || (BueTypeGleis1 == BueType.HP ||
					                           BueTypeGleis2 == BueType.HP) &&
					    DauerEinschaltung
					    && (BueState == BueState.EinfahrtSchrankenGeschlossen))
					{
						m_bSymbolBlinking = true;
						m_bBlinkState = true;
					}
					else
					{
						m_bSymbolBlinking = false;
						m_bBlinkState = true;
					}
					// The flag is true if one of two cases holds. Case one: a track is HP, the
					// state is EinfahrtSchrankenGeschlossen and the barrier type is Vollschranken.
					// Case two: a track is FUE or UES, either track has a switch-off fault, and
					// the state is EinfahrtSchrankenGeschlossen, Blinklicht or
					// AusfahrtSchrankenGeschlossen. For example, track 2 = FUE with a fault on
					// track 1 in state Blinklicht gives true.
					if (!((BueTypeGleis1 != BueType.HP) &&
					      (BueTypeGleis2 != BueType.HP)
					      || (BueState != BueState.EinfahrtSchrankenGeschlossen) ||
					      (SchrankenTyp != SchrankenType.Vollschranken)) ||
					      (((BueTypeGleis1 == BueType.FUE || BueTypeGleis1 == BueType.UES ||
					          BueTypeGleis2 == BueType.FUE || BueTypeGleis2 == BueType.UES) &&
					         (AusschaltstörungGleis1 || AusschaltstörungGleis2)) &&
					         (!(BueState != BueState.EinfahrtSchrankenGeschlossen &&
					           BueState != BueState.Blinklicht) ||
					          BueState == BueState.AusfahrtSchrankenGeschlossen)))
					{
						{
							m_bTextBlinking = true;
							m_bBlinkState = true;
						}
					}
					else
					{
						m_bTextBlinking = false;
						m_bBlinkState = true;
					}
				}
				// As with track 1, this runs on every set. Any non-HP value for track 2 clears the
				// automatic lock.
				if (BueTypeGleis2 != BueType.HP)
				{
					this.m_bAutomatiksperre = false;
				}
			}
		}
		/// <summary>
		/// Barrier type, editable in the designer with Vollschranken as the default. A change
		/// recomputes the text blink flag, then adjusts the track types or the state, then
		/// repaints.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(SchrankenType.Vollschranken)]
		[Category("ESTWDesigner")]
		[Description("Festlegung des Schrankentyps")]
		[DisplayName("SchrankenTyp")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public SchrankenType SchrankenTyp
		{
			get { return m_SchrankenTyp; }
			set
			{
				if (!(m_SchrankenTyp == value))
				{
					m_SchrankenTyp = value;
					// Reads m_SchrankenTyp, so the new value counts. The track types are still the
					// ones from before this call, because they are forced to HP only afterwards.
					if (!((BueTypeGleis1 != BueType.HP) &&
					      (BueTypeGleis2 != BueType.HP)
					      || (BueState != BueState.EinfahrtSchrankenGeschlossen) ||
					      (m_SchrankenTyp != SchrankenType.Vollschranken)) ||
					    (((BueTypeGleis1 == BueType.FUE || BueTypeGleis1 == BueType.UES ||
					       BueTypeGleis2 == BueType.FUE || BueTypeGleis2 == BueType.UES) &&
					      (AusschaltstörungGleis1 || AusschaltstörungGleis2)) &&
					     (!(BueState != BueState.EinfahrtSchrankenGeschlossen &&
					       BueState != BueState.Blinklicht) ||
					      BueState == BueState.AusfahrtSchrankenGeschlossen)))
					{
						{
							m_bTextBlinking = true;
							m_bBlinkState = true;
						}
					}
					else
					{
						m_bTextBlinking = false;
						m_bBlinkState = true;
					}
					// Vollschranken sets both combined track types to HP through the
					// fields. This skips the BueTypeGleis setters, so the symbol blinking and the
					// automatic lock are left as they were.
					if (m_SchrankenTyp == SchrankenType.Vollschranken)
					{
						m_BueTypeGleis1 = BueType.HP;
						m_BueTypeGleis2 = BueType.HP;
					}
					else
					{
						// Same reset as in the track setters: any barrier type other than
						// Vollschranken turns GefahrRaumFrei into Aus, written directly to the
						// field.
						if (BueState == BueState.GefahrRaumFrei)
						{
							m_bueState = BueState.Aus;
						}
					}
					Invalidate();
				}
			}
		}
		/// <summary>
		/// A plain flag: a change only stores the value and repaints, with no derived state.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Hilfsfreimeldung ändern (default = false)")]
		[DisplayName("Hilfsfreimeldung")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool Hilfsfreimeldung
		{
			get { return this.m_bHilfsfreimeldung; }
			set
			{
				if (!(m_bHilfsfreimeldung == value))
				{
					m_bHilfsfreimeldung = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Only stores the value and repaints on a change. Nothing else in these properties reads
		/// it.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("KontextMenü Gleis 1 ändern (default = false)")]
		[DisplayName("KontextMenü Gleis 1")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool FahrstrassenKontextMenueGleis1
		{
			get { return this.m_bFahrstrassenKontextMenueGleis1; }
			set
			{
				if (!(m_bFahrstrassenKontextMenueGleis1 == value))
				{
					m_bFahrstrassenKontextMenueGleis1 = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Track 2 counterpart of the context-menu flag, with the same store-and-repaint behaviour.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("KontextMenü Gleis 2 ändern (default = false)")]
		[DisplayName("KontextMenü Gleis 2")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool FahrstrassenKontextMenueGleis2
		{
			get { return this.m_bFahrstrassenKontextMenueGleis2; }
			set
			{
				if (!(m_bFahrstrassenKontextMenueGleis2 == value))
				{
					m_bFahrstrassenKontextMenueGleis2 = value;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// A fault on track 1 feeds only the second case of the text blink condition, so only the
		/// text flag is recomputed. For example, track 1 = UES with this fault set in state
		/// AusfahrtSchrankenGeschlossen makes the text blink.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Ausschaltstörung Gleis 1 ändern (default = false)")]
		[DisplayName("Ausschaltstörung Gleis1")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool AusschaltstörungGleis1
		{
			get { return this.m_bAusschaltstörungGleis1; }
			set
			{
				if (!(m_bAusschaltstörungGleis1 == value))
				{
					m_bAusschaltstörungGleis1 = value;
					// The getter already returns the new value here, so the fault just set takes
					// part in the test.
					if (!((BueTypeGleis1 != BueType.HP) && (BueTypeGleis2 != BueType.HP)
						 || (BueState != BueState.EinfahrtSchrankenGeschlossen) || (SchrankenTyp != SchrankenType.Vollschranken)) 
						|| (((BueTypeGleis1 == BueType.FUE || BueTypeGleis1 == BueType.UES ||
							BueTypeGleis2 == BueType.FUE || BueTypeGleis2 == BueType.UES) &&
							(AusschaltstörungGleis1 || AusschaltstörungGleis2)) &&
						(!(BueState != BueState.EinfahrtSchrankenGeschlossen && BueState != BueState.Blinklicht) ||
							BueState == BueState.AusfahrtSchrankenGeschlossen)))
					{
						{
							m_bTextBlinking = true;
							m_bBlinkState = true;
						}
					}
					else
					{
						m_bTextBlinking = false;
						m_bBlinkState = true;
					}
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Track 2 counterpart. The test is the same, since either track's fault counts toward the
		/// second case.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Ausschaltstörung Gleis 2 ändern (default = false)")]
		[DisplayName("Ausschaltstörung Gleis2")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool AusschaltstörungGleis2
		{
			get { return this.m_bAusschaltstörungGleis2; }
			set
			{
				if (!(m_bAusschaltstörungGleis2 == value))
				{
					m_bAusschaltstörungGleis2 = value;
					if (!((BueTypeGleis1 != BueType.HP) &&
					      (BueTypeGleis2 != BueType.HP) || (BueState != BueState.EinfahrtSchrankenGeschlossen) ||
					      (SchrankenTyp != SchrankenType.Vollschranken)) ||
					    (((BueTypeGleis1 == BueType.FUE || BueTypeGleis1 == BueType.UES ||
					       BueTypeGleis2 == BueType.FUE || BueTypeGleis2 == BueType.UES) &&
					      (AusschaltstörungGleis1 || AusschaltstörungGleis2)) &&
					     (!(BueState != BueState.EinfahrtSchrankenGeschlossen &&
					       BueState != BueState.Blinklicht) ||
					      BueState == BueState.AusfahrtSchrankenGeschlossen)))
					{
						{
							m_bTextBlinking = true;
							m_bBlinkState = true;
						}
					}
					else
					{
						m_bTextBlinking = false;
						m_bBlinkState = true;
					}
					Invalidate();
				}
			}
		}
		/// <summary>
		/// There is no equality guard, so every set updates each paint object that is not null and
		/// repaints the layer control. A null paint object is skipped. The per-track selection
		/// fields are left unchanged.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Selektion BÜ ändern (Default = false)")]
		[DisplayName("Selektion BÜ")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public override bool ShowSelectState
		{
			get { return base.ShowSelectState; }
			set
			{
				if (this.m_PaintObjectLinksGleis1 != null)
				{
					this.m_PaintObjectLinksGleis1.Selection = value;
				}
				if (this.m_PaintObjectRechtsGleis1 != null)
				{
					this.m_PaintObjectRechtsGleis1.Selection = value;
				}
				if (this.m_PaintObjectLinksGleis2 != null)
				{
					this.m_PaintObjectLinksGleis2.Selection = value;
				}
				if (this.m_PaintObjectRechtsGleis2 != null)
				{
					this.m_PaintObjectRechtsGleis2.Selection = value;
				}
				base.ShowSelectState = value;
				this.m_layerControl.Invalidate();
			}
		}
		/// <summary>
		/// Selects only the two track 1 paint objects. It writes base.ShowSelectState directly,
		/// which skips this class's override, so the track 2 objects keep their selection.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Selektion BÜ Gleis 1 ändern (Default = false)")]
		[DisplayName("Selektion BÜ Gleis 1")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ShowGleis1SelectState
		{
			get { return this.m_bShowGleis1SelectState; }
			set
			{
				if (!(m_bShowGleis1SelectState == value))
				{
					m_bShowGleis1SelectState = value;
					if (this.m_PaintObjectLinksGleis1 != null)
					{
						this.m_PaintObjectLinksGleis1.Selection = value;
					}
					if (this.m_PaintObjectRechtsGleis1 != null)
					{
						this.m_PaintObjectRechtsGleis1.Selection = value;
					}
					// The base flag follows the most recent per-track set. For example, setting
					// track 1 to true and then track 2 to false leaves base.ShowSelectState false
					// while the track 1 objects stay selected.
					base.ShowSelectState = value;
					this.m_layerControl.Invalidate();
				}
			}
		}
		/// <summary>
		/// Track 2 counterpart. It selects only the track 2 paint objects and also overwrites the
		/// base selection flag.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[DefaultValue(false)]
		[Category("ESTWDesigner")]
		[Description("Selektion BÜ Gleis 2 ändern (Default = false)")]
		[DisplayName("Selektion BÜ Gleis 2")]
		[ESTWBrowsable(true)]
		[Browsable(true)]
		public bool ShowGleis2SelectState
		{
			get { return this.m_bShowGleis2SelectState; }
			set
			{
				if (!(m_bShowGleis2SelectState == value))
				{ 
					m_bShowGleis2SelectState = value;
					if (this.m_PaintObjectLinksGleis2 != null)
					{
						this.m_PaintObjectLinksGleis2.Selection = value;
					}
					if (this.m_PaintObjectRechtsGleis2 != null)
					{
						this.m_PaintObjectRechtsGleis2.Selection = value;
					}
					base.ShowSelectState = value;
					this.m_layerControl.Invalidate();
				}
			}
		}    
		#endregion
	}
}
