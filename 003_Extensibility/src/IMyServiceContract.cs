/*
 * Declares a duplex service contract that requires a session and calls clients back through
 * IMyClientContract.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace Extensibility
{
    [ServiceContract(
        Namespace="any.tcp://www.fenvilor.com",
        CallbackContract=typeof(IMyClientContract), 
        SessionMode=SessionMode.Required)]
    public interface IMyServiceContract
    {
        /// <summary>
        /// The wildcard action delivers every incoming message here as an untyped Message.
        /// </summary>
        [OperationContract(Action="*", IsOneWay=true)]
        void Receive(Message request);
    }
}
