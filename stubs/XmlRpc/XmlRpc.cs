// Stand-in for CookComputing.XmlRpc, the XML-RPC client that reaches the licence server.
// The licence server cannot be had here: every call made through a proxy fails as refused,
// it never answers. Only the members that Pelrimex.Common calls are present.
using System;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace CookComputing.XmlRpc
{
    public interface IXmlRpcProxy
    {
        IWebProxy Proxy { get; set; }
    }

    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public class XmlRpcUrlAttribute : Attribute
    {
        public XmlRpcUrlAttribute(string url) { Uri = url; }
        public string Uri { get; private set; }
    }

    [AttributeUsage(AttributeTargets.Method)]
    public class XmlRpcMethodAttribute : Attribute
    {
        public XmlRpcMethodAttribute(string method) { Method = method; }
        public string Method { get; private set; }
    }

    public class XmlRpcProxyGen
    {
        public static T Create<T>()
        {
            return (T)new RefusingProxy(typeof(T)).GetTransparentProxy();
        }

        class RefusingProxy : RealProxy
        {
            IWebProxy webProxy;

            public RefusingProxy(Type type) : base(type) { }

            public override IMessage Invoke(IMessage msg)
            {
                IMethodCallMessage call = (IMethodCallMessage)msg;
                if (call.MethodName == "set_Proxy")
                {
                    webProxy = (IWebProxy)call.InArgs[0];
                    return new ReturnMessage(null, null, 0, call.LogicalCallContext, call);
                }
                if (call.MethodName == "get_Proxy")
                    return new ReturnMessage(webProxy, null, 0, call.LogicalCallContext, call);
                return new ReturnMessage(new WebException("The licence server refused the call: " + call.MethodName, WebExceptionStatus.ConnectFailure), call);
            }
        }
    }
}
