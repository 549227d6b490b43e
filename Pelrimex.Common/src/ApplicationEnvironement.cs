#region Using


#endregion

namespace Pelrimex.Common
{
    public enum ApplicationEnvironement
    {
        Standalone, Daemon
    }
}
