// Stand-in for System.Workflow.Runtime (Windows Workflow Foundation 3.x), which Mono ships only as
// an empty assembly: the runtime that creates workflow instances, and the instance's scheduler,
// which runs one activity at a time from a first-in first-out queue on a pool thread.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Workflow.ComponentModel;

namespace System.Workflow.Runtime
{
    public class WorkflowEventArgs : EventArgs
    {
        internal WorkflowEventArgs(WorkflowInstance instance)
        {
            WorkflowInstance = instance;
        }

        public WorkflowInstance WorkflowInstance { get; private set; }
    }

    public class WorkflowCompletedEventArgs : WorkflowEventArgs
    {
        /// <summary>
        /// This carries no OutputParameters, whereas WF's WorkflowCompletedEventArgs hands back the
        /// workflow's output property values there.
        /// </summary>
        internal WorkflowCompletedEventArgs(WorkflowInstance instance) : base(instance)
        {
        }
    }

    public class WorkflowTerminatedEventArgs : WorkflowEventArgs
    {
        internal WorkflowTerminatedEventArgs(WorkflowInstance instance, Exception exception) : base(instance)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    public class WorkflowRuntime : IDisposable
    {
        private readonly Dictionary<Guid, WorkflowInstance> instances = new Dictionary<Guid, WorkflowInstance>();

        public event EventHandler<WorkflowCompletedEventArgs> WorkflowCompleted;

        public event EventHandler<WorkflowTerminatedEventArgs> WorkflowTerminated;

        public event EventHandler<WorkflowEventArgs> WorkflowIdled;

        /// <summary>
        /// Only an ExternalDataExchangeService is wired up and every other service is dropped,
        /// whereas WF keeps each added service for GetService.
        /// </summary>
        public void AddService(object service)
        {
            System.Workflow.Activities.ExternalDataExchangeService exchange = service as System.Workflow.Activities.ExternalDataExchangeService;
            if (exchange != null)
            {
                exchange.runtime = this;
            }
        }

        public WorkflowInstance CreateWorkflow(Type workflowType)
        {
            return CreateWorkflow(workflowType, null, Guid.NewGuid());
        }

        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues)
        {
            return CreateWorkflow(workflowType, namedArgumentValues, Guid.NewGuid());
        }

        /// <summary>
        /// Builds the activity tree by the type's constructor and sets each argument on the public
        /// property of its name.
        /// </summary>
        public WorkflowInstance CreateWorkflow(Type workflowType, Dictionary<string, object> namedArgumentValues, Guid instanceId)
        {
            Activity root = (Activity)Activator.CreateInstance(workflowType);
            if (namedArgumentValues != null)
            {
                foreach (KeyValuePair<string, object> argument in namedArgumentValues)
                {
                    System.Reflection.PropertyInfo property = workflowType.GetProperty(argument.Key);
                    if (property == null)
                    {
                        throw new ArgumentException("The workflow has no property " + argument.Key, "namedArgumentValues");
                    }
                    property.SetValue(root, argument.Value, null);
                }
            }
            WorkflowInstance instance = new WorkflowInstance(this, root, instanceId);
            lock (instances)
            {
                instances.Add(instanceId, instance);
            }
            return instance;
        }

        public WorkflowInstance GetWorkflow(Guid instanceId)
        {
            lock (instances)
            {
                WorkflowInstance instance;
                if (!instances.TryGetValue(instanceId, out instance))
                {
                    throw new InvalidOperationException("No workflow instance " + instanceId);
                }
                return instance;
            }
        }

        /// <summary>
        /// This is empty here, whereas in WF Dispose stops the runtime and its services.
        /// </summary>
        public void Dispose()
        {
        }

        internal void Ended(WorkflowInstance instance, Exception exception)
        {
            lock (instances)
            {
                instances.Remove(instance.InstanceId);
            }
            if (exception == null)
            {
                Raise(WorkflowCompleted, new WorkflowCompletedEventArgs(instance));
            }
            else
            {
                Raise(WorkflowTerminated, new WorkflowTerminatedEventArgs(instance, exception));
            }
        }

        internal void Idled(WorkflowInstance instance)
        {
            Raise(WorkflowIdled, new WorkflowEventArgs(instance));
        }

        private void Raise<T>(EventHandler<T> handler, T e) where T : EventArgs
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }

