/*
 * Sequential workflow that runs three branches in parallel, each inside a synchronization scope.
 * The right branch holds handles a and b, so it cannot interleave with the left (a) or middle (b)
 * branch.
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
    public partial class SynchedParallel : SequentialWorkflowActivity
    {
        public SynchedParallel()
        {
            InitializeComponent();
        }
    }
}
