/*
 * Sequence activity that wraps one BasicCustomActivity and exposes the child's text as its own
 * PromotedStringToPrint. InitializeComponent binds the child's StringToPrintProperty to this
 * property by activity name and path, so a value set on the composite reaches the child when it
 * executes.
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
    public class CompositeActivity: SequenceActivity
    {
        /// <summary>
        /// The binding path in InitializeComponent names this property by the string
        /// "PromotedStringToPrint", so renaming it would break the binding.
        /// </summary>
        public static DependencyProperty PromotedStringToPrintProperty = DependencyProperty.Register("PromotedStringToPrint", typeof(System.String), typeof(CompositeActivity));
        private BasicCustomActivity basicCustomActivity1;

        public CompositeActivity()
        {
            InitializeComponent();
        }

        [Category("Text")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Browsable(true)]
        public string PromotedStringToPrint
        {
            get { return ((string)(base.GetValue(CompositeActivity.PromotedStringToPrintProperty))); }
            set { base.SetValue(CompositeActivity.PromotedStringToPrintProperty, value); }
        }

        #region Designer generated code
        /// <summary>
        /// The ActivityBind name "CompositeActivity" must match this activity's Name, and its path
        /// must match the property name exactly.
        /// </summary>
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
            activitybind1.Name = "CompositeActivity";
            activitybind1.Path = "PromotedStringToPrint";
            this.basicCustomActivity1.SetBinding(BasicCustomActivity.StringToPrintProperty, activitybind1);
            // 
            // CompositeActivity
            // 
            this.Activities.Add(this.basicCustomActivity1);
            this.Name = "CompositeActivity";
            this.CanModifyActivities = false;

        }

        #endregion
    }
}
