// Stands in for the client-side context channel of NetTcpContextBinding, which Mono's WCF lacks:
// it wraps the net.tcp duplex session channel, sends the context set through IContextManager in
// a header with every message and keeps the context that a received message carries.
using System.Collections.Generic;

namespace System.ServiceModel.Channels
{
    internal class ContextChannel : ChannelBase, IDuplexSessionChannel, IContextManager
    {
        readonly IDuplexSessionChannel inner;
        IDictionary<string, string> context;

        public ContextChannel(ChannelManagerBase manager, IDuplexSessionChannel inner) : base(manager) { this.inner = inner; }

        public IDictionary<string, string> GetContext() { return context; }
        /// <summary>
        /// This stub takes a new context at any time and uses it for the next message sent. The
        /// .NET client context channel throws InvalidOperationException when SetContext is called
        /// after the channel has been opened, so callers should set the context before the first
        /// call, as the shipping-cost sender in OrderSystem does.
        /// </summary>
        public void SetContext(IDictionary<string, string> context) { this.context = context; }

        Message Stamp(Message message)
        {
            if (context != null) ContextHeader.Write(message.Headers, context);
            return message;
        }

        Message Keep(Message message)
        {
            IDictionary<string, string> received = message == null ? null : ContextHeader.Read(message.Headers);
            if (received != null) context = received;
            return message;
        }

        public override T GetProperty<T>() { return this as IContextManager as T ?? inner.GetProperty<T>(); }

        public IDuplexSession Session { get { return inner.Session; } }
        public EndpointAddress LocalAddress { get { return inner.LocalAddress; } }
        public EndpointAddress RemoteAddress { get { return inner.RemoteAddress; } }
        public Uri Via { get { return inner.Via; } }

        public void Send(Message message) { inner.Send(Stamp(message)); }
        public void Send(Message message, TimeSpan timeout) { inner.Send(Stamp(message), timeout); }
        public IAsyncResult BeginSend(Message message, AsyncCallback callback, object state) { return inner.BeginSend(Stamp(message), callback, state); }
        public IAsyncResult BeginSend(Message message, TimeSpan timeout, AsyncCallback callback, object state) { return inner.BeginSend(Stamp(message), timeout, callback, state); }
        public void EndSend(IAsyncResult result) { inner.EndSend(result); }

        public Message Receive() { return Keep(inner.Receive()); }
        public Message Receive(TimeSpan timeout) { return Keep(inner.Receive(timeout)); }
        public IAsyncResult BeginReceive(AsyncCallback callback, object state) { return inner.BeginReceive(callback, state); }
        public IAsyncResult BeginReceive(TimeSpan timeout, AsyncCallback callback, object state) { return inner.BeginReceive(timeout, callback, state); }
        public Message EndReceive(IAsyncResult result) { return Keep(inner.EndReceive(result)); }
        public bool TryReceive(TimeSpan timeout, out Message message)
        {
            bool done = inner.TryReceive(timeout, out message);
            Keep(message);
            return done;
        }
        public IAsyncResult BeginTryReceive(TimeSpan timeout, AsyncCallback callback, object state) { return inner.BeginTryReceive(timeout, callback, state); }
        public bool EndTryReceive(IAsyncResult result, out Message message)
        {
            bool done = inner.EndTryReceive(result, out message);
            Keep(message);
            return done;
        }
        public bool WaitForMessage(TimeSpan timeout) { return inner.WaitForMessage(timeout); }
        public IAsyncResult BeginWaitForMessage(TimeSpan timeout, AsyncCallback callback, object state) { return inner.BeginWaitForMessage(timeout, callback, state); }
        public bool EndWaitForMessage(IAsyncResult result) { return inner.EndWaitForMessage(result); }

        protected override void OnOpen(TimeSpan timeout) { inner.Open(timeout); }
        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) { return inner.BeginOpen(timeout, callback, state); }
        protected override void OnEndOpen(IAsyncResult result) { inner.EndOpen(result); }
        protected override void OnClose(TimeSpan timeout) { inner.Close(timeout); }
        protected override IAsyncResult OnBeginClose(TimeSpan timeout, AsyncCallback callback, object state) { return inner.BeginClose(timeout, callback, state); }
        protected override void OnEndClose(IAsyncResult result) { inner.EndClose(result); }
        protected override void OnAbort() { inner.Abort(); }
    }
}
