/*
 * Keeps registered remoting objects alive by sponsoring their leases; each time a lease manager
 * asks, Renewal grants another 120 seconds. Register and Unregister add or remove a sponsorship
 * and track the leases in a locked list. UnregisterAll, called from OnExit or finalization,
 * withdraws every remaining sponsorship so the objects can expire.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Remoting.Lifetime;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting;

namespace Pelrimex.Common.Runtime.Remoting
{
    public class SponsorshipManager : EternalMarshalByRefObject, ISponsor
    {
        private List<ILease> LeaseObjects;
        public SponsorshipManager()
        {
            LeaseObjects = new System.Collections.Generic.List<ILease>();
        }
        ~SponsorshipManager()
        {
            UnregisterAll();
        }  
        public void OnExit(object sender,EventArgs e)
        {
            UnregisterAll();
        }
        public TimeSpan Renewal(ILease lease)
        {
            LiveDebug.Write("SponsorshipManager.Renewal", 4);
            // A fixed extension for every lease, independent of the lease's own settings.
            return TimeSpan.FromSeconds(120);
        }
        public void Register(MarshalByRefObject obj)
        {
            ILease lease = (ILease)RemotingServices.GetLifetimeService(obj);
            // Objects without a lifetime service, such as those with an infinite lease, are
            // skipped.
            if (lease == null)
                return;

            lease.Register(this);
            
            lock (this)
            {
                LeaseObjects.Add(lease);
            }
        }
        public void Unregister(MarshalByRefObject obj)
        {     
            ILease lease = (ILease)RemotingServices.GetLifetimeService(obj);
            if (lease == null)
                return;

            lease.Unregister(this);

            lock (this)
            {
                // By reference: Equals on a lease proxy is a remote call, and under Mono the
                // proxies kept here expire with the lease objects' own leases.
                LeaseObjects.RemoveAll(l => ReferenceEquals(l, lease));
            }
            LiveDebug.Write("SponsorshipManager.Unregister", 1);
        }
        public void UnregisterAll()
        {
            // Checked outside the lock, so an empty list returns without locking.
            if (LeaseObjects.Count == 0)
                return;

            lock (this)
            {
                int Counter = LeaseObjects.Count;
                // Iterates a copy because the finally block removes entries from LeaseObjects
                // during the loop.
                ILease[] Copy = LeaseObjects.ToArray();
                foreach (ILease lease in Copy)
                {
                    try
                    {
                        // A lease whose object is already gone can throw. The error is logged, and
                        // the entry is still removed in finally.
                        lease.Unregister(this);
                    }
                    catch (Exception ex)
                    {
                        LiveDebug.Write("SponsorshipManager.UnregisterAll: " + ex.Message, 9);
                    }
                    finally
                    {
                        LeaseObjects.RemoveAll(l => ReferenceEquals(l, lease));
                    }
                }
                LiveDebug.Write("SponsorshipManager.UnregisterAll: " + Counter.ToString(), 1);
            }
        }
    }
}
