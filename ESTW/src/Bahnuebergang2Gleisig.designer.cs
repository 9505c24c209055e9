using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTW
{
	/// <summary>
	/// Bahnübergang 2-gleisig
	/// </summary>
	public sealed partial class Bahnuebergang2Gleisig : UiBase, IBahnuebergang2Gleisig
	{
		public override void OnPaint_Tracks(object sender, PaintEventArgs eventArgs)
		{
			var e = eventArgs.Graphics;
			e.SmoothingMode = SmoothingMode.AntiAlias;

			e.ResetTransform();

			// translate and rotate tcp origin
			e.TranslateTransform(RotationFixPoint.X + Location.X, RotationFixPoint.Y + Location.Y);
			e.RotateTransform((float)RotationAngle);

			// scale
			e.ScaleTransform(ScaleFactor, ScaleFactor);

			var TCP_Gleis1_Anlage = new PointF(-9, 0);
			var TCP_Gleis1_Anlage_Listen = new PointF(-6, 0);
			var TCP_Gleis1_Pruefung = new PointF(-51, 0);

			var TCP_Gleis2_Anlage = new PointF(9, 0);
			var TCP_Gleis2_Anlage_Listen = new PointF(7, 0);
			var TCP_Gleis2_Pruefung = new PointF(50, 0);

			var TCP_Gleis1_Anlage_Seite_2 = new PointF(-9, 60);
			var TCP_Gleis1_Anlage_Listen_Seite_2 = new PointF(-6, 60);
			var TCP_Gleis1_Pruefung_Seite_2 = new PointF(-51, 60);

			var TCP_Gleis2_Anlage_Seite_2 = new PointF(9, 60);
			var TCP_Gleis2_Anlage_Listen_Seite_2 = new PointF(7, 60);
			var TCP_Gleis2_Pruefung_Seite_2 = new PointF(50, 60);

			var TCP_Gfm_Links = new PointF(-4, 0);
			var TCP_Gfm_Rechts = new PointF(5, 0);
			var TCP_Gfm_Links_Seite_2 = new PointF(-4, 60);
			var TCP_Gfm_Rechts_Seite_2 = new PointF(5, 60);

			// Ermitteln der Melder- und Strangfarben
			var Stellungsmelderfarbe1 = GetStellungsmelderFarbeGleis1();
			var Bu_Freimelderfarbe1 = GetBueFreimelderFarbeGleis1();
			var Stellungsmelderfarbe2 = GetStellungsmelderFarbeGleis2();
			var Bu_Freimelderfarbe2 = GetBueFreimelderFarbeGleis2();

			var colStrang1 = GetStrangFarbeGleis1();
			var colStrang2 = GetStrangFarbeGleis2();
			var colRahmen = GetRahmenFarbe();
			var colSymbol = EstwColor.YellowColor;

			using var pRahmen = new Pen((Color)colRahmen) { Width = 1 };
			using var pSymbol = new Pen((Color)colSymbol) { Width = 1 };
			using var pStrang1 = new Pen((Color)colStrang1);
			using var pStrang2 = new Pen((Color)colStrang2);
			using var pStrang1SB = new Pen((Color)Stellungsmelderfarbe1);
			using var pStrang2SB = new Pen((Color)Stellungsmelderfarbe2);
			using var pGfm1SB = new Pen((Color)Bu_Freimelderfarbe1);
			using var pGfm2SB = new Pen((Color)Bu_Freimelderfarbe2);

			if ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1)
				&& RoadProtectionGleis1 == false && IsSelbstblockGleis1 == false)
				pStrang1.Width = 5;
			else
				pStrang1.Width = 3;

			if ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2)
				&& RoadProtectionGleis2 == false && IsSelbstblockGleis2 == false)
				pStrang2.Width = 5;
			else
				pStrang2.Width = 3;

			if ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1) && IsSelbstblockGleis1 == false)
				pGfm1SB.Width = 5;
			else
				pGfm1SB.Width = 3;

			if ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2) && IsSelbstblockGleis2 == false)
				pGfm2SB.Width = 5;
			else
				pGfm2SB.Width = 3;

			if ((UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1)
				&& RoadProtectionGleis1 == false && IsSelbstblockGleis1 == false)
				pStrang1SB.Width = 5;
			else
				pStrang1SB.Width = 3;

			if ((UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2)
				&& RoadProtectionGleis2 == false && IsSelbstblockGleis2 == false)
				pStrang2SB.Width = 5;
			else
				pStrang2SB.Width = 3;

			var bShowHilfsanlage1 = false;

			if ((
					BueEinschaltgrundExtension.IsEinschaltungGleis1(ActualBueEinschaltgrund) ||
					BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
					BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund)
				) && BueState != BueState.GefahrRaumFrei ||
				BueState == BueState.EinfahrtSchrankenGeschlossen ||
				BueState == BueState.Blinklicht ||
				BueState == BueState.AusfahrtSchrankenGeschlossen
			)
				if (SchrankenTyp == SchrankenType.Vollschranken)
					if (BueEinschaltgrundExtension.IsEinschaltungGleis1(ActualBueEinschaltgrund) ||
						BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
						BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund))
					{
						e.DrawLine(pGfm1SB, TCP_Gfm_Links, TCP_Gfm_Rechts);
						bShowHilfsanlage1 = true;
					}

			var bShowHilfsanlage2 = false;

			if ((
					BueEinschaltgrundExtension.IsEinschaltungGleis2(ActualBueEinschaltgrund) ||
					BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
					BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund)
				) && BueState != BueState.GefahrRaumFrei ||
				BueState == BueState.EinfahrtSchrankenGeschlossen ||
				BueState == BueState.Blinklicht ||
				BueState == BueState.AusfahrtSchrankenGeschlossen
			)
				if (SchrankenTyp == SchrankenType.Vollschranken)
					if (BueEinschaltgrundExtension.IsEinschaltungGleis2(ActualBueEinschaltgrund) ||
						BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
						BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund))
					{
						e.DrawLine(pGfm2SB, TCP_Gfm_Links_Seite_2, TCP_Gfm_Rechts_Seite_2);
						bShowHilfsanlage2 = true;
					}

			if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid ||
				BueEinschaltgrundExtension.IsEinschaltungGleis1(ActualBueEinschaltgrund) ||
				BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
				BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund) ||
				BueTypeGleis1 == BueType.UES ||
				BueTypeGleis1 == BueType.FUE)
				if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid ||
					AusschaltstörungGleis1 ||
					(BueEinschaltgrundExtension.IsEinschaltungGleis1(ActualBueEinschaltgrund) ||
					 BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
					 BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund) ||
					 BueTypeGleis1 == BueType.UES ||
					 BueTypeGleis1 == BueType.FUE) && bShowHilfsanlage1 == false &&
					(!(BueState == BueState.Aus &&
					   BueTypeGleis1 != BueType.UES) ||
					 BueTypeGleis1 == BueType.FUE))
					if (RoadProtectionGleis1 == false || ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
					{
						e.DrawLine(pStrang1SB, TCP_Gleis1_Anlage, TCP_Gleis2_Anlage);
					}
					else
					{
						e.DrawLine(pStrang1SB, new PointF(TCP_Gleis1_Anlage.X, TCP_Gleis1_Anlage.Y - 4),
							new PointF(TCP_Gleis2_Anlage.X, TCP_Gleis2_Anlage.Y - 4));
						e.DrawLine(pStrang1SB, new PointF(TCP_Gleis1_Anlage.X, TCP_Gleis1_Anlage.Y + 4),
							new PointF(TCP_Gleis2_Anlage.X, TCP_Gleis2_Anlage.Y + 4));
					}

			if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid ||
				BueEinschaltgrundExtension.IsEinschaltungGleis2(ActualBueEinschaltgrund) ||
				BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
				BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund) ||
				BueTypeGleis2 == BueType.UES ||
				BueTypeGleis2 == BueType.FUE)
				if (ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid ||
					AusschaltstörungGleis2 ||
					(BueEinschaltgrundExtension.IsEinschaltungGleis2(ActualBueEinschaltgrund) ||
					 BueEinschaltgrundExtension.IsDauerEinschaltung(ActualBueEinschaltgrund) ||
					 BueEinschaltgrundExtension.IsNotEinschaltung(ActualBueEinschaltgrund) ||
					 BueTypeGleis2 == BueType.UES ||
					 BueTypeGleis2 == BueType.FUE) && bShowHilfsanlage2 == false &&
					(!(BueState == BueState.Aus &&
					   BueTypeGleis2 != BueType.UES) ||
					 BueTypeGleis2 == BueType.FUE))
					if (RoadProtectionGleis2 == false || ShowSelectState && SelectStateBrush == SelectStateBrushType.Solid)
					{
						e.DrawLine(pStrang2SB, TCP_Gleis1_Anlage_Seite_2, TCP_Gleis2_Anlage_Seite_2);
					}
					else
					{
						e.DrawLine(pStrang2SB, new PointF(TCP_Gleis1_Anlage_Seite_2.X, TCP_Gleis1_Anlage_Seite_2.Y - 4),
							new PointF(TCP_Gleis2_Anlage_Seite_2.X, TCP_Gleis2_Anlage_Seite_2.Y - 4));
						e.DrawLine(pStrang2SB, new PointF(TCP_Gleis1_Anlage_Seite_2.X, TCP_Gleis1_Anlage_Seite_2.Y + 4),
							new PointF(TCP_Gleis2_Anlage_Seite_2.X, TCP_Gleis2_Anlage_Seite_2.Y + 4));
					}

			pStrang1.EndCap = LineCap.Square;
			pStrang2.EndCap = LineCap.Square;

			//
			// Anlagenabschluss Gleis 1
			//
			if (RoadProtectionGleis1 == false)
			{
				// Farbe merken, ohne Gleisfreimeldung weiß gestrichelt darstellen
				var colTemp = pStrang1.Color;

				if (SupportGfmGleis1 == false)
				{
					pStrang1.Color = (Color)EstwColor.WhiteColor;
					pStrang1.DashStyle = DashStyle.Dash;
				}

				e.DrawLine(pStrang1, TCP_Gleis1_Anlage, TCP_Gleis1_Pruefung);

				e.DrawLine(pStrang1, TCP_Gleis2_Anlage, TCP_Gleis2_Pruefung);

				if (BueTypeGleis1 == BueType.UES ||
					BueTypeGleis1 == BueType.FUE ||
					BueTypeGleis1 == BueType.HP &&
					(UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1 || IsSelbstblockGleis1) &&
					(BueState == BueState.EinfahrtSchrankenGeschlossen ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.GefahrRaumFrei ||
					  Hilfsfreimeldung) &&
					 SchrankenTyp == SchrankenType.Vollschranken ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.EinfahrtSchrankenGeschlossen) && SchrankenTyp ==
						SchrankenType.Keine))
				{
					pStrang1.EndCap = LineCap.Flat;
					e.DrawLine(pStrang1, TCP_Gleis1_Anlage, TCP_Gleis1_Anlage_Listen);
					e.DrawLine(pStrang1, TCP_Gleis2_Anlage, TCP_Gleis2_Anlage_Listen);
				}

				pStrang1.DashStyle = DashStyle.Solid;
				pStrang1.Color = colTemp;
			}
			else
			{
				// Farbe merken, ohne Gleisfreimeldung weiß gestrichelt darstellen
				var colTemp = pStrang1.Color;

				if (SupportGfmGleis1 == false)
				{
					pStrang1.Color = (Color)EstwColor.WhiteColor;
					pStrang1.DashStyle = DashStyle.Dash;
				}

				e.DrawLine(pStrang1, new PointF(TCP_Gleis1_Anlage.X, TCP_Gleis1_Anlage.Y - 4),
					new PointF(TCP_Gleis1_Pruefung.X, TCP_Gleis1_Pruefung.Y - 4));
				e.DrawLine(pStrang1, new PointF(TCP_Gleis1_Anlage.X, TCP_Gleis1_Anlage.Y + 4),
					new PointF(TCP_Gleis1_Pruefung.X, TCP_Gleis1_Pruefung.Y + 4));

				e.DrawLine(pStrang1, new PointF(TCP_Gleis2_Anlage.X, TCP_Gleis2_Anlage.Y - 4),
					new PointF(TCP_Gleis2_Pruefung.X, TCP_Gleis2_Pruefung.Y - 4));
				e.DrawLine(pStrang1, new PointF(TCP_Gleis2_Anlage.X, TCP_Gleis2_Anlage.Y + 4),
					new PointF(TCP_Gleis2_Pruefung.X, TCP_Gleis2_Pruefung.Y + 4));

				if (BueTypeGleis1 == BueType.UES ||
					BueTypeGleis1 == BueType.FUE ||
					BueTypeGleis1 == BueType.HP &&
					(UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1 || IsSelbstblockGleis1) &&
					(BueState == BueState.EinfahrtSchrankenGeschlossen ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.GefahrRaumFrei ||
					  Hilfsfreimeldung) &&
					 SchrankenTyp == SchrankenType.Vollschranken ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.EinfahrtSchrankenGeschlossen) && SchrankenTyp ==
						SchrankenType.Keine))
				{
					pStrang1.EndCap = LineCap.Flat;
					e.DrawLine(pStrang1, new PointF(TCP_Gleis1_Anlage.X, TCP_Gleis1_Anlage.Y - 4),
						new PointF(TCP_Gleis1_Anlage_Listen.X, TCP_Gleis1_Anlage_Listen.Y - 4));
					e.DrawLine(pStrang1, new PointF(TCP_Gleis1_Anlage.X, TCP_Gleis1_Anlage.Y + 4),
						new PointF(TCP_Gleis1_Anlage_Listen.X, TCP_Gleis1_Anlage_Listen.Y + 4));

					e.DrawLine(pStrang1, new PointF(TCP_Gleis2_Anlage.X, TCP_Gleis2_Anlage.Y - 4),
						new PointF(TCP_Gleis2_Anlage_Listen.X, TCP_Gleis2_Anlage_Listen.Y - 4));
					e.DrawLine(pStrang1, new PointF(TCP_Gleis2_Anlage.X, TCP_Gleis2_Anlage.Y + 4),
						new PointF(TCP_Gleis2_Anlage_Listen.X, TCP_Gleis2_Anlage_Listen.Y + 4));
				}

				pStrang1.DashStyle = DashStyle.Solid;
				pStrang1.Color = colTemp;
			}

			//
			// Anlagenabschluss für Seite 2 (B-Seite)
			//
			if (RoadProtectionGleis2 == false)
			{
				// Farbe merken, ohne Gleisfreimeldung weiß gestrichelt darstellen
				var colTemp = pStrang2.Color;

				if (SupportGfmGleis2 == false)
				{
					pStrang2.Color = (Color)EstwColor.WhiteColor;
					pStrang2.DashStyle = DashStyle.Dash;
				}

				e.DrawLine(pStrang2, TCP_Gleis1_Anlage_Seite_2, TCP_Gleis1_Pruefung_Seite_2);
				e.DrawLine(pStrang2, TCP_Gleis2_Anlage_Seite_2, TCP_Gleis2_Pruefung_Seite_2);

				if (BueTypeGleis2 == BueType.UES ||
					BueTypeGleis2 == BueType.FUE ||
					BueTypeGleis2 == BueType.HP &&
					(UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2 || IsSelbstblockGleis2) &&
					(BueState == BueState.EinfahrtSchrankenGeschlossen ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.GefahrRaumFrei ||
					  Hilfsfreimeldung) &&
					 SchrankenTyp == SchrankenType.Vollschranken ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.EinfahrtSchrankenGeschlossen) && SchrankenTyp ==
						SchrankenType.Keine))
				{
					pStrang2.EndCap = LineCap.Flat;

					e.DrawLine(pStrang2, TCP_Gleis1_Anlage_Seite_2, TCP_Gleis1_Anlage_Listen_Seite_2);

					e.DrawLine(pStrang2, TCP_Gleis2_Anlage_Seite_2, TCP_Gleis2_Anlage_Listen_Seite_2);
				}

				pStrang2.DashStyle = DashStyle.Solid;
				pStrang2.Color = colTemp;
			}
			else
			{
				// Farbe merken, ohne Gleisfreimeldung weiß gestrichelt darstellen
				var colTemp = pStrang2.Color;

				if (SupportGfmGleis2 == false)
				{
					pStrang2.Color = (Color)EstwColor.WhiteColor;
					pStrang2.DashStyle = DashStyle.Dash;
				}

				e.DrawLine(pStrang2, new PointF(TCP_Gleis1_Anlage_Seite_2.X, TCP_Gleis1_Anlage_Seite_2.Y - 4),
					new PointF(TCP_Gleis1_Pruefung_Seite_2.X, TCP_Gleis1_Pruefung_Seite_2.Y - 4));
				e.DrawLine(pStrang2, new PointF(TCP_Gleis1_Anlage_Seite_2.X, TCP_Gleis1_Anlage_Seite_2.Y + 4),
					new PointF(TCP_Gleis1_Pruefung_Seite_2.X, TCP_Gleis1_Pruefung_Seite_2.Y + 4));

				e.DrawLine(pStrang2, new PointF(TCP_Gleis2_Anlage_Seite_2.X, TCP_Gleis2_Anlage_Seite_2.Y - 4),
					new PointF(TCP_Gleis2_Pruefung_Seite_2.X, TCP_Gleis2_Pruefung_Seite_2.Y - 4));
				e.DrawLine(pStrang2, new PointF(TCP_Gleis2_Anlage_Seite_2.X, TCP_Gleis2_Anlage_Seite_2.Y + 4),
					new PointF(TCP_Gleis2_Pruefung_Seite_2.X, TCP_Gleis2_Pruefung_Seite_2.Y + 4));

				if (BueTypeGleis2 == BueType.UES ||
					BueTypeGleis2 == BueType.FUE ||
					BueTypeGleis2 == BueType.HP &&
					(UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2 || IsSelbstblockGleis2) &&
					(BueState == BueState.EinfahrtSchrankenGeschlossen ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.GefahrRaumFrei ||
					  Hilfsfreimeldung) &&
					 SchrankenTyp == SchrankenType.Vollschranken ||
					 (BueState == BueState.Blinklicht ||
					  BueState == BueState.AusfahrtSchrankenGeschlossen ||
					  BueState == BueState.EinfahrtSchrankenGeschlossen) && SchrankenTyp ==
						SchrankenType.Keine))
				{
					pStrang2.EndCap = LineCap.Flat;
					e.DrawLine(pStrang2, new PointF(TCP_Gleis1_Anlage_Seite_2.X, TCP_Gleis1_Anlage_Seite_2.Y - 4),
						new PointF(TCP_Gleis1_Anlage_Listen_Seite_2.X, TCP_Gleis1_Anlage_Listen_Seite_2.Y - 4));
					e.DrawLine(pStrang2, new PointF(TCP_Gleis1_Anlage_Seite_2.X, TCP_Gleis1_Anlage_Seite_2.Y + 4),
						new PointF(TCP_Gleis1_Anlage_Listen_Seite_2.X, TCP_Gleis1_Anlage_Listen_Seite_2.Y + 4));

					e.DrawLine(pStrang2, new PointF(TCP_Gleis2_Anlage_Seite_2.X, TCP_Gleis2_Anlage_Seite_2.Y - 4),
						new PointF(TCP_Gleis2_Anlage_Listen_Seite_2.X, TCP_Gleis2_Anlage_Listen_Seite_2.Y - 4));
					e.DrawLine(pStrang2, new PointF(TCP_Gleis2_Anlage_Seite_2.X, TCP_Gleis2_Anlage_Seite_2.Y + 4),
						new PointF(TCP_Gleis2_Anlage_Listen_Seite_2.X, TCP_Gleis2_Anlage_Listen_Seite_2.Y + 4));
				}

				pStrang2.DashStyle = DashStyle.Solid;
				pStrang2.Color = colTemp;
			}

			//
			// Symbole Gleis 1 (Dreieck und Ruf)
			//

			var TCP_Symbole_Mastsignal_Oben_Dreieck = new PointF(-9, -24);
			var TCP_Symbole_Mastsignal_Oben_Ruf = new PointF(0, -24);
			var TCP_Symbole_Mastsignal_Unten_Dreieck = new PointF(-9, 24);
			var TCP_Symbole_Mastsignal_Unten_Ruf = new PointF(0, 24);
			var TCP_Symbole_Keilsignal_Oben_Dreieck = new PointF(-9, -6);
			var TCP_Symbole_Keilsignal_Oben_Ruf = new PointF(0, -17);
			var TCP_Symbole_Keilsignal_Oben_Ansatz = new PointF(0, -6);
			var TCP_Symbole_Keilsignal_Unten_Dreieck = new PointF(-9, 6);
			var TCP_Symbole_Keilsignal_Unten_Ruf = new PointF(0, 17);
			var TCP_Symbole_Keilsignal_Unten_Ansatz = new PointF(0, 6);
			var TCP_Symbole_Mastsignal_Neben_Oben_Ruf = new PointF(0, 36);
			var TCP_Symbole_Mastsignal_Neben_Unten_Ruf = new PointF(0, 84);
			var TCP_Symbole_Keilsignal_Neben_Oben_Ruf = new PointF(0, 43);
			var TCP_Symbole_Keilsignal_Neben_Oben_Ansatz = new PointF(0, 54);
			var TCP_Symbole_Keilsignal_Neben_Unten_Ruf = new PointF(0, 77);
			var TCP_Symbole_Keilsignal_Neben_Unten_Ansatz = new PointF(0, 66);

			//
			// Symbole Gleis 2 (Dreieck)
			//

			var TCP_Symbole_Mastsignal_Oben_Seite_2_Dreieck = new PointF(9, -24);
			var TCP_Symbole_Mastsignal_Unten_Seite_2_Dreieck = new PointF(9, 24);
			var TCP_Symbole_Keilsignal_Oben_Seite_2_Dreieck = new PointF(9, -6);
			var TCP_Symbole_Keilsignal_Unten_Seite_2_Dreieck = new PointF(9, 6);

			//
			// Symbole Seite 2 nach Neutraltechnik
			//

			var TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_1 = new PointF(-9, 24);
			var TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_2 = new PointF(-9, 54);
			var TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_3 = new PointF(-9, 84);
			var TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_4 = new PointF(-9, 66);
			var TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_1 = new PointF(9, 24);
			var TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_2 = new PointF(9, 54);
			var TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_3 = new PointF(9, 84);
			var TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_4 = new PointF(9, 66);

			if (!m_bSymbolBlinking || m_bBlinkState || m_bSymbolBlinking == false)
				if (BueTypeGleis1 == BueType.FUE ||
					BueTypeGleis1 == BueType.UES ||
					BueUeberwachung && BueTypeGleis1 == BueType.HP &&
					(AusschaltstörungGleis1 ||
					 (UsedByCompleteRailwayGleis1 || UsedByArrangeRailwayGleis1 || IsSelbstblockGleis1) &&
					 BueState != BueState.Aus))
				{
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Oben_Dreieck, TCP_Symbole_Mastsignal_Oben_Dreieck);
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Unten_Dreieck, TCP_Symbole_Mastsignal_Unten_Dreieck);
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Oben_Seite_2_Dreieck,
						TCP_Symbole_Mastsignal_Oben_Seite_2_Dreieck);
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Unten_Seite_2_Dreieck,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Dreieck);
				}
				else
				{
					e.DrawLine(pRahmen, TCP_Symbole_Mastsignal_Oben_Dreieck, TCP_Symbole_Mastsignal_Unten_Dreieck);
					e.DrawLine(pRahmen, TCP_Symbole_Mastsignal_Oben_Seite_2_Dreieck,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Dreieck);
				}

			if (!m_bSymbolBlinking || m_bBlinkState || m_bSymbolBlinking == false)
				if (BueTypeGleis2 == BueType.FUE ||
					BueTypeGleis2 == BueType.UES ||
					BueUeberwachung && BueTypeGleis2 == BueType.HP &&
					(AusschaltstörungGleis2 ||
					 (UsedByCompleteRailwayGleis2 || UsedByArrangeRailwayGleis2 || IsSelbstblockGleis2) &&
					 BueState != BueState.Aus))
				{
					e.DrawLine(pRahmen,
						TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_2,
						TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_1);
					e.DrawLine(pRahmen,
						TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_4,
						TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_3);
					e.DrawLine(pRahmen,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_2,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_1);
					e.DrawLine(pRahmen,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_4,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_3);
				}
				else
				{
					e.DrawLine(pRahmen,
						TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_1,
						TCP_Symbole_Mastsignal_Unten_Nach_Neutraltechnik_Linie_3);
					e.DrawLine(pRahmen,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_1,
						TCP_Symbole_Mastsignal_Unten_Seite_2_Nach_Neutraltechnik_Linie_3);
				}

			if (BueTypeGleis1 == BueType.HP)
			{
				if (BueUeberwachung)
				{
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Oben_Ansatz, TCP_Symbole_Keilsignal_Oben_Ruf);
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Unten_Ansatz, TCP_Symbole_Keilsignal_Unten_Ruf);
				}
				else
				{
					if (m_bSymbolBlinking == true && m_bBlinkState)
					{
						e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Oben_Ansatz, TCP_Symbole_Keilsignal_Oben_Ruf);
						e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Unten_Ansatz, TCP_Symbole_Keilsignal_Unten_Ruf);
					}
				}
			}

			if (BueTypeGleis2 == BueType.HP)
			{
				if (BueUeberwachung)
				{
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Neben_Oben_Ansatz,
						TCP_Symbole_Keilsignal_Neben_Oben_Ruf);
					e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Neben_Unten_Ansatz,
						TCP_Symbole_Keilsignal_Neben_Unten_Ruf);
				}
				else
				{
					if (m_bSymbolBlinking == true && m_bBlinkState)
					{
						e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Neben_Oben_Ansatz,
							TCP_Symbole_Keilsignal_Neben_Oben_Ruf);
						e.DrawLine(pRahmen, TCP_Symbole_Keilsignal_Neben_Unten_Ansatz,
							TCP_Symbole_Keilsignal_Neben_Unten_Ruf);
					}
				}
			}

			if (BueTypeGleis1 == BueType.HP &&
				BueTypeGleis2 == BueType.HP)
			{
				if (BueUeberwachung)
				{
					e.DrawLine(pRahmen,
						new PointF(TCP_Symbole_Keilsignal_Unten_Ruf.X, TCP_Symbole_Keilsignal_Unten_Ruf.Y + 6),
						new PointF(TCP_Symbole_Keilsignal_Neben_Oben_Ruf.X, TCP_Symbole_Keilsignal_Neben_Oben_Ruf.Y - 6));
				}
				else
				{
					if (m_bSymbolBlinking && m_bBlinkState)
					{
						e.DrawLine(pRahmen,
							new PointF(TCP_Symbole_Keilsignal_Unten_Ruf.X, TCP_Symbole_Keilsignal_Unten_Ruf.Y + 6),
							new PointF(TCP_Symbole_Keilsignal_Neben_Oben_Ruf.X, TCP_Symbole_Keilsignal_Neben_Oben_Ruf.Y - 6));
					}
				}
			}

			if (BueTypeGleis1 == BueType.UES ||
				BueTypeGleis1 == BueType.FUE)
			{
				if (BueUeberwachung == false) pSymbol.Color = (Color)EstwColor.RedColor;
				if (m_bSymbolBlinking && m_bBlinkState && BueUeberwachung == false ||
					BueUeberwachung == true)
				{
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 7),
						new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 13),
						new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 7),
						new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 7),
						new PointF(TCP_Symbole_Mastsignal_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Unten_Ruf.Y - 13));

					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 7),
						new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 13),
						new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 7),
						new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 7),
						new PointF(TCP_Symbole_Mastsignal_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Oben_Ruf.Y + 13));
				}
			}

			if (BueTypeGleis2 == BueType.UES ||
				BueTypeGleis2 == BueType.FUE)
			{
				if (BueUeberwachung == false) pSymbol.Color = (Color)EstwColor.RedColor;

				if (m_bSymbolBlinking && m_bBlinkState && BueUeberwachung == false ||
					BueUeberwachung == true)
				{
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 7),
						new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 13),
						new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 7),
						new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 7),
						new PointF(TCP_Symbole_Mastsignal_Neben_Unten_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Unten_Ruf.Y - 13));

					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y),
						new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 7),
						new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 7));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 13),
						new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 7),
						new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X - 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 13));
					e.DrawLine(pSymbol, new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 7),
						new PointF(TCP_Symbole_Mastsignal_Neben_Oben_Ruf.X + 3,
							TCP_Symbole_Mastsignal_Neben_Oben_Ruf.Y + 13));
				}
			}

			if (ShowBueTypesGleis1)
			{
				if (BueTypeGleis1 == BueType.HP)
				{
					if (BueType1Nach2 != BueType.HP)
					{
						PaintAdditionalInfos(e, BueType1Nach2, true, 0);
					}
					else
					{
						PaintAdditionalInfos(e, BueType2Nach1, false, 0);
					}
				}
				else
				{
					if (BueType1Nach2 != BueType.FUE)
					{
						PaintAdditionalInfos(e, BueType1Nach2, true, 0);
					}
					else
					{
						PaintAdditionalInfos(e, BueType2Nach1, false, 0);
					}
				}
			}

			if (ShowBueTypesGleis2)
			{
				if (BueTypeGleis2 == BueType.HP)
				{
					if (BueType3Nach4 != BueType.HP)
					{
						PaintAdditionalInfos(e, BueType3Nach4, true, 60);
					}
					else
					{
						PaintAdditionalInfos(e, BueType4Nach3, false, 60);
					}
				}
				else
				{
					if (BueType3Nach4 != BueType.FUE)
					{
						PaintAdditionalInfos(e, BueType3Nach4, true, 60);
					}
					else
					{
						PaintAdditionalInfos(e, BueType4Nach3, false, 60);
					}
				}
			}

			if (m_bTextBlinking || m_bSymbolBlinking)
			{
				if (m_BlinkEventHandler == null)
				{
					m_BlinkEventHandler = Bahnuebergang2Gleisig_EventBlink;
					EventBlink += m_BlinkEventHandler;
				}
			}
			else
			{
				if (m_BlinkEventHandler != null)
				{
					EventBlink -= m_BlinkEventHandler;
					m_BlinkEventHandler = null;
				}
			}
		}
	}
}
