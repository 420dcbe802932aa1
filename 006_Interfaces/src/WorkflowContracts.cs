/*
 * Declares an empty class and a workflow external data exchange interface with one event.
 */
using System;
using System.Workflow.Activities;

namespace Interfaces
{
    public class WorkflowContracts
    {
    }

    [ExternalDataExchange]
    public interface IWaitForMessage
    {
        /// <summary>
        /// The host raises this event with an ExternalDataEventArgs whose InstanceId selects which
        /// workflow instance receives it.
        /// </summary>
        event EventHandler<ExternalDataEventArgs> MessageDelivered;
    }
}
