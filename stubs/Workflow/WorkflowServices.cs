// Stand-in for the workflow services of .NET 3.5 (System.WorkflowServices), which Mono lacks:
// SendActivity and ReceiveActivity, their tokens and operation info, and WorkflowServiceHost with
// its WorkflowRuntimeBehavior, which routes each message by the context that came with it.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Threading.Tasks;
using System.Workflow.ComponentModel;
using System.Workflow.Runtime;

namespace System.Workflow.Activities
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class PersistOnCloseAttribute : Attribute
    {
    }

    public sealed class WorkflowServiceAttributes
    {
        public string Name { get; set; }

        public string ConfigurationName { get; set; }
    }

    public sealed class TypedOperationInfo
    {
        public TypedOperationInfo()
        {
        }

        public TypedOperationInfo(Type contractType, string operationName)
        {
            ContractType = contractType;
            Name = operationName;
        }

        public Type ContractType { get; set; }

        public string Name { get; set; }

        internal MethodInfo Method
        {
            get { return ContractType.GetMethod(Name); }
        }
    }

    /// <summary>Names the client endpoint in config; the sends that share a token share a channel.</summary>
    public sealed class ChannelToken
    {
        public string Name { get; set; }

        public string EndpointName { get; set; }
    }

    /// <summary>A receive's conversation, owned by the activity named OwnerActivityName.</summary>
    public sealed class ContextToken
    {
        public string Name { get; set; }

        public string OwnerActivityName { get; set; }
    }

    public sealed class SendActivityEventArgs : EventArgs
    {
        internal SendActivityEventArgs()
        {
        }
    }

    /// <summary>
    /// Calls its operation on the channel of its ChannelToken, taking the arguments from its
    /// parameter bindings by name. The call blocks the instance's thread, as in WF.
    /// </summary>
    public sealed class SendActivity : Activity
    {
        public SendActivity()
        {
            ParameterBindings = new WorkflowParameterBindingCollection(this);
        }

        /// <summary>
        /// The event arguments carry nothing here. In WF, SendActivityEventArgs also name the
        /// sending activity through their SendActivity property, so a handler of this stub can
        /// reach the activity only through its sender argument.
        /// </summary>
        public event EventHandler<SendActivityEventArgs> BeforeSend;

        public ChannelToken ChannelToken { get; set; }

        public TypedOperationInfo ServiceOperationInfo { get; set; }

        public WorkflowParameterBindingCollection ParameterBindings { get; private set; }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            if (BeforeSend != null)
            {
                BeforeSend(this, new SendActivityEventArgs());
            }
            MethodInfo operation = ServiceOperationInfo.Method;
            object[] arguments = ParameterBindings.Arguments(operation);
            object channel = Channel();
            if (operation.GetCustomAttribute<OperationContractAttribute>().IsOneWay)
            {
                // Mono's HTTP transport answers a one-way message only once the service has run
                // the operation, where .NET answers as soon as the message is taken: so a one-way
                // send does not hold the instance. The sends of one channel go out in order.
                WorkflowInstance instance = Instance;
                Task previous;
                instance.sending.TryGetValue(ChannelToken.Name, out previous);
                instance.sending[ChannelToken.Name] = (previous ?? Task.FromResult(0)).ContinueWith(delegate
                {
                    try
                    {
                        operation.Invoke(channel, arguments);
                    }
                    catch (TargetInvocationException e)
                    {
                        // A failed one-way call does not fault this SendActivity, because Execute
                        // has already returned Closed. Its exception is thrown later, from work
                        // queued on the instance. In WF the call is made inside Execute, so the
                        // exception faults the SendActivity itself.
                        instance.Enqueue(delegate { throw e.InnerException; });
                    }
                });
                return ActivityExecutionStatus.Closed;
            }
            object result = operation.Invoke(channel, arguments);
            WorkflowParameterBinding returnValue = ParameterBindings.Find("(ReturnValue)");
            if (returnValue != null)
            {
                returnValue.Value = result;
            }
            return ActivityExecutionStatus.Closed;
        }

        private object Channel()
        {
            WorkflowInstance instance = Instance;
            object channel;
            if (!instance.channels.TryGetValue(ChannelToken.Name, out channel))
            {
                Type factoryType = typeof(ChannelFactory<>).MakeGenericType(ServiceOperationInfo.ContractType);
                object factory = Activator.CreateInstance(factoryType, ChannelToken.EndpointName);
                channel = factoryType.GetMethod("CreateChannel", Type.EmptyTypes).Invoke(factory, null);
                instance.channels.Add(ChannelToken.Name, channel);
            }
            return channel;
        }
    }

    /// <summary>
    /// Waits for its operation's message in its conversation, sets the parameter bindings from the
    /// message's arguments, runs its children and then answers the caller with "(ReturnValue)".
    /// </summary>
    public sealed class ReceiveActivity : SequenceActivity
    {
        public static readonly DependencyProperty WorkflowServiceAttributesProperty = DependencyProperty.Register("WorkflowServiceAttributes", typeof(WorkflowServiceAttributes), typeof(ReceiveActivity));

        private ServiceRequest request;

        public ReceiveActivity()
        {
            ParameterBindings = new WorkflowParameterBindingCollection(this);
        }

        public TypedOperationInfo ServiceOperationInfo { get; set; }

        public ContextToken ContextToken { get; set; }

        public bool CanCreateInstance { get; set; }

        public WorkflowParameterBindingCollection ParameterBindings { get; private set; }

        /// <summary>
        /// The context that a caller sends along to reach this receive: the instance, and the
        /// conversation when another activity than the workflow owns the context token.
        /// </summary>
        public IDictionary<string, string> Context
        {
            get
            {
                Dictionary<string, string> context = new Dictionary<string, string>();
                context["instanceId"] = WorkflowInstanceId.ToString();
                string conversation = Conversation;
                if (conversation != null)
                {
                    context["conversationId"] = conversation;
                }
                return context;
            }
        }

        private string Conversation
        {
            get
            {
                if (ContextToken == null)
                {
                    return null;
                }
                Activity owner = ActivityBind.Find(this, ContextToken.OwnerActivityName);
                if (owner.Parent == null)
                {
                    return null;
                }
                Tuple<Activity, string> key = Tuple.Create(owner, ContextToken.Name);
                Dictionary<Tuple<Activity, string>, string> conversations = Instance.conversations;
                lock (conversations)
                {
                    string conversation;
                    if (!conversations.TryGetValue(key, out conversation))
                    {
                        conversation = Guid.NewGuid().ToString();
                        conversations.Add(key, conversation);
                    }
                    return conversation;
                }
            }
        }

        internal static string QueueName(Type contract, string operation, string conversation)
        {
            return contract.FullName + "." + operation + "|" + conversation;
        }

        protected override ActivityExecutionStatus Execute(ActivityExecutionContext executionContext)
        {
            Instance.Wait(QueueName(ServiceOperationInfo.ContractType, ServiceOperationInfo.Name, Conversation), Received);
            return ActivityExecutionStatus.Executing;
        }

        private void Received(object item)
        {
            request = (ServiceRequest)item;
            ParameterBindings.Receive(ServiceOperationInfo.Method, request.Arguments);
            if (base.Execute(null) == ActivityExecutionStatus.Closed)
            {
                Close();
            }
        }

        internal override void Close()
        {
            WorkflowParameterBinding returnValue = ParameterBindings.Find("(ReturnValue)");
            request.Answer(returnValue == null ? null : returnValue.Value);
            base.Close();
        }
    }

    /// <summary>
    /// A call handed from a service host to the activity that waits for it, and the answer that its
    /// caller waits for.
    /// </summary>
    internal sealed class ServiceRequest
    {
        private readonly ManualResetEvent answered = new ManualResetEvent(false);
        private object result;
        private Exception fault;

        internal ServiceRequest(object[] arguments)
        {
            Arguments = arguments;
        }

        internal object[] Arguments { get; private set; }

        internal void Answer(object value)
        {
            result = value;
            answered.Set();
        }

        internal void Fail(Exception exception)
        {
            fault = exception;
            answered.Set();
        }

        internal object Result()
        {
            answered.WaitOne();
            if (fault != null)
            {
                throw fault;
            }
            return result;
        }
    }
}

