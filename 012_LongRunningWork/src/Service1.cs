/*
 * Runs a WCF service whose three operations each wait three seconds. With request-reply, the
 * caller waits for the returned number; with one-way, the caller gets no reply to wait on.
 * TakeAWhileAndTellMeLater also receives a context dictionary from the caller. After the delay it
 * opens a net.tcp context-binding client to the reverse contract, applies that dictionary, and
 * sends the result back as a later one-way call.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Reflection;

namespace Long_Running_Work
{
    public class Service1 : ILongRunningWork
    {
        public Service1()
        { }
        public string TakeAWhile(int i)
        {
            System.Console.WriteLine("Starting TakeAWhile");
            // The reply is sent only after this delay, so the caller blocks for about three
            // seconds.
            System.Threading.Thread.Sleep(new TimeSpan(0, 0, 3));
            return i.ToString();
        }

        public void OneWayTakeAWhile(int i)
        {
            System.Console.WriteLine("Starting One Way TakeAWhile");
            // No reply is sent for a one-way operation, so the caller does not wait for this
            // delay.
            System.Threading.Thread.Sleep(new TimeSpan(0, 0, 3));
            System.Console.WriteLine("Ending One Way TakeAWhile");
        }

        public void TakeAWhileAndTellMeLater(IDictionary<string, string> context, int i)
        {
            System.Console.WriteLine("Received the context Token");
            System.Threading.Thread.Sleep(new TimeSpan(0, 0, 3));
            System.Console.WriteLine("Need to Message Back Now {0}", i.ToString());
            // The callback endpoint is fixed to port 10003 on localhost.
            IReverseContractClient client = new IReverseContractClient(new NetTcpContextBinding(), new EndpointAddress(new Uri("net.tcp://localhost:10003/ReverseContract")));
            IContextManager cm = client.InnerChannel.GetProperty<IContextManager>();
            // Applies the caller's context before the first call, so the callback message carries
            // it.
            cm.SetContext(context);
            client.TakeAWhileAndTellMeLaterDone(i.ToString());
            client.Close();
        }
    }

    public class IReverseContractClient : System.ServiceModel.ClientBase<IReverseContract>, IReverseContract
    {

        public IReverseContractClient()
        {
        }

        public IReverseContractClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress address) :
            base(binding, address)
        {
        }


        public void TakeAWhileAndTellMeLaterDone(string s)
        {
            base.Channel.TakeAWhileAndTellMeLaterDone(s);
        }
    }

    [ServiceContract]
    public interface ILongRunningWork
    {
        [OperationContract]
        string TakeAWhile(int i);
        [OperationContract(IsOneWay = true)]
        void OneWayTakeAWhile(int i);
        /// <summary>
        /// The context is passed in as plain data so the result can be returned later.
        /// </summary>
        [OperationContract(IsOneWay = true)]
            void TakeAWhileAndTellMeLater(IDictionary<string, string> contextToken, int i);
    }

    [ServiceContract]
    public interface IReverseContract
    {
        [OperationContract(IsOneWay = true)]
        void TakeAWhileAndTellMeLaterDone(string s);
    }
}
