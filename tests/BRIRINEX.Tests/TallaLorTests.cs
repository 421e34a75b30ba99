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
        public void EveryEventOfABurstIsHandledDespiteAPingAndAnEventThatFailsReportsTheLinkBroken()
        {
            using (var ami = new AmiServer())
            {
                var seen = new List<object>();
                var asterisk = new Asterisk(new GeneralAsteriskSettings { ServerName = "127.0.0.1", ServerPort = ami.Port, ConnectionResponseTimeout = 5, MaxRetries = 2 });
                var filter = new Filter();
                filter.EventsToFilter.Add(AsteriskEventType.EventType);
                filter.FunctionsToFilter.AddRange(new[] { AsteriskFunctionType.Dial, AsteriskFunctionType.Hangup });
                filter.ExtensionsToFilter.Add("SIP/");
                filter.LinesToFilter.Add("");
                asterisk.EventFilter = filter;
                // A ping goes out between the two hangups of the burst.
                asterisk.EventReceived += (s, e) => { lock (seen) seen.Add(e.Args[1]); if (("" + e.Args[1]).StartsWith("Received a Hangup")) asterisk.SendPing(); };
                try
                {
                    Assert.True(asterisk.Connect("admin", "secret"));

                    ami.Type("ring 201 0612345678 Caller");
                    ami.Type("hangup 201");
                    Assert.True(SpinWait.SpinUntil(() => { lock (seen) return seen.Count(m => ("" + m).StartsWith("Received a Hangup")) == 2; }, 3000));

                    // The stand-in's Newstate has no "State" key, so handling it fails once its call is known.
                    Thread.Sleep(300);
                    filter.FunctionsToFilter.Add(AsteriskFunctionType.Newstate);
                    ami.Type("ring 201 0612345678 Caller");
                    Assert.True(SpinWait.SpinUntil(() => { lock (seen) return seen.Contains(ConnectionState.Broken); }, 3000));
                }
                finally
                {
                    asterisk.Disconnect();
                }
            }
        }
    }
}
