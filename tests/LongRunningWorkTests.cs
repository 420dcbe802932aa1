/*
 * Tests the long-running-work service by starting 001_SimpleServiceHost as a separate program for
 * each test and calling it over basic HTTP at a fixed address. Besides the two-way and one-way
 * calls, one test opens its own net.tcp listener on the reverse contract so that the service's
 * callback lands in this process. It then checks the text, the context header and that the
 * callback connection is gone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.ServiceModel;
using System.Threading;
using Long_Running_Work;
using Xunit;

namespace Tests
{
    public class LongRunningWorkTests
    {
        const string Address = "http://localhost:10002/LongRunningWork.svc";

        /// <summary>
        /// Blocks until the host prints its ready line, so no test calls the address before the
        /// host is listening.
        /// </summary>
        static RunningProgram StartHost()
        {
            var host = new RunningProgram("001_SimpleServiceHost/bin/001_SimpleServiceHost.exe");
            host.WaitFor("Service is open for business");
            return host;
        }

        /// <summary>
        /// Every call site gets a fresh factory and channel, so tests share no channel state.
        /// </summary>
        static ILongRunningWork Client()
        {
            return new ChannelFactory<ILongRunningWork>(new BasicHttpBinding(), Address).CreateChannel();
        }

        [Fact]
        public void TakeAWhileAnswersTheNumber()
        {
            using (var host = StartHost())
            {
                Assert.Equal("5", Client().TakeAWhile(5));
                host.WaitFor("Starting TakeAWhile");
            }
        }

        [Fact]
        public void OneWayTakeAWhileRunsTheWork()
        {
            using (var host = StartHost())
            {
                Client().OneWayTakeAWhile(1);
                // The one-way call returns before the work is done, so the host's log is the only
                // proof. The end line is searched for only from the start line on, so an end
                // reported before its start does not count.
                host.WaitFor("Ending One Way TakeAWhile", from: host.WaitFor("Starting One Way TakeAWhile"));
            }
        }

        /// <summary>
        /// ServiceHost accepts a ready-made instance only in Single mode, and that lets the test
        /// read what the callback stored on this very object.
        /// </summary>
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
        class Reverse : IReverseContract
        {
            public readonly ManualResetEvent Done = new ManualResetEvent(false);
            public string Text;
            public Dictionary<string, string> Context;

            public void TakeAWhileAndTellMeLaterDone(string s)
            {
                Text = s;
                // The context binding carries the context as a header under this name and
                // namespace. Reading it shows which dictionary arrived with the callback.
                Context = OperationContext.Current.IncomingMessageHeaders.GetHeader<Dictionary<string, string>>("Context", "http://schemas.microsoft.com/ws/2006/05/context");
                // Set last, so once a waiter sees the event, both Text and Context are already
                // filled.
                Done.Set();
            }
        }

        [Fact]
        public void TakeAWhileAndTellMeLaterCallsBackWithTheContext()
        {
            var reverse = new Reverse();
            using (var listener = new ServiceHost(reverse))
            using (var host = StartHost())
            {
                listener.AddServiceEndpoint(typeof(IReverseContract), new NetTcpContextBinding(), "net.tcp://localhost:10003/ReverseContract");
                listener.Open();
                var context = new Dictionary<string, string> { { "instanceId", "i-1" }, { "conversationId", "c-2" } };
                Client().TakeAWhileAndTellMeLater(context, 7);
                host.WaitFor("Received the context Token");
                Assert.True(reverse.Done.WaitOne(TimeSpan.FromSeconds(30)), host.Output);
                Assert.Equal("7", reverse.Text);
                // Joined into one string, the expected "2 i-1 c-2" checks that both entries
                // arrived unchanged and nothing was added.
                Assert.Equal("2 i-1 c-2", reverse.Context.Count + " " + reverse.Context["instanceId"] + " " + reverse.Context["conversationId"]);
                host.WaitFor("Need to Message Back Now 7");
                // 001 closes its callback client, so no connection to the listener stays open.
                Func<bool> open = () => IPGlobalProperties.GetIPGlobalProperties().GetActiveTcpConnections().Any(c => c.LocalEndPoint.Port == 10003 && c.State == TcpState.Established);
                // Polls up to 100 times at 100 ms each, about ten seconds, for every established
                // connection on the listener's port to go away.
                for (int tries = 0; tries < 100 && open(); tries++)
                    Thread.Sleep(100);
                Assert.False(open());
            }
        }

        [Fact]
        public void MetadataIsPublished()
        {
            using (StartHost())
                Assert.Contains("TakeAWhileAndTellMeLater", new WebClient().DownloadString(Address + "?wsdl"));
        }
    }
}
