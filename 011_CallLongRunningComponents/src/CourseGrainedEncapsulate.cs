/*
 * Wraps the whole exchange with the long-running work service in one sequence. First sendActivity1
 * calls TakeAWhileAndTellMeLater on ILongRunningWork through the "LongRunningWork" endpoint, and
 * then receiveActivity1 waits for the TakeAWhileAndTellMeLaterDone callback on IReverseContract.
 * Just before the send, InitializeContext copies the receive's context dictionary into
 * contextToken, which goes out with i as call parameters. The callback's s parameter lands in the
 * s property. The send must stay ahead of the receive in Activities, or the sequence would wait
 * for a reply to a request not yet made.
 */
using System;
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
	public class CourseGrainedEncapsulate: SequenceActivity
	{
        /// <summary>
        /// Configured in InitializeComponent; its Context is read by InitializeContext while
        /// sendActivity1 prepares to send.
        /// </summary>
        private System.Workflow.Activities.ReceiveActivity receiveActivity1;
        private System.Workflow.Activities.SendActivity sendActivity1;

        public CourseGrainedEncapsulate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Backing store for contextToken; the registered name must match the "contextToken" path
        /// used by the send's parameter binding.
        /// </summary>
        public static DependencyProperty contextTokenProperty = System.Workflow.ComponentModel.DependencyProperty.Register("contextToken", typeof(System.Collections.Generic.IDictionary<string, string>), typeof(CallLongRunningComponents.CourseGrainedEncapsulate));

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Parameters")]
        public System.Collections.Generic.IDictionary<string, string> contextToken
        {
            get
            {
                return ((System.Collections.Generic.IDictionary<string, string>)(base.GetValue(CallLongRunningComponents.CourseGrainedEncapsulate.contextTokenProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.CourseGrainedEncapsulate.contextTokenProperty, value);
            }
        }

        /// <summary>
        /// Backs i, which is passed unchanged as the i parameter of the outgoing call; nothing in
        /// this class assigns it, so its value comes from whoever configures the activity.
        /// </summary>
        public static DependencyProperty iProperty = System.Workflow.ComponentModel.DependencyProperty.Register("i", typeof(int), typeof(CallLongRunningComponents.CourseGrainedEncapsulate));

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        [System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.Browsable(true)]
        public int i
        {
            get
            {
                return ((int)(base.GetValue(CallLongRunningComponents.CourseGrainedEncapsulate.iProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.CourseGrainedEncapsulate.iProperty, value);
            }
        }

        /// <summary>
        /// Backs s, which receiveActivity1 fills from the callback's s parameter; until the
        /// callback arrives it keeps whatever it held before.
        /// </summary>
        public static DependencyProperty sProperty = System.Workflow.ComponentModel.DependencyProperty.Register("s", typeof(string), typeof(CallLongRunningComponents.CourseGrainedEncapsulate));

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("Parameters")]
        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public string s
        {
            get
            {
                return ((string)(base.GetValue(CallLongRunningComponents.CourseGrainedEncapsulate.sProperty)));
            }
            set
            {
                base.SetValue(CallLongRunningComponents.CourseGrainedEncapsulate.sProperty, value);
            }
        }

        /// <summary>
        /// Handles BeforeSend, wired in InitializeComponent, so the receive's context is captured
        /// at send time rather than at construction. Because it runs before the message goes out,
        /// the contextToken parameter binding sends the value just assigned.
        /// </summary>
        private void InitializeContext(object sender, SendActivityEventArgs e)
        {
            contextToken = receiveActivity1.Context;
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
            System.Workflow.Activities.ChannelToken channeltoken1 = new System.Workflow.Activities.ChannelToken();
            System.Workflow.ComponentModel.ActivityBind activitybind2 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding2 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind3 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding3 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.ComponentModel.ActivityBind activitybind4 = new System.Workflow.ComponentModel.ActivityBind();
            System.Workflow.ComponentModel.WorkflowParameterBinding workflowparameterbinding4 = new System.Workflow.ComponentModel.WorkflowParameterBinding();
            System.Workflow.Activities.TypedOperationInfo typedoperationinfo2 = new System.Workflow.Activities.TypedOperationInfo();
            System.Workflow.Activities.WorkflowServiceAttributes workflowserviceattributes1 = new System.Workflow.Activities.WorkflowServiceAttributes();
            this.receiveActivity1 = new System.Workflow.Activities.ReceiveActivity();
            this.sendActivity1 = new System.Workflow.Activities.SendActivity();
            // 
            // receiveActivity1
            // 
            contexttoken1.Name = "myContextToken";
            contexttoken1.OwnerActivityName = "CourseGrainedEncapsulate";
            this.receiveActivity1.ContextToken = contexttoken1;
            this.receiveActivity1.Name = "receiveActivity1";
            activitybind1.Name = "CourseGrainedEncapsulate";
            activitybind1.Path = "s";
            workflowparameterbinding1.ParameterName = "s";
            workflowparameterbinding1.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind1);
            this.receiveActivity1.ParameterBindings.Add(workflowparameterbinding1);
            typedoperationinfo1.ContractType = typeof(Long_Running_Work.IReverseContract);
            typedoperationinfo1.Name = "TakeAWhileAndTellMeLaterDone";
            this.receiveActivity1.ServiceOperationInfo = typedoperationinfo1;
            // 
            // sendActivity1
            // 
            channeltoken1.EndpointName = "LongRunningWork";
            channeltoken1.Name = "mytoken";
            this.sendActivity1.ChannelToken = channeltoken1;
            this.sendActivity1.Name = "sendActivity1";
            activitybind2.Name = "CourseGrainedEncapsulate";
            activitybind2.Path = "contextToken";
            workflowparameterbinding2.ParameterName = "contextToken";
            workflowparameterbinding2.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind2);
            activitybind3.Name = "CourseGrainedEncapsulate";
            activitybind3.Path = "i";
            workflowparameterbinding3.ParameterName = "i";
            workflowparameterbinding3.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, activitybind3);
            this.sendActivity1.ParameterBindings.Add(workflowparameterbinding2);
            this.sendActivity1.ParameterBindings.Add(workflowparameterbinding3);
            typedoperationinfo2.ContractType = typeof(Long_Running_Work.ILongRunningWork);
            typedoperationinfo2.Name = "TakeAWhileAndTellMeLater";
            this.sendActivity1.ServiceOperationInfo = typedoperationinfo2;
            this.sendActivity1.BeforeSend += new System.EventHandler<System.Workflow.Activities.SendActivityEventArgs>(this.InitializeContext);
            // 
            // workflowserviceattributes1
            // 
            workflowserviceattributes1.ConfigurationName = "CallLongRunningComponents.CourseGrainedEncapsulate";
            workflowserviceattributes1.Name = "CourseGrainedEncapsulate";
            // 
            // CourseGrainedEncapsulate
            // 
            this.Activities.Add(this.sendActivity1);
            this.Activities.Add(this.receiveActivity1);
            this.Name = "CourseGrainedEncapsulate";
            this.SetValue(System.Workflow.Activities.ReceiveActivity.WorkflowServiceAttributesProperty, workflowserviceattributes1);
            this.CanModifyActivities = false;
        }

		#endregion
	}
}
