/*
 * Sequential workflow with a single child, a code activity wired up in InitializeComponent, that
 * prints one fixed line. Program runs it as its first sample.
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
    public sealed partial class BasicWorkflow : SequentialWorkflowActivity
    {
        public BasicWorkflow()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs when codeActivity1 executes; sender and e are not read.
        /// </summary>
        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
            Console.WriteLine("Basic Workflow Code Activity");
        }
    }
}
