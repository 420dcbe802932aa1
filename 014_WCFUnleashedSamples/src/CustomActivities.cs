/*
 * Sequential workflow that runs a BasicCustomActivity with a literal string, then a
 * CompositeActivity whose promoted string reaches its inner child, printing two lines in that
 * order.
 */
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
    public sealed partial class CustomActivities : SequentialWorkflowActivity
    {
        public CustomActivities()
        {
            InitializeComponent();
        }
    }
}
