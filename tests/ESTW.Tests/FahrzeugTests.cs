/*
 * Exercises the vehicle classes Triebfahrzeug and Wagen: their behaviour after a BinaryFormatter
 * round trip, light switching, direction forwarding, speed conversion, decoder functions, change
 * notification and Clone. Fake<T> stands in for the interfaces the vehicle talks to. Tests set
 * values or answers on it beforehand, then assert on the text entries in its Calls list. Lok
 * builds every locomotive from fixed constructor values plus an id. All vehicles share the Estw
 * guid, so it can be compared after a copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Serialization.Formatters.Binary;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using ESTW.Loksteuerung;
using Xunit;

namespace ESTW.Tests
{
    public class FahrzeugTests
    {
        /// <summary>The server-side counterpart of an interface (vehicle instance, decoder): keeps
        /// property values, answers methods from Answers (else the default) and logs every other call.</summary>
        private sealed class Fake<T> : RealProxy
        {
            /// <summary>
            /// Each entry has the form Name(args), with the arguments joined by commas through
            /// their ToString; for example SetFahrstufe(14, 28, true) is logged as
            /// "SetFahrstufe(14,28,True)".
            /// </summary>
            public readonly List<string> Calls = new List<string>();
            /// <summary>
            /// Keyed by method name alone, so overloads of one name share an answer; the function
            /// receives the call's InArgs and its return value becomes the call's result.
            /// </summary>
            public readonly Dictionary<string, Func<object[], object>> Answers = new Dictionary<string, Func<object[], object>>();
            /// <summary>
            /// Keyed by property name without its set_ or get_ prefix, so a value written through
            /// the setter is what the matching getter returns.
            /// </summary>
            private readonly Dictionary<string, object> m_properties = new Dictionary<string, object>();

            public Fake() : base(typeof(T)) { }

            /// <summary>
            /// Each call on this transparent proxy, properties included, arrives at Invoke below.
            /// </summary>
            public T Object => (T)GetTransparentProxy();

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                MethodInfo method = (MethodInfo)call.MethodBase;
                string name = method.Name;
                // Value-type results start as their boxed default (0, false, the first enum
                // value), so an unanswered int or bool member yields that default rather than
                // null; void and reference types give null.
                object result = method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                // Setters always store and are never logged; a getter answers only after its
                // property was set, otherwise it falls through to Answers or is logged as
                // "get_Name()".
                if (name.StartsWith("set_")) m_properties[name.Substring(4)] = call.InArgs[0];
                else if (name.StartsWith("get_") && m_properties.ContainsKey(name.Substring(4))) result = m_properties[name.Substring(4)];
                else if (Answers.ContainsKey(name)) result = Answers[name](call.InArgs);
                else Calls.Add(name + "(" + string.Join(",", call.InArgs) + ")");
                // Returns the result with no out arguments, reusing the call's context.
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        /// <summary>
        /// Minimal decoder function: Clone copies only Funktion and Funktionstaste, so the copy
        /// starts with no Fahrzeug and zero Zustand, DekoderAusgang and DekoderWert.
        /// </summary>
        private sealed class Taste : IDekoderFunktion
        {
            public Taste(DekoderFunktionsType funktion, int taste) { Funktion = funktion; Funktionstaste = taste; }
            public IFahrzeug Fahrzeug { get; set; }
            public int Zustand { get; set; }
            public int DekoderAusgang { get; set; }
            public DekoderFunktionsType Funktion { get; set; }
            public int DekoderWert { get; set; }
            public int Funktionstaste { get; set; }
            public string KeyId => Funktion + "/" + Funktionstaste;
            public object Clone() => new Taste(Funktion, Funktionstaste);
        }

        /// <summary>
        /// One guid for the whole test run, given to every vehicle built here so Estwguid can be
        /// checked against it.
        /// </summary>
        private static readonly Guid Estw = Guid.NewGuid();

        private static Triebfahrzeug Lok(string id)
        {
            return new Triebfahrzeug(id, "BR 218", 1640, 500, 0, default(EpocheType), "", "", SpurbreiteType.SpurH0, default(StandortType), false,
                1971, 0, "", 0, "", "", "", false, default(TfzType), true, 0, FahrzeugRichtungType.Kupplung1nach2, 0, false, 1, 0, Estw);
        }

        /// <summary>
        /// Copies a vehicle through a BinaryFormatter round trip, so the result is built by
        /// deserialization rather than by a constructor.
        /// </summary>
        private static T SerializedCopy<T>(T fahrzeug)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(stream, fahrzeug);
                // Rewinds the stream after writing; without it Deserialize would start reading at
                // the end of the data.
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        [Fact]
        public void DeserializedVehicle_ReadersWork()
        {
            Triebfahrzeug lok = SerializedCopy(Lok("TFZ1"));

            // These readers must give sensible values on the deserialized copy: two
            // Bremsstellungen, no sound for the default type and an empty sound list.
            Assert.Equal(Estw, lok.Estwguid);
            Assert.Equal(0, lok.BetriebsstundenSeitLetzterWartung);
            Assert.Equal(2, lok.Bremsstellungen.Length);
            Assert.Null(lok.GetSound(default(GeraeuschType)));
            Assert.Empty(lok.GetAlleGeraeusche());
        }

        [Fact]
        public void DeserializedVehicle_OwnMembersOfLokAndWagenWork()
        {
            Triebfahrzeug lok = SerializedCopy(Lok("TFZ1"));
            Wagen wagen = SerializedCopy(new Wagen("WGN1", "Bt", 2640, 500, 0, default(EpocheType), "", "", SpurbreiteType.SpurH0, default(StandortType), false,
                1980, 0, "", 0, "", "", "", false, false, default(WagenGattungType), 0, false, false, "", default(System.Drawing.Point),
                FahrzeugRichtungType.Kupplung1nach2, false, 0, Estw));

            // Setter and getter must also work on a deserialized Triebfahrzeug, and the Wagen's
            // own member must read its default.
            lok.SandBehaelterVolumen = 50;
            Assert.Equal(50, lok.SandBehaelterVolumen);
            Assert.Equal(0, lok.KraftstoffBehaelterIststand);
            Assert.Equal(default(LastwechselType), wagen.Lastwechsel);
        }

        [Fact]
        public void LichtUmschalten_FrontShowsHeadlightsRearTailLightsAndACoupledEndStaysDark()
        {
            Wagen steuerwagen = new Wagen("WGN1", "Bt", 2640, 500, 0, default(EpocheType), "", "", SpurbreiteType.SpurH0, default(StandortType), false,
                1980, 0, "", 0, "", "", "", false, false, default(WagenGattungType), 0, false, false, "", default(System.Drawing.Point),
                FahrzeugRichtungType.Kupplung1nach2, false, 0, Estw);
            // Four light objects with end 1 starting at Abblendlicht and end 2 at Zugschluss.
            steuerwagen.AddBeleuchtung(null, new Beleuchtung(), new Beleuchtung(), new Beleuchtung(), new Beleuchtung(), null, null, null, null,
                LichtZustandType.Abblendlicht, LichtZustandType.Zugschluss, 0);

            // Driving in direction 2 swaps the ends: end 2 gets the headlights and end 1 the tail
            // lights.
            steuerwagen.LichtUmschalten(FahrtRichtung.FahrtRichtung2);
            Assert.Equal(new[] { LichtZustandType.Zugschluss, LichtZustandType.Abblendlicht }, new[] { steuerwagen.BeleuchtungZustand1, steuerwagen.BeleuchtungZustand2 });

            // Connects coupling 2, so end 2 is coupled to another vehicle.
            steuerwagen.AddKupplungsdaten(2, KupplungZustandType.Verbunden, "", "", "", 0, 0, default(KupplungBezeichnungType), 0, "", ZughakenType.Schraubenkupplung_450kN);
            steuerwagen.LichtUmschalten(FahrtRichtung.FahrtRichtungNeutral);
            // In neutral end 1 is back to headlights, while the coupled end 2 goes dark instead of
            // showing tail lights.
            Assert.Equal(new[] { LichtZustandType.Abblendlicht, LichtZustandType.Aus }, new[] { steuerwagen.BeleuchtungZustand1, steuerwagen.BeleuchtungZustand2 });
        }

        [Fact]
        public void UpdateBeleuchtung_WithoutATrain_LeavesTheLightsUnchanged()
        {
            Triebfahrzeug lok = Lok("TFZ1");
            // End 1 starts with Zugschluss and end 2 with Abblendlicht; the lok belongs to no
            // TfzGruppe.
            lok.AddBeleuchtung(null, null, null, new Beleuchtung(), new Beleuchtung(), null, null, null, null, LichtZustandType.Zugschluss, LichtZustandType.Abblendlicht, 0);
            lok.Instanz = new Fake<ITriebfahrzeugInstanz>().Object;

            lok.UpdateBeleuchtung();

            // Without a train, UpdateBeleuchtung must keep both states exactly as they were set.
            Assert.Equal(new[] { LichtZustandType.Zugschluss, LichtZustandType.Abblendlicht }, new[] { lok.BeleuchtungZustand1, lok.BeleuchtungZustand2 });
        }

        [Fact]
        public void SetAktFahrtrichtung_ReachesTheDecoderMirroredWhenTheLocoRunsTurnedInTheTrain()
        {
            Triebfahrzeug lok = Lok("TFZ1");
            Fake<ITriebfahrzeugInstanz> instanz = new Fake<ITriebfahrzeugInstanz>();
            lok.Instanz = instanz.Object;
            // A train with one locomotive at its head, first standing in coupling order 1 to 2.
            TfzGruppe zug = new TfzGruppe("Z1", Estw, "P1", 1, FahrtRichtung.FahrtRichtung1, "K1", 0, BewegungsUeberwachungsType.Automatik,
                "", default(Zuggattung), FahrprofilType.Zugbetrieb_Real, default(StandortType), 1);
            zug.AddTfzAmZuganfang("TFZ1", Estw, "P1", 1, FahrzeugRichtungType.Kupplung1nach2);

            // The loco stands as the train does, so FahrtRichtung2 reaches the instance unchanged.
            lok.SetAktFahrtrichtung(FahrtRichtung.FahrtRichtung2, zug);
            // Turns the loco within the train, so from now on its directions are mirrored.
            zug.SetFahrzeugRichtung("TFZ1", FahrzeugRichtungType.Kupplung2nach1);
            lok.SetAktFahrtrichtung(FahrtRichtung.FahrtRichtung1HalbeGeschwindigkeit, zug);
            // Setting the same direction again must not notify the instance a second time, as the
            // assertion expects exactly two calls.
            lok.SetAktFahrtrichtung(FahrtRichtung.FahrtRichtung1HalbeGeschwindigkeit, zug);

            Assert.Equal(new[] { "FahrtrichtungChanged(FahrtRichtung2)", "FahrtrichtungChanged(FahrtRichtung2HalbeGeschwindigkeit)" },
                instanz.Calls.Where(c => c.StartsWith("Fahrtrichtung")));
            // The vehicle keeps the train's unmirrored direction; only the value sent to the
            // instance is mirrored.
            Assert.Equal(FahrtRichtung.FahrtRichtung1HalbeGeschwindigkeit, lok.AktFahrtrichtung);
        }

        [Fact]
        public void SetVIst_ASpeedStepIsStoredAsKmhOfTheDecoderScaleAndSentOnAsStep()
        {
            Triebfahrzeug lok = Lok("TFZ1");
            Fake<IFahrzeugDekoder> dekoder = new Fake<IFahrzeugDekoder>();
            // Stored in the fake's properties, so the vehicle reads 28 speed steps from this
            // decoder.
            dekoder.Object.MaxFahrstufen = 28;
            lok.AddAntriebsdekoder(3, dekoder.Object, null, null);
            Fake<ITriebfahrzeugInstanz> instanz = new Fake<ITriebfahrzeugInstanz>();
            // Converts a step to km/h as step * 140 / maxSteps; for step 14 of 28 that is 14 * 140
            // / 28 = 70.
            instanz.Answers["CalculateVIstFromFahrstufe"] = args => (int)args[0] * 140.0 / (int)args[1];
            lok.Instanz = instanz.Object;

            // Step 14 is stored as 70 km/h through the answer above, then passed on to the
            // instance as a step.
            lok.SetVIst(14, GeschwindigkeitEinheit.GeschwindigkeitStufe);

            Assert.Equal(70.0, lok.GetVIst(GeschwindigkeitEinheit.Kmh));
            Assert.Contains("SetFahrstufe(14,28,True)", instanz.Calls);
            Assert.Contains("VIstChanged(14,GeschwindigkeitStufe)", instanz.Calls);
            // Both scale times must come out equal, and the returned value must match to six
            // decimal places.
            Assert.Equal(87 / 1.3, lok.GetMassStabZeit(out double min, out double max), 6);
            Assert.Equal(min, max);
        }

        [Fact]
        public void DecoderFunctions_OnePerFunctionAndTailLampKeysFollowTheLighting()
        {
            Triebfahrzeug lok = Lok("TFZ1");
            // Two functions of the same type Rauch on keys 4 and 5: only one per type is kept, and
            // the later one replaces the earlier.
            lok.AddDekoderFunktion(new Taste(DekoderFunktionsType.Rauch, 4));
            lok.AddDekoderFunktion(new Taste(DekoderFunktionsType.Rauch, 5));
            Assert.Single(lok.GetAlleDekoderFunktionen());
            Assert.Null(lok.GetDekoderFunktion(4));
            // An added function is pointed at the vehicle that holds it.
            Assert.Same(lok, lok.GetDekoderFunktion(5).Fahrzeug);

            Fake<ITriebfahrzeugInstanz> instanz = new Fake<ITriebfahrzeugInstanz>();
            lok.Instanz = instanz.Object;
            // Starts with only bit 6 set (value 64), the key of the Zugschluss2 function added
            // below.
            instanz.Object.FtWerte = 1 << 6;
            lok.AddAntriebsDekoderFunktion(new Taste(DekoderFunktionsType.Zugschluss1, 3));
            lok.AddAntriebsDekoderFunktion(new Taste(DekoderFunktionsType.Zugschluss2, 6));
            // End 1 shows Zugschluss and end 2 Abblendlicht.
            lok.AddBeleuchtung(null, null, null, null, null, null, null, null, null, LichtZustandType.Zugschluss, LichtZustandType.Abblendlicht, 0);

            Assert.True(lok.ZugschlussFunktionExist);
            lok.SetzeZuschlussFunktionFtWerte();
            // Only the tail-lamp key of the lit end stays on: bit 6 is cleared and bit 3 set, so
            // FtWerte becomes 8.
            Assert.Equal(1 << 3, instanz.Object.FtWerte);
        }

        [Fact]
        public void NotifyChangedOnlyOnRealChangesAndCloneRepointsItsPartsAndKeepsTheCount()
        {
            Triebfahrzeug lok = Lok("TFZ1");
            lok.AddKupplungsdaten(1, KupplungZustandType.NichtVerbunden, "", "", "", 3, 1, default(KupplungBezeichnungType), 0, "", ZughakenType.Schraubenkupplung_450kN);
            lok.AddDekoderFunktion(new Taste(DekoderFunktionsType.Rauch, 4));
            List<IFahrzeug> changed = new List<IFahrzeug>();
            // Records the vehicle reported by each notification.
            lok.NotifyChanged += e => changed.Add(e.Fahrzeug);

            lok.Maxkmh = 120;
            lok.Maxkmh = 120;
            lok.SetStandort(StandortType.Vitrine);
            // Three writes, one of which repeats the same value, must give exactly two
            // notifications.
            Assert.Equal(new IFahrzeug[] { lok, lok }, changed);

            // The clone must carry the same change number and values as the original.
            Triebfahrzeug clone = (Triebfahrzeug)lok.Clone();
            Assert.Equal(lok.AenderungsNr(), clone.AenderungsNr());
            Assert.Equal(120, clone.Maxkmh);
            Assert.NotSame(lok.Kupplung1, clone.Kupplung1);
            // The coupling is a new object, pointed at the clone and not at the original.
            Assert.Same(clone, clone.Kupplung1.Fahrzeug);
            Assert.Same(clone, clone.GetDekoderFunktion(4).Fahrzeug);
            // The clone's decoder function points at the clone, while the original's function
            // still points at the original.
            Assert.Same(lok, lok.GetDekoderFunktion(4).Fahrzeug);
        }
    }
}
