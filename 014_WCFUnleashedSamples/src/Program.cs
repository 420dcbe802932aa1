/*
 * Console host that runs seven workflow samples one after another on a single WorkflowRuntime,
 * each started after the user presses Enter. One AutoResetEvent is signalled by both the completed
 * and the terminated handlers. The main thread waits on it after each Start, so only one sample
 * runs at a time.
 */
using System;
using System.Collections.Generic;
using System.Workflow.Runtime;
using System.Workflow.Runtime.Hosting;
using System.Workflow.Activities;
using System.Threading;


namespace WCFUnleashedSamples
{
    class Program
    {
        static void Main(string[] args)
        {
            // Leaving the using block disposes the runtime after the final prompt.
            using (WorkflowRuntime workflowRuntime = new WorkflowRuntime())
            {
                WorkflowInstance instance;

                // Created unsignalled. Each Set releases one WaitOne and the event then resets
                // itself, so this one handle serves every sample in turn.
                AutoResetEvent waitHandle = new AutoResetEvent(false);
                workflowRuntime.WorkflowCompleted += delegate(object sender, System.Workflow.Runtime.WorkflowCompletedEventArgs e) { waitHandle.Set(); };
                // A terminated instance prints its exception message and still signals the handle,
                // so the host moves on instead of blocking. This matters for the compensation
                // sample, which ends by throwing.
                workflowRuntime.WorkflowTerminated += delegate(object sender, System.Workflow.Runtime.WorkflowTerminatedEventArgs e) { Console.WriteLine(e.Exception.Message); waitHandle.Set(); };


                Console.ForegroundColor = ConsoleColor.Yellow;
                Console.WriteLine("Basic Workflow Sample, press <ENTER>"); Console.ReadLine();
                instance = workflowRuntime.CreateWorkflow(typeof(WCFUnleashedSamples.BasicWorkflow));
                instance.Start();
                waitHandle.WaitOne();

                Console.WriteLine("Custom Activities Workflow Sample, press <ENTER>"); Console.ReadLine();
                instance = workflowRuntime.CreateWorkflow(typeof(WCFUnleashedSamples.CustomActivities));
                instance.Start();
                waitHandle.WaitOne();

                Console.WriteLine("Parameter Passing Sample, press <ENTER>"); Console.ReadLine();
                // Each key must match a public property name on the workflow type. The runtime
                // assigns the value to that property on the new instance, here setting
                // TextToPassIn.
                Dictionary<string, object> parameters = new Dictionary<string,object>();
                parameters.Add("TextToPassIn", "A String To Print");
                instance = workflowRuntime.CreateWorkflow(typeof(WCFUnleashedSamples.ParameterPassing), parameters);
                instance.Start();
                waitHandle.WaitOne();

                Console.WriteLine("Unsynched Parallel Sample, press <ENTER>"); Console.ReadLine();
                instance = workflowRuntime.CreateWorkflow(typeof(WCFUnleashedSamples.UnsynchedParallel));
                instance.Start();
                waitHandle.WaitOne();

                Console.WriteLine("Synched Parallel Sample, press <ENTER>"); Console.ReadLine();
                instance = workflowRuntime.CreateWorkflow(typeof(WCFUnleashedSamples.SynchedParallel));
                instance.Start();
                waitHandle.WaitOne();

                Console.WriteLine("Compensation Sample, press <ENTER>"); Console.ReadLine();
                // A fresh dictionary, because the earlier key does not name a CompensationWorkflow
                // property.
                parameters = new Dictionary<string, object>();
                // Assigns 10 to CompensationWorkflow.IntegerInput.
                parameters.Add("IntegerInput", 10);
                instance = workflowRuntime.CreateWorkflow(typeof(WCFUnleashedSamples.CompensationWorkflow), parameters);
                instance.Start();
                waitHandle.WaitOne();

                Console.WriteLine("State Machine Sample, press <ENTER>"); Console.ReadLine();
                instance = workflowRuntime.CreateWorkflow(typeof(WCFUnleashedSamples.TimeDelayStateMachine));
                instance.Start();
                waitHandle.WaitOne();


                Console.ForegroundColor = ConsoleColor.Green;
                Console.WriteLine("Samples Complete, press <ENTER> to exit");
                Console.ReadLine();

            }
        }
    }
}
