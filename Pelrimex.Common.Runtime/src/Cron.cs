/*
 * Keeps a list of one-shot CronTick entries and raises the CronTick event for them from a
 * background thread. The thread wakes every second and, unless Suspend has cleared cron_process,
 * passes the current time to tick, which removes the first entry whose Check accepts it and raises
 * the event for it. AddTick rejects duplicates through TickExists, and the Next methods pick the
 * entry with the smallest time minus now. Stop empties the list and sets cron_break; the thread is
 * created once in the constructor, so an instance runs its loop at most once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Threading;

namespace Pelrimex.Common.Runtime
{
    public class Cron
    {
        private Thread cron_proc;
        private List<CronTick> cron_tick;
        private bool cron_break = false;
        private bool cron_process = true;

        public event EventCronTick CronTick;

        public Cron()
        {
            this.cron_tick = new List<CronTick>();
            this.cron_proc = new Thread(new ThreadStart(this.starter_process));
        }

        /// <summary>
        /// Thread.Start throws on a thread that has already been started, so a second call logs the
        /// error and returns false.
        /// </summary>
        public bool Start()
        {
            try
            {
                this.cron_proc.Start();
                return (true);
            }
            catch (Exception ex)
            {
                Log.Write(LogType.Kernel, LogLevel.Debug, ex);
                return (false);
            }
        }

        public bool Stop()
        {
            try
            {
                // The loop tests cron_break only after its sleep and a tick pass, so one more pass
                // can run, over the emptied list.
                this.cron_tick.Clear();
                this.cron_break = true;
                return (true);
            }
            catch (Exception ex)
            {
                Log.Write(LogType.Kernel, LogLevel.Fatal, ex);
                return (false);
            }
        }

        /// <summary>
        /// While suspended the loop keeps sleeping without ticking; continue in a do-while still
        /// reaches the cron_break test, so Stop also ends a suspended loop.
        /// </summary>
        public void Suspend() { this.cron_process = false; }
        public void Resume() { this.cron_process = true; }

        /// <summary>
        /// Turns an enabled schedule into a Profile tick carrying the profile and the schedule's
        /// name; a disabled schedule adds nothing.
        /// </summary>
        public void AddTick(Pelrimex.Common.Configuration.Schedule schedule, BackupProfile profile)
        {
            if (!schedule.Enable)
            {
                return;
            }
            CronTick tick = new CronTick(schedule.Tick, CronOperation.Profile, profile, schedule.Name);
            this.AddTick(tick);
        }

        public void AddTick(CronTick tick)
        {
            if (!this.TickExists(tick))
            {
                this.cron_tick.Add(tick);
            }
        }

        public void RemoveTick(CronTick tick) { this.cron_tick.Remove(tick); }

        public CronTick NextTick()
        {
            // distance 0 marks that no candidate is taken yet. With entries 10 s and 5 s ahead,
            // the first sets 10 s and the second replaces it; an entry already past has a negative
            // distance and wins over any future one. An empty list returns null.
            Int64 distance = 0;
            Int64 curTicks = DateTime.Now.Ticks;
            CronTick cron = null;

            foreach (CronTick tick in this.cron_tick.ToArray())
            {
                if (distance == 0)
                {
                    distance = tick.Time.Ticks - curTicks;
                    cron = tick;
                }
                if (distance > (tick.Time.Ticks - curTicks))
                {
                    distance = (tick.Time.Ticks - curTicks);
                    cron = tick;
                }
            }
            return (cron);
        }

        public String NextTickInfo()
        {
            Int64 distance = 0;
            Int64 curTicks = DateTime.Now.Ticks;
            CronTick cron = null;

            foreach (CronTick tick in this.cron_tick.ToArray())
            {
                if (distance == 0)
                {
                    distance = tick.Time.Ticks - curTicks;
                    cron = tick;
                }
                if (distance > (tick.Time.Ticks - curTicks))
                {
                    distance = (tick.Time.Ticks - curTicks);
                    cron = tick;
                }
            }
            if (cron == null)
            {
                return (i18n.GetString("No operation scheduled"));
            }
            return (i18n.GetString("{0} [{1}] on {2}", cron.Operation.ToString(), cron.Name, l10i.FormatDate(cron.Time)));
        }

        public String NextBackupInfo()
        {
            Int64 distance = 0;
            Int64 curTicks = DateTime.Now.Ticks;
            CronTick cron = null;

            foreach (CronTick tick in this.cron_tick.ToArray())
            {
                // Entries with operation Nothing are skipped; otherwise the search is the same as
                // in NextTickInfo.
                if (tick.Operation != CronOperation.Nothing)
                {
                    if (distance == 0)
                    {
                        distance = tick.Time.Ticks - curTicks;
                        cron = tick;
                    }
                    if (distance > (tick.Time.Ticks - curTicks))
                    {
                        distance = (tick.Time.Ticks - curTicks);
                        cron = tick;
                    }
                }
            }
            if (cron == null)
            {
                return (i18n.GetString("No operation scheduled"));
            }
            return (i18n.GetString("{0} [{1}] on {2}", cron.Operation.ToString(), cron.Name, l10i.FormatDate(cron.Time)));
        }

        public bool TickExists(CronTick tick)
        {
            // An entry counts as present when a listed one has the same operation and exactly the
            // same time in ticks. A Nothing tick is reported present as soon as the list holds any
            // entry, so it is only ever added to an empty list.
            foreach (CronTick list_tick in this.cron_tick.ToArray())
            {
                if ((tick.Operation == list_tick.Operation) &&
                    (tick.Time.Ticks == list_tick.Time.Ticks))
                {
                    return (true);
                }
                if (tick.Operation == CronOperation.Nothing)
                {
                    return (true);
                }
            }
            return (false);
        }

        private void starter_process()
        {
            // Any exception from the loop is logged here and ends the thread without taking the
            // process down.
            try
            {
                this.process();
            } catch (Exception ex) { Log.Write(LogType.Kernel, LogLevel.Error, ex); }
        }

        private void process()
        {
            do
            {
                // The sleep comes first, so the earliest check runs about a second after Start.
                Thread.Sleep(1000);
                if (!this.cron_process)
                {
                    continue;
                }
                this.tick(DateTime.Now);
            } while (!this.cron_break);
        }

        private void tick(DateTime top)
        {
            // Only the first due tick fires on each pass and the loop returns right after removing
            // it; other due ticks wait for later seconds. A copy is enumerated, which other threads'
            // AddTick, RemoveTick and Stop leave whole.
            foreach (CronTick tick in this.cron_tick.ToArray())
            {
                if (tick.Check(top))
                {
                    // Removing before firing makes each entry fire once and lets a handler add a
                    // new entry for the same time without TickExists rejecting it.
                    this.RemoveTick(tick);
                    this.FireCronTick(tick);
                    return;
                }
            }
        }

        /// <summary>
        /// Handlers run one by one on the cron thread, or through Invoke on the target's thread,
        /// which blocks the loop until it returns; an exception from one goes to
        /// ReporException.CreateReport and the rest still run.
        /// </summary>
        private void FireCronTick(CronTick tick)
        {
            if (this.CronTick != null)
            {
                foreach (Delegate d in this.CronTick.GetInvocationList())
                {
                    try
                    {
                        ISynchronizeInvoke si = d.Target as ISynchronizeInvoke;
                        if (si != null)
                        {
                            si.Invoke(d, new object[] { tick });
                        }
                        else
                        {
                            d.DynamicInvoke(new object[] { tick });
                        }
                    }
                    catch (Exception ex) { ReporException.CreateReport(ex); }
                }
            }
        }
    }
}
