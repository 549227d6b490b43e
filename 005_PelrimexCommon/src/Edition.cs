#region Using


using CookComputing.XmlRpc;

#endregion

namespace Pelrimex.Common
{
    public enum Edition
    {
        Standard = 0,
        Advanced = 1
    }
}
