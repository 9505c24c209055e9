/*
 * Picks the Spurplangruppen icon and mounting directions for a track element and maps each of its
 * links to the side picture box it belongs to. ActualizeSpurplanIcon asks GetSpurplanIcon for the
 * offered directions and the icon name prefix, and fills the caller's per-direction bitmap list.
 * For the edited element it also fills a per-direction side-box list through GetAnschluesse. It
 * then draws the picture for the current direction. For the edited element it shows that
 * direction's sides and writes the ConnectionObj fields and the connection-point buttons of the
 * view.
 */
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces.ESTWStellwerk;

namespace ESTWSpurplanEditor
{
    public partial class SpurGruppenAnsicht : UserControl
    {
        /// <summary>
        /// Draws obj into pictureBox with its Spurplangruppen icon "&lt;Typ&gt;98_48_&lt;n&gt;" for the
        /// mounting direction einbaurichtung, and fills allowedIcons with one bitmap per direction
        /// the element offers (the n-th direction has the n-th icon).
        /// allowedPictureboxes is null for a neighbour: then only its picture is drawn. For the
        /// element being edited it is filled with the side boxes each direction connects to, and
        /// for the current direction those boxes are shown, each linked neighbour is set as
        /// ConnectionObj of its side and the connection-point button beside it names the point
        /// of the neighbour the link meets. The side of each link is the one whose DragDrop handler
        /// writes that NextGruppe for this type and direction.
        /// A direction the element does not offer draws nothing; domainUpDown then starts at the
        /// first one offered.
        /// </summary>
        private void ActualizeSpurplanIcon(ref SortedList allowedIcons, ref SortedList allowedPictureboxes, ref PictureBox pictureBox, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung, IIconSelection obj)
        {
            // The direction order returned here fixes the icon numbers: index i normally loads
            // icon i + 1.
            string strIcon;
            ESTWRootPrellbockgruppeEinbaurichtung[] richtungen = GetSpurplanIcon(obj, out strIcon);
            // An element with no picture leaves the picture box and both lists untouched, so the
            // previous background stays, because the dispose below is never reached.
            if (richtungen == null)
            {
                return;
            }
            // Entries are keyed by direction and overwritten in place, never cleared. A list
            // passed in again keeps directions added by earlier calls.
            if (allowedIcons == null)
            {
                allowedIcons = new SortedList();
            }
            for (int i = 0; i < richtungen.Length; i++)
            {
                // The direction-change group has one icon for both of its directions.
                int nIcon = (strIcon == "RichtungswechselGruppe") ? 1 : i + 1;
                // For example, a Weiche at index 2 (Item3rechtsunten) loads "Weiche98_48_3", and a
                // Drehscheibe at Pos48 loads "Drehscheibe98_48_48". Every name built here must
                // exist in Spurplangruppen, because a missing one makes GetObject return null and
                // the next line then throws.
                Icon icon = (Icon)Spurplangruppen.ResourceManager.GetObject(strIcon + "98_48_" + nIcon, Spurplangruppen.Culture);
                allowedIcons[richtungen[i]] = icon.ToBitmap();
                if (allowedPictureboxes != null)
                {
                    // Only the boxes are kept for each direction. The links themselves are read
                    // again further down, for the current direction only.
                    List<KeyValuePair<PictureBox, INextGruppe>> seiten = GetAnschluesse(obj, richtungen[i]);
                    PictureBox[] boxen = new PictureBox[seiten.Count];
                    for (int n = 0; n < seiten.Count; n++)
                    {
                        boxen[n] = seiten[n].Key;
                    }
                    allowedPictureboxes[richtungen[i]] = boxen;
                }
            }

            // The old background is disposed before it is replaced because each picture set below
            // is a separate clone owned by the box. If the direction is not offered, the box is
            // left empty.
            if (pictureBox.BackgroundImage != null)
            {
                pictureBox.BackgroundImage.Dispose();
                pictureBox.BackgroundImage = null;
            }
            // The SortedList indexer returns null for a missing key rather than throwing, which is
            // how an unoffered direction ends up with no picture.
            Bitmap bild = (Bitmap)allowedIcons[einbaurichtung];
            if (bild == null)
            {
                return;
            }
            // Cloning gives the box its own bitmap, so the dispose above never destroys a bitmap
            // still held in allowedIcons.
            pictureBox.BackgroundImage = (Image)bild.Clone();

            if (allowedPictureboxes == null)
            {
                return;
            }
            // Boxes are only ever made visible here. This method never hides the boxes of other
            // directions.
            foreach (KeyValuePair<PictureBox, INextGruppe> seite in GetAnschluesse(obj, einbaurichtung))
            {
                seite.Key.Visible = true;
                INextGruppe link = seite.Value;
                // An interlocking boundary (ESTWwechsel) has no neighbour, only its point.
                if ((link == null) || (string.IsNullOrEmpty(link.Item) && (link.ItemElementName != ItemChoiceType.ESTWwechsel)))
                {
                    continue;
                }
                // An interlocking boundary has an empty Item and therefore gets a null neighbour.
                // The as-cast also yields null for an object that does not implement
                // IIconSelection.
                IIconSelection nachbar = string.IsNullOrEmpty(link.Item) ? null : Form1.m_estwRoot.GetObjFRomId(link.Item) as IIconSelection;
                // Sides are matched by reference. The six left and right boxes also set their
                // connection-point button from VerbindungMit; the top and bottom boxes have no
                // button.
                if (seite.Key == pictureBoxLinks)
                {
                    ConnectionObjLinks = nachbar;
                    SetConnectionPoint(buttonCPLinks, link.VerbindungMit);
                }
                else if (seite.Key == pictureBoxLinksOben)
                {
                    ConnectionObjLinksOben = nachbar;
                    SetConnectionPoint(buttonCPLinksOben, link.VerbindungMit);
                }
                else if (seite.Key == pictureBoxLinksUnten)
                {
                    ConnectionObjLinksUnten = nachbar;
                    SetConnectionPoint(buttonCPLinksUnten, link.VerbindungMit);
                }
                else if (seite.Key == pictureBoxRechts)
                {
                    ConnectionObjRechts = nachbar;
                    SetConnectionPoint(buttonCPRechts, link.VerbindungMit);
                }
                else if (seite.Key == pictureBoxRechtsOben)
                {
                    ConnectionObjRechtsOben = nachbar;
                    SetConnectionPoint(buttonCPRechtsOben, link.VerbindungMit);
                }
                else if (seite.Key == pictureBoxRechtsUnten)
                {
                    ConnectionObjRechtsUnten = nachbar;
                    SetConnectionPoint(buttonCPRechtsUnten, link.VerbindungMit);
                }
                else if (seite.Key == pictureBoxOben)
                {
                    ConnectionObjOben = nachbar;
                }
                else
                {
                    // GetAnschluesse only returns the eight named side boxes, so this branch is
                    // reached only for pictureBoxUnten.
                    ConnectionObjUnten = nachbar;
                }
            }
        }

