/*
 * Sequential workflow that repeats a sequence of a code activity and a CompensatableActivity while
 * a declarative rule condition holds, then throws an ApplicationException. The counter i lives on
 * the workflow and carries over between iterations.
 */
using System;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime.Hosting;

namespace WCFUnleashedSamples
{
    public sealed partial class CompensationWorkflow : SequentialWorkflowActivity
    {
        public CompensationWorkflow()
        {
            InitializeComponent();
        }
        int integerInput;

        public int IntegerInput
        {
            get { return integerInput; }
            set { this.integerInput = value; }
        }
        int i = 0;
        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
           ((CompensatableActivity)((CodeActivity)sender).Parent.Activities[1]).I = i;
            i++;
        }
    }
}
