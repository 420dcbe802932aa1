/*
 * Declares a WCF service contract with three operations, each taking a string, and two of them
 * also taking a Guid.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;

namespace Interfaces
{
    [ServiceContract]
    public interface IWorkflows
    {
        /// <summary>
        /// Because IsOneWay is not set, these void operations are still request-reply, so callers
        /// wait for the reply and receive any faults.
        /// </summary>
        [OperationContract]
        void FireOffWorkflow(string s);

        [OperationContract]
        void StartWorkflow(Guid id, string s);

        [OperationContract]
        void SendMessage(Guid id, string s);
    }
}