        /// <summary>
        /// Returns the mounting directions obj can be shown in, in the order of its icons, and the
        /// icon name without "98_48_n". Null for an element the view has no picture for.
        /// </summary>
        private static ESTWRootPrellbockgruppeEinbaurichtung[] GetSpurplanIcon(IIconSelection obj, out string strIcon)
        {
            // A new array is made on each call, so arrays returned from different calls are never
            // the same object.
            ESTWRootPrellbockgruppeEinbaurichtung[] richtungen12 = { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1 };
            strIcon = null;
            if (obj is ESTWRootWeichengruppe weiche)
            {
                switch (weiche.Type)
                {
                    case ESTWRootWeichengruppeType.Weiche:
                        strIcon = "Weiche";
                        // In this order Item3linksoben gets icon 1 and Item3linksunten gets icon
                        // 4.
                        return new[] { ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben, ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben, ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten, ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten };
                    case ESTWRootWeichengruppeType.Kreuzung:
                    case ESTWRootWeichengruppeType.Kreuzungsweiche:
                        // The enum name itself is the prefix here, so the resource names must
                        // match Kreuzung and Kreuzungsweiche exactly.
                        strIcon = weiche.Type.ToString();
                        return new[] { ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben, ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten };
                    case ESTWRootWeichengruppeType.Dreiwegeweiche:
                        strIcon = "DreiwegeWeiche";
                        return richtungen12;
                    case ESTWRootWeichengruppeType.Gleissperre:
                        strIcon = "Gleissperre";
                        return richtungen12;
                    default:
                        // Schiebebuehne Pos1 to Pos12, Drehscheibe Pos1 to Pos48.
                        strIcon = weiche.Type.ToString();
                        // Any other switch type, not only Schiebebuehne, gets 12 positions here.
                        ESTWRootPrellbockgruppeEinbaurichtung[] pos = new ESTWRootPrellbockgruppeEinbaurichtung[(weiche.Type == ESTWRootWeichengruppeType.Drehscheibe) ? 48 : 12];
                        for (int i = 0; i < pos.Length; i++)
                        {
                            // This relies on Pos1 to Pos48 being consecutive enum values: i = 11
                            // gives Pos12 and therefore icon 12.
                            pos[i] = ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + i;
                        }
                        return pos;
                }
            }
            if (obj is ESTWRootGleisgruppe)
            {
                strIcon = "Gleis";
                return new[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 };
            }
            if (obj is ESTWRootGleiskontakt)
            {
                strIcon = "Gleiskontakt";
                return new[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2 };
            }
            if (obj is ESTWRootRichtungswechselgruppe)
            {
                strIcon = "RichtungswechselGruppe";
                return richtungen12;
            }
            if (obj is ESTWRootPrellbockgruppe)
            {
                strIcon = "Prellbock";
                // Item1rechts gets icon 1 and Item1links gets icon 2.
                return new[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1rechts, ESTWRootPrellbockgruppeEinbaurichtung.Item1links };
            }
            if (obj is ESTWRootBahnuebergangsgruppe)
            {
                // Item3nach4 is the second track, drawn below the first.
                strIcon = "BahnuebergangsGruppe";
                return new[] { ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2, ESTWRootPrellbockgruppeEinbaurichtung.Item2nach1, ESTWRootPrellbockgruppeEinbaurichtung.Item3nach4 };
            }
            if (obj is ESTWRootFahrstrassengruppe fahrstrasse)
            {
                switch (fahrstrasse.Type)
                {
                    case ESTWRootFahrstrassengruppeType.Zugstrasse: strIcon = "ZugstrassenGruppe"; break;
                    case ESTWRootFahrstrassengruppeType.Rangierstrasse: strIcon = "RangierstrassenGruppe"; break;
                    case ESTWRootFahrstrassengruppeType.Fahrstrasse_Deckungssignal: strIcon = "FahrstrDeckungssignal"; break;
                    case ESTWRootFahrstrassengruppeType.Fahrstrasse_Elok_Schutz: strIcon = "FahrstrElokSchutz"; break;
                    case ESTWRootFahrstrassengruppeType.Fahrstrasse_Mittelweichenstart: strIcon = "FahrstrMittelweichenStartGruppe"; break;
                    case ESTWRootFahrstrassengruppeType.Fahrstrasse_DWeg: strIcon = "DWegGruppe"; break;
                    // Every route type not listed above falls to this icon.
                    default: strIcon = "StwUebergangsGruppe"; break;
                }
                return richtungen12;
            }
            if (obj is ESTWRootStreckengruppe strecke)
            {
                strIcon = (strecke.Type == ESTWRootStreckengruppeType.Strecke_ZBZugstrassengruppe) ? "ZentralblockGruppe" : "SelbstblockGruppe";
                return richtungen12;
            }
            if (obj is ESTWRootRelaisBlockgruppe relaisblock)
            {
                strIcon = (relaisblock.Type == ESTWRootRelaisBlockgruppeType.RelaisblockEndfeld) ? "RelaisblockGruppeEnde" : "RelaisblockGruppeAnfang";
                return richtungen12;
            }
            if (obj is ESTWRootSchaltmittel schaltmittel)
            {
                strIcon = (schaltmittel.Type == ESTWRootSchaltmittelType.Umschalter) ? "UmschalterSchaltmittel" : "ImpulsausgabeSchaltmittel";
                return richtungen12;
            }
            if (obj is ESTWRootSignalgruppe signal)
            {
                // Same order as IconIndexCreator3232.CreateIndexFromSignalId: the types above the
                // block flags keep their own icon.
                switch (signal.Type)
                {
                    case ESTWRootSignalgruppeType.Hauptsignal: strIcon = "Hauptsignal"; break;
                    case ESTWRootSignalgruppeType.Hauptsperrsignal: strIcon = "Hauptsperrsignal"; break;
                    case ESTWRootSignalgruppeType.HLSignal: strIcon = "HLsignal"; break;
                    case ESTWRootSignalgruppeType.HLVorsignal: strIcon = "HLVorsignal"; break;
                    case ESTWRootSignalgruppeType.Lichtsperrsignal: strIcon = "Gleissperrsignal"; break;
                    case ESTWRootSignalgruppeType.KSsignal: strIcon = "KSSignal"; break;
                    case ESTWRootSignalgruppeType.KSVorsignal: strIcon = "KSVorsignal"; break;
                    case ESTWRootSignalgruppeType.Vorsignal_alleinstehend: strIcon = "VorsignalAlleinstehend"; break;
                    case ESTWRootSignalgruppeType.Vorsignal_am_Mast: strIcon = "VorsignalAmMast"; break;
                }
                if (strIcon == null)
                {
                    // A Hauptsignal flagged as a Selbstblocksignal therefore keeps "Hauptsignal",
                    // while a Wartezeichen flagged as a Zentralblocksignal becomes
                    // "ZentralblockSignal".
                    if (signal.IsSelbstblocksignal)
                    {
                        strIcon = "SelbstblockSignal";
                    }
                    else if (signal.IsZentralblocksignal)
                    {
                        strIcon = "ZentralblockSignal";
                    }
                    else
                    {
                        switch (signal.Type)
                        {
                            case ESTWRootSignalgruppeType.Abdruecksignal: strIcon = "Abdruecksignal"; break;
                            case ESTWRootSignalgruppeType.Abfahrauftragsanzeiger: strIcon = "Abfahrtsanzeiger"; break;
                            case ESTWRootSignalgruppeType.Ersatzsignal: strIcon = "Ersatzsignal"; break;
                            case ESTWRootSignalgruppeType.GeschwindigkeitsHauptanzeiger: strIcon = "GeschwindigkeitsHauptanzeiger"; break;
                            case ESTWRootSignalgruppeType.GeschwindigkeitsVoranzeiger: strIcon = "GeschwindigkeitsVoranzeiger"; break;
                            case ESTWRootSignalgruppeType.Gleiswechselanzeiger: strIcon = "Gleiswechselanzeiger"; break;
                            case ESTWRootSignalgruppeType.Vorsichtsignal: strIcon = "Vorsichtsignal"; break;
                            case ESTWRootSignalgruppeType.Wartezeichen: strIcon = "Wartezeichen"; break;
                            case ESTWRootSignalgruppeType.Zugdeckungssignal: strIcon = "Zugdeckungssignal"; break;
                            case ESTWRootSignalgruppeType.Zusatzlicht_VS_Wiederholer: strIcon = "VorsignalZusatzlicht"; break;
                            case ESTWRootSignalgruppeType.BUEUeberwachungssignal: strIcon = "BUESignal"; break;
                            case ESTWRootSignalgruppeType.Richtungsanzeiger: strIcon = "Richtungsanzeiger"; break;
                            // Every remaining type, including any not named above, gets this icon.
                            default: strIcon = "RichtungsVoranzeiger"; break;
                        }
                    }
                }
                return richtungen12;
            }
            // Returning null here makes ActualizeSpurplanIcon return at once, without drawing
            // anything.
            return null;
        }

