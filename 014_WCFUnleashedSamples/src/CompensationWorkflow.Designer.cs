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
    partial class CompensationWorkflow
    {
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.Activities.Rules.RuleConditionReference ruleconditionreference1 = new System.Workflow.Activities.Rules.RuleConditionReference();
            this.compensatableActivity1 = new WCFUnleashedSamples.CompensatableActivity();
            this.codeActivity1 = new System.Workflow.Activities.CodeActivity();
            this.sequenceActivity1 = new System.Workflow.Activities.SequenceActivity();
            this.throwActivity1 = new System.Workflow.ComponentModel.ThrowActivity();
            this.whileActivity1 = new System.Workflow.Activities.WhileActivity();
            // 
            // compensatableActivity1
            // 
          
            this.compensatableActivity1.I = 0;
            this.compensatableActivity1.Name = "compensatableActivity1";
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new System.EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // sequenceActivity1
            // 
            this.sequenceActivity1.Activities.Add(this.codeActivity1);
            this.sequenceActivity1.Activities.Add(this.compensatableActivity1);
            this.sequenceActivity1.Name = "sequenceActivity1";
            // 
            // throwActivity1
            // 
            this.throwActivity1.FaultType = typeof(System.ApplicationException);
            this.throwActivity1.Name = "throwActivity1";
            // 
            // whileActivity1
            // 
            this.whileActivity1.Activities.Add(this.sequenceActivity1);
            ruleconditionreference1.ConditionName = "Condition1";
            this.whileActivity1.Condition = ruleconditionreference1;
            this.whileActivity1.Name = "whileActivity1";
            // 
            // CompensationWorkflow
            // 
            this.Activities.Add(this.whileActivity1);
            this.Activities.Add(this.throwActivity1);
            this.Name = "CompensationWorkflow";
            this.CanModifyActivities = false;

        }

        #endregion

        private WhileActivity whileActivity1;
        private CodeActivity codeActivity1;
        private CompensatableActivity compensatableActivity1;
        private SequenceActivity sequenceActivity1;
        private ThrowActivity throwActivity1;
    }
}
