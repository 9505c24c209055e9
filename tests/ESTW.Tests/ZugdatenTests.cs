/*
 * Tests of the train data classes: the mixed group TfzWagenGruppe, the pure groups TfzGruppe and
 * WagenGruppe, and the static AZugdaten helpers for coupler strength and starting load. They check
 * vehicle order, which end still accepts locos or wagons, the five-loco limit, the change counter
 * AenderungsNr, cloning and removal.
 */
using System;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using Xunit;

namespace ESTW.Tests
{
    public class ZugdatenTests
    {
        /// <summary>
        /// A single ESTW id is shared by every vehicle and group in these tests.
        /// </summary>
        private static readonly Guid Estw = Guid.NewGuid();

        private static TfzWagenGruppe Zug()
        {
            // The group starts without vehicles and with AenderungsNr 0, located on the layout and
            // ready to run.
            return new TfzWagenGruppe("Z1", Estw, "P1", 1, FahrtRichtung.FahrtRichtung1, "K1", 0, BewegungsUeberwachungsType.Automatik,
                BremsprobeZustandType.NichtErfolgreich, true, false, "", "4711", default(Zuggattung), FahrprofilType.Zugbetrieb_Real,
                StandortType.Auf_der_Anlage_fahrbereit, 1);
        }

        [Fact]
        public void TfzWagenGruppe_ComposesLocoAndWagonsInOrderAndClonesThePositions()
        {
            TfzWagenGruppe zug = Zug();
            zug.AddWagen("WGN1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2, true);
            zug.AddWagen("WGN2", Estw, "P1", 1, FahrzeugRichtungType.Kupplung2nach1, true);
            // A loco added at the front comes before the wagons already coupled.
            zug.AddTfzAmZuganfang("TFZ1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2);

            Assert.Equal(new[] { "TFZ1", "WGN1", "WGN2" }, zug.GetAllFahrzeugIds());
            Assert.Equal(new[] { "WGN1", "WGN2" }, zug.GetAllWagenIds());
            Assert.Equal(new[] { "TFZ1" }, zug.GetAllTfzIdsRichtung1());
            Assert.Equal(new[] { FahrzeugRichtungType.Kupplung1nach2, FahrzeugRichtungType.Kupplung2nach1 }, zug.GetAllFahrzeugRichtungen(false, true));
            // Once a loco is at the front, no wagon may be added there, while the back stays open.
            Assert.False(zug.IsAddWagenVorneErlaubt());
            Assert.True(zug.IsAddWagenHintenErlaubt());
            // Each of the three additions raises the change counter by one.
            Assert.Equal(3UL, zug.AenderungsNr);

            // The clone keeps its own vehicle directions, so changing WGN1 in the original leaves
            // the copy untouched.
            ITfzWagenGruppe copy = (ITfzWagenGruppe)zug.Clone();
            zug.SetFahrzeugRichtung("WGN1", FahrzeugRichtungType.Kupplung2nach1);
            Assert.Equal(FahrzeugRichtungType.Kupplung1nach2, copy.GetFahrzeugRichtung("WGN1"));
            // RemoveFahrzeug returns null on success and something non-null for an id that is not
            // in the group.
            Assert.Null(zug.RemoveFahrzeug("WGN2"));
            Assert.NotNull(zug.RemoveFahrzeug("WGN9"));
            Assert.Equal(3, copy.FahrzeugCount());
        }

        [Fact]
        public void TfzWagenGruppe_LocoCoupledAtTheBackClosesTheBackToWagonsAndFiveLocosAreTheLimit()
        {
            TfzWagenGruppe zug = Zug();
            zug.AddWagen("WGN1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2, true);
            zug.AddTfzAmZugende("TFZ1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung2nach1, true);

            Assert.Equal(new[] { "TFZ1" }, zug.GetAllTfzIdsRichtung2());
            Assert.False(zug.IsAddWagenHintenErlaubt());
            // An id already in the group is rejected, and the vehicle count stays at 2.
            Assert.Throws<ArgumentException>(() => zug.AddTfzAmZugende("WGN1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2, true));
            Assert.Equal(2, zug.FahrzeugCount());

            // TFZ2 to TFZ5 join TFZ1, making five locos. After that, neither end accepts another.
            for (int i = 2; i <= 5; i++)
            {
                Assert.True(zug.IsAddTfzHintenErlaubt());
                zug.AddTfzAmZugende("TFZ" + i, Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2, true);
            }
            Assert.False(zug.IsAddTfzHintenErlaubt());
            Assert.False(zug.IsAddTfzVorneErlaubt());
        }

        [Fact]
        public void LocoGroupTakesNoWagonsAndWagonGroupNoLocos()
        {
            TfzGruppe tfzGruppe = new TfzGruppe("Z2", Estw, "P1", 1, FahrtRichtung.FahrtRichtung1, "K1", 0, BewegungsUeberwachungsType.Automatik,
                "", default(Zuggattung), FahrprofilType.Rangierbetrieb_Real, default(StandortType), 1);
            WagenGruppe wagenGruppe = new WagenGruppe("Z3", Estw, "P1", 1, FahrtRichtung.FahrtRichtung1, "K1", 0, "", default(Zuggattung),
                FahrprofilType.Rangierbetrieb_Real, default(StandortType), 1);

            Assert.Throws<NotSupportedException>(() => tfzGruppe.AddWagen("WGN1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2));
            Assert.Throws<NotSupportedException>(() => wagenGruppe.AddTfzAmZugende("TFZ1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2));
            wagenGruppe.AddWagen("WGN1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2);
            wagenGruppe.AddWagen("WGN2", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2);
            // With this overload, each new wagon ends up before the earlier ones, unlike the order
            // seen in the mixed group.
            Assert.Equal(new[] { "WGN2", "WGN1" }, wagenGruppe.GetAllWagenIds());
        }

        [Fact]
        public void StandortChangesCountExceptBetweenReadyAndRunningOnTheLayout()
        {
            TfzWagenGruppe zug = Zug();
            // Going from ready on the layout to running on the layout does not raise the counter.
            zug.SetStandort(StandortType.Faehrt_auf_der_Anlage);
            Assert.Equal(0UL, zug.AenderungsNr);

            // Moving to the display case counts as one change and takes the group off the layout.
            zug.SetStandort(StandortType.Vitrine);
            Assert.Equal(1UL, zug.AenderungsNr);
            Assert.False(zug.IsAufAnlage);
        }

        [Fact]
        public void CouplerStrengthAndStartingLoad()
        {
            Assert.Equal(450, AZugdaten.GetKupplung_kn(ZughakenType.Schraubenkupplung_450kN));
            Assert.Equal(1000, AZugdaten.GetKupplung_kn(ZughakenType.ScharfenbergTyp10_1000kN));
            Assert.Equal(2500, AZugdaten.GetKupplung_kn(ZughakenType.SA3_Kupplung_2500kN));
            // An enum value with no coupler type behind it yields 0.
            Assert.Equal(0, AZugdaten.GetKupplung_kn((ZughakenType)99));

            // The default case serves as the reference. A passenger train and a slope of 10 each
            // lower it, and a second argument of 0 gives 0.
            Assert.InRange(AZugdaten.Anfahrgrenzmasse(300, 100000), 2588000, 2589999);
            Assert.True(AZugdaten.Anfahrgrenzmasse(300, 100000, isPersonenzug: true) < AZugdaten.Anfahrgrenzmasse(300, 100000));
            Assert.True(AZugdaten.Anfahrgrenzmasse(300, 100000, laengsneigung: 10) < AZugdaten.Anfahrgrenzmasse(300, 100000));
            Assert.Equal(0, AZugdaten.Anfahrgrenzmasse(300, 0));
        }
    }
}
