/*
 * Drives the samples program through its prompts with Enter and checks that every expected line is
 * printed in order. It then times the state machine sample's delays with a stopwatch.
 */
using System.Diagnostics;
using Xunit;

namespace Tests
{
    public class WorkflowSamplesTests
    {
        [Fact]
        public void EachSamplePrintsItsLinesInOrder()
        {
            using (var samples = new RunningProgram("014_WCFUnleashedSamples/bin/014_WCFUnleashedSamples.exe"))
            {
                int line = 0;
                foreach (string prompt in new[] { "Basic Workflow Sample", "Custom Activities", "Parameter Passing", "Unsynched Parallel", "Synched Parallel", "Compensation Sample" })
                {
                    // Each prompt is searched for from the previous prompt's line, so the prompts
                    // must come in this order.
                    line = samples.WaitFor(prompt, from: line);
                    samples.Send("\n");
                }
                var expected = new System.Collections.Generic.List<string> {
                    "Basic Workflow Code Activity", "Basic String To Print", "Composite String To Print", "A String To Print",
                    "Left 0", "Middle 0", "Right 0", "Left 1", "Middle 1", "Right 1", "Left 2", "Middle 2",
                    "Left 0", "Middle 0", "Left 1", "Middle 1", "Left 2", "Middle 2", "Right 0", "Right 1" };
                for (int i = 0; i < 10; i++) expected.Add("hello world " + i);
                // Compensation is expected in reverse, from 9 down to 0, after the ten hello
                // lines.
                for (int i = 9; i >= 0; i--) expected.Add("Compensating " + i);
                expected.Add("Error in the application.");
                line = 0;
                foreach (string text in expected)
                {
                    // Adding one moves the search past the matched line, so a repeated text such
                    // as "Left 0" must appear again further on.
                    line = samples.WaitFor(text, from: line) + 1;
                }

                samples.WaitFor("State Machine Sample");
                var clock = Stopwatch.StartNew();
                samples.Send("\n");
                samples.WaitFor("Initialization Activity");
                samples.WaitFor("2 second delay");
                Assert.InRange(clock.Elapsed.TotalSeconds, 1.5, 5);
                samples.WaitFor("4 second delay");
                // The 4 second delay follows the 2 second one, so about 6 seconds have passed in
                // all.
                Assert.InRange(clock.Elapsed.TotalSeconds, 5.5, 10);
                samples.WaitFor("Samples Complete");
            }
        }
    }
}
