/*
 * State machine that prints an initialization line, waits 2 seconds and prints, waits 4 seconds
 * and prints, then enters stateActivity3. Because stateActivity3 is the completed state, reaching
 * it ends the workflow.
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
    public sealed partial class TimeDelayStateMachine : StateMachineWorkflowActivity
    {
        public TimeDelayStateMachine()
        {
            InitializeComponent();
        }
    }
}
