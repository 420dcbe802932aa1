// Stands in for NetTcpContextBinding, which Mono's WCF lacks: net.tcp without security, with a
// context protocol channel over the transport on the client side (see ContextChannel.cs). The
// service side needs no layer of its own: the header reaches it in the message.
using System.ServiceModel.Channels;

namespace System.ServiceModel
{
    public class NetTcpContextBinding : NetTcpBinding
    {
        public NetTcpContextBinding() : base(SecurityMode.None) { }

        public override BindingElementCollection CreateBindingElements()
        {
            BindingElementCollection elements = base.CreateBindingElements();
            elements.Insert(0, new ContextBindingElement());
            return elements;
        }
    }
}

namespace System.ServiceModel.Channels
{
    internal class ContextBindingElement : BindingElement
    {
        // Mono's net.tcp transport builds only duplex session channels.
        public override bool CanBuildChannelFactory<TChannel>(BindingContext context)
        {
            return typeof(TChannel) == typeof(IDuplexSessionChannel) && context.CanBuildInnerChannelFactory<TChannel>();
        }

        public override IChannelFactory<TChannel> BuildChannelFactory<TChannel>(BindingContext context)
        {
            return (IChannelFactory<TChannel>)(object)new ContextChannelFactory(context.BuildInnerChannelFactory<IDuplexSessionChannel>());
        }

        public override BindingElement Clone() { return new ContextBindingElement(); }

        public override T GetProperty<T>(BindingContext context) { return context.GetInnerProperty<T>(); }
    }

    internal class ContextChannelFactory : ChannelFactoryBase<IDuplexSessionChannel>
    {
        readonly IChannelFactory<IDuplexSessionChannel> inner;

        public ContextChannelFactory(IChannelFactory<IDuplexSessionChannel> inner) { this.inner = inner; }

        protected override IDuplexSessionChannel OnCreateChannel(EndpointAddress address, Uri via)
        {
            return new ContextChannel(this, inner.CreateChannel(address, via));
        }

        protected override void OnOpen(TimeSpan timeout) { inner.Open(timeout); }
        protected override IAsyncResult OnBeginOpen(TimeSpan timeout, AsyncCallback callback, object state) { return inner.BeginOpen(timeout, callback, state); }
        protected override void OnEndOpen(IAsyncResult result) { inner.EndOpen(result); }
        protected override void OnClose(TimeSpan timeout) { base.OnClose(timeout); inner.Close(timeout); }
        protected override void OnAbort() { base.OnAbort(); inner.Abort(); }
    }
}
