/*
 * Hosts Workflow1 as a service, starts one instance of it and blocks the console until that
 * instance completes or terminates. The host is opened before the runtime is read, because opening
 * it brings up the runtime and the endpoint for the shipping-cost callback. The runtime is then
 * taken from the host's WorkflowRuntimeBehavior, and an AutoResetEvent set by the runtime's
 * completion events releases Main.
 */
#pragma warning disable 1591

namespace OrderSubmitter
{
    using System;
    using System.ServiceModel;
    using System.Workflow.Runtime;
    using System.Threading;
    using System.ServiceModel.Description;
    using System.Workflow.Runtime.Hosting;

    class Program
    {
        static void Main(string[] args)
        {
            using (WorkflowServiceHost workflowServiceHost = new WorkflowServiceHost(typeof(Workflow1)))
            {
                Console.WriteLine("Press <ENTER> to start the workflow");
                Console.ReadLine();
                workflowServiceHost.Open();

                WorkflowRuntime workflowRuntime = workflowServiceHost.Description.Behaviors.Find<WorkflowRuntimeBehavior>().WorkflowRuntime;
                WorkflowInstance workflowInstance = workflowRuntime.CreateWorkflow(typeof(Workflow1));

                // Handlers are attached before Start so that a quick finish is not missed. A
                // terminated run logs its exception and also sets the event, so a failure releases
                // Main too.
                AutoResetEvent waitHandle = new AutoResetEvent(false);
                workflowRuntime.WorkflowCompleted += delegate(object sender, WorkflowCompletedEventArgs e)
                {
                    waitHandle.Set();
                };
                workflowRuntime.WorkflowTerminated += delegate(object sender, WorkflowTerminatedEventArgs e)
                {
                    Console.WriteLine("error {0}", e.Exception);
                    waitHandle.Set();
                };

                workflowInstance.Start();
                waitHandle.WaitOne();

                Console.WriteLine("Workflow Completed");
                Console.ReadLine();
            }
        }
    }
}
