/*
 * Console test driver that waits for the user to confirm the service is running, then makes three
 * calls to the workflow service through SimpleProxy, pausing for ENTER between steps.
 */
using System;

namespace BasicWCFClient
{
    class Program
    {
        static void Main(string[] args)
        {
            SimpleProxy proxy = new SimpleProxy();
            Console.WriteLine("Press <ENTER> when service is ready");
            Console.ReadLine();

            proxy.FireOffWorkflow("Hello World");
            Console.WriteLine("Fired Off Asynchronous Workflow, press <ENTER> to move to the next test");
            Console.ReadLine();

            Guid ID0 = Guid.NewGuid();
            proxy.StartWorkflow(ID0,"Hello WCF World");
            Console.WriteLine("Press <ENTER> to send an additional message");
            Console.ReadLine();
            // Reuses ID0, so this message goes to the workflow started above.
            proxy.SendMessage(ID0, "More Messages");
            Console.WriteLine("All Done, press <ENTER> to exit");
            Console.ReadLine();
        }
    }
}
