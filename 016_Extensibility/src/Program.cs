/*
 * Console driver that waits for a key, opens a client on the "SimpleService" endpoint
 * configuration, sends one request, then closes it.
 */
using CustomClientBehaviors;
using System;

namespace Extensibility
{
    public class Program
    {
        static void Main(string[] args)
        {
            Console.WriteLine("Press any key when the service is ready.");
            Console.ReadKey(true);

            var client = new Client("SimpleService");

            client.Open();

            client.AcceptRequest("Hello, World!");

            client.Close();

            Console.WriteLine("Done.");
            Console.ReadKey(true);
        }
    }
}
