/*
 * Implements ISimple by printing each request string to the console.
 */
using System;

namespace Extensibility
{
    public class Service : ISimple
    {
        public void AcceptRequest(string someRequest)
        {
            Console.WriteLine(someRequest);
        }
    }
}
