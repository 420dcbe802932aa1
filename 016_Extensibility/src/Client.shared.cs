/*
 * Wraps the ISimple contract in a client proxy built from a named endpoint configuration,
 * attaching custom behaviors in the constructor so they apply before the channel opens.
 */
using System.ServiceModel;
using System.ServiceModel.Dispatcher;
using CustomClientBehaviors;
using System.ServiceModel.Description;

namespace Extensibility
{
    public class Client : ClientBase<ISimple>, ISimple
    {
        private Client() { }

        public Client(string endpointConfigurationName) :
            base(endpointConfigurationName)
        {
            // ISimple declares a single operation, so index 0 is AcceptRequest.
            Endpoint.Contract.Operations[0].Behaviors.Add(new MyParameterInspector());
            Endpoint.Contract.Operations[0].Behaviors.Add(new MyMessageFormatter());
            Endpoint.Behaviors.Add(new MyOperationSelector());
        }


        public void AcceptRequest(string someRequest)
        {
            Channel.AcceptRequest(someRequest);
        }
    }
}
