/*
 * Starts the simple workflow host and checks over a context binding that each new channel starts
 * its own workflow instance, and that a later message on that channel reaches the same instance.
 * The instance ids are read from the lines the host prints.
 */
using System.ServiceModel;
using Intro1;
using Xunit;

namespace Tests
{
    public class SimpleHostTests
    {
        static IWorkflow1 Channel()
        {
            return new ChannelFactory<IWorkflow1>(new NetTcpContextBinding(), "net.tcp://localhost:10001/Intro1").CreateChannel();
        }

        /// <summary>The workflow id that the host printed on the line that holds the text.</summary>
        static string Id(RunningProgram host, string text)
        {
            string line = host.Line(text);
            // 9 is the length of "Workflow ", and 36 is the length of a GUID written with hyphens.
            return line.Substring(line.IndexOf("Workflow ") + 9, 36);
        }

        [Fact]
        public void EachChannelTalksToItsOwnInstance()
        {
            using (var host = new RunningProgram("004_SimpleHost/bin/004_SimpleHost.exe"))
            {
                host.WaitFor("Please press enter to exit the host");
                var ids = new string[2];
                for (int k = 0; k < 2; k++)
                {
                    IWorkflow1 channel = Channel();
                    channel.StartWorkflow("first" + k);
                    channel.SendMessage("second");
                    ids[k] = Id(host, "with value first" + k);
                    Assert.Equal(ids[k], Id(host, "Message Received, Workflow " + ids[k]));
                }
                Assert.NotEqual(ids[0], ids[1]);

                // With no context, SendMessage cannot reach nor create an instance.
                Assert.Throws<FaultException>(() => Channel().SendMessage("lost"));
                // A fresh channel can still start a workflow, which shows that the fault left the
                // host working.
                Channel().StartWorkflow("after the fault");
                host.WaitFor("with value after the fault");
            }
        }
    }
}