namespace System.ServiceModel
{
    using System.Workflow.Activities;

    /// <summary>
    /// Hosts a workflow type as a service: the contracts are those of its receives, the endpoints
    /// come from code or from the config section named by its WorkflowServiceAttributes.
    /// </summary>
    public class WorkflowServiceHost : ServiceHostBase
    {
        private readonly Type workflowType;

        public WorkflowServiceHost(Type workflowType, params Uri[] baseAddresses)
        {
            this.workflowType = workflowType;
            InitializeDescription(new UriSchemeKeyedCollection(baseAddresses));
        }

        public ServiceEndpoint AddServiceEndpoint(Type implementedContract, Binding binding, string address)
        {
            return AddServiceEndpoint(ContractDescription.GetContract(implementedContract).ConfigurationName, binding, address);
        }

        protected override ServiceDescription CreateDescription(out IDictionary<string, ContractDescription> implementedContracts)
        {
            Activity workflow = (Activity)Activator.CreateInstance(workflowType);
            WorkflowServiceAttributes attributes = (WorkflowServiceAttributes)workflow.GetValue(ReceiveActivity.WorkflowServiceAttributesProperty);
            ServiceDescription description = new ServiceDescription();
            description.ServiceType = workflowType;
            description.Name = attributes != null ? attributes.Name : workflowType.Name;
            description.ConfigurationName = attributes != null ? attributes.ConfigurationName : workflowType.FullName;
            implementedContracts = new Dictionary<string, ContractDescription>();
            List<string> creating = new List<string>();
            AddReceives(workflow, implementedContracts, creating);
            // Mono's dispatcher gives a call its instance context through this behavior.
            description.Behaviors.Add(new ServiceBehaviorAttribute());
            description.Behaviors.Add(new WorkflowRuntimeBehavior(workflowType, creating));
            return description;
        }

