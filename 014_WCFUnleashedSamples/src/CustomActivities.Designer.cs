using System;
using System.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;

namespace WCFUnleashedSamples
{
    partial class CustomActivities
    {
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.compositeActivity1 = new WCFUnleashedSamples.CompositeActivity();
            this.basicCustomActivity1 = new WCFUnleashedSamples.BasicCustomActivity();
            // 
            // compositeActivity1
            // 
            this.compositeActivity1.Name = "compositeActivity1";
            this.compositeActivity1.PromotedStringToPrint = "Composite String To Print";
            // 
            // basicCustomActivity1
            // 
            this.basicCustomActivity1.Name = "basicCustomActivity1";
            this.basicCustomActivity1.StringToPrint = "Basic String To Print";
            // 
            // CustomActivities
            // 
            this.Activities.Add(this.basicCustomActivity1);
            this.Activities.Add(this.compositeActivity1);
            this.Name = "CustomActivities";
            this.CanModifyActivities = false;

        }

        #endregion

        private WCFUnleashedSamples.CompositeActivity compositeActivity1;
        private WCFUnleashedSamples.BasicCustomActivity basicCustomActivity1;
    }
}
