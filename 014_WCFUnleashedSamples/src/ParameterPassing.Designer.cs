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
    partial class ParameterPassing
    {
        #region Designer generated code
        
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            System.Workflow.ComponentModel.ActivityBind activitybind1 = new System.Workflow.ComponentModel.ActivityBind();
            this.basicCustomActivity1 = new WCFUnleashedSamples.BasicCustomActivity();
            // 
            // basicCustomActivity1
            // 
            this.basicCustomActivity1.Name = "basicCustomActivity1";
            activitybind1.Name = "ParameterPassing";
            activitybind1.Path = "TextToPassIn";
            this.basicCustomActivity1.SetBinding(WCFUnleashedSamples.BasicCustomActivity.StringToPrintProperty, activitybind1);
            // 
            // ParameterPassing
            // 
            this.Activities.Add(this.basicCustomActivity1);
            this.Name = "ParameterPassing";
            this.CanModifyActivities = false;

        }

        #endregion

        private BasicCustomActivity basicCustomActivity1;
    }
}
