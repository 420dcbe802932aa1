/*
 * Seven logging extensions for the service side of WCF, grouped under two abstract bases that
 * reduce IEndpointBehavior and IOperationBehavior to a single Apply call made while the host
 * builds its dispatcher. The endpoint-level ones plug into the endpoint's DispatchRuntime, and the
 * operation-level ones into one DispatchOperation. Each either adds itself to a hook list or
 * replaces the hook's current object. The formatter and invoker keep the object they replace and
 * forward every call to it, so messages are processed as before with a console line added.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Extensibility
{
    /// <summary>
    /// Endpoint behaviors: each plugs one hook of the endpoint's DispatchRuntime and prints a line
    /// when the hook runs.
    /// </summary>
    public abstract class MyEndpointBehavior : IEndpointBehavior
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { }
        /// <summary>
        /// Only the dispatch side does work: ApplyClientBehavior is empty, so on a client endpoint
        /// these behaviors change nothing.
        /// </summary>
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { Apply(endpointDispatcher.DispatchRuntime); }
        public void Validate(ServiceEndpoint endpoint) { }
        protected abstract void Apply(DispatchRuntime runtime);
    }

    public class MyMessageInspector : MyEndpointBehavior, IDispatchMessageInspector
    {
        /// <summary>
        /// Added to the list rather than replacing it, so inspectors already installed still run.
        /// </summary>
        protected override void Apply(DispatchRuntime runtime) { runtime.MessageInspectors.Add(this); }

        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            Console.WriteLine("MyMessageInspector.AfterReceiveRequest: " + request.Headers.Action);
            // Whatever is returned here reaches BeforeSendReply as correlationState; null is
            // enough because BeforeSendReply does nothing.
            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState) { }
    }

    public class MyInstanceContextProvider : MyEndpointBehavior, IInstanceContextProvider
    {
        protected override void Apply(DispatchRuntime runtime) { runtime.InstanceContextProvider = this; }

        // No existing context: each call gets a new one.
        public InstanceContext GetExistingInstanceContext(Message message, IContextChannel channel)
        {
            Console.WriteLine("MyInstanceContextProvider.GetExistingInstanceContext");
            return null;
        }

        public void InitializeInstanceContext(InstanceContext instanceContext, Message message, IContextChannel channel) { }
        /// <summary>
        /// Answering true lets the dispatcher treat the context as finished once its call ends;
        /// NotifyIdle is called only after a false answer, so it can stay empty.
        /// </summary>
        public bool IsIdle(InstanceContext instanceContext) { return true; }
        public void NotifyIdle(InstanceContextIdleCallback callback, InstanceContext instanceContext) { }
    }

    public class MyInstanceProvider : MyEndpointBehavior, IInstanceProvider
    {
        protected override void Apply(DispatchRuntime runtime) { runtime.InstanceProvider = this; }

        public object GetInstance(InstanceContext instanceContext)
        {
            Console.WriteLine("MyInstanceProvider.GetInstance");
            // Builds a new Service on each call and pools nothing, so ReleaseInstance has nothing
            // to give back.
            return new Service();
        }

        /// <summary>
        /// The message overload forwards to the other, so both entry points log exactly once.
        /// </summary>
        public object GetInstance(InstanceContext instanceContext, Message message) { return GetInstance(instanceContext); }
        public void ReleaseInstance(InstanceContext instanceContext, object instance) { }
    }

    public class MyOperationSelector : MyEndpointBehavior, IDispatchOperationSelector
    {
        DispatchRuntime runtime;

        /// <summary>
        /// The runtime is kept because SelectOperation needs its Operations list on every message,
        /// long after Apply has returned.
        /// </summary>
        protected override void Apply(DispatchRuntime runtime) { this.runtime = runtime; runtime.OperationSelector = this; }

        public string SelectOperation(ref Message message)
        {
            Console.WriteLine("MyOperationSelector.SelectOperation: " + message.Headers.Action);
            // Linear search for the first operation whose Action equals the message's; if none
            // does, the message goes to UnhandledDispatchOperation, so every message maps to some
            // operation name.
            foreach (DispatchOperation operation in runtime.Operations)
                if (operation.Action == message.Headers.Action) return operation.Name;
            return runtime.UnhandledDispatchOperation.Name;
        }
    }

    /// <summary>
    /// Operation behaviors: each plugs one hook of the operation's DispatchOperation and prints a
    /// line when the hook runs.
    /// </summary>
    public abstract class MyOperationBehavior : IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation) { }
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation) { Apply(dispatchOperation); }
        public void Validate(OperationDescription operationDescription) { }
        protected abstract void Apply(DispatchOperation operation);
    }

    public class MyMessageFormatter : MyOperationBehavior, IDispatchMessageFormatter
    {
        IDispatchMessageFormatter inner;

        /// <summary>
        /// inner must be read before the assignment: afterwards Formatter is this object, and
        /// forwarding to it would recurse without end.
        /// </summary>
        protected override void Apply(DispatchOperation operation) { inner = operation.Formatter; operation.Formatter = this; }

        public void DeserializeRequest(Message message, object[] parameters)
        {
            Console.WriteLine("MyMessageFormatter.DeserializeRequest");
            inner.DeserializeRequest(message, parameters);
        }

        /// <summary>
        /// Replies pass straight to the wrapped formatter without a log line.
        /// </summary>
        public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result) { return inner.SerializeReply(messageVersion, parameters, result); }
    }

    public class MyParameterInspector : MyOperationBehavior, IParameterInspector
    {
        protected override void Apply(DispatchOperation operation) { operation.ParameterInspectors.Add(this); }

        public object BeforeCall(string operationName, object[] inputs)
        {
            Console.WriteLine("MyParameterInspector.BeforeCall: " + operationName);
            // The null returned here reaches AfterCall as correlationState.
            return null;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState) { }
    }

    public class MyOperationInvoker : MyOperationBehavior, IOperationInvoker
    {
        IOperationInvoker inner;

        /// <summary>
        /// Uses the same read-then-replace order as the formatter, for the same reason.
        /// </summary>
        protected override void Apply(DispatchOperation operation) { inner = operation.Invoker; operation.Invoker = this; }

        public object Invoke(object instance, object[] inputs, out object[] outputs)
        {
            Console.WriteLine("MyOperationInvoker.Invoke");
            // Only this synchronous path logs; InvokeBegin and InvokeEnd forward silently, and
            // IsSynchronous echoes the inner invoker, so the dispatcher keeps choosing the path
            // the wrapped invoker supports.
            return inner.Invoke(instance, inputs, out outputs);
        }

        public object[] AllocateInputs() { return inner.AllocateInputs(); }
        public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state) { return inner.InvokeBegin(instance, inputs, callback, state); }
        public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result) { return inner.InvokeEnd(instance, out outputs, result); }
        public bool IsSynchronous { get { return inner.IsSynchronous; } }
    }
}
