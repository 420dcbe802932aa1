/*
 * Runs 017_WorkflowHost against 001 and steps it through its prompts with Enter: three two-way
 * calls, then three one-way calls, then the workflows inside a WorkflowServiceHost. It checks the
 * elapsed times and that each branch gets its own callback.
 */
using Xunit;

namespace Tests
{
    public class WorkflowHostTests
    {
        [Fact]
        public void RunsTheWorkflowsDirectlyAndInsideTheServiceHost()
        {
            using (var service = new RunningProgram("001_SimpleServiceHost/bin/001_SimpleServiceHost.exe"))
            using (var host = new RunningProgram("017_WorkflowHost/bin/017_WorkflowHost.exe"))
            {
                service.WaitFor("Service is open for business");
                host.WaitFor("Press Enter to Start it up");
                host.Send("\n");
                // The done line must follow the start line. Its position then starts the search
                // for the elapsed time, so an earlier "Elapsed Time" line can't match.
                int line = host.WaitFor("Done Calling 3 TakeAWhile's", 60, host.WaitFor("Starting calling 3 TakeAWhile's"));
                // The three two-way sends hold the instance's one thread in turn.
                string elapsed = host.Line("Elapsed Time", from: line);
                Assert.InRange(int.Parse(elapsed.Replace("Elapsed Time ", "").Replace(" seconds", "")), 8, 14);
                host.Send("\n");
                line = host.WaitFor("Done Calling 3 OneWayTakeAWhile's", 10, host.WaitFor("Now calling 3 OneWayTakeAWhile's"));
                // One-way sends return at once, so zero whole seconds pass.
                Assert.Equal("Elapsed Time 0 seconds", host.Line("Elapsed Time", from: line));

                host.WaitFor("Hit enter to execute in Workflow Service Host");
                host.Send("\n");
                host.WaitFor("Now we're idled", 10, host.WaitFor("Now executing inside the WorkflowServiceHost"));
                // Each callback reaches the receive of its own branch, whose context went with its send.
                foreach (string branch in new[] { "Branch 1 received 1", "Branch 2 Received 2", "Branch 3 Received 3" })
                    host.WaitFor(branch, 60);
                host.WaitFor("Received Back the messages in", 10);
                host.WaitFor("Press <enter> to execute APM approach");
            }
        }
    }
}
