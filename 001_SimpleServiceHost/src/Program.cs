/*
 * Self-hosts Service1 as a WCF service over basic HTTP at a fixed localhost address, serves its
 * metadata by HTTP GET at that same address, and keeps it running until Enter is pressed.
 */
using System;
using Long_Running_Work;
using System.ServiceModel;
using System.ServiceModel.Description;

namespace SimpleServiceHost {
    class Program {
        static void Main(string[] args) {
            using (ServiceHost host = new ServiceHost(typeof(Service1))) {
                host.AddServiceEndpoint(typeof(ILongRunningWork), new BasicHttpBinding(), "http://localhost:10002/LongRunningWork.svc");
                ServiceMetadataBehavior smd = new ServiceMetadataBehavior();
                smd.HttpGetEnabled = true;
                smd.HttpGetUrl = new Uri("http://localhost:10002/LongRunningWork.svc");
                // The metadata behavior has to be added before Open, because the host reads its
                // description when it opens.
                host.Description.Behaviors.Add(smd);
                host.Open();
                Console.WriteLine("Service is open for business");
                Console.WriteLine("Press <Enter> to Exit");
                Console.ReadLine();
                host.Close();
            }
        }
    }
}
