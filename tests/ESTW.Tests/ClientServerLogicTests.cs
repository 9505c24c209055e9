/*
 * Tests the server's stores and several small message types. MonitorDisplayContainer is checked
 * for how a client first receives the picture, gets later changes in batches of seven and is
 * refilled after lagging. The view and ESTW-selection containers are checked for lookup,
 * ownership, viewer limits, replacement and cloning. The helpers Block and Drain build block
 * attributes and read a client's queue until a call returns an empty batch.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ESTW.ClientServerInterfaces;
using ESTW.ClientServerInterfaces.ESTWServer;
using ESTW.ClientServerInterfaces.ESTWStellwerk;
using ESTW.Stellwerk;
using Xunit;

namespace ESTW.Tests
{
    public class ClientServerLogicTests
    {
        /// <summary>
        /// Every attribute belongs to ESTW "E1". The tests tell attributes apart by Stellbefehl and
        /// detect updates through BlockSound.
        /// </summary>
        private static BlockAttribute Block(string stellbefehl, bool sound)
        {
            BlockAttribute attribute = new BlockAttribute { BlockSound = sound };
            attribute.SetId("E1", stellbefehl, typeof(BlockAttribute));
            return attribute;
        }

        /// <summary>
        /// Collects batches until an empty one comes back. A client's first call returns nothing,
        /// so callers make one call before Drain.
        /// </summary>
        private static IObjektAttribut[] Drain(MonitorDisplayContainer container, Guid client)
        {
            List<IObjektAttribut> all = new List<IObjektAttribut>();
            for (IObjektAttribut[] batch = container.GetObjectAttributes(client); batch.Length > 0; batch = container.GetObjectAttributes(client))
            {
                all.AddRange(batch);
            }
            return all.ToArray();
        }

        // --- MonitorDisplayContainer: the server's store of one monitor picture ---

        [Fact]
        public void MonitorDisplayContainer_NewClientGetsThePictureThenEachChangeInBatchesOfSeven()
        {
            MonitorDisplayContainer container = new MonitorDisplayContainer(null);
            for (int i = 0; i < 9; i++)
            {
                container.AddObjektAttribut(Block("W" + i, false));
            }
            Guid client = Guid.NewGuid();

            // The first call for an unknown client returns nothing, even though nine attributes
            // are stored.
            Assert.Empty(container.GetObjectAttributes(client));
            // One change to W3 leaves ten entries for the client: 7 in the first batch and 3 in
            // the second. The nine picture attributes come first, and the W3 change is last at
            // rest[2] with BlockSound true.
            container.AktualisiereObjektAttribut(Block("W3", true));
            Assert.Equal(7, container.GetObjectAttributes(client).Length);
            IObjektAttribut[] rest = container.GetObjectAttributes(client);
            Assert.Equal(3, rest.Length);
            Assert.True(((IBlockAttribute)rest[2]).BlockSound);
            Assert.Empty(container.GetObjectAttributes(client));

            Guid later = Guid.NewGuid();
            container.GetObjectAttributes(later);
            // A client registered after the change gets the current picture, in which W3 already
            // has BlockSound true.
            IObjektAttribut w3 = Drain(container, later).Single(a => a.Stellbefehl == "W3");
            Assert.True(((IBlockAttribute)w3).BlockSound);
        }

        [Fact]
        public void MonitorDisplayContainer_FahrwegProvidersOfOneStellbefehlAreMergedWithoutDoubles()
        {
            MonitorDisplayContainer container = new MonitorDisplayContainer(null);
            FahrwegProvider first = new FahrwegProvider { Stellbefehl = "F1", DWege = new[] { "D1" } };

            // An existing Stellbefehl returns the first provider and merges into it. DWege becomes
            // D1, D2 with no second D1, and UWege takes U1. F2 gets its own entry, in the order
            // added.
            Assert.Same(first, container.AddFahrwegDataprovider(first));
            Assert.Same(first, container.AddFahrwegDataprovider(new FahrwegProvider { Stellbefehl = "F1", DWege = new[] { "D1", "D2" }, UWege = new[] { "U1" } }));
            container.AddFahrwegDataprovider(new FahrwegProvider { Stellbefehl = "F2" });

            Assert.Equal(new[] { "D1", "D2" }, first.DWege);
            Assert.Equal(new[] { "U1" }, first.UWege);
            Assert.Equal(new[] { "F1", "F2" }, container.FahrwegDataprovider.Select(p => p.Stellbefehl));
        }

        [Fact]
        public void MonitorDisplayContainer_LaggingClientQueueIsRefilledWithTheCurrentPicture()
        {
            MonitorDisplayContainer container = new MonitorDisplayContainer(null);
            container.AddObjektAttribut(Block("W1", false));
            container.AddObjektAttribut(Block("W2", false));
            Guid client = Guid.NewGuid();
            container.GetObjectAttributes(client);

            // 2 queued + 4999 changes reach the limit 4999 + 2 attributes; the next change refills.
            for (int i = 0; i < 5000; i++)
            {
                // The last loop pass is i = 4999, which is odd, so W1 ends with BlockSound true,
                // and the refill must carry that last state.
                container.AktualisiereObjektAttribut(Block("W1", i % 2 == 1));
            }

            // After the refill the queue holds the whole picture once, so Single would throw on a
            // second W1.
            IObjektAttribut[] picture = Drain(container, client);
            Assert.Equal(new[] { "W1", "W2" }, picture.Select(a => a.Stellbefehl).OrderBy(s => s));
            Assert.True(((IBlockAttribute)picture.Single(a => a.Stellbefehl == "W1")).BlockSound);
        }

        [Fact]
        public void MonitorDisplayContainer_ChangeOfAnUnregisteredAttributeIsRefused()
        {
            MonitorDisplayContainer container = new MonitorDisplayContainer(null);
            container.AddObjektAttribut(Block("W1", false));

            // W2 was never added with AddObjektAttribut, so its update is refused with
            // NotImplementedException.
            Assert.Throws<NotImplementedException>(() => container.AktualisiereObjektAttribut(Block("W2", true)));
        }

        // --- Views, their users and the ESTW selection list ---

        private static CommunicationDisplay View(Guid estw1, Guid estw3)
        {
            return new CommunicationDisplay("1", "Kommunikation", "KA1", estw1, new List<Guid> { Guid.Empty, estw3 }, 800, 600, estw1, null);
        }

        [Fact]
        public void EstwMonitorViewContainer_FindsViewsByStellbefehlEstwAndTypeAndCopiesThem()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid();
            CommunicationDisplay view = View(a, b);
            EstwMonitorViewContainer views = new EstwMonitorViewContainer();
            views.AddEstwMonitorView(view, false, a);

            Assert.Equal(new[] { a, b }, view.Estws);
            // Lookup through a finds the view, but lookup through b returns null even though b is
            // in Estws.
            Assert.Same(view, views.GetEstwMonitorView(Guid.Empty, a, "KA1", MonitorBildType.Kommunikationsanzeige));
            Assert.Null(views.GetEstwMonitorView(Guid.Empty, b, "KA1", MonitorBildType.Kommunikationsanzeige));

            // GetMultipleEstwPerView accepts b and puts the first ESTW in Estw1 and the others in
            // Estws. The unknown KA2 gives EstwNotExist.
            MultipleEstwPerViewMessage estws = new MultipleEstwPerViewMessage();
            Assert.Equal(FailureReason.Success, views.GetMultipleEstwPerView(estws, b, "KA1", MonitorBildType.Kommunikationsanzeige));
            Assert.Equal(a, estws.Estw1);
            Assert.Equal(new[] { b }, estws.Estws);
            Assert.Equal(FailureReason.EstwNotExist, views.GetMultipleEstwPerView(estws, b, "KA2", MonitorBildType.Kommunikationsanzeige));

            // The clone is a distinct, equal object whose MonitorBildContainer is null, while the
            // original's is not.
            IEstwMonitorBild copy = ((IEstwMonitorViewContainer)views.Clone()).GetEstwMonitorView(0);
            Assert.NotSame(view, copy);
            Assert.Equal(view, copy);
            Assert.NotNull(view.MonitorBildContainer);
            Assert.Null(((CommunicationDisplay)copy).MonitorBildContainer);
        }

        [Fact]
        public void EstwMonitorViewContainer_ATakenViewIsRefusedToAnotherUserAndToASixthViewer()
        {
            Guid a = Guid.NewGuid(), b = Guid.NewGuid(), owner = Guid.NewGuid(), other = Guid.NewGuid();
            CommunicationDisplay view = View(a, b);
            EstwMonitorViewContainer views = new EstwMonitorViewContainer();
            views.AddEstwMonitorView(view, false, a);
            MonitorBildType type = MonitorBildType.Kommunikationsanzeige;

            Assert.Equal(FailureReason.Success, views.UseEstwMonitorView(owner, Guid.NewGuid(), b, "KA1", type, true, "Fdl"));
            Assert.Equal(FailureReason.MonitorbildUsedByOtherUser, views.UseEstwMonitorView(other, Guid.NewGuid(), a, "KA1", type, true, "Zweiter"));
            Assert.Equal(FailureReason.EstwNotExist, views.UseEstwMonitorView(other, Guid.NewGuid(), a, "KA9", type, true, "Zweiter"));
            Assert.Equal(owner, view.UserId);
            Assert.Equal(new[] { owner }, views.GetAllExistingUserId());

            // Non-exclusive requests admit five viewers, Zuschauer0 to Zuschauer4. The sixth is
            // refused, and Nickname5 keeps "Zuschauer4".
            for (int i = 0; i < 5; i++)
            {
                Assert.Equal(FailureReason.Success, views.UseEstwMonitorView(other, Guid.NewGuid(), a, "KA1", type, false, "Zuschauer" + i));
            }
            Assert.Equal(FailureReason.MonitorbildUsedByOtherUser, views.UseEstwMonitorView(other, Guid.NewGuid(), a, "KA1", type, false, "Zuschauer5"));
            Assert.Equal("Zuschauer4", view.Nickname5);
        }

        [Fact]
        public void EstwSelectStateContainer_KeepsOneEntryPerEstwAndAHiddenEstwOnlyForItsUsers()
        {
            Guid nord = Guid.NewGuid(), sued = Guid.NewGuid(), user = Guid.NewGuid();
            EstwSelectStateContainer list = new EstwSelectStateContainer();
            list.AddEstw(new EstwSelection("Nord", user, "fdl", "srv", nord, "N", "N1", false, null), false);
            list.AddEstw(new EstwSelection("Süd", user, "fdl", "srv", sued, "S", "S1", true, new[] { user }), false);
            long before = list.Timestamp;
            // Adding Nord again under the same Guid replaces its entry and raises Timestamp; it
            // does not add a third entry.
            list.AddEstw(new EstwSelection("Nord neu", user, "fdl", "srv", nord, "N", "N1", false, null), false);

            Assert.True(list.Timestamp > before);
            Assert.Equal(2, list.GetCount());
            // The replaced entry now sits at index 1, behind Süd at index 0. The indexes are
            // zero-based, since index 1 fails once only one entry is left.
            Assert.Equal("Nord neu", list.GetEstw(1).Name);
            Assert.True(list.GetEstw(sued).IsAllowed(user));
            Assert.False(list.GetEstw(sued).IsAllowed(Guid.NewGuid()));

            // Removing Nord from the list leaves it in the clone.
            IEstwSelectStateContainer copy = (IEstwSelectStateContainer)list.Clone();
            list.RemoveEstw(nord);
            Assert.False(list.DoesEstwExist(nord));
            Assert.True(copy.DoesEstwExist(nord));
            Assert.Throws<ArgumentOutOfRangeException>(() => list.GetEstw(1));
        }

        // --- Smaller pieces ---

        [Fact]
        public void AllEstwColorDefinitions_NameAndColourLeadToEachOther()
        {
            // Names and colours map both ways. WhiteColor is named TextColor, a colour outside the
            // table is named by EstwColor's ToString, and an unknown name gives default(Color).
            Assert.Equal("ArrangeRailway", AllEstwColorDefinitions.GetName(EstwColor.ArrangeRailway));
            Assert.Equal(AllEstwColorDefinitions.ArrangeRailway, AllEstwColorDefinitions.GetColorFromName("ArrangeRailway"));
            Assert.Equal("KFGray", AllEstwColorDefinitions.GetName(AllEstwColorDefinitions.KfGray));
            Assert.Equal(AllEstwColorDefinitions.KfGray, AllEstwColorDefinitions.GetColorFromName("KFGray"));
            Assert.Equal("TextColor", AllEstwColorDefinitions.GetName(EstwColor.WhiteColor));
            Assert.False(AllEstwColorDefinitions.IsEstwAllColorDefinitionsColor(Color.Pink));
            Assert.Equal(new EstwColor(Color.Pink).ToString(), AllEstwColorDefinitions.GetName(Color.Pink));
            Assert.Equal(default(Color), AllEstwColorDefinitions.GetColorFromName("Lila"));
        }

        [Fact]
        public void EmptyClientServerMessage_IdsStrictlyIncreaseAndACloneKeepsTheId()
        {
            EmptyClientServerMessage message = new EmptyClientServerMessage();
            // The timestamp never stays the same or goes back. Setting 500 twice gives 501, then
            // 400 gives 502, and the larger 700 is taken as it is and kept by the clone.
            message.Timestamp = 500;
            message.Timestamp = 500;
            Assert.Equal(501, message.Timestamp);
            message.Timestamp = 400;
            Assert.Equal(502, message.Timestamp);
            message.Timestamp = 700;

            Assert.Equal(700, ((IClientServerMessage)message.Clone()).Timestamp);
        }

        [Fact]
        public void TransactionErrorText_ChainedTextsSplitIntoOneFormattedLineEach()
        {
            TransactionErrorText first = new TransactionErrorText("E{0};P\tH {0}");
            TransactionErrorText both = first + new TransactionErrorText("F{0};Q\tI {0}");

            // ToString prefixes "Kommando_Fehler;". In each line the ';' is dropped and every {0}
            // is filled with P or Q. Adding an empty text returns the same object.
            Assert.Equal("Kommando_Fehler;E{0};P\tH {0}", first.ToString());
            Assert.Equal(new[] { "EP\tH P" }, first.GetMultiLineText());
            Assert.Equal(new[] { "EP\tH P", "FQ\tI Q" }, both.GetMultiLineText());
            Assert.Same(first, first + new TransactionErrorText());
        }

        [Fact]
        public void EstwCmdResponse_KeepsReturnStringsNonNullAndRefusesCodesFromKommandoMax()
        {
            EstwCmdResponse response = new EstwCmdResponse(EstwKommandoFehlernr.KommandoFehler, "W1");

            // Unset return parameters print as empty strings. KommandoMax is refused both by the
            // constructor and by the Retcode setter.
            Assert.Equal("ESTWCmdResponse ESTWKommandoFehlernr: KommandoFehler RetPar1: W1 RetPar2:  RetPar3: ", response.ToString());
            Assert.Throws<ArgumentNullException>(() => response.RetPar2 = null);
            Assert.Throws<ArgumentOutOfRangeException>(() => new EstwCmdResponse(EstwKommandoFehlernr.KommandoMax));
            Assert.Throws<ArgumentOutOfRangeException>(() => response.Retcode = EstwKommandoFehlernr.KommandoMax);
        }
    }
}
