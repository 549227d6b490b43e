/*
 * Two run modes; Standalone, being zero, is the default value.
 */
#region Using


#endregion

namespace Pelrimex.Common
{
    public enum ApplicationEnvironment
    {
        Standalone, Daemon
    }
}
