// Stands in for the context exchange of .NET 3.5 workflow services, which Mono's WCF lacks:
// IContextManager, the client channel's context, and the message header that carries it.
using System.Collections.Generic;

namespace System.ServiceModel.Channels
{
    public interface IContextManager
    {
        IDictionary<string, string> GetContext();
        void SetContext(IDictionary<string, string> context);
    }

    internal static class ContextHeader
    {
        const string Name = "Context";
        const string Namespace = "http://schemas.microsoft.com/ws/2006/05/context";

        internal static IDictionary<string, string> Read(MessageHeaders headers)
        {
            int index = headers.FindHeader(Name, Namespace);
            return index < 0 ? null : headers.GetHeader<Dictionary<string, string>>(index);
        }

        internal static void Write(MessageHeaders headers, IDictionary<string, string> context)
        {
            headers.Add(MessageHeader.CreateHeader(Name, Namespace, new Dictionary<string, string>(context)));
        }
    }
}
