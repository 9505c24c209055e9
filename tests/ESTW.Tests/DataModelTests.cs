/*
 * Tests how a track plan survives a round trip and how it checks itself. Read deserializes XML
 * into an ESTWRoot and also stores it in the static Form1.m_estwRoot. Write serializes it back.
 * AddWeiche and Link graft a switch onto the parsed plan. The IsValid, IsUniqueName,
 * IsUniqueStellbefehl, GetObjFRomId and Create...Id calls always run after a Read, so the static
 * field holds the same root the test holds. Every test reparses Plan, so edits made by one test
 * never reach another test's object graph.
 */
using System.IO;
using System.Xml.Serialization;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTWSpurplanEditor;
using Xunit;

namespace ESTW.Tests
{
    /// <summary>The track plan (ESTWRoot) as the editor reads and writes it, and the rules it checks.</summary>
    public class DataModelTests
    {
        /// <summary>
        /// A minimal plan with one DLL whose channel is IB1, one output port HW0001 on that
        /// channel, two buffer stops PB001 and PB002, and a track G001 whose two neighbour links
        /// point at them. Each link names its target through the REF element and names the side it
        /// joins through VerbindungMit.
        /// </summary>
        private const string Plan = @"<?xml version=""1.0"" encoding=""utf-8""?>
<ESTWRoot Name=""Musterbahnhof"" Kurzbezeichnung=""MBF"" Stellbefehl=""1"" GUID=""6f1c2b1e-1111-4a2b-9c3d-0123456789ab""
          ESTWSimulation=""true"" OberleitungExist=""true"" SupportSelbstStellbetrieb=""false"" SupportZuglenkung=""false"">
  <AllHWDLLs><HWDLL ID=""DLL001"" Name=""Intellibox"" Type=""HWIntellibox"">
      <Channels><Channel Name=""IB1"" PCChannel=""COM1"" IsTfzKommunikation=""false""/></Channels></HWDLL></AllHWDLLs>
  <AllHWPorts><HWPortGruppe ID=""HW0001"" Name=""Antrieb"" ChannelName=""IB1"" Type=""Ausgang"" Protokoll=""DCC"">
      <HWAusgang><Adresse>12</Adresse><Bit>0</Bit><Wertebereich>Impuls_Ausgaenge_2</Wertebereich>
        <StateMapping State=""Linkslage"">1</StateMapping></HWAusgang></HWPortGruppe></AllHWPorts>
  <AllPrellbockGruppen>
    <Prellbockgruppe ID=""PB001"" Name=""PB1"" Einbaurichtung=""Pos1"">
      <NextGruppe1 VerbindungMit=""CP1""><GleisgruppeREF>G001</GleisgruppeREF></NextGruppe1></Prellbockgruppe>
    <Prellbockgruppe ID=""PB002"" Name=""PB2"" Einbaurichtung=""Pos2"">
      <NextGruppe1 VerbindungMit=""CP2""><GleisgruppeREF>G001</GleisgruppeREF></NextGruppe1></Prellbockgruppe>
  </AllPrellbockGruppen>
  <AllGleisgruppen>
    <Gleisgruppe ID=""G001"" Name=""Gleis 1"" Stellbefehl=""11"" Einbaurichtung=""1nach2"">
      <Gleislaenge>100</Gleislaenge><KmhMaxGerade>40</KmhMaxGerade>
      <NextGruppe1 VerbindungMit=""CP1""><PrellbockREF>PB001</PrellbockREF></NextGruppe1>
      <NextGruppe2 VerbindungMit=""CP1""><PrellbockREF>PB002</PrellbockREF></NextGruppe2></Gleisgruppe>
  </AllGleisgruppen>
</ESTWRoot>";

        private static ESTWRoot Read(string xml)
        {
            // A fresh serializer is built on each call; a malformed document makes Deserialize
            // throw InvalidOperationException, which fails the test.
            ESTWRoot root = (ESTWRoot)new XmlSerializer(typeof(ESTWRoot)).Deserialize(new StringReader(xml));
            // The parameterless Create...Id calls below have no argument that reaches the plan, so
            // the root is published here; every later Read replaces it.
            Form1.m_estwRoot = root;
            return root;
        }

        private static string Write(ESTWRoot root)
        {
            StringWriter writer = new StringWriter();
            // StringWriter reports UTF-16, so the written declaration differs from Plan's utf-8
            // one; this is why the round trip compares two Write outputs rather than comparing
            // against Plan.
            new XmlSerializer(typeof(ESTWRoot)).Serialize(writer, root);
            return writer.ToString();
        }

        private static NextGruppeType Link(ItemChoiceType kind, string id, ConnectionPoint cp)
        {
            // ItemElementName chooses which REF element Item is written as, so kind and id must
            // agree, e.g. PrellbockREF with PB001 serializes as
            // <PrellbockREF>PB001</PrellbockREF>.
            return new NextGruppeType { ItemElementName = kind, Item = id, VerbindungMit = cp };
        }

