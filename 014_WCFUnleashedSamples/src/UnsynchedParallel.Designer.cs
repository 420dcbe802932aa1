namespace WCFUnleashedSamples
{
    partial class UnsynchedParallel
    {
        #region Designer generated code
        
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.basicCustomActivity8 = new WCFUnleashedSamples.BasicCustomActivity();
            this.basicCustomActivity3 = new WCFUnleashedSamples.BasicCustomActivity();
            this.basicCustomActivity7 = new WCFUnleashedSamples.BasicCustomActivity();
            this.basicCustomActivity6 = new WCFUnleashedSamples.BasicCustomActivity();
            this.basicCustomActivity2 = new WCFUnleashedSamples.BasicCustomActivity();
            this.basicCustomActivity5 = new WCFUnleashedSamples.BasicCustomActivity();
            this.basicCustomActivity4 = new WCFUnleashedSamples.BasicCustomActivity();
            this.basicCustomActivity1 = new WCFUnleashedSamples.BasicCustomActivity();
            this.sequenceActivity3 = new System.Workflow.Activities.SequenceActivity();
            this.sequenceActivity2 = new System.Workflow.Activities.SequenceActivity();
            this.sequenceActivity1 = new System.Workflow.Activities.SequenceActivity();
            this.parallelActivity1 = new System.Workflow.Activities.ParallelActivity();
            // 
            // basicCustomActivity8
            // 
            this.basicCustomActivity8.Name = "basicCustomActivity8";
            this.basicCustomActivity8.StringToPrint = "Right 1";
            // 
            // basicCustomActivity3
            // 
            this.basicCustomActivity3.Name = "basicCustomActivity3";
            this.basicCustomActivity3.StringToPrint = "Right 0";
            // 
            // basicCustomActivity7
            // 
            this.basicCustomActivity7.Name = "basicCustomActivity7";
            this.basicCustomActivity7.StringToPrint = "Middle 2";
            // 
            // basicCustomActivity6
            // 
            this.basicCustomActivity6.Name = "basicCustomActivity6";
            this.basicCustomActivity6.StringToPrint = "Middle 1";
            // 
            // basicCustomActivity2
            // 
            this.basicCustomActivity2.Name = "basicCustomActivity2";
            this.basicCustomActivity2.StringToPrint = "Middle 0";
            // 
            // basicCustomActivity5
            // 
            this.basicCustomActivity5.Name = "basicCustomActivity5";
            this.basicCustomActivity5.StringToPrint = "Left 2";
            // 
            // basicCustomActivity4
            // 
            this.basicCustomActivity4.Name = "basicCustomActivity4";
            this.basicCustomActivity4.StringToPrint = "Left 1";
            // 
            // basicCustomActivity1
            // 
            this.basicCustomActivity1.Name = "basicCustomActivity1";
            this.basicCustomActivity1.StringToPrint = "Left 0";
            // 
            // sequenceActivity3
            // 
            this.sequenceActivity3.Activities.Add(this.basicCustomActivity3);
            this.sequenceActivity3.Activities.Add(this.basicCustomActivity8);
            this.sequenceActivity3.Name = "sequenceActivity3";
            // 
            // sequenceActivity2
            // 
            this.sequenceActivity2.Activities.Add(this.basicCustomActivity2);
            this.sequenceActivity2.Activities.Add(this.basicCustomActivity6);
            this.sequenceActivity2.Activities.Add(this.basicCustomActivity7);
            this.sequenceActivity2.Name = "sequenceActivity2";
            // 
            // sequenceActivity1
            // 
            this.sequenceActivity1.Activities.Add(this.basicCustomActivity1);
            this.sequenceActivity1.Activities.Add(this.basicCustomActivity4);
            this.sequenceActivity1.Activities.Add(this.basicCustomActivity5);
            this.sequenceActivity1.Name = "sequenceActivity1";
            // 
            // parallelActivity1
            // 
            this.parallelActivity1.Activities.Add(this.sequenceActivity1);
            this.parallelActivity1.Activities.Add(this.sequenceActivity2);
            this.parallelActivity1.Activities.Add(this.sequenceActivity3);
            this.parallelActivity1.Name = "parallelActivity1";
            // 
            // UnsynchedParallel
            // 
            this.Activities.Add(this.parallelActivity1);
            this.Name = "UnsynchedParallel";
            this.CanModifyActivities = false;

        }

        #endregion

        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity8;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity3;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity7;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity6;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity2;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity5;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity4;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity1;
        private System.Workflow.Activities.SequenceActivity sequenceActivity3;
        private System.Workflow.Activities.SequenceActivity sequenceActivity2;
        private System.Workflow.Activities.SequenceActivity sequenceActivity1;
        private System.Workflow.Activities.ParallelActivity parallelActivity1;
    }
}
