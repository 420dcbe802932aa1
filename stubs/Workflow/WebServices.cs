// Stand-in for the ASMX publishing of Windows Workflow Foundation 3.x (System.Workflow.Activities),
// which Mono lacks: WorkflowWebService, the base of a web service class whose web methods start a
// workflow instance, and the WebServiceInputActivity / WebServiceOutputActivity pair that takes the
// call's parameters into the workflow and hands its answer back to the caller.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Web.Services;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    /// <summary>
    /// Runs the workflow type that the derived web service names. All of the web application's
    /// instances run in one runtime.
    /// </summary>
    public abstract class WorkflowWebService : WebService
    {
        private static readonly WorkflowRuntime runtime = new WorkflowRuntime();
        private readonly Type workflowType;

        protected WorkflowWebService(Type workflowType)
        {
            this.workflowType = workflowType;
        }

        /// <summary>
        /// Starts an instance, hands it the call, and waits until its output activity has answered:
        /// the answer's elements are the return value, if any. An instance that terminates first
        /// throws its exception here, so that the caller gets a SOAP fault.
        /// </summary>
        protected object[] Invoke(Type interfaceType, string methodName, bool isActivation, object[] parameters)
        {
            if (!isActivation)
            {
                throw new NotSupportedException("Only activating calls: the instance of a later call is not looked up");
            }
            WorkflowInstance instance = runtime.CreateWorkflow(workflowType);
            ServiceRequest call = new ServiceRequest(parameters);
            EventHandler<WorkflowTerminatedEventArgs> terminated = delegate(object sender, WorkflowTerminatedEventArgs e)
            {
                if (e.WorkflowInstance == instance)
                {
                    call.Fail(e.Exception);
                }
            };
            runtime.WorkflowTerminated += terminated;
            try
            {
                instance.Deliver(WebServiceInputActivity.QueueName(interfaceType, methodName), call);
                instance.Start();
                return (object[])call.Result();
            }
            finally
            {
                runtime.WorkflowTerminated -= terminated;
            }
        }
    }

    /// <summary>
    /// Waits for a call of MethodName of InterfaceType and sets each of its parameters on the binding
    /// of that parameter's name.
    /// </summary>
    public sealed class WebServiceInputActivity : Activity
    {
        private readonly WorkflowParameterBindingCollection parameterBindings;
        internal ServiceRequest call;

        public WebServiceInputActivity()
        {
            parameterBindings = new WorkflowParameterBindingCollection(this);
        }

        public Type InterfaceType { get; set; }

        public string MethodName { get; set; }

        public bool IsActivating { get; set; }

        public WorkflowParameterBindingCollection ParameterBindings
        {
            get { return parameterBindings; }
        }

        internal static string QueueName(Type interfaceType, string methodName)
        {
            return interfaceType.FullName + "." + methodName;
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Instance.Wait(QueueName(InterfaceType, MethodName), delegate(object item)
            {
                call = (ServiceRequest)item;
                parameterBindings.Receive(InterfaceType.GetMethod(MethodName), call.Arguments);
                Close();
            });
            return ActivityExecutionStatus.Executing;
        }
    }

    /// <summary>Answers the call that the input activity named InputActivityName took.</summary>
    public sealed class WebServiceOutputActivity : Activity
    {
        private readonly WorkflowParameterBindingCollection parameterBindings;

        public WebServiceOutputActivity()
        {
            parameterBindings = new WorkflowParameterBindingCollection(this);
        }

        public string InputActivityName { get; set; }

        public WorkflowParameterBindingCollection ParameterBindings
        {
            get { return parameterBindings; }
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            WebServiceInputActivity input = (WebServiceInputActivity)((CompositeActivity)Root).Find(InputActivityName);
            List<object> results = new List<object>();
            if (input.InterfaceType.GetMethod(input.MethodName).ReturnType != typeof(void))
            {
                results.Add(parameterBindings.Find("(ReturnValue)").Value);
            }
            input.call.Answer(results.ToArray());
            return ActivityExecutionStatus.Closed;
        }
    }
}
