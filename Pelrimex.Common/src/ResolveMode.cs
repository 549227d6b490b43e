/*
 * Numbering starts at 1, so default(ResolveMode), zero, matches no named member; IDiscover and
 * Manual are aliases.
 */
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
        Standart = 2,
        LSAssigned = 3,
        IDiscover = iDiscover,
        Manual = Standart
    }

    #endregion
}
