namespace Pelrimex.Common
{
    public enum WebCertificateStore
    {
        Authority,
        Client
    }
}
