/*
 * IWorkflows client proxy: each method passes its arguments unchanged to the ClientBase channel
 * built from the configured endpoint.
 */
using Interfaces;
using System;
using System.ServiceModel;

namespace BasicWCFClient
{
    public class SimpleProxy : ClientBase<IWorkflows>, IWorkflows
    {
        public void FireOffWorkflow(String s) { Channel.FireOffWorkflow(s); }
        public void StartWorkflow(Guid id, string s) { Channel.StartWorkflow(id,s); }
        public void SendMessage(Guid id, string s) { Channel.SendMessage(id, s); }
    }
}
