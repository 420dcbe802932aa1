/*
 * Sequential workflow whose TextToPassIn is filled from the dictionary Program passes to
 * CreateWorkflow, keyed by the property name. Its single BasicCustomActivity is bound to that
 * property and prints it.
 */
using System.Workflow.Runtime;
using System.Workflow.Activities;
using System.Workflow.Activities.Rules;
using System.Workflow.ComponentModel;
using System.Workflow.ComponentModel.Compiler;
using System.Workflow.ComponentModel.Serialization;
using System.Workflow.ComponentModel.Design;
using System.Workflow.Runtime.Hosting;

namespace WCFUnleashedSamples
{
    public sealed partial class ParameterPassing : SequentialWorkflowActivity
    {
        public ParameterPassing()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stays null unless a creation parameter sets it.
        /// </summary>
        string textToPassIn;

        public string TextToPassIn
        {
            get { return textToPassIn; }
            set { this.textToPassIn = value; }
        }
    }
}
