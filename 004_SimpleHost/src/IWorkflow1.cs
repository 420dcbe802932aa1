using System;
using System.ServiceModel;

namespace Intro1
{
    [ServiceContract]
    public interface IWorkflow1
    {
        /// <summary>
        /// Two-way, so the reply that ends the call brings the new instance's context back.
        /// </summary>
        [OperationContract]
        void StartWorkflow(string s);

        [OperationContract]
        void SendMessage(string s);
    }
}
