namespace CallLongRunningComponents
{
    partial class WorkflowWithmessaging
    {
        #region 
        [System.Diagnostics.DebuggerNonUserCode]
 private void InitializeComponent()
        {
			this.CanModifyActivities = true;
			System.Workflow.ComponentModel.WorkflowParameterBinding branchThreeResultBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("s");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchThreeNumberBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("i");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchThreeContextBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("contextToken");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchTwoResultBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("s");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchTwoNumberBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("i");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchTwoContextBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("contextToken");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchOneResultBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("s");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchOneContextBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("contextToken");
			System.Workflow.ComponentModel.WorkflowParameterBinding branchOneNumberBinding = new System.Workflow.ComponentModel.WorkflowParameterBinding("i");
			System.Workflow.Activities.WorkflowServiceAttributes serviceAttributes = new System.Workflow.Activities.WorkflowServiceAttributes();
			this.codeActivity3 = new System.Workflow.Activities.CodeActivity();
			this.codeActivity2 = new System.Workflow.Activities.CodeActivity();
			this.codeActivity1 = new System.Workflow.Activities.CodeActivity();
			this.receiveActivity3 = new System.Workflow.Activities.ReceiveActivity();
			this.sendActivity3 = new System.Workflow.Activities.SendActivity();
			this.receiveActivity2 = new System.Workflow.Activities.ReceiveActivity();
			this.sendActivity2 = new System.Workflow.Activities.SendActivity();
			this.receiveActivity1 = new System.Workflow.Activities.ReceiveActivity();
			this.sendActivity1 = new System.Workflow.Activities.SendActivity();
			this.sequenceActivity3 = new System.Workflow.Activities.SequenceActivity();
			this.sequenceActivity2 = new System.Workflow.Activities.SequenceActivity();
			this.sequenceActivity1 = new System.Workflow.Activities.SequenceActivity();
			this.codeActivity5 = new System.Workflow.Activities.CodeActivity();
			this.parallelActivity1 = new System.Workflow.Activities.ParallelActivity();
			this.codeActivity4 = new System.Workflow.Activities.CodeActivity();
			// 
			// codeActivity3
			// 
			this.codeActivity3.Name = "codeActivity3";
			this.codeActivity3.ExecuteCode += new System.EventHandler(this.codeActivity3_ExecuteCode);
			// 
			// codeActivity2
			// 
			this.codeActivity2.Name = "codeActivity2";
			this.codeActivity2.ExecuteCode += new System.EventHandler(this.codeActivity2_ExecuteCode);
			// 
			// codeActivity1
			// 
			this.codeActivity1.Name = "codeActivity1";
			this.codeActivity1.ExecuteCode += new System.EventHandler(this.codeActivity1_ExecuteCode);
			// 
			// receiveActivity3
			// 
			this.receiveActivity3.Activities.Add(this.codeActivity3);
            this.receiveActivity3.ContextToken = new System.Workflow.Activities.ContextToken();
			this.receiveActivity3.ContextToken.Name = "branchThree";
			this.receiveActivity3.ContextToken.OwnerActivityName = "sequenceActivity3";
			this.receiveActivity3.Name = "receiveActivity3";
            branchThreeResultBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("WorkflowWithmessaging", "s3"));
            this.receiveActivity3.ParameterBindings.Add(branchThreeResultBinding);
            this.receiveActivity3.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.IReverseContract), "TakeAWhileAndTellMeLaterDone");
			// 
			// sendActivity3
			// 
			this.sendActivity3.ChannelToken = new System.Workflow.Activities.ChannelToken();
			this.sendActivity3.ChannelToken.EndpointName = "LongRunningWork";
			this.sendActivity3.ChannelToken.Name = "branch3";
			this.sendActivity3.Name = "sendActivity3";
            branchThreeNumberBinding.Value = 3;
            branchThreeContextBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("WorkflowWithmessaging", "b3context"));
            this.sendActivity3.ParameterBindings.Add(branchThreeNumberBinding);
            this.sendActivity3.ParameterBindings.Add(branchThreeContextBinding);
            this.sendActivity3.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "TakeAWhileAndTellMeLater");
            this.sendActivity3.BeforeSend += new System.EventHandler<System.Workflow.Activities.SendActivityEventArgs>(this.InitializeContext3);
			// 
			// receiveActivity2
			// 
			this.receiveActivity2.Activities.Add(this.codeActivity2);
            this.receiveActivity2.ContextToken = new System.Workflow.Activities.ContextToken();
			this.receiveActivity2.ContextToken.Name = "branchTwo";
			this.receiveActivity2.ContextToken.OwnerActivityName = "sequenceActivity2";
			this.receiveActivity2.Name = "receiveActivity2";
            branchTwoResultBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("WorkflowWithmessaging", "s2"));
            this.receiveActivity2.ParameterBindings.Add(branchTwoResultBinding);
            this.receiveActivity2.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.IReverseContract), "TakeAWhileAndTellMeLaterDone");
			// 
			// sendActivity2
			// 
			this.sendActivity2.ChannelToken = new System.Workflow.Activities.ChannelToken();
			this.sendActivity2.ChannelToken.EndpointName = "LongRunningWork";
			this.sendActivity2.ChannelToken.Name = "branch2";
			this.sendActivity2.Name = "sendActivity2";
            branchTwoNumberBinding.Value = 2;
            branchTwoContextBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("WorkflowWithmessaging", "b2Context"));
            this.sendActivity2.ParameterBindings.Add(branchTwoNumberBinding);
            this.sendActivity2.ParameterBindings.Add(branchTwoContextBinding);
            this.sendActivity2.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "TakeAWhileAndTellMeLater");
            this.sendActivity2.BeforeSend += new System.EventHandler<System.Workflow.Activities.SendActivityEventArgs>(this.InitializeContext2);
			// 
			// receiveActivity1
			// 
			this.receiveActivity1.Activities.Add(this.codeActivity1);
            this.receiveActivity1.ContextToken = new System.Workflow.Activities.ContextToken();
			this.receiveActivity1.ContextToken.Name = "branchOne";
			this.receiveActivity1.ContextToken.OwnerActivityName = "sequenceActivity1";
			this.receiveActivity1.Name = "receiveActivity1";
            branchOneResultBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("WorkflowWithmessaging", "s1"));
            this.receiveActivity1.ParameterBindings.Add(branchOneResultBinding);
            this.receiveActivity1.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.IReverseContract), "TakeAWhileAndTellMeLaterDone");
			// 
			// sendActivity1
			// 
			this.sendActivity1.ChannelToken = new System.Workflow.Activities.ChannelToken();
			this.sendActivity1.ChannelToken.EndpointName = "LongRunningWork";
			this.sendActivity1.ChannelToken.Name = "branch1";
			this.sendActivity1.Name = "sendActivity1";
            branchOneContextBinding.SetBinding(System.Workflow.ComponentModel.WorkflowParameterBinding.ValueProperty, new System.Workflow.ComponentModel.ActivityBind("WorkflowWithmessaging", "b1Context"));
            branchOneNumberBinding.Value = 1;
            this.sendActivity1.ParameterBindings.Add(branchOneContextBinding);
            this.sendActivity1.ParameterBindings.Add(branchOneNumberBinding);
            this.sendActivity1.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "TakeAWhileAndTellMeLater");
            this.sendActivity1.BeforeSend += new System.EventHandler<System.Workflow.Activities.SendActivityEventArgs>(this.InitializeContext1);
			// 
			// sequenceActivity3
			// 
			this.sequenceActivity3.Activities.Add(this.sendActivity3);
			this.sequenceActivity3.Activities.Add(this.receiveActivity3);
			this.sequenceActivity3.Name = "sequenceActivity3";
			// 
			// sequenceActivity2
			// 
			this.sequenceActivity2.Activities.Add(this.sendActivity2);
			this.sequenceActivity2.Activities.Add(this.receiveActivity2);
			this.sequenceActivity2.Name = "sequenceActivity2";
			// 
			// sequenceActivity1
			// 
			this.sequenceActivity1.Activities.Add(this.sendActivity1);
			this.sequenceActivity1.Activities.Add(this.receiveActivity1);
			this.sequenceActivity1.Name = "sequenceActivity1";
			// 
			// codeActivity5
			// 
			this.codeActivity5.Name = "codeActivity5";
			this.codeActivity5.ExecuteCode += new System.EventHandler(this.codeActivity5_ExecuteCode);
			// 
			// parallelActivity1
			// 
			this.parallelActivity1.Activities.Add(this.sequenceActivity1);
			this.parallelActivity1.Activities.Add(this.sequenceActivity2);
			this.parallelActivity1.Activities.Add(this.sequenceActivity3);
			this.parallelActivity1.Name = "parallelActivity1";
			// 
			// codeActivity4
			// 
			this.codeActivity4.Name = "codeActivity4";
			this.codeActivity4.ExecuteCode += new System.EventHandler(this.codeActivity4_ExecuteCode);
			// 
			// WorkflowWithmessaging
			// 
			serviceAttributes.ConfigurationName = "CallLongRunningComponents.WorkflowWithmessaging";
			serviceAttributes.Name = "WorkflowWithmessaging";
			this.Activities.Add(this.codeActivity4);
			this.Activities.Add(this.parallelActivity1);
			this.Activities.Add(this.codeActivity5);
			this.Name = "WorkflowWithmessaging";
            this.SetValue(System.Workflow.Activities.ReceiveActivity.WorkflowServiceAttributesProperty, serviceAttributes);
			this.CanModifyActivities = false;

        }

        #endregion

        private System.Workflow.Activities.CodeActivity codeActivity3;
        private System.Workflow.Activities.CodeActivity codeActivity2;
        private System.Workflow.Activities.CodeActivity codeActivity1;
        private System.Workflow.Activities.ReceiveActivity receiveActivity3;
        private System.Workflow.Activities.SendActivity sendActivity3;
        private System.Workflow.Activities.ReceiveActivity receiveActivity2;
        private System.Workflow.Activities.SendActivity sendActivity2;
        private System.Workflow.Activities.ReceiveActivity receiveActivity1;
        private System.Workflow.Activities.SendActivity sendActivity1;
        private System.Workflow.Activities.SequenceActivity sequenceActivity3;
        private System.Workflow.Activities.SequenceActivity sequenceActivity2;
        private System.Workflow.Activities.SequenceActivity sequenceActivity1;
        private System.Workflow.Activities.CodeActivity codeActivity5;
        private System.Workflow.Activities.ParallelActivity parallelActivity1;
        private System.Workflow.Activities.CodeActivity codeActivity4;
    }
}
