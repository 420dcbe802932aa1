// Stand-in for System.Workflow.Activities (Windows Workflow Foundation 3.x), which Mono ships only
// as an empty assembly: the sequence, code, delay, parallel, while, external-event and state
// machine activities that this repository's workflows use.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    public class SequenceActivity : CompositeActivity
    {
        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (Activities.Count == 0)
            {
                return ActivityExecutionStatus.Closed;
            }
            Instance.Enqueue(Activities[0].Run);
            return ActivityExecutionStatus.Executing;
        }

        internal override void OnChildClosed(Activity child)
        {
            int next = Activities.IndexOf(child) + 1;
            if (next < Activities.Count)
            {
                Instance.Enqueue(Activities[next].Run);
            }
            else
            {
                Close();
            }
        }
    }

    public class SequentialWorkflowActivity : SequenceActivity
    {
    }

    public sealed class CodeActivity : Activity
    {
        public event EventHandler ExecuteCode;

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (ExecuteCode != null)
            {
                ExecuteCode(this, EventArgs.Empty);
            }
            return ActivityExecutionStatus.Closed;
        }
    }

    /// <summary>Waits on a timer, not on a blocked thread: the instance idles meanwhile.</summary>
    public sealed class DelayActivity : Activity
    {
        private Timer timer;

        public TimeSpan TimeoutDuration { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            timer = new Timer(delegate { Instance.Enqueue(Close); }, null, TimeoutDuration, TimeSpan.FromMilliseconds(-1));
            return ActivityExecutionStatus.Executing;
        }
    }

    /// <summary>
    /// Starts every branch at once; the instance's queue then runs one step of each in turn.
    /// </summary>
    public sealed class ParallelActivity : CompositeActivity
    {
        private int closedBranches;

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            foreach (Activity branch in Activities)
            {
                Instance.Enqueue(branch.Run);
            }
            // Any activity counts as a branch here, whereas WF's ParallelActivity accepts only
            // SequenceActivity branches.
            return Activities.Count == 0 ? ActivityExecutionStatus.Closed : ActivityExecutionStatus.Executing;
        }

        internal override void OnChildClosed(Activity child)
        {
            if (++closedBranches == Activities.Count)
            {
                Close();
            }
        }
    }

    /// <summary>Runs a fresh copy of its child for each iteration while its condition holds.</summary>
    public sealed class WhileActivity : CompositeActivity
    {
        public ActivityCondition Condition { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            return Iterate() ? ActivityExecutionStatus.Executing : ActivityExecutionStatus.Closed;
        }

        internal override void OnChildClosed(Activity child)
        {
            if (!Iterate())
            {
                Close();
            }
        }

        private bool Iterate()
        {
            if (!Condition.Evaluate(this))
            {
                return false;
            }
            Activity iteration = Activities[0].Clone();
            iteration.Parent = this;
            Instance.Enqueue(iteration.Run);
            return true;
        }
    }

    [AttributeUsage(AttributeTargets.Interface)]
    public sealed class ExternalDataExchangeAttribute : Attribute
    {
    }

    [Serializable]
    public class ExternalDataEventArgs : EventArgs
    {
        /// <summary>
        /// WF's ExternalDataEventArgs also carries Identity, WaitForIdle, WorkItem and WorkHandler;
        /// this stub keeps only InstanceId.
        /// </summary>
        public ExternalDataEventArgs(Guid instanceId)
        {
            InstanceId = instanceId;
        }

        public Guid InstanceId { get; private set; }
    }

    /// <summary>Waits until an event of InterfaceType named EventName is raised for its instance.</summary>
    public sealed class HandleExternalEventActivity : Activity
    {
        public Type InterfaceType { get; set; }

        public string EventName { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            // The delivered event args are dropped here, whereas in WF the activity's Invoked
            // handler and parameter bindings receive them.
            Instance.Wait(ExternalDataExchangeService.QueueName(InterfaceType, EventName), delegate { Close(); });
            return ActivityExecutionStatus.Executing;
        }
    }

    /// <summary>
    /// Listens to the events of the [ExternalDataExchange] interfaces of the services added to it and
    /// hands each to the instance named by the event's InstanceId.
    /// </summary>
    public class ExternalDataExchangeService
    {
        internal WorkflowRuntime runtime;

        public void AddService(object service)
        {
            foreach (Type contract in service.GetType().GetInterfaces())
            {
                if (contract.IsDefined(typeof(ExternalDataExchangeAttribute), false))
                {
                    foreach (EventInfo e in contract.GetEvents())
                    {
                        Sink sink = new Sink(this, QueueName(contract, e.Name));
                        e.AddEventHandler(service, Delegate.CreateDelegate(e.EventHandlerType, sink, "Raised"));
                    }
                }
            }
        }

        internal static string QueueName(Type contract, string eventName)
        {
            return contract.FullName + "." + eventName;
        }

        private sealed class Sink
        {
            private readonly ExternalDataExchangeService service;
            private readonly string queue;

            internal Sink(ExternalDataExchangeService service, string queue)
            {
                this.service = service;
                this.queue = queue;
            }

            public void Raised(object sender, ExternalDataEventArgs e)
            {
                // An unknown InstanceId throws InvalidOperationException from GetWorkflow here,
                // where WF's exchange service throws EventDeliveryFailedException.
                service.runtime.GetWorkflow(e.InstanceId).Deliver(queue, e);
            }
        }
    }

    public class StateActivity : CompositeActivity
    {
        internal override void OnChildClosed(Activity child)
        {
            ((StateMachineWorkflowActivity)Root).StateStepClosed(this);
        }
    }

    public sealed class StateInitializationActivity : SequenceActivity
    {
    }

    public sealed class EventDrivenActivity : SequenceActivity
    {
    }

    public sealed class SetStateActivity : Activity
    {
        public string TargetStateName { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            ((StateMachineWorkflowActivity)Root).nextState = TargetStateName;
            return ActivityExecutionStatus.Closed;
        }
    }

    /// <summary>
    /// Enters InitialStateName; in each state runs its initialization, then listens through its
    /// event-driven activities, and moves to the state that a SetStateActivity names. Entering
    /// CompletedStateName closes the workflow.
    /// </summary>
    public class StateMachineWorkflowActivity : StateActivity
    {
        internal string nextState;

        public string InitialStateName { get; set; }

        public string CompletedStateName { get; set; }

        /// <summary>
        /// This is stored but never read in this stub; in WF it decides whether the running
        /// workflow accepts dynamic changes.
        /// </summary>
        public ActivityCondition DynamicUpdateCondition { get; set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Enter(InitialStateName);
            return ActivityExecutionStatus.Executing;
        }

        internal void StateStepClosed(StateActivity state)
        {
            if (nextState != null)
            {
                Enter(nextState);
            }
            else
            {
                Listen(state);
            }
        }

        private void Enter(string stateName)
        {
            nextState = null;
            if (stateName == CompletedStateName)
            {
                Close();
                return;
            }
            StateActivity state = (StateActivity)Find(stateName);
            foreach (Activity step in state.Activities)
            {
                if (step is StateInitializationActivity)
                {
                    Instance.Enqueue(step.Run);
                    return;
                }
            }
            Listen(state);
        }

        private void Listen(StateActivity state)
        {
            foreach (Activity step in state.Activities)
            {
                if (step is EventDrivenActivity)
                {
                    // Every event-driven branch of the state starts and waits on its own, whereas
                    // in WF a state runs at most one of them at a time.
                    Instance.Enqueue(step.Run);
                }
            }
        }
    }
}
