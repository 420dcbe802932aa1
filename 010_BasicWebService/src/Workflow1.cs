/*
 * Runs a sequential workflow that a web service call starts: the input activity copies Add's a and
 * b into properties A and B, a code activity stores their sum in C, and the output activity
 * returns C as the call's result. A, B and C are dependency properties, so the parameter bindings
 * reach them by name through a property path on Workflow1.
 */
namespace BasicWebService
{
    using System;
    using System.ComponentModel;
    using System.Workflow.ComponentModel.Compiler;
    using System.Workflow.ComponentModel.Serialization;
    using System.Workflow.ComponentModel;
    using System.Workflow.ComponentModel.Design;
    using System.Workflow.Runtime;
    using System.Workflow.Activities;
    using System.Workflow.Activities.Rules;


    public sealed class Workflow1 : SequentialWorkflowActivity
    {
        private CodeActivity codeActivity1;
        private WebServiceOutputActivity webServiceOutputActivity1;
        private WebServiceInputActivity webServiceInputActivity1;

        /// <summary>
        /// Registered under the name "A", which must match the Path that the bindings in
        /// InitializeComponent use.
        /// </summary>
        public static DependencyProperty AProperty = DependencyProperty.Register("A", typeof(System.Int32), typeof(BasicWebService.Workflow1));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category("Parameters")]
        [Browsable(true)]
        public System.Int32 A
        {
            get
            {
                return ((System.Int32)(base.GetValue(BasicWebService.Workflow1.AProperty)));
            }
            set
            {
                base.SetValue(BasicWebService.Workflow1.AProperty, value);
            }
        }

        public static DependencyProperty BProperty = DependencyProperty.Register("B", typeof(System.Int32), typeof(BasicWebService.Workflow1));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category(@"Parameters")]
        [Browsable(true)]
        public System.Int32 B
        {
            get
            {
                return ((System.Int32)(base.GetValue(BasicWebService.Workflow1.BProperty)));
            }
            set
            {
                base.SetValue(BasicWebService.Workflow1.BProperty, value);
            }
        }

        public static DependencyProperty CProperty = DependencyProperty.Register("C", typeof(System.Int32), typeof(BasicWebService.Workflow1));
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [Category(@"Parameters")]
        [Browsable(true)]
        public System.Int32 C
        {
            get
            {
                return ((System.Int32)(base.GetValue(BasicWebService.Workflow1.CProperty)));
            }
            set
            {
                base.SetValue(BasicWebService.Workflow1.CProperty, value);
            }
        }

        public Workflow1()
        {
            InitializeComponent();
        }

        private void codeActivity1_ExecuteCode(object sender, EventArgs e)
        {
            // For example, A = 2 and B = 3 set C to 5, which the output activity then sends back
            // as the return value.
            this.C = A + B;
        }

        /// <summary>
        /// Adds the activities in the order input, code, output, which is the order they run in.
        /// CanModifyActivities is set to true only while activities are added and bindings are set.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void InitializeComponent()
        {
            this.CanModifyActivities = true;
            ActivityBind returnValueBind = new ActivityBind();
            WorkflowParameterBinding returnValueBinding = new WorkflowParameterBinding();
            ActivityBind aBind = new ActivityBind();
            WorkflowParameterBinding aBinding = new WorkflowParameterBinding();
            ActivityBind bBind = new ActivityBind();
            WorkflowParameterBinding bBinding = new WorkflowParameterBinding();
            this.webServiceOutputActivity1 = new WebServiceOutputActivity();
            this.codeActivity1 = new CodeActivity();
            this.webServiceInputActivity1 = new WebServiceInputActivity();
            // 
            // webServiceOutputActivity1
            // 
            this.webServiceOutputActivity1.InputActivityName = "webServiceInputActivity1";
            this.webServiceOutputActivity1.Name = "webServiceOutputActivity1";
            returnValueBind.Name = "Workflow1";
            returnValueBind.Path = "C";
            returnValueBinding.ParameterName = "(ReturnValue)";
            returnValueBinding.SetBinding(WorkflowParameterBinding.ValueProperty, returnValueBind);
            this.webServiceOutputActivity1.ParameterBindings.Add(returnValueBinding);
            // 
            // codeActivity1
            // 
            this.codeActivity1.Name = "codeActivity1";
            this.codeActivity1.ExecuteCode += new EventHandler(this.codeActivity1_ExecuteCode);
            // 
            // webServiceInputActivity1
            // 
            this.webServiceInputActivity1.InterfaceType = typeof(BasicWebService.ICalculator);
            this.webServiceInputActivity1.IsActivating = true;
            this.webServiceInputActivity1.MethodName = "Add";
            this.webServiceInputActivity1.Name = "webServiceInputActivity1";
            aBind.Name = "Workflow1";
            aBind.Path = "A";
            aBinding.ParameterName = "a";
            aBinding.SetBinding(WorkflowParameterBinding.ValueProperty, aBind);
            bBind.Name = "Workflow1";
            bBind.Path = "B";
            bBinding.ParameterName = "b";
            bBinding.SetBinding(WorkflowParameterBinding.ValueProperty, bBind);
            this.webServiceInputActivity1.ParameterBindings.Add(aBinding);
            this.webServiceInputActivity1.ParameterBindings.Add(bBinding);
            // 
            // Workflow1
            // 
            this.Activities.Add(this.webServiceInputActivity1);
            this.Activities.Add(this.codeActivity1);
            this.Activities.Add(this.webServiceOutputActivity1);
            this.Name = "Workflow1";
            this.CanModifyActivities = false;
        }
    }
}
