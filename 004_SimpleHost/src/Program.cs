/*
 * Hosts Workflow1 as a service on one TCP endpoint using a context binding, running until Enter is
 * pressed in the console.
 */
using System;
using System.ServiceModel;
using Intro1;

namespace SimpleHost
{
    class Program
    {
        static void Main(string[] args)
        {
            using (WorkflowServiceHost host = new WorkflowServiceHost(typeof(Workflow1)))
            {
                host.AddServiceEndpoint(
                    typeof(IWorkflow1),
                    new NetTcpContextBinding(),
                    "net.tcp://localhost:10001/Intro1"); 

                host.Open();

                Console.WriteLine("Please press enter to exit the host");
                // Blocks the main thread so the opened host keeps listening until this returns.
                Console.ReadLine();

                host.Close();
            }
        }
    }
}
