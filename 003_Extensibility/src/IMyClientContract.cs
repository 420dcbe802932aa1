/*
 * Callback contract through which the service pushes one-way string responses to clients.
 */
namespace Extensibility
{
    using System.ServiceModel;

    public interface IMyClientContract
    {
        [OperationContract(Action="*", IsOneWay=true)]
        void Respond(string response);
    }
}
