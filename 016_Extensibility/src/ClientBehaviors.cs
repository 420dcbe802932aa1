/*
 * The client-side counterpart of the dispatch hooks. The operation base forwards only
 * ApplyClientBehavior to Apply, so these behaviors change the proxy's ClientOperation and leave
 * any service side untouched. The parameter inspector is appended to the operation's list, and the
 * formatter wraps the existing formatter and forwards in both directions. The endpoint-level
 * selector replaces the ClientRuntime's selector outright.
 */
using System;
using System.Reflection;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace CustomClientBehaviors
{
    /// <summary>
    /// Operation behaviors: each plugs one hook of the operation's ClientOperation and prints a
    /// line when the hook runs.
    /// </summary>
    public abstract class MyOperationBehavior : IOperationBehavior
    {
        public void AddBindingParameters(OperationDescription operationDescription, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(OperationDescription operationDescription, ClientOperation clientOperation) { Apply(clientOperation); }
        public void ApplyDispatchBehavior(OperationDescription operationDescription, DispatchOperation dispatchOperation) { }
        public void Validate(OperationDescription operationDescription) { }
        protected abstract void Apply(ClientOperation operation);
    }

    public class MyParameterInspector : MyOperationBehavior, IParameterInspector
    {
        protected override void Apply(ClientOperation operation) { operation.ParameterInspectors.Add(this); }

        public object BeforeCall(string operationName, object[] inputs)
        {
            Console.WriteLine("MyParameterInspector.BeforeCall: " + operationName);
            return null;
        }

        public void AfterCall(string operationName, object[] outputs, object returnValue, object correlationState) { }
    }

    public class MyMessageFormatter : MyOperationBehavior, IClientMessageFormatter
    {
        IClientMessageFormatter inner;

        /// <summary>
        /// The old formatter is read before this one takes its place, so calls forward to it rather
        /// than back to this object.
        /// </summary>
        protected override void Apply(ClientOperation operation) { inner = operation.Formatter; operation.Formatter = this; }

        public Message SerializeRequest(MessageVersion messageVersion, object[] parameters)
        {
            Console.WriteLine("MyMessageFormatter.SerializeRequest");
            return inner.SerializeRequest(messageVersion, parameters);
        }

        /// <summary>
        /// Replies are not logged and go straight to the wrapped formatter.
        /// </summary>
        public object DeserializeReply(Message message, object[] parameters) { return inner.DeserializeReply(message, parameters); }
    }

    /// <summary>Picks the client operation by the name of the called method.</summary>
    public class MyOperationSelector : IEndpointBehavior, IClientOperationSelector
    {
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters) { }
        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime) { clientRuntime.OperationSelector = this; }
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher) { }
        public void Validate(ServiceEndpoint endpoint) { }

        /// <summary>
        /// False tells the client runtime that selection needs only the called method, not the
        /// argument values.
        /// </summary>
        public bool AreParametersRequiredForSelection { get { return false; } }

        public string SelectOperation(MethodBase method, object[] parameters)
        {
            Console.WriteLine("MyOperationSelector.SelectOperation: " + method.Name);
            // The method name is returned as the operation name, so this maps correctly only while
            // every operation keeps its method's name.
            return method.Name;
        }
    }
}
