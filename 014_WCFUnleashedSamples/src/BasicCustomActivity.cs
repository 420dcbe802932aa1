/*
 * Defines a leaf workflow activity that writes its StringToPrint value to the console when the
 * runtime executes it. The value is stored in a registered dependency property rather than a plain
 * field, so a parent can either set it to a literal or bind it to one of its own properties
 * through an ActivityBind.
 */
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System;
using System.ComponentModel;


namespace WCFUnleashedSamples
{
    public class BasicCustomActivity: System.Workflow.ComponentModel.Activity
    {
        public BasicCustomActivity()
        {
            InitializeComponent();
        }

        #region Designer generated code

        /// <summary>
        /// Dependency property behind StringToPrint. CompositeActivity and ParameterPassing bind
        /// their own properties to it through this static field.
        /// </summary>
        public static DependencyProperty StringToPrintProperty = DependencyProperty.Register("StringToPrint", typeof(String), typeof(BasicCustomActivity));
        
        [Category("Text")]
        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Description("this is the string to print")]
        public string StringToPrint
        {
            get { return ((String)(base.GetValue(BasicCustomActivity.StringToPrintProperty))); }
            set { base.SetValue(BasicCustomActivity.StringToPrintProperty, value); }
        }

        /// <summary>
        /// Prints whatever value is set or bound at run time; a null value prints an empty line.
        /// The base Activity supplies the returned completion status.
        /// </summary>
        protected override System.Workflow.ComponentModel.ActivityExecutionStatus Execute(System.Workflow.ComponentModel.ActivityExecutionContext executionContext)
        {
            Console.WriteLine(this.StringToPrint);
            return base.Execute(executionContext);
        }
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.Name = "BasicCustomActivity";

        }

        #endregion
    }
}