        /// <summary>
        /// The side boxes obj connects to in direction einbaurichtung, each with the link held for
        /// that side. It is the reverse of the DragDrop handlers: a drop on a box writes the link
        /// listed here for it. A signal group shows its next signal above (2 nach 1) or below
        /// (1 nach 2); a level crossing shows its second track, itself in Item3nach4, below.
        /// </summary>
        private List<KeyValuePair<PictureBox, INextGruppe>> GetAnschluesse(IIconSelection obj, ESTWRootPrellbockgruppeEinbaurichtung einbaurichtung)
        {
            List<KeyValuePair<PictureBox, INextGruppe>> seiten = new List<KeyValuePair<PictureBox, INextGruppe>>();
            // Only Item1nach2 counts as forward, so 2nach1, every Item3 direction and both
            // crossing directions all give false.
            bool b1nach2 = (einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1nach2);
            INextGruppe ng1 = null;
            INextGruppe ng2 = null;
            if (obj is ESTWRootWeichengruppe w)
            {
                // Slot 0 is a placeholder, so ng[k] is NextGruppek for k from 1 to 48.
                INextGruppe[] ng = { null, w.NextGruppe1, w.NextGruppe2, w.NextGruppe3, w.NextGruppe4, w.NextGruppe5, w.NextGruppe6, w.NextGruppe7, w.NextGruppe8,
                    w.NextGruppe9, w.NextGruppe10, w.NextGruppe11, w.NextGruppe12, w.NextGruppe13, w.NextGruppe14, w.NextGruppe15, w.NextGruppe16,
                    w.NextGruppe17, w.NextGruppe18, w.NextGruppe19, w.NextGruppe20, w.NextGruppe21, w.NextGruppe22, w.NextGruppe23, w.NextGruppe24,
                    w.NextGruppe25, w.NextGruppe26, w.NextGruppe27, w.NextGruppe28, w.NextGruppe29, w.NextGruppe30, w.NextGruppe31, w.NextGruppe32,
                    w.NextGruppe33, w.NextGruppe34, w.NextGruppe35, w.NextGruppe36, w.NextGruppe37, w.NextGruppe38, w.NextGruppe39, w.NextGruppe40,
                    w.NextGruppe41, w.NextGruppe42, w.NextGruppe43, w.NextGruppe44, w.NextGruppe45, w.NextGruppe46, w.NextGruppe47, w.NextGruppe48 };
                // For example, Pos3 gives 3. The value is only used by the Schiebebuehne and
                // Drehscheibe branches below.
                int nPos = einbaurichtung - ESTWRootPrellbockgruppeEinbaurichtung.Pos1 + 1;
                if (w.Type == ESTWRootWeichengruppeType.Schiebebuehne)
                {
                    // Position n uses NextGruppe(2n-1) on the left and NextGruppe(2n) on the
                    // right. For example, Pos3 uses NextGruppe5 and NextGruppe6, and Pos12 uses
                    // NextGruppe23 and NextGruppe24.
                    seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinks, ng[2 * nPos - 1]));
                    seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechts, ng[2 * nPos]));
                }
                else if (w.Type == ESTWRootWeichengruppeType.Drehscheibe)
                {
                    // Position n uses NextGruppe n alone: Pos1 to Pos24 go on the left and Pos25
                    // to Pos48 on the right, so Pos30 puts NextGruppe30 on the right.
                    seiten.Add(new KeyValuePair<PictureBox, INextGruppe>((nPos <= 24) ? pictureBoxLinks : pictureBoxRechts, ng[nPos]));
                }
                if ((w.Type == ESTWRootWeichengruppeType.Schiebebuehne) || (w.Type == ESTWRootWeichengruppeType.Drehscheibe))
                {
                    // Both carriage links sit at the bottom for both types. The early return skips
                    // the CP1 placement below.
                    seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinksUnten, w.NextGruppeSchlitten1));
                    seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechtsUnten, w.NextGruppeSchlitten2));
                    return seiten;
                }
                // CP1 is on the left for these directions and on the right for the others.
                bool bCP1Links = b1nach2 || (einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben) ||
                    (einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten) || (einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben);
                // Item3linksoben gives false here, so NextGruppe1 is on the right, NextGruppe2 on
                // the left, and NextGruppe3 goes top-left via the switch.
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(bCP1Links ? pictureBoxLinks : pictureBoxRechts, ng[1]));
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(bCP1Links ? pictureBoxRechts : pictureBoxLinks, ng[2]));
                switch (einbaurichtung)
                {
                    case ESTWRootPrellbockgruppeEinbaurichtung.Item3linksoben:
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinksOben, ng[3]));
                        break;
                    case ESTWRootPrellbockgruppeEinbaurichtung.Item3linksunten:
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinksUnten, ng[3]));
                        break;
                    case ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsoben:
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechtsOben, ng[3]));
                        break;
                    case ESTWRootPrellbockgruppeEinbaurichtung.Item3rechtsunten:
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechtsUnten, ng[3]));
                        break;
                    case ESTWRootPrellbockgruppeEinbaurichtung.linksobenrechtsunten:
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinksOben, ng[3]));
                        // Each crossing direction adds links 3 and 4 on the opposite ends of its
                        // second diagonal.
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechtsUnten, ng[4]));
                        break;
                    case ESTWRootPrellbockgruppeEinbaurichtung.linksuntenrechtsoben:
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechtsOben, ng[3]));
                        seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinksUnten, ng[4]));
                        break;
                    // Dreiwegeweiche and Gleissperre arrive here with 1nach2 or 2nach1. A
                    // Gleissperre keeps only its two links.
                    default:
                        if (w.Type == ESTWRootWeichengruppeType.Dreiwegeweiche)
                        {
                            // The branches lie on the side away from CP1, the drawing of 2 nach 1
                            // being that of 1 nach 2 turned half round.
                            seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(b1nach2 ? pictureBoxRechtsOben : pictureBoxLinksUnten, ng[3]));
                            seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(b1nach2 ? pictureBoxRechtsUnten : pictureBoxLinksOben, ng[4]));
                        }
                        break;
                }
                return seiten;
            }
            if (obj is ESTWRootSignalgruppe signal)
            {
                NextGruppeType naechstesSignal = null;
                // Only a SignalGruppeREF is used. It is wrapped in a new NextGruppeType carrying
                // the referenced id so that it fits INextGruppe. Any other case gives a null link,
                // so the box is shown but no neighbour is set.
                if ((signal.NextSignalGruppe != null) && (signal.NextSignalGruppe.ItemElementName == ItemChoiceType1.SignalGruppeREF))
                {
                    naechstesSignal = new NextGruppeType();
                    naechstesSignal.Item = (string)signal.NextSignalGruppe.Item;
                }
                // 1nach2 puts the next signal below. Every other direction, including 2nach1, puts
                // it above.
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(b1nach2 ? pictureBoxUnten : pictureBoxOben, naechstesSignal));
                return seiten;
            }
            if (obj is ESTWRootPrellbockgruppe prellbock)
            {
                // Item1links connects on the left, and any other direction connects on the right.
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>((einbaurichtung == ESTWRootPrellbockgruppeEinbaurichtung.Item1links) ? pictureBoxLinks : pictureBoxRechts, prellbock.NextGruppe1));
                return seiten;
            }
            if (obj is ESTWRootBahnuebergangsgruppe bue)
            {
                NextGruppeType gleis2 = new NextGruppeType();
                // The second track is a link to the element's own ID, so the bottom box shows the
                // level crossing itself as its neighbour. All five sides are returned whatever the
                // direction.
                gleis2.Item = bue.ID;
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinks, bue.NextGruppe1));
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechts, bue.NextGruppe2));
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinksUnten, bue.NextGruppe3));
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechtsUnten, bue.NextGruppe4));
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxUnten, gleis2));
                return seiten;
            }
            if (obj is ESTWRootGleisgruppe gleis)
            {
                // Track and track contact links stay left and right whatever the direction.
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinks, gleis.NextGruppe1));
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechts, gleis.NextGruppe2));
                return seiten;
            }
            if (obj is ESTWRootGleiskontakt kontakt)
            {
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinks, kontakt.NextGruppe1));
                seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechts, kontakt.NextGruppe2));
                return seiten;
            }
            if (obj is ESTWRootRichtungswechselgruppe rw)
            {
                // The shown connector swaps the two sides, as in the DragDrop handlers.
                b1nach2 = (b1nach2 == rw.IsShowConnector1);
                ng1 = rw.NextGruppe1;
                ng2 = rw.NextGruppe2;
            }
            else if (obj is ESTWRootFahrstrassengruppe fs)
            {
                ng1 = fs.NextGruppe1;
                ng2 = fs.NextGruppe2;
            }
            else if (obj is ESTWRootStreckengruppe st)
            {
                ng1 = st.NextGruppe1;
                ng2 = st.NextGruppe2;
            }
            else if (obj is ESTWRootRelaisBlockgruppe rb)
            {
                ng1 = rb.NextGruppe1;
                ng2 = rb.NextGruppe2;
            }
            else if (obj is ESTWRootSchaltmittel sm)
            {
                ng1 = sm.NextGruppe1;
                ng2 = sm.NextGruppe2;
            }
            // Forward puts NextGruppe1 on the left and NextGruppe2 on the right; otherwise the two
            // are swapped.
            seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxLinks, b1nach2 ? ng1 : ng2));
            seiten.Add(new KeyValuePair<PictureBox, INextGruppe>(pictureBoxRechts, b1nach2 ? ng2 : ng1));
            return seiten;
        }
    }
}
