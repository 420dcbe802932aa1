/*
 * Defines the WCF contracts shared by the order submitter and the order service: a serializable
 * order line, the order operations the submitter calls, and the one-way shipping-cost callback
 * that the submitter receives.
 */
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using System.ServiceModel;

namespace OrderProcessing
{
    [DataContract(Namespace = "http://orders.example/samples/duplex")]
    public class OrderItem
    {
        private string itemNumber;
        private int itemQuantity;

        [DataMember]
        public string ItemNumber { get => this.itemNumber;
            set => this.itemNumber = value; }

        [DataMember]
        public int ItemQuantity { get => this.itemQuantity;
            set => this.itemQuantity = value; }
    }

    [ServiceContract(Namespace = "http://orders.example/samples/duplex")]
    public interface IOrderProcessing
    {
        /// <summary>
        /// Request-reply, unlike the two one-way operations below, so the caller waits for the
        /// service to answer; context carries the caller's context so the service can call it back.
        /// </summary>
        [OperationContract]
        void SubmitOrder(String customerName, IDictionary<string, string> context);

        [OperationContract(IsOneWay = true)]
        void AddItem(OrderItem orderItem);

        [OperationContract(IsOneWay = true)]
        void CompleteOrder();
    }

    [ServiceContract(Namespace = "http://orders.example/samples/duplex")]
    public interface IUpdateShippingCost
    {
        [OperationContract(IsOneWay = true)]
        void SendShippingCost(int shippingCost);
    }
}
