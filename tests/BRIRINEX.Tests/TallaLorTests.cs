/*
 * Tests TallaLor's history items and its Asterisk AMI client against a local AmiServer process.
 * The ping test checks that unanswered pings break the link after MaxRetries and that the count
 * starts afresh on each connection. The burst test drives ring and hangup events through a Filter,
 * with a ping sent from inside the handler. It also checks that an event whose handling throws is
 * reported as a broken link. States and messages arrive on other threads, so they are collected
 * into lists under a lock and waited for with SpinWait.SpinUntil or sleeps. The client is
 * disconnected in finally so no listener thread outlives the test.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using TallaLor;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// The TallaLor library: its own AMI client against the stand-in, and the history items.
    /// </summary>
    public class TallaLorTests
    {
        [Fact]
        public void ACopyKeepsItsTypeAndACallbackWithoutTheRestrictionSwapsEveryType()
        {
            // The callback below swaps the parties, so its source becomes 0612345678 and its
            // destination 201.
            var item = new AsteriskHistoryItem(HistoryType.Outgoing, DateTime.Now, "201", "Me", "0612345678", "Ann", "SIP/201-1", "1.1");
            Assert.Equal(HistoryType.Outgoing, item.Copy().CallType);

            var callback = item.GetCallbackItem(false);
            Assert.NotSame(item, callback);
            Assert.Equal("0612345678", callback.CallSource);
            Assert.Equal("201", callback.CallDestination);
            // With true, this outgoing item is returned as the same instance rather than as a
            // callback.
            Assert.Same(item, item.GetCallbackItem(true));
        }

        /// <summary>
        /// The stand-in answers a ping with "Response: Success", not the "Response: Pong" that this client waits
        /// for, so to the client every ping there goes unanswered.
        /// </summary>
        [Fact]
        public void PingsWhileConnectedGoOutAndUnansweredOnesBreakTheLinkAfterMaxRetriesEachConnection()
        {
            using (var ami = new AmiServer())
            {
                var states = new List<object>();
                // A control with a handle is created on the UI thread and passed to Asterisk. The
                // callback records only ConnectionStatus messages.
                var ui = Ui.Run(() => { var c = new Control(); c.CreateControl(); return c; });
                var asterisk = new Asterisk(ui, (type, message) => { if (type == Asterisk.EventCommunicationType.ConnectionStatus) lock (states) states.Add(message); },
                    new GeneralAsteriskSettings { ServerName = "127.0.0.1", ServerPort = ami.Port, ConnectionResponseTimeout = 1, MaxRetries = 2 });
                asterisk.EventFilter = new Filter();
                try
                {
                    Assert.True(asterisk.Connect("admin", "secret"));

                    // The mark is taken before the ping, so WaitForLine looks only at server
                    // output written after it.
                    int mark = ami.Mark();
                    Assert.True(asterisk.SendPing());
                    Assert.NotNull(ami.WaitForLine(mark, l => l.Contains(" Ping:")));
                    // The sleep lets the first ping's wait for a reply run out before the second
                    // ping. With MaxRetries 2, that second unanswered ping should report Broken.
                    Thread.Sleep(1500);
                    Assert.True(asterisk.SendPing());
                    Assert.True(SpinWait.SpinUntil(() => { lock (states) return states.Contains(ConnectionState.Broken); }, 3000));

                    // After reconnecting, states is cleared so messages from the connect itself
                    // don't count. One ping followed by no Broken shows the earlier connection's
                    // count was not carried over.
                    Assert.True(asterisk.Connect("admin", "secret"));
                    lock (states) states.Clear();
                    Assert.True(asterisk.SendPing());
                    Thread.Sleep(1500);
                    lock (states) Assert.Empty(states);
                }
                finally
                {
                    // The listener thread would keep the test run alive.
                    asterisk.Disconnect();
                    // The control is disposed on the UI thread that created it.
                    Ui.Run(() => ui.Dispose());
                }
            }
        }

        [Fact]
        public void EveryEventOfABurstIsHandledDespiteAPingAndAnEventThatFailsReportsTheLinkBroken()
        {
            using (var ami = new AmiServer())
            {
                var seen = new List<object>();
                // This constructor takes no control, so messages and states come only through
                // EventReceived, where Args[1] carries them.
                var asterisk = new Asterisk(new GeneralAsteriskSettings { ServerName = "127.0.0.1", ServerPort = ami.Port, ConnectionResponseTimeout = 5, MaxRetries = 2 });
                var filter = new Filter();
                filter.EventsToFilter.Add(AsteriskEventType.EventType);
                // Only Dial and Hangup pass at first. Newstate is added later to reach the failing
                // path.
                filter.FunctionsToFilter.AddRange(new[] { AsteriskFunctionType.Dial, AsteriskFunctionType.Hangup });
                filter.ExtensionsToFilter.Add("SIP/");
                filter.LinesToFilter.Add("");
                asterisk.EventFilter = filter;
                // A ping goes out between the two hangups of the burst.
                asterisk.EventReceived += (s, e) => { lock (seen) seen.Add(e.Args[1]); if (("" + e.Args[1]).StartsWith("Received a Hangup")) asterisk.SendPing(); };
                try
                {
                    Assert.True(asterisk.Connect("admin", "secret"));

                    // One ring and one hangup should give two "Received a Hangup" messages, and
                    // each sends a ping from the handler.
                    ami.Type("ring 201 0612345678 Caller");
                    ami.Type("hangup 201");
                    Assert.True(SpinWait.SpinUntil(() => { lock (seen) return seen.Count(m => ("" + m).StartsWith("Received a Hangup")) == 2; }, 3000));

                    // The stand-in's Newstate has no "State" key, so handling it fails once its call is known.
                    Thread.Sleep(300);
                    // Newstate is added only now, so the first burst ran without it.
                    filter.FunctionsToFilter.Add(AsteriskFunctionType.Newstate);
                    ami.Type("ring 201 0612345678 Caller");
                    // The Broken state reaches the same handler through Args[1], so it shows up in
                    // seen.
                    Assert.True(SpinWait.SpinUntil(() => { lock (seen) return seen.Contains(ConnectionState.Broken); }, 3000));
                }
                finally
                {
                    // Disconnecting stops the listener thread, which would otherwise keep the test
                    // run alive.
                    asterisk.Disconnect();
                }
            }
        }
    }
}