        /// <summary>A switch W001 on port HW0001, its tip at PB001 and both legs at the track.</summary>
        private static ESTWRootWeichengruppe AddWeiche(ESTWRoot root)
        {
            // Only the switch's own three links are set; PB001 and G001 keep pointing at each
            // other, not at W001.
            ESTWRootWeichengruppe weiche = new ESTWRootWeichengruppe
            {
                ID = "W001", Name = "W1", Stellbefehl = "21", Type = ESTWRootWeichengruppeType.Weiche, HWPort = "HW0001",
                Gleislaenge = "30", KmhMaxGerade = "60", KmhMaxAbzweig = "40", MaxStellzeit = "5",
                NextGruppe1 = Link(ItemChoiceType.PrellbockREF, "PB001", ConnectionPoint.CP1),
                NextGruppe2 = Link(ItemChoiceType.GleisgruppeREF, "G001", ConnectionPoint.CP1),
                NextGruppe3 = Link(ItemChoiceType.GleisgruppeREF, "G001", ConnectionPoint.CP2),
            };
            // AllWeichengruppen is replaced outright, so a second call would drop the first
            // switch.
            root.AllWeichengruppen = new[] { weiche };
            return weiche;
        }

        [Fact]
        public void TrackPlan_ReadWrittenAndReadAgain_IsUnchanged()
        {
            ESTWRoot root = Read(Plan);
            AddWeiche(root);
            string first = Write(root);

            // Reading the written text also makes it the static root, the same as any Read.
            ESTWRoot again = Read(first);

            // Both sides come from Write, so any difference in layout from the fixture is ignored;
            // only a value lost or changed on the way through fails here.
            Assert.Equal(first, Write(again));
            Assert.Equal("6f1c2b1e-1111-4a2b-9c3d-0123456789ab", again.GUID);
            Assert.Equal("100", again.AllGleisgruppen[0].Gleislaenge);
            Assert.Equal(ConnectionPoint.CP2, again.AllPrellbockGruppen[1].NextGruppe1.VerbindungMit);
            // The port's Item is a choice between element types; IsType checks that HWAusgang came
            // back as that class and casts it for the StateMapping check.
            ESTWRootHWPortGruppeHWAusgang ausgang = Assert.IsType<ESTWRootHWPortGruppeHWAusgang>(again.AllHWPorts[0].Item);
            Assert.Equal(HwPortProtokoll.DCC, again.AllHWPorts[0].Protokoll);
            Assert.Equal("1", ausgang.StateMapping[0].Value);
            // NextGruppe3 exists only on the added switch, so this checks that the choice element
            // name survives and not just the id text.
            Assert.Equal(ItemChoiceType.GleisgruppeREF, again.AllWeichengruppen[0].NextGruppe3.ItemElementName);
            Assert.Equal(PCChannelType.COM1, again.AllHWDLLs[0].Channels[0].PCChannel);
        }

        [Fact]
        public void IsValid_Groups_AcceptTheirReferencesAndRejectAMissingOne()
        {
            ESTWRoot root = Read(Plan);
            ESTWRootGleisgruppe gleis = root.AllGleisgruppen[0];
            ESTWRootWeichengruppe weiche = AddWeiche(root);

            // With every reference resolvable, the root, the track, the switch and the port all
            // pass.
            Assert.True(root.IsValid(root));
            Assert.True(gleis.IsValid(root));
            Assert.True(weiche.IsValid(root));
            Assert.True(root.AllHWPorts[0].IsValid(root));

            // Each edit breaks one reference of a different kind: a buffer stop id, a track id and
            // a channel name that no HWDLL defines.
            gleis.NextGruppe2.Item = "PB999";
            weiche.NextGruppe3.Item = "G999";
            root.AllHWPorts[0].ChannelName = "IB9";

            Assert.False(gleis.IsValid(root));
            Assert.False(weiche.IsValid(root));
            Assert.False(root.AllHWPorts[0].IsValid(root));
        }

