/*
 * Issues only the outgoing half of the exchange. A one-step sequence whose sendActivity1 calls
 * TakeAWhileAndTellMeLater on ILongRunningWork through the "LongRunningWork" endpoint, passing
 * contextToken and i. Unlike CourseGrainedEncapsulate, it has no BeforeSend handler, so
 * contextToken is sent exactly as set from outside. It also does not wait for the reply, so a
 * separate receive must supply the context the callee answers to. It sets no
 * WorkflowServiceAttributes.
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
	public class FineGrainedSend: SequenceActivity
	{
        /// <summary>
        /// Configured in InitializeComponent with the operation and two parameter bindings whose
        /// names must match the contextToken and i properties.
        /// </summary>
        private System.Workflow.Activities.SendActivity sendActivity1;

        public FineGrainedSend()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sent as the contextToken parameter; nothing in this class assigns it, so the caller must
        /// set or bind it before sendActivity1 executes.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public System.Collections.Generic.IDictionary<string, string> contextToken
        {
            get
            {
                return ((System.Collections.Generic.IDictionary<string, string>)(base.GetValue(CallLongRunningComponents.FineGrainedSend.contextTokenProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.FineGrainedSend.contextTokenProperty, value);
            }
        }

        /// <summary>
        /// Static fields initialize in declaration order before any instance exists, so declaring
        /// this after the property that reads it does no harm.
        /// </summary>
        public static DependencyProperty contextTokenProperty = System.Workflow.ComponentModel.DependencyProperty.Register("contextToken", typeof(System.Collections.Generic.IDictionary<string, string>), typeof(CallLongRunningComponents.FineGrainedSend));
        /// <summary>
        /// Sent unchanged as the i parameter of TakeAWhileAndTellMeLater.
        /// </summary>
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.Browsable(true)]
        public int i
        {
            get
            {
                return ((int)(base.GetValue(CallLongRunningComponents.FineGrainedSend.iProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.FineGrainedSend.iProperty, value);
            }
        }

        /// <summary>
        /// Registered as "i", the path used by the send's second parameter binding.
        /// </summary>
        public static DependencyProperty iProperty = System.Workflow.ComponentModel.DependencyProperty.Register("i", typeof(int), typeof(CallLongRunningComponents.FineGrainedSend));
		#region Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		[System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.ChannelToken channeltoken1 = new System.Workflow.Activities.ChannelToken();
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding1 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.TypedOperationInfo typedoperationinfo1 = new System.Workflow.Activities.TypedOperationInfo();
            this.sendActivity1 = new System.Workflow.Activities.SendActivity();
            // 
            // sendActivity1
            // 
            channeltoken1.EndpointName = "LongRunningWork";
            channeltoken1.Name = "MyToken";
            this.sendActivity1.ChannelToken = channeltoken1;
            this.sendActivity1.Name = "sendActivity1";
            activitybind1.Name = "FineGrainedSend";
            activitybind1.Path = "contextToken";
            workflowparameterbinding1.ParameterName = "contextToken";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind1);
            activitybind2.Name = "FineGrainedSend";
            activitybind2.Path = "i";
            workflowparameterbinding2.ParameterName = "i";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind2);
            this.sendActivity1.ParameterBindings.Add(workflowparameterbinding1);
            this.sendActivity1.ParameterBindings.Add(workflowparameterbinding2);
            typedoperationinfo1.ContractType = typeof(Long_Running_Work.ILongRunningWork);
            typedoperationinfo1.Name = "TakeAWhileAndTellMeLater";
            this.sendActivity1.ServiceOperationInfo = typedoperationinfo1;
            // 
            // FineGrainedSend
            // 
            this.Activities.Add(this.sendActivity1);
            this.Name = "FineGrainedSend";
            this.CanModifyActivities = false;
        }

		#endregion
	}
}
