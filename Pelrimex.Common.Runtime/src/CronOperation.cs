/*
 * Names the kinds of scheduled cron operation and the cron tick callback.
 */
using Microsoft.Win32;
using System.ServiceProcess;
using System.Timers;

namespace Pelrimex.Common.Runtime
{
    public enum CronOperation { Rotate, Profile, SysInfo, Nothing }

    public delegate void EventCronTick(CronTick tick);
}
