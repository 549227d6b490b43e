#region Using

using System;
using System.Net.Sockets;
using System.Xml.Serialization;

#endregion

namespace Pelrimex.Common
{
    #region Enums

    [Serializable]
    public enum ResolveMode
    {
        iDiscover = 1,
        Standart = 2
    }

    public enum WebCertificateStore
    {
        Authority,
        Client
    }

    #endregion
}
