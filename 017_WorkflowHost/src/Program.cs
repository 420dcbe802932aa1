/*
 * Runs three demos in order, each started by Enter. First it runs Workflow1 in a plain
 * WorkflowRuntime. Next it runs WorkflowWithmessaging inside a WorkflowServiceHost listening on
 * net.tcp. Both stages block on the shared waitHandle until a WorkflowCompleted handler sets it.
 * Last, it makes four asynchronous TakeAWhile calls through lrwc, where HandleClientReturn counts
 * completions and Main polls areDone while a Stopwatch times the batch.
 */
using System;
using Long_Running_Work;

using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using System.ServiceModel;
using System.ServiceModel.Description;
using CallLongRunningComponents;
using System.Threading;
using WorkflowHost.ServiceReference1;

using System.Diagnostics;

namespace WorkflowHost
{
    class Program
    {
	private static LongRunningWorkClient lrwc;
	/// <summary>
	/// An AutoResetEvent resets after each release, so one handle can gate one WaitOne per workflow
	/// stage.
	/// </summary>
	private static AutoResetEvent waitHandle = new AutoResetEvent(false);
	private static bool areDone = false;
	private static int countOfFinished = 0;
        static void Main(string[] args)
        {
	    Console.WriteLine("Press Enter to Start it up");
	    Console.ReadLine();

	    //
	    // THIS FIRST STUFF IS ONLY FOR RUNNING / TEST IT DIRECTLY
	    //
	    var wfr = new WorkflowRuntime();
	    try {
		wfr.WorkflowCompleted += (sender, e) => waitHandle.Set();  
	    
		wfr.CreateWorkflow(typeof(Workflow1)).Start();
		
		// Locks until WorkflowCompleted is called
		waitHandle.WaitOne();
	    }
	    finally {
		if (wfr != null)
		    wfr.Dispose();
	    }

	    ////
	    //// NOW WE'LL USE IT INSIDE THE SERVICEHOST
	    ////
	    
	    Console.WriteLine("Hit enter to execute in Workflow Service Host");
	    Console.ReadLine();

	    Console.WriteLine("Now executing inside the WorkflowServiceHost");

	    using (WorkflowServiceHost host = new WorkflowServiceHost(typeof(WorkflowWithmessaging), new Uri[0])) {
		host.AddServiceEndpoint(typeof (IReverseContract), new NetTcpContextBinding(), @"net.tcp://localhost:10003/ReverseContract");
		
		// Taking the runtime from the host's WorkflowRuntimeBehavior lets the instance be created
		// where the host's endpoint can reach it.
		var rt = host.Description.Behaviors.Find<WorkflowRuntimeBehavior>().WorkflowRuntime;
		
		host.Open();
		
		var wi2 = rt.CreateWorkflow(typeof(WorkflowWithmessaging));
		
		//
		// now we have to make sure that we release the workflow when its completed
		//
		rt.WorkflowCompleted += (o, e) => {
		    waitHandle.Set();
		};
		
		//
		// Report when the workflow goes idle, to help diagnosing problems
		//
		rt.WorkflowIdled += (o, e) => {
		    Console.WriteLine ("Now we're idled");
		};
		
		// Start comes after both handlers are attached, so a quick completion cannot fire before
		// the handler exists.
		wi2.Start ();
		waitHandle.WaitOne ();
	    }

	    Console.WriteLine("Press <enter> to execute APM approach");
	    Console.ReadLine();
	    
	    waitHandle = new AutoResetEvent(false);

	    var sw = new Stopwatch();

	    sw.Start();

	    lrwc = new LongRunningWorkClient();

	    lrwc.BeginTakeAWhile(1, HandleClientReturn, "one");
	    lrwc.BeginTakeAWhile(2, HandleClientReturn, "two");
	    lrwc.BeginTakeAWhile(3, HandleClientReturn, "three");
	    lrwc.BeginTakeAWhile(4, HandleClientReturn, "four");

	    // Polls every 25 ms until the fourth callback sets areDone.
	    while(!areDone) {
		Thread.Sleep(25);
	    }

	    Console.WriteLine("APM approach compelted in {0} milliseconds", sw.ElapsedMilliseconds);
	    Console.WriteLine("All Done, press <enter> to exit");
	    Console.ReadLine();
		
        }
	
	private static void HandleClientReturn(IAsyncResult result) {
	    var returnVal = lrwc.EndTakeAWhile(result);

	    Console.WriteLine("received {0}", returnVal);

	    // Interlocked.Increment gives each concurrent callback its own count, so exactly one
	    // callback sees 4 and sets areDone.
	    if (Interlocked.Increment (ref countOfFinished) == 4) {
		    areDone = true;
	    }
	}
	
    }
}