        private static void AddReceives(Activity activity, IDictionary<string, ContractDescription> contracts, List<string> creating)
        {
            ReceiveActivity receive = activity as ReceiveActivity;
            if (receive != null)
            {
                ContractDescription contract = ContractDescription.GetContract(receive.ServiceOperationInfo.ContractType);
                contracts[contract.ConfigurationName] = contract;
                if (receive.CanCreateInstance)
                {
                    creating.Add(ReceiveActivity.QueueName(receive.ServiceOperationInfo.ContractType, receive.ServiceOperationInfo.Name, null));
                }
            }
            if (activity is CompositeActivity)
            {
                foreach (Activity child in ((CompositeActivity)activity).Activities)
                {
                    AddReceives(child, contracts, creating);
                }
            }
        }
    }
}

namespace System.ServiceModel.Description
{
    using System.Collections.ObjectModel;
    using System.Workflow.Activities;

    /// <summary>
    /// Holds the runtime of a WorkflowServiceHost and dispatches each operation to the instance that
    /// the incoming context names; a receive that may create an instance starts one when no context
    /// came, and the reply brings the new instance's context back.
    /// </summary>
    public class WorkflowRuntimeBehavior : IServiceBehavior
    {
        private readonly WorkflowRuntime runtime = new WorkflowRuntime();
        private readonly Type workflowType;
        private readonly List<string> creating;

        internal WorkflowRuntimeBehavior(Type workflowType, List<string> creating)
        {
            this.workflowType = workflowType;
            this.creating = creating;
        }

        public WorkflowRuntime WorkflowRuntime
        {
            get { return runtime; }
        }

        void IServiceBehavior.AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        void IServiceBehavior.ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpoint in channelDispatcher.Endpoints)
                {
                    endpoint.DispatchRuntime.InstanceProvider = new Instances();
                    foreach (ServiceEndpoint description in serviceDescription.Endpoints)
                    {
                        if (description.Contract.Name == endpoint.ContractName && description.Contract.Namespace == endpoint.ContractNamespace)
                        {
                            foreach (DispatchOperation operation in endpoint.DispatchRuntime.Operations)
                            {
                                operation.Invoker = new Invoker(this, description.Contract.ContractType, description.Contract.Operations.Find(operation.Name));
                            }
                        }
                    }
                }
            }
        }

        void IServiceBehavior.Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        /// <summary>The dispatcher's service object: the operations go to workflow instances instead.</summary>
        private sealed class Instances : IInstanceProvider
        {
            public object GetInstance(InstanceContext instanceContext)
            {
                return this;
            }

            public object GetInstance(InstanceContext instanceContext, Message message)
            {
                return this;
            }

            public void ReleaseInstance(InstanceContext instanceContext, object instance)
            {
            }
        }

        private sealed class Invoker : IOperationInvoker
        {
            private readonly WorkflowRuntimeBehavior behavior;
            private readonly Type contract;
            private readonly OperationDescription operation;

            internal Invoker(WorkflowRuntimeBehavior behavior, Type contract, OperationDescription operation)
            {
                this.behavior = behavior;
                this.contract = contract;
                this.operation = operation;
            }

            public bool IsSynchronous
            {
                get { return true; }
            }

            public object[] AllocateInputs()
            {
                return new object[operation.SyncMethod.GetParameters().Length];
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                outputs = new object[0];
                try
                {
                    return Route(inputs);
                }
                catch (Exception e)
                {
                    // Mono's dispatcher answers with a fault only for an exception that comes
                    // wrapped, as from the reflected call of its own invoker.
                    throw new TargetInvocationException(e);
                }
            }

            private object Route(object[] inputs)
            {
                IDictionary<string, string> context = ContextHeader.Read(OperationContext.Current.IncomingMessageHeaders);
                string instanceId;
                string conversation = null;
                WorkflowInstance workflow;
                if (context != null && context.TryGetValue("instanceId", out instanceId))
                {
                    context.TryGetValue("conversationId", out conversation);
                    workflow = behavior.runtime.GetWorkflow(new Guid(instanceId));
                }
                else if (behavior.creating.Contains(ReceiveActivity.QueueName(contract, operation.Name, null)))
                {
                    workflow = behavior.runtime.CreateWorkflow(behavior.workflowType);
                    workflow.Start();
                    Dictionary<string, string> created = new Dictionary<string, string>();
                    created["instanceId"] = workflow.InstanceId.ToString();
                    ContextHeader.Write(OperationContext.Current.OutgoingMessageHeaders, created);
                }
                else
                {
                    throw new FaultException("No context came with " + operation.Name + ", and it cannot create a workflow instance.");
                }
                ServiceRequest request = new ServiceRequest(inputs);
                workflow.Deliver(ReceiveActivity.QueueName(contract, operation.Name, conversation), request);
                return operation.IsOneWay ? null : request.Result();
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                throw new NotSupportedException();
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                throw new NotSupportedException();
            }
        }
    }
}
