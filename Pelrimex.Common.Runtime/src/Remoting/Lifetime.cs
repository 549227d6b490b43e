/*
 * Sets the process-wide remoting lease defaults: a 60 s lease, 120 s renewal per call, 30 s
 * polling and a 40 s sponsor timeout. The client and server constructors both call it, and a
 * RemotingException from these setters is ignored.
 */
using System;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Lifetime;
namespace Pelrimex.Common.Runtime.Remoting
{
  public static class Lifetime
    {
      public static void Init()
      {
          try
          {
              LifetimeServices.LeaseTime = TimeSpan.FromSeconds(60);
              LifetimeServices.LeaseManagerPollTime = TimeSpan.FromSeconds(30);
              LifetimeServices.RenewOnCallTime = TimeSpan.FromSeconds(120);
              LifetimeServices.SponsorshipTimeout = TimeSpan.FromSeconds(40);
          }
          catch (RemotingException)
          {
              //ignore Anomalie
          }
      }
    }
}
