// Stands in for the "OrderSystem" server that 013_OrderSubmitter talks to, of which only the
// contract is in this repository: it hosts IOrderProcessing at the address in its config, one
// order per session, and on CompleteOrder sends the shipping cost (5 for each item) back to
// OrderSubmitter's IUpdateShippingCost with the context that SubmitOrder brought.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using OrderProcessing;

namespace OrderSystem
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession)]
    public class OrderService : IOrderProcessing
    {
        private string customerName;
        private IDictionary<string, string> context;
        private readonly List<OrderItem> items = new List<OrderItem>();

        public void SubmitOrder(string customerName, IDictionary<string, string> context)
        {
            this.customerName = customerName;
            this.context = context;
            Console.WriteLine("Order submitted for {0}", customerName);
        }

        // The workflow's AddItem sends no item; it still counts as one.
        public void AddItem(OrderItem orderItem)
        {
            items.Add(orderItem);
            Console.WriteLine("Item added to the order for {0}", customerName);
        }

        public void CompleteOrder()
        {
            int cost = 5 * items.Count;
            Console.WriteLine("Order for {0} completed with {1} item(s)", customerName, items.Count);
            ChannelFactory<IUpdateShippingCost> factory = new ChannelFactory<IUpdateShippingCost>(new NetTcpContextBinding(), "net.tcp://localhost:10013/OrderSubmitter");
            IUpdateShippingCost submitter = factory.CreateChannel();
            ((IClientChannel)submitter).GetProperty<IContextManager>().SetContext(context);
            submitter.SendShippingCost(cost);
            ((IClientChannel)submitter).Close();
            Console.WriteLine("Sent the shipping cost of {0}", cost);
        }
    }

    public class Program
    {
        private static void Main(string[] args)
        {
            using (ServiceHost host = new ServiceHost(typeof(OrderService)))
            {
                host.Open();
                Console.WriteLine("OrderSystem is open at net.tcp://localhost:10012/OrderProcessing; press <Enter> to exit");
                Console.ReadLine();
            }
        }
    }
}
