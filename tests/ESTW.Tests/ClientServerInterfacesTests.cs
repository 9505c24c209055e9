/*
 * Holds two xUnit tests of shared client and server types: the command-line undo of
 * EstwGuiStateProvider, and the separate storage of each BsaValues field. The nested Monitorbild
 * gives the provider an IEstwMonitorbild whose members do nothing and return zero, false or the
 * default value.
 */
using System;
using System.Windows.Forms;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.ClientServerInterfaces.FahrzeugSteuerung;
using ESTW.Stellwerk;
using Xunit;

namespace ESTW.Tests
{
    public class ClientServerInterfacesTests
    {
        /// <summary>The client monitor window the state provider asks for its index.</summary>
        private sealed class Monitorbild : IEstwMonitorbild
        {
            public int MonitorbildIndex => 0;
            public bool IsTopLevelWindow() => false;
            public void LupeEingabefeld_AktualizeKFGrey(object o, EventArgs empty) { }
            public void ZugPositionSuchen(UpdateZugPositionSuchenDelegate del, Zuggattung[] zuggattungen, StandortType[] standorte, string[] stellwerke,
                EpocheType[] epochen, ZugType[] zugtypen, StellwerksucheType stwsuche, string zugNr, ZugNummernSucheType zugNrSuche,
                string tfzBezeichnung, string wagenBezeichnung) { }
            public void StopZugPositionSuche() { }
            public void AlleStellwerkeSuchen(UpdateStellwerkeSuchenDelegate updateStellwerkeSuchenDelegate) { }
            public MonitorBildType MonitorBildType => default(MonitorBildType);
            public void CmdSetzen(string kommando) { }
        }

        [Fact]
        public void CommandLine_TypedInput_IsRolledBackStepByStep()
        {
            using (TextBox cmdTextBox = new TextBox())
            {
                EstwGuiStateProvider provider = new EstwGuiStateProvider { CmdTextBox = cmdTextBox, Monitorbild = new Monitorbild() };

                // Each assignment sets a whole new line rather than appending a piece. The
                // provider must keep every earlier line so that RemoveLastInput can step back
                // through them.
                provider.InputLine = "12";
                provider.InputLine = "12-34";
                provider.InputLine = "12-34.56";
                // CmdLine is static, so the current line is also visible without the instance.
                Assert.Equal("12-34.56", EstwGuiStateProvider.CmdLine);

                // Each RemoveLastInput call returns the line it drops, here "12-34.56", and
                // InputLine falls back to the line before. After the third call no line is left,
                // and both InputLine and CmdLine are empty.
                Assert.Equal("12-34.56", provider.RemoveLastInput());
                Assert.Equal("12-34", provider.InputLine);
                Assert.Equal("12-34", provider.RemoveLastInput());
                Assert.Equal("12", provider.InputLine);
                Assert.Equal("12", provider.RemoveLastInput());
                Assert.Equal("", provider.InputLine);
                Assert.Equal("", EstwGuiStateProvider.CmdLine);
            }
        }

        [Fact]
        public void BsaValues_EachFieldReadsBackItsOwnState()
        {
            BsaValues bsa = new BsaValues();
            // A new BsaValues reads Undefined before any field is set.
            Assert.Equal(BsaState.Undefined, bsa.Eg);

            // The fourteen fields get differing states, so two fields sharing storage would show
            // as a mismatch. Zl is written twice and must read its last value, Aus, not
            // BlinktOrange.
            bsa.Ta = BsaState.Ein;
            bsa.Zl = BsaState.BlinktOrange;
            bsa.Ev = BsaState.Aus;
            bsa.Sb = BsaState.Blinkt;
            bsa.Ls = BsaState.EinOrange;
            bsa.Sn = BsaState.Ein;
            bsa.Gn = BsaState.Blinkt;
            bsa.Ds = BsaState.EinOrange;
            bsa.Bue = BsaState.BlinktOrange;
            bsa.Ss = BsaState.Aus;
            bsa.Ws = BsaState.Blinkt;
            bsa.Wl = BsaState.Ein;
            bsa.Sf = BsaState.BlinktOrange;
            bsa.Eg = BsaState.EinOrange;
            bsa.Zl = BsaState.Aus;

            Assert.Equal(
                new[] { BsaState.Ein, BsaState.Aus, BsaState.Aus, BsaState.Blinkt, BsaState.EinOrange, BsaState.Ein, BsaState.Blinkt,
                    BsaState.EinOrange, BsaState.BlinktOrange, BsaState.Aus, BsaState.Blinkt, BsaState.Ein, BsaState.BlinktOrange, BsaState.EinOrange },
                new[] { bsa.Ta, bsa.Zl, bsa.Ev, bsa.Sb, bsa.Ls, bsa.Sn, bsa.Gn, bsa.Ds, bsa.Bue, bsa.Ss, bsa.Ws, bsa.Wl, bsa.Sf, bsa.Eg });
        }
    }
}
