/*
 * Defines a WCF contract with one operation that returns the server's current local date and time
 * as text.
 */
using System;
using System.ServiceModel;

namespace TimeServices {
    [ServiceContract(Namespace = "TimeServices")]
    public interface ITimeService {
        [OperationContract]
        string GetTime();
    }

    [System.ServiceModel.Activation.AspNetCompatibilityRequirements(RequirementsMode =
        System.ServiceModel.Activation.AspNetCompatibilityRequirementsMode.Allowed)]
    public class TimeService : ITimeService {
        public string GetTime() {
            // The result uses the server's current culture formatting and local time zone.
            return DateTime.Now.ToString();
        }
    }
}
