using System.Threading;
using System.Runtime.Remoting;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	public class BackupThread : BackupProcess
	{
		protected Thread thread;

		//
		// Lance le thread et exécute le copie
		//
		private void Start()
		{
			Run();
		}

		//
		// Constructeur
		//
		public BackupThread(
			BackupEvents	evts,
			BackupNode		node,
			BackupOperation	op,
			Options			opts
		): base(0, evts, node, op, opts) {
			// Marshalled before the thread starts: Mono's ServerIdentity.CreateObjRef hands out its
			// ObjRef before filling it in, so the caller's return and the thread's first BackupStarted,
			// marshalling this at once, could send an ObjRef without its type that no frontend can read.
			RemotingServices.Marshal(this);
			// Run starts on a lower-priority thread inside the constructor, before any subclass
			// code runs.
			thread = new Thread(new ThreadStart(Start));
			thread.Priority = ThreadPriority.BelowNormal;
			thread.Start();
		}

		//
		// Thread courante
		//
		public Thread Thread { get { return thread; } }
	}
}
