/*
 * Declares the one-way contract the client calls, so callers get no reply.
 */
using System.ServiceModel;

namespace Extensibility
{
    [ServiceContract]
    public interface ISimple
    {
        [OperationContract(IsOneWay = true)]
        void AcceptRequest(string someRequest);
    }
}
