/*
 * Runs small workflows built from the reusable activities inside a WorkflowServiceHost in this
 * process, with 001_SimpleServiceHost running beside it. Run returns the string that the workflow
 * stored in a static field. It waits for the runtime's completed or terminated event, so a failing
 * workflow reports its exception along with the service's output instead of passing silently.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Workflow.Activities;
using CallLongRunningComponents;
using Long_Running_Work;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 011's reusable activities in small workflows hosted here as a workflow service on the
    /// ReverseContract address, calling 001 and called back by it; the sends read their client
    /// endpoint from Tests.dll.config.
    /// </summary>
    public class ReusableActivitiesTests
    {
        /// <summary>
        /// Static because the code activities run inside workflow instances that the runtime
        /// creates, not on an object the test holds. Run clears it first, so a value left by the
        /// earlier test can't pass.
        /// </summary>
        static string received;

        static CodeActivity Code(EventHandler handler)
        {
            var code = new CodeActivity();
            code.ExecuteCode += handler;
            return code;
        }

        public class CourseWorkflow : SequentialWorkflowActivity
        {
            public CourseWorkflow()
            {
                var courseGrainedEncapsulate1 = new CourseGrainedEncapsulate { Name = "courseGrainedEncapsulate1", i = 7 };
                Activities.Add(courseGrainedEncapsulate1);
                Activities.Add(Code((s, e) => received = courseGrainedEncapsulate1.s));
            }
        }

        public class FineWorkflow : SequentialWorkflowActivity
        {
            public FineWorkflow()
            {
                var fineGrainedSend1 = new FineGrainedSend { Name = "fineGrainedSend1", i = 4 };
                var fineGrainedReceive1 = new FineGrainedReceive { Name = "fineGrainedReceive1" };
                // The send must carry the receive's context, so the context is copied onto the
                // send before the send runs. After the receive, the string it got is stored.
                Activities.Add(Code((s, e) => fineGrainedSend1.contextToken = fineGrainedReceive1.Context));
                Activities.Add(fineGrainedSend1);
                Activities.Add(fineGrainedReceive1);
                Activities.Add(Code((s, e) => received = fineGrainedReceive1.s));
            }
        }

        static string Run(Type workflow)
        {
            received = null;
            Exception fault = null;
            var ended = new ManualResetEvent(false);
            using (var service = new RunningProgram("001_SimpleServiceHost/bin/001_SimpleServiceHost.exe"))
            using (var host = new WorkflowServiceHost(workflow))
            {
                service.WaitFor("Service is open for business");
                host.AddServiceEndpoint(typeof(IReverseContract), new NetTcpContextBinding(), "net.tcp://localhost:10003/ReverseContract");
                host.Open();
                // The handlers go on the host's own runtime and are attached before Start, so
                // neither a completion nor a termination can be missed.
                var runtime = host.Description.Behaviors.Find<WorkflowRuntimeBehavior>().WorkflowRuntime;
                runtime.WorkflowCompleted += (s, e) => ended.Set();
                runtime.WorkflowTerminated += (s, e) => { fault = e.Exception; ended.Set(); };
                runtime.CreateWorkflow(workflow).Start();
                Assert.True(ended.WaitOne(TimeSpan.FromSeconds(60)), service.Output);
                Assert.True(fault == null, fault + "\n" + service.Output);
                // After the workflow ends, 001's log must also show that it got the context token.
                service.WaitFor("Received the context Token");
            }
            return received;
        }

        [Fact]
        public void CourseGrainedEncapsulateGetsTheAnswerBack()
        {
            Assert.Equal("7", Run(typeof(CourseWorkflow)));
        }

        [Fact]
        public void FineGrainedReceiveGetsTheAnswerToFineGrainedSend()
        {
            Assert.Equal("4", Run(typeof(FineWorkflow)));
        }
    }
}
