/*
 * Starts the WCF host program and then the client program, and answers each of the client's
 * prompts in turn. It then checks from the host's output that a workflow was started by a WCF
 * call, and that a later message reached that same instance.
 */
using Xunit;

namespace Tests
{
    public class BasicWCFHostTests
    {
        [Fact]
        public void ClientFiresStartsAndMessagesWorkflows()
        {
            using (var host = new RunningProgram("008_BasicWCFHost/bin/008_BasicWCFHost.exe"))
            {
                host.WaitFor("Opening Service Host");
                // The client starts only after the host prints that it is opening, so its first
                // call does not come before the service exists.
                using (var client = new RunningProgram("007_BasicWCFClient/bin/007_BasicWCFClient.exe"))
                {
                    // Each prompt is awaited and then answered with a newline, which steps the
                    // client through its calls in a fixed order.
                    foreach (string prompt in new[] { "when service is ready", "move to the next test", "send an additional message", "All Done" })
                    {
                        client.WaitFor(prompt);
                        client.Send("\n");
                    }
                }
                host.WaitFor("Fired off by wcf call, payload: Hello World");
                string started = host.Line(" with value Hello WCF World");
                string over = host.Line("Message Received, Workflow ");
                // Splitting "Message Received, Workflow X" on spaces puts X at index 3. That X
                // must equal the third word of the start line, the id printed when the instance
                // began.
                Assert.Equal(started.Split(' ')[2], over.Split(' ')[3]);
                host.WaitFor("After Delay, wf ID ");
            }
        }
    }
}
