namespace CallLongRunningComponents
{
    partial class Workflow1
    {
        #region 
        [System.Diagnostics.DebuggerNonUserCode]
 private void InitializeComponent()
        {
			this.CanModifyActivities = true;
			this.sendActivity6 = new System.Workflow.Activities.SendActivity();
			this.sendActivity5 = new System.Workflow.Activities.SendActivity();
			this.sendActivity4 = new System.Workflow.Activities.SendActivity();
			this.sendActivity3 = new System.Workflow.Activities.SendActivity();
			this.sendActivity2 = new System.Workflow.Activities.SendActivity();
			this.sendActivity1 = new System.Workflow.Activities.SendActivity();
			this.sequenceActivity6 = new System.Workflow.Activities.SequenceActivity();
			this.sequenceActivity5 = new System.Workflow.Activities.SequenceActivity();
			this.sequenceActivity4 = new System.Workflow.Activities.SequenceActivity();
			this.sequenceActivity3 = new System.Workflow.Activities.SequenceActivity();
			this.sequenceActivity2 = new System.Workflow.Activities.SequenceActivity();
			this.sequenceActivity1 = new System.Workflow.Activities.SequenceActivity();
			this.codeActivity3 = new System.Workflow.Activities.CodeActivity();
			this.parallelActivity2 = new System.Workflow.Activities.ParallelActivity();
			this.codeActivity2 = new System.Workflow.Activities.CodeActivity();
			this.parallelActivity1 = new System.Workflow.Activities.ParallelActivity();
			this.codeActivity1 = new System.Workflow.Activities.CodeActivity();
			// 
			// sendActivity6
			// 
			this.sendActivity6.ChannelToken = new System.Workflow.Activities.ChannelToken();
			this.sendActivity6.ChannelToken.EndpointName = "LongRunningWork";
			this.sendActivity6.ChannelToken.Name = "branchThree";
			this.sendActivity6.Name = "sendActivity6";
            this.sendActivity6.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "OneWayTakeAWhile");
			// 
			// sendActivity5
			// 
			this.sendActivity5.ChannelToken = new System.Workflow.Activities.ChannelToken();
			this.sendActivity5.ChannelToken.EndpointName = "LongRunningWork";
			this.sendActivity5.ChannelToken.Name = "branch2";
			this.sendActivity5.Name = "sendActivity5";
            this.sendActivity5.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "OneWayTakeAWhile");
			// 
			// sendActivity4
			// 
			this.sendActivity4.ChannelToken = new System.Workflow.Activities.ChannelToken();
			this.sendActivity4.ChannelToken.EndpointName = "LongRunningWork";
			this.sendActivity4.ChannelToken.Name = "branch1";
			this.sendActivity4.Name = "sendActivity4";
            this.sendActivity4.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "OneWayTakeAWhile");
			// 
			// sendActivity3
			// 
			this.sendActivity3.ChannelToken = this.sendActivity6.ChannelToken;
			this.sendActivity3.Name = "sendActivity3";
            this.sendActivity3.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "TakeAWhile");
			// 
			// sendActivity2
			// 
			this.sendActivity2.ChannelToken = this.sendActivity5.ChannelToken;
			this.sendActivity2.Name = "sendActivity2";
            this.sendActivity2.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "TakeAWhile");
			// 
			// sendActivity1
			// 
			this.sendActivity1.ChannelToken = this.sendActivity4.ChannelToken;
			this.sendActivity1.Name = "sendActivity1";
            this.sendActivity1.ServiceOperationInfo = new System.Workflow.Activities.TypedOperationInfo(typeof(Long_Running_Work.ILongRunningWork), "TakeAWhile");
			// 
			// sequenceActivity6
			// 
			this.sequenceActivity6.Activities.Add(this.sendActivity6);
			this.sequenceActivity6.Name = "sequenceActivity6";
			// 
			// sequenceActivity5
			// 
			this.sequenceActivity5.Activities.Add(this.sendActivity5);
			this.sequenceActivity5.Name = "sequenceActivity5";
			// 
			// sequenceActivity4
			// 
			this.sequenceActivity4.Activities.Add(this.sendActivity4);
			this.sequenceActivity4.Name = "sequenceActivity4";
			// 
			// sequenceActivity3
			// 
			this.sequenceActivity3.Activities.Add(this.sendActivity3);
			this.sequenceActivity3.Name = "sequenceActivity3";
			// 
			// sequenceActivity2
			// 
			this.sequenceActivity2.Activities.Add(this.sendActivity2);
			this.sequenceActivity2.Name = "sequenceActivity2";
			// 
			// sequenceActivity1
			// 
			this.sequenceActivity1.Activities.Add(this.sendActivity1);
			this.sequenceActivity1.Name = "sequenceActivity1";
			// 
			// codeActivity3
			// 
			this.codeActivity3.Name = "codeActivity3";
			this.codeActivity3.ExecuteCode += new System.EventHandler(this.codeActivity3_ExecuteCode);
			// 
			// parallelActivity2
			// 
			this.parallelActivity2.Activities.Add(this.sequenceActivity4);
			this.parallelActivity2.Activities.Add(this.sequenceActivity5);
			this.parallelActivity2.Activities.Add(this.sequenceActivity6);
			this.parallelActivity2.Name = "parallelActivity2";
			// 
			// codeActivity2
			// 
			this.codeActivity2.Name = "codeActivity2";
			this.codeActivity2.ExecuteCode += new System.EventHandler(this.codeActivity2_ExecuteCode);
			// 
			// parallelActivity1
			// 
			this.parallelActivity1.Activities.Add(this.sequenceActivity1);
			this.parallelActivity1.Activities.Add(this.sequenceActivity2);
			this.parallelActivity1.Activities.Add(this.sequenceActivity3);
			this.parallelActivity1.Name = "parallelActivity1";
			// 
			// codeActivity1
			// 
			this.codeActivity1.Name = "codeActivity1";
			this.codeActivity1.ExecuteCode += new System.EventHandler(this.codeActivity1_ExecuteCode);
			// 
			// Workflow1
			// 
			this.Activities.Add(this.codeActivity1);
			this.Activities.Add(this.parallelActivity1);
			this.Activities.Add(this.codeActivity2);
			this.Activities.Add(this.parallelActivity2);
			this.Activities.Add(this.codeActivity3);
			this.Name = "Workflow1";
			this.CanModifyActivities = false;

        }

        #endregion

        private System.Workflow.Activities.SendActivity sendActivity6;
        private System.Workflow.Activities.SendActivity sendActivity5;
        private System.Workflow.Activities.SendActivity sendActivity4;
        private System.Workflow.Activities.SequenceActivity sequenceActivity6;
        private System.Workflow.Activities.SequenceActivity sequenceActivity5;
        private System.Workflow.Activities.SequenceActivity sequenceActivity4;
        private System.Workflow.Activities.CodeActivity codeActivity3;
        private System.Workflow.Activities.ParallelActivity parallelActivity2;
        private System.Workflow.Activities.SendActivity sendActivity3;
        private System.Workflow.Activities.SendActivity sendActivity2;
        private System.Workflow.Activities.SendActivity sendActivity1;
        private System.Workflow.Activities.SequenceActivity sequenceActivity3;
        private System.Workflow.Activities.SequenceActivity sequenceActivity2;
        private System.Workflow.Activities.SequenceActivity sequenceActivity1;
        private System.Workflow.Activities.ParallelActivity parallelActivity1;
        private System.Workflow.Activities.CodeActivity codeActivity2;
        private System.Workflow.Activities.CodeActivity codeActivity1;
    }
}
