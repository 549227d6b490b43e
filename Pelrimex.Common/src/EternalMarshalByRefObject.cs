/*
 * Remoting bases: the first gives its objects no lease, so they never expire; the second keeps the
 * default lease.
 */
using System;

namespace Pelrimex.Common
{
    public abstract class EternalMarshalByRefObject : System.MarshalByRefObject
    {
        public override Object InitializeLifetimeService()
        {
            return null;
        }
    }

    public abstract class EphemeralMarshalByRefObject : System.MarshalByRefObject {}
}
