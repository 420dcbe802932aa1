/*
 * Hosts a WCF service that starts Windows Workflow Foundation workflows and passes messages to
 * running ones. Main opens a ServiceHost for WorkflowService. Its constructor registers an
 * ExternalDataExchangeService and a shared WaitForMessage with a static WorkflowRuntime.
 * FireOffWorkflow and StartWorkflow create and start workflows, passing the string as
 * ValueToPrint. SendMessage raises the WaitForMessage event with a workflow id so that workflow
 * receives it.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.Workflow.Runtime;

using System.Workflow.Activities;
using Interfaces;
using BasicWCFHostedWorkflow;

namespace BasicWCFHost
{
    internal class Program
    {
        private static void Main(string[] args)
        {
            //Create a ServiceHost for the workflow service type.

            ServiceHost serviceHost = new ServiceHost(typeof(WorkflowService));
            serviceHost.Open();

            Console.WriteLine("Opening Service Host, press <Enter> to exit");
            // Blocking on ReadLine keeps the process, and so the open host, alive until Enter is
            // pressed.
            Console.ReadLine();
        }
    }

    /// <summary>
    /// Single makes one WorkflowService instance serve every call, so the constructor runs once and
    /// the runtime services are registered once; Multiple lets calls run on it concurrently.
    /// </summary>
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    class WorkflowService : IWorkflows
    {
        /// <summary>
        /// Static, so every call uses the same runtime and the same WaitForMessage that was
        /// registered for data exchange.
        /// </summary>
        public static WorkflowRuntime workflowRuntime = new WorkflowRuntime();
        public static WaitForMessage waitForMessage = new WaitForMessage();

        public WorkflowService()
        {
            ExternalDataExchangeService dataExchangeService = new ExternalDataExchangeService();
            workflowRuntime.AddService(dataExchangeService);

            dataExchangeService.AddService(waitForMessage);
        }

        public void FireOffWorkflow(string s)
        {
            //Provide the workflow parameters.

            Dictionary<string, object> param = new Dictionary<string, object>();
            // The key must match a property name on the workflow, which receives the value when
            // the instance is created.
            param.Add("ValueToPrint", s);

            //Create and start an instance of the workflow.

            WorkflowInstance instance = workflowRuntime.CreateWorkflow(typeof(FireAndForget), param);
            instance.Start();
        }

        public void StartWorkflow(Guid id, string s)
        {
            //Provide the workflow parameters.

            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("ValueToPrint", s);

            //Create and start an instance of the workflow.

            WorkflowInstance instance = workflowRuntime.CreateWorkflow(typeof(InteractionWorkflow), param, id);
            instance.Start();
        }

        public void SendMessage(Guid id, string s)
        {
            waitForMessage.MessageReceived(id, s);
        }
    }

    class WaitForMessage : IWaitForMessage
    {
        public event EventHandler<ExternalDataEventArgs> MessageDelivered;

        public void MessageReceived(Guid id, string s)
        {
            // The Guid becomes the event's InstanceId, which the exchange service uses to deliver
            // the event to the matching workflow instance.
            ExternalDataEventArgs ea = new ExternalDataEventArgs(id);
            MessageDelivered(null, ea);
        }
    }

}
