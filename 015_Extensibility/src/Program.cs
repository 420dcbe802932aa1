/*
 * Hosts a WCF service with HTTP and TCP base addresses, publishes metadata over HTTP GET and adds
 * one HTTP-only custom-binding endpoint. It attaches custom behaviors to that endpoint and its
 * first operation, opens the host and serves until a key is pressed.
 */
using System;
using Extensibility;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;

namespace Extensibility
{
    public class Program
    {
        private static void Main(string[] args)
        {
            // Disposing the host when the using block ends shuts it down, and only the HTTP base
            // address gets an endpoint below.
            using (ServiceHost host = new ServiceHost(typeof(Service), new Uri("http://localhost:8000/SimpleService"), new Uri("net.tcp://localhost:8001/SimpleService")))
            {
                ServiceMetadataBehavior behavior = new ServiceMetadataBehavior();
                behavior.HttpGetEnabled = true;
                host.Description.Behaviors.Add(behavior);

                host.AddServiceEndpoint(typeof(ISimple), new CustomBinding(new HttpTransportBindingElement()) , "Endpoint");

                // Index 0 is taken to be the endpoint added above; these behaviors must be added
                // before Open.
                host.Description.Endpoints[0].Behaviors.Add(new MyMessageInspector());
                host.Description.Endpoints[0].Behaviors.Add(new MyInstanceContextProvider());
                host.Description.Endpoints[0].Behaviors.Add(new MyInstanceProvider());
                host.Description.Endpoints[0].Behaviors.Add(new MyOperationSelector());

                // Only the contract's first operation receives these behaviors.
                host.Description.Endpoints[0].Contract.Operations[0].Behaviors.Add(new MyMessageFormatter());
                host.Description.Endpoints[0].Contract.Operations[0].Behaviors.Add(new MyParameterInspector());
                host.Description.Endpoints[0].Contract.Operations[0].Behaviors.Add(new MyOperationInvoker());

                Console.WriteLine("REMEMBER THAT THE WSDL GENERATION BEHAVIOR DOES NOT WORK UNLESS YOU REQUEST THE METADATA.");
                Console.WriteLine();
                host.Open();
                Console.WriteLine("Service is ready.");
                Console.ReadKey(true);
            }
        }
    }
}
