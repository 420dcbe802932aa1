/*
 * Sequential workflow with three parallel sequences of printing activities and no synchronization
 * scopes, so the Left, Middle and Right lines may interleave across branches.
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
    public partial class UnsynchedParallel : SequentialWorkflowActivity
    {
        public UnsynchedParallel()
        {
            InitializeComponent();
        }
    }
}
