/*
 * Three tiers; the remaining names alias them, so Free, Basic and Professional equal Standard.
 */
#region Using


using CookComputing.XmlRpc;

#endregion

namespace Pelrimex.Common
{
    public enum Edition
    {
        Standard = 0,
        Advanced = 1,
        Server = 2,
        Free = Standard,
        Basic = Standard,
        Professional = Standard,
        Advenced = Advanced,
        Pro = Advanced
    }
}
