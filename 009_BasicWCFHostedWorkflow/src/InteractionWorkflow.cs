/*
 * Prints the instance id and payload, then blocks until the MessageDelivered event of
 * IWaitForMessage is raised for this instance, then prints a closing line. InitializeComponent
 * fixes that order through its Add calls. ValueToPrint must be set before execution starts,
 * because codeActivity1 reads it first.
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
using Interfaces;

namespace BasicWCFHostedWorkflow
{
    public sealed class InteractionWorkflow : SequentialWorkflowActivity
    {
        //service operation that created this instance puts its payload here
        private string valueToPrint;

        private CodeActivity codeActivity2;
        /// <summary>
        /// Waits on IWaitForMessage.MessageDelivered; the instance sits idle here until an external
        /// data exchange service raises that event for this workflow's id.
        /// </summary>
        private HandleExternalEventActivity handleExternalEventActivity1;
        private CodeActivity codeActivity1;

        public InteractionWorkflow()
        {
            InitializeComponent();
        }

        public string ValueToPrint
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
            Console.WriteLine("In Workflow {0} with value {1}", WorkflowInstanceId, ValueToPrint);
        }

        private void codeActivity2_ExecuteCode(object sender, EventArgs e)
        {
            // Runs only after the event has been handled, so this line marks both the message's
            // arrival and the end of the workflow.
            Console.WriteLine("Message Received, Workflow {0} is over", WorkflowInstanceId);
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.codeActivity2 = new CodeActivity();
            this.handleExternalEventActivity1 = new HandleExternalEventActivity();
            this.codeActivity1 = new CodeActivity();
            // 
            // codeActivity2
            // 
            this.codeActivity2.Name = "codeActivity2";
            this.codeActivity2.ExecuteCode += new EventHandler(this.codeActivity2_ExecuteCode);
            // 
            // handleExternalEventActivity1
            // 
            this.handleExternalEventActivity1.EventName = "MessageDelivered";
            this.handleExternalEventActivity1.InterfaceType = typeof(IWaitForMessage);
            this.handleExternalEventActivity1.Name = "handleExternalEventActivity1";
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // InteractionWorkflow
            // 
            this.Activities.Add(this.codeActivity1);
            this.Activities.Add(this.handleExternalEventActivity1);
            this.Activities.Add(this.codeActivity2);
            this.Name = "InteractionWorkflow";
            this.CanModifyActivities = false;
        }
    }
}