    /// <summary>
    /// One running workflow. Its work items (an activity to run, a child's close handed to its
    /// parent, a timer, event or message that has come) run one at a time in the order queued; when
    /// the queue empties before the workflow has closed, the instance idles.
    /// </summary>
    public sealed class WorkflowInstance
    {
        private readonly WorkflowRuntime runtime;
        private readonly Activity root;
        private readonly Queue<Action> work = new Queue<Action>();
        private readonly Dictionary<string, Queue<object>> arrived = new Dictionary<string, Queue<object>>();
        private readonly Dictionary<string, Action<object>> waiting = new Dictionary<string, Action<object>>();
        private readonly Dictionary<string, SynchronizationScopeActivity> handles = new Dictionary<string, SynchronizationScopeActivity>();
        private readonly List<SynchronizationScopeActivity> blocked = new List<SynchronizationScopeActivity>();
        private readonly List<Activity> compensatable = new List<Activity>();
        internal readonly Dictionary<string, object> channels = new Dictionary<string, object>();
        internal readonly Dictionary<string, System.Threading.Tasks.Task> sending = new Dictionary<string, System.Threading.Tasks.Task>();
        internal readonly Dictionary<Tuple<Activity, string>, string> conversations = new Dictionary<Tuple<Activity, string>, string>();
        private bool running;
        private bool ended;

        internal WorkflowInstance(WorkflowRuntime runtime, Activity root, Guid instanceId)
        {
            this.runtime = runtime;
            this.root = root;
            InstanceId = instanceId;
            root.instance = this;
        }

        public Guid InstanceId { get; private set; }

        /// <summary>
        /// This only queues the root; WF's WorkflowInstance also offers Terminate, Suspend, Resume,
        /// Abort and Unload, which this stub lacks.
        /// </summary>
        public void Start()
        {
            Enqueue(root.Run);
        }

        internal void Enqueue(Action item)
        {
            lock (work)
            {
                if (ended)
                {
                    return;
                }
                work.Enqueue(item);
                if (running)
                {
                    return;
                }
                running = true;
            }
            ThreadPool.QueueUserWorkItem(delegate { Drain(); });
        }

        private void Drain()
        {
            while (true)
            {
                Action item;
                lock (work)
                {
                    if (work.Count == 0 || ended)
                    {
                        running = false;
                        break;
                    }
                    item = work.Dequeue();
                }
                try
                {
                    item();
                }
                catch (Exception e)
                {
                    Fault(e is System.Reflection.TargetInvocationException && e.InnerException != null ? e.InnerException : e);
                    return;
                }
            }
            if (!ended)
            {
                runtime.Idled(this);
            }
        }

        /// <summary>Hands an item (an event, a message) to the activity that waits on the queue.</summary>
        internal void Deliver(string queue, object item)
        {
            Action<object> waiter;
            lock (work)
            {
                if (!waiting.TryGetValue(queue, out waiter))
                {
                    if (!arrived.ContainsKey(queue))
                    {
                        arrived[queue] = new Queue<object>();
                    }
                    arrived[queue].Enqueue(item);
                    return;
                }
                waiting.Remove(queue);
            }
            Enqueue(delegate { waiter(item); });
        }

        /// <summary>Calls back, through the queue, with the next item that comes on the queue.</summary>
        internal void Wait(string queue, Action<object> waiter)
        {
            object item;
            lock (work)
            {
                Queue<object> items;
                if (!arrived.TryGetValue(queue, out items) || items.Count == 0)
                {
                    waiting[queue] = waiter;
                    return;
                }
                item = items.Dequeue();
            }
            Enqueue(delegate { waiter(item); });
        }

        internal bool Acquire(SynchronizationScopeActivity scope)
        {
            ICollection<string> names = scope.SynchronizationHandles ?? new string[0];
            foreach (string name in names)
            {
                if (handles.ContainsKey(name))
                {
                    blocked.Add(scope);
                    return false;
                }
            }
            foreach (string name in names)
            {
                handles[name] = scope;
            }
            return true;
        }

        internal void Release(SynchronizationScopeActivity scope)
        {
            foreach (string name in scope.SynchronizationHandles ?? new string[0])
            {
                handles.Remove(name);
            }
            foreach (SynchronizationScopeActivity waiter in blocked.ToArray())
            {
                blocked.Remove(waiter);
                if (Acquire(waiter))
                {
                    Enqueue(waiter.Resume);
                }
            }
        }

        internal void Closed(Activity activity)
        {
            compensatable.Add(activity);
        }

        internal void Complete()
        {
            End(null);
        }

        /// <summary>
        /// An unhandled fault compensates the closed compensatable activities, the last closed
        /// first, then terminates the instance.
        /// </summary>
        private void Fault(Exception exception)
        {
            lock (work)
            {
                ended = true;
            }
            for (int i = compensatable.Count - 1; i >= 0; i--)
            {
                compensatable[i].Compensate();
            }
            End(exception);
        }

        private void End(Exception exception)
        {
            lock (work)
            {
                ended = true;
            }
            runtime.Ended(this, exception);
        }
    }
}

namespace System.Workflow.Runtime.Hosting
{
    /// <summary>Placeholder: the files name this namespace, but call none of its types.</summary>
    public static class NamespacePlaceholder
    {
    }
}
