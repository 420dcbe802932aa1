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
    partial class BasicWorkflow
    {
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            this.codeActivity1 = new System.Workflow.Activities.CodeActivity();
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new System.EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // BasicWorkflow
            // 
            this.Activities.Add(this.codeActivity1);
            this.Name = "BasicWorkflow";
            this.CanModifyActivities = false;

        }

        #endregion

        private CodeActivity codeActivity1;
    }
}
