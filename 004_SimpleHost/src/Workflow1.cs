/*
 * A sequential workflow built in code in which each of two service receives is followed by a
 * console print, so an instance runs receive, print, receive, print and then completes.
 */
using System;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;
using System.Workflow.Activities;

namespace Intro1
{
    /// <summary>
    /// StartWorkflow creates an instance and hands its value to ValueToPrint; the instance prints
    /// it, then waits for SendMessage, which reaches it through the context that StartWorkflow's
    /// reply brought back.
    /// </summary>
    public sealed class Workflow1 : SequentialWorkflowActivity
    {
        //StartWorkflow puts its payload here
        private string valueToPrint;

        private CodeActivity codeActivity2;
        private ReceiveActivity receiveActivity2;
        private CodeActivity codeActivity1;
        private ReceiveActivity receiveActivity1;

        public Workflow1()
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
            Console.WriteLine("Message Received, Workflow {0} is over", WorkflowInstanceId);
        }

        /// <summary>
        /// Activities.Add order sets the run order, and the ActivityBind with path ValueToPrint
        /// ties the operation parameter named s to that property; CanModifyActivities is opened
        /// only while the tree is being built.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind valueBind = new ActivityBind();
            WorkflowParameterBinding valueBinding = new WorkflowParameterBinding();
            this.codeActivity2 = new CodeActivity();
            this.receiveActivity2 = new ReceiveActivity();
            this.codeActivity1 = new CodeActivity();
            this.receiveActivity1 = new ReceiveActivity();
            // 
            // codeActivity2
            // 
            this.codeActivity2.Name = "codeActivity2";
            this.codeActivity2.ExecuteCode += new EventHandler(this.codeActivity2_ExecuteCode);
            // 
            // receiveActivity2
            // 
            this.receiveActivity2.Name = "receiveActivity2";
            this.receiveActivity2.ServiceOperationInfo = new TypedOperationInfo(typeof(IWorkflow1), "SendMessage");
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // receiveActivity1
            // 
            this.receiveActivity1.CanCreateInstance = true;
            this.receiveActivity1.Name = "receiveActivity1";
            valueBind.Name = "Workflow1";
            valueBind.Path = "ValueToPrint";
            valueBinding.ParameterName = "s";
            valueBinding.SetBinding(WorkflowParameterBinding.ValueProperty, valueBind);
            this.receiveActivity1.ParameterBindings.Add(valueBinding);
            this.receiveActivity1.ServiceOperationInfo = new TypedOperationInfo(typeof(IWorkflow1), "StartWorkflow");
            // 
            // Workflow1
            // 
            this.Activities.Add(this.receiveActivity1);
            this.Activities.Add(this.codeActivity1);
            this.Activities.Add(this.receiveActivity2);
            this.Activities.Add(this.codeActivity2);
            this.Name = "Workflow1";
            this.CanModifyActivities = false;
        }
    }
}
