using System;

using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;

namespace WCFUnleashedSamples
{
    public class CompensatableActivity :Activity, ICompensatableActivity
    {
        int i;

        public CompensatableActivity()
        {
            InitializeComponent();
        }

        public int I
        {
            get { return i; }
            set { i = value; }
        }

        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            Console.WriteLine("hello world {0}", this.i);
            // Closing at once lets the workflow record this activity as completed, which
            // compensation needs later.
            return ActivityExecutionStatus.Closed;
        }
        #region ICompensatableActivity Members

        /// <summary>
        /// Called by the runtime only for instances that closed successfully, once the enclosing
        /// scope faults.
        /// </summary>
        ActivityExecutionStatus ICompensatableActivity.Compensate(ActivityExecutionContext executionContext)
        {
           
            Console.WriteLine("Compensating {0}", this.I);
            return ActivityExecutionStatus.Closed;
        }

        #endregion
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "CompensatableActivity";

        }
    }
}