        [Fact]
        public void IsValid_Route_NeedsItsStartAndTargetGroups()
        {
            ESTWRoot root = Read(Plan);
            // The two route groups carry only IDs; Start and Ziel just need ids that resolve.
            root.AllFahrstrassengruppen = new[] { new ESTWRootFahrstrassengruppe { ID = "F001" }, new ESTWRootFahrstrassengruppe { ID = "F002" } };
            // The route's other fields are filled in (a track in Fahrweg, one Teilaufloesung,
            // Bereichsuebersicht, Lupenbilder, and a Durchrutschweg0 that RegelDurchrutschweg
            // names), so the Ziel change below is the only thing that can turn IsValid false.
            ESTWRootZugstrasse zugstrasse = new ESTWRootZugstrasse
            {
                ID = "Z0001", Name = "Z1", Stellbefehl = "11A.12B", Start = "F001", Ziel = "F002",
                Fahrweg = new object[] { new ESTWRootZugstrasseGleis { Value = "G001" } },
                Fahrwegaufloesung = new[] { new ESTWRootZugstrasseTeilaufloesung() },
                Bereichsuebersicht = "BB01", Lupenbilder = new[] { "LB01" }, RegelDurchrutschweg = "D0",
                AllDWege = new ESTWRootZugstrasseAllDWege { Durchrutschweg0 = new ESTWRootZugstrasseAllDWegeDurchrutschweg0() },
            };
            root.AllZugstrassen = new[] { zugstrasse };

            Assert.True(zugstrasse.IsValid(root));

            zugstrasse.Ziel = "F999";

            Assert.False(zugstrasse.IsValid(root));
        }

        [Fact]
        public void IsUniqueNameAndStellbefehl_CountAcrossGroupKinds()
        {
            ESTWRoot root = Read(Plan);
            ESTWRootWeichengruppe weiche = AddWeiche(root);

            // The switch itself carries W1 and 21, yet both calls return true, so a single
            // occurrence counts as unique.
            Assert.True(root.IsUniqueName("W1"));
            Assert.True(root.IsUniqueStellbefehl("21"));

            // Antrieb is the HW port's Name and 11 is G001's Stellbefehl, so each clash lies in
            // another group kind.
            weiche.Name = "Antrieb";
            weiche.Stellbefehl = "11";

            Assert.False(root.IsUniqueName("Antrieb"));
            Assert.False(root.IsUniqueStellbefehl("11"));
            // Once its name or Stellbefehl clashes, the switch's own IsValid fails as well.
            Assert.False(weiche.IsValid(root));

            // Two shunting routes that share a name show that the count covers the route lists
            // too.
            root.AllRangierstrassen = new[] { new ESTWRootRangierstrasse { Name = "R1" }, new ESTWRootRangierstrasse { Name = "R1" } };

            Assert.False(root.IsUniqueName("R1"));
        }

        [Fact]
        public void GetObjFRomId_ChoosesTheGroupListByIdPrefix()
        {
            ESTWRoot root = Read(Plan);
            AddWeiche(root);
            root.AllZNGruppen = new[] { new ESTWRootZNGruppe { ID = "ZN001" } };

            // The prefix picks the list and the whole id is then matched within it; G002 has the G
            // prefix but no entry, so the result is null and no exception is thrown.
            Assert.Same(root.AllGleisgruppen[0], root.GetObjFRomId("G001"));
            Assert.Same(root.AllPrellbockGruppen[1], root.GetObjFRomId("PB002"));
            Assert.Same(root.AllWeichengruppen[0], root.GetObjFRomId("W001"));
            Assert.Same(root.AllZNGruppen[0], root.GetObjFRomId("ZN001"));
            Assert.Null(root.GetObjFRomId("G002"));
        }

        [Fact]
        public void CreateId_GivesTheFirstFreeNumber()
        {
            ESTWRoot root = Read(Plan);
            // G001 and G003 exist, which leaves a gap at 2.
            root.AllGleisgruppen = new[] { root.AllGleisgruppen[0], new ESTWRootGleisgruppe { ID = "G003" } };
            AddWeiche(root);

            // CreateGleisgruppenId returns the id and also assigns it to the new group; it takes
            // the first free number, G002, not one past the highest, which would be G004.
            ESTWRootGleisgruppe gleis = new ESTWRootGleisgruppe();
            Assert.Equal("G002", gleis.CreateGleisgruppenId());
            Assert.Equal("G002", gleis.ID);
            // Only W001 exists, so the next is W002; the plan's HW0001 leads to HW0002; with no ZN
            // groups, numbering starts at ZN001. Padding differs by kind: three digits after G, W
            // and ZN, four after HW.
            Assert.Equal("W002", new ESTWRootWeichengruppe().CreateWeichenId());
            Assert.Equal("HW0002", new ESTWRootHWPortGruppe().CreateHwPortId());
            Assert.Equal("ZN001", new ESTWRootZNGruppe().CreateZugnummernId());

            // There is one Blockabschnitt with no Teilaufloesung entries; CreateId(null) sets ID
            // rather than returning it, starting at TA0001 with four digits.
            root.AllBlockabschnitte = new[] { new ESTWRootBlockabschnitt() };
            ESTWRootBlockabschnittTeilaufloesung aufloesung = new ESTWRootBlockabschnittTeilaufloesung();
            aufloesung.CreateId(null);
            Assert.Equal("TA0001", aufloesung.ID);
        }
    }
}
