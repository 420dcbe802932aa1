/*
 * Prints a payload, waits seven seconds, then prints the workflow instance id. InitializeComponent
 * fixes the run order through its Add calls: codeActivity1, then delayActivity1, then
 * codeActivity2. ValueToPrint must be set before execution starts, because codeActivity1 reads it
 * first.
 */
using System;
using System.ComponentModel.Design;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using BasicWCFHostedWorkflow;
using Interfaces;

namespace BasicWCFHostedWorkflow
{
    public sealed class FireAndForget : SequentialWorkflowActivity
    {
        //service operation that created this instance puts its payload here
        private string valueToPrint;

        private CodeActivity codeActivity2;
        /// <summary>
        /// Pauses the sequence for the seven-second TimeoutDuration set in InitializeComponent, so
        /// codeActivity2's line appears about that long after the payload line.
        /// </summary>
        private DelayActivity delayActivity1;
        private CodeActivity codeActivity1;

        public FireAndForget()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Payload read by codeActivity1; if it is null, the format slot prints as empty text.
        /// </summary>
        public String ValueToPrint
        {
            get
            {
                return valueToPrint;
            }
            set
            {
                this.valueToPrint = value;
            }
        }

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Fired off by wcf call, payload: {0}", valueToPrint);
        }

        private void codeActivity2_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("After Delay, wf ID {0} done", WorkflowInstanceId);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.codeActivity2 = new CodeActivity();
            this.delayActivity1 = new DelayActivity();
            this.codeActivity1 = new CodeActivity();
            // 
            // codeActivity2
            // 
            this.codeActivity2.Name = "codeActivity2";
            this.codeActivity2.ExecuteCode += new EventHandler(this.codeActivity2_ExecuteCode);
            // 
            // delayActivity1
            // 
            this.delayActivity1.Name = "delayActivity1";
            this.delayActivity1.TimeoutDuration = TimeSpan.Parse("00:00:07");
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // FireAndForget
            // 
            this.Activities.Add(this.codeActivity1);
            this.Activities.Add(this.delayActivity1);
            this.Activities.Add(this.codeActivity2);
            this.Name = "FireAndForget";
            this.CanModifyActivities = false;
        }
    }
}
