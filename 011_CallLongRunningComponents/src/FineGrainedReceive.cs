/*
 * Waits for the TakeAWhileAndTellMeLaterDone callback on IReverseContract and stores its s
 * parameter in the s property. The receive sits inside sequenceActivity1, which owns its context
 * token. The Context property exposes that receive's context dictionary for others to read.
 * Nothing here makes an outgoing call, so the request that leads to the callback must be sent
 * separately; FineGrainedSend issues that TakeAWhileAndTellMeLater call.
 */
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Collections;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using Long_Running_Work;

namespace CallLongRunningComponents
{
	/// <summary>
	/// Asks the workflow runtime to persist the instance when this activity closes.
	/// </summary>
	[PersistOnClose()]
	public class FineGrainedReceive: SequenceActivity
	{
        /// <summary>
        /// Owns the receive's context token "myToken", so that context is scoped to this inner
        /// sequence rather than to FineGrainedReceive itself.
        /// </summary>
        private System.Workflow.Activities.SequenceActivity sequenceActivity1;
        private System.Workflow.Activities.ReceiveActivity receiveActivity1;

        public FineGrainedReceive()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Registered as "s" to match the path of the receive's parameter binding; renaming one
        /// without the other breaks the binding.
        /// </summary>
        public static DependencyProperty sProperty = System.Workflow.ComponentModel.DependencyProperty.Register("s", typeof(string), typeof(CallLongRunningComponents.FineGrainedReceive));

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.Browsable(true)]
        public string s
        {
            get
            {
                return ((string)(base.GetValue(CallLongRunningComponents.FineGrainedReceive.sProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.FineGrainedReceive.sProperty, value);
            }
        }

        /// <summary>
        /// Read-only and not backed by a dependency property: each read forwards to
        /// receiveActivity1.Context, so it always reflects that activity's current context.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Description("Context")]
        [System.ComponentModel.Category("Context Category")]

        public System.Collections.Generic.IDictionary<string, string> Context
        {
            get
            {
                return this.receiveActivity1.Context;
            }
        }
		#region Designer generated code

		/// <summary> 
        /// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.ContextToken contexttoken1 = new System.Workflow.Activities.ContextToken();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.TypedOperationInfo typedoperationinfo1 = new System.Workflow.Activities.TypedOperationInfo();
            System.Workflow.Activities.WorkflowServiceAttributes workflowserviceattributes1 = new System.Workflow.Activities.WorkflowServiceAttributes();
            this.receiveActivity1 = new System.Workflow.Activities.ReceiveActivity();
            this.sequenceActivity1 = new System.Workflow.Activities.SequenceActivity();
            // 
            // receiveActivity1
            // 
            contexttoken1.Name = "myToken";
            contexttoken1.OwnerActivityName = "sequenceActivity1";
            this.receiveActivity1.ContextToken = contexttoken1;
            this.receiveActivity1.Name = "receiveActivity1";
            activitybind1.Name = "FineGrainedReceive";
            activitybind1.Path = "s";
            workflowparameterbinding1.ParameterName = "s";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind1);
            this.receiveActivity1.ParameterBindings.Add(workflowparameterbinding1);
            typedoperationinfo1.ContractType = typeof(Long_Running_Work.IReverseContract);
            typedoperationinfo1.Name = "TakeAWhileAndTellMeLaterDone";
            this.receiveActivity1.ServiceOperationInfo = typedoperationinfo1;
            // 
            // sequenceActivity1
            // 
            this.sequenceActivity1.Activities.Add(this.receiveActivity1);
            this.sequenceActivity1.Name = "sequenceActivity1";
            // 
            // workflowserviceattributes1
            // 
            workflowserviceattributes1.ConfigurationName = "CallLongRunningComponents.FineGrainedReceive";
            workflowserviceattributes1.Name = "FineGrainedReceive";
            // 
            // FineGrainedReceive
            // 
            this.Activities.Add(this.sequenceActivity1);
            this.Name = "FineGrainedReceive";
            this.SetValue(System.Workflow.Activities.ReceiveActivity.WorkflowServiceAttributesProperty, workflowserviceattributes1);
            this.CanModifyActivities = false;
        }

		#endregion
	}
}
