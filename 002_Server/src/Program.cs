/*
 * Hosts the picture service, prints the address of its first endpoint and keeps running until a
 * key is pressed.
 */
using System;
using System.ServiceModel;

namespace Server
{
    public class Program
    {
        private static void Main(string[] args)
        {
            using (ServiceHost host = new ServiceHost(typeof(PictureServer)))
            {
                host.Open();
                Console.WriteLine(string.Format("The service is available at {0}.  " +
                    "Press any key to terminate the service.  ", 
                    host.Description.Endpoints[0].Address.Uri.AbsoluteUri));
                // Leaving the using block after the key press disposes the host, which stops the
                // service.
                Console.ReadKey();
            }
        }
    }
}
