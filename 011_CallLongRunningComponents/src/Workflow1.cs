/*
 * Times two rounds of three parallel service calls on the console, first TakeAWhile and then
 * OneWayTakeAWhile. InitializeComponent runs codeActivity1, parallelActivity1, codeActivity2,
 * parallelActivity2, then codeActivity3, and the startTime field carries each round's start from
 * one handler to the next.
 */
namespace CallLongRunningComponents
{
    using System;
    using System.Workflow.ComponentModel;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.ComponentModel.Design;

    public sealed partial class Workflow1 : SequentialWorkflowActivity
    {
        public Workflow1()
        {
            InitializeComponent();
        }

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Starting calling 3 TakeAWhile's");
            startTime = DateTime.Now;
        }
        DateTime startTime;
        private void codeActivity2_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Done Calling 3 TakeAWhile's");
            // Casting TotalSeconds to int truncates, so 2.9 seconds prints as 2.
            Console.WriteLine("Elapsed Time {0} seconds", (int)DateTime.Now.Subtract(startTime).TotalSeconds);
            Console.WriteLine("Press Enter To Continue");
            Console.ReadLine();
            // The clock restarts after the Enter wait, so the one-way round's time leaves out the
            // pause.
            startTime = DateTime.Now;
            Console.WriteLine("Now calling 3 OneWayTakeAWhile's");
        }

        private void codeActivity3_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Done Calling 3 OneWayTakeAWhile's");
            Console.WriteLine("Elapsed Time {0} seconds", (int)DateTime.Now.Subtract(startTime).TotalSeconds);
            startTime = DateTime.Now;
            Console.WriteLine("Press Enter To Continue");
        }

    }

}
