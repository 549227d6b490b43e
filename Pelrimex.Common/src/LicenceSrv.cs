/*
 * Declares the remote licence calls as an XML-RPC proxy interface, each method bound to the named
 * remote method. The structs carry replies, whose XML-RPC members are matched to fields by name.
 */
#region Using

using CookComputing.XmlRpc;

#endregion

namespace Pelrimex.Common
{
    [XmlRpcUrl("https://licensing.example/rpc.php")]
    public interface LicenceWebServiceProxy : IXmlRpcProxy
    {
        [XmlRpcMethod("licence.getList")]
        LicenceItem[] getList(string username, string password, string product);

        [XmlRpcMethod("licence.activate")]
        LicenceToken activate(string username, string password, string product, string number, string osid);

        [XmlRpcMethod("licence.update")]
        LicenceToken update(string product, string number, string osid);

        [XmlRpcMethod("licence.reportBug")]
        void reportBug(string system, string version, string exception);
    }

    public struct LicenceToken
    {
        public string tokenSubject;
        public string tokenSign;
    }

    public struct LicenceItem
    {
        public string licenceSerial;
        public bool licenceActive;
        public string licenceExpire;
    }
}
