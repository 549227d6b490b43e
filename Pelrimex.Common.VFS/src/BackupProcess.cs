using System;
using System.Threading;
using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	/// <summary>
	/// Thread asynchrone de sauvegarde de fichier
	/// </summary>
	public class BackupProcess : EphemeralMarshalByRefObject
	{
		//
		// Wrapper d'evenement
		//
		BackupEvents	evts;

		//
		// Noeud à traiter et mode de backup
		//
		BackupNode		node;
		BackupOperation	op;
		Options			options;

		//
		// Profondeur du noeud courant dans l'arbre des sauvegardes
		//
		int depth;

		//
		// Valeur de référence de la progression
		//
		float span;

		//
		// Mutx de synchronisation des thread
		//
		Mutex mutex;

		//
		// Progression accumulée
		//
		float			pr;

		//
		// Progression d'une subthread de sauvegarde
		//
		BackupProcess	sub;

		//
		// Progression relative d'une subthread de sauvegarde
		//
		float			subwin;

		//
		// Flag de thread en cours de fonctionement
		//
		bool running;

		//
		// Flag de demande d'arrêt
		//
		bool terminated;

		//
		// Constructeur
		//
		protected BackupProcess(
			int depth,
			BackupEvents	evts,
			BackupNode node,
			BackupOperation op,
			Options opts
		) { 
			LiveDebug.Write(String.Format("BackupProcess: {0}, {1}, {2}",depth,node.NodePath,op), 5);

			options = opts;
			this.evts = evts;
			this.node = node;
			this.op = op;
			this.depth = depth;

			mutex = new Mutex();
			span = 1.0f;
			pr = 0.0f;
			running = true;
		}

		/// <summary>
		/// An empty or null script is skipped. Any nonzero exit status throws so the caller reports
		/// it.
		/// </summary>
		private void runScript(string name, string script)
		{
			if(script==null || script.Length==0) return;
			int status = Windows.ExecWait(script);
			LiveDebug.Write("Execute Script: "+script+"|"+status, 1);
			if(status!=0) throw new Exception(name+" script exited with error status "+status);
		}

		//
		// Envoi des message d'erreurs au app-package
		//
		private void reportError(BackupEventArgs info, Exception e) {

			LiveDebug.Write("BackupProcess.reportError: "+CurrentNode.LocalPath+" | "+e.Message+" | "+CurrentNode.Type, 1);

			Log.Write(LogType.app_agent, LogLevel.Normal, e.Message+" | "+CurrentNode.LocalPath+" | "+CurrentNode.Type, e.StackTrace);

			info.status = BackupStatus.Error;
			info.error = e;
		}

		// Extract host metadata and create control
		private void backupConfig() {
			FennoTro host = ConfigurationProvider.MainConfig.FennoTro;
			ConfigNode cnode = new ConfigNode(host);
			SubProcess(0.0f, cnode, BackupOperation.Backup);
		}

		// Run in proccess
		//
		protected BackupStatus Run()
		{

			BackupEventArgs info = new BackupEventArgs();
			info.status = node.Status;
			info.Operation = op;

			LiveDebug.Write(String.Format("Run: {0}, {1}",node.NodePath,op), 5);
			BackupEvents.Invoke(evts.Started, this, info);

			// Run pre- and post- script for the whole backup
			if(Depth==0) {
				try {
					runScript("Pre-FullBackup", options.BeforScript);
				} catch(Exception e) {
					reportError(info, e);
				}
				LiveDebug.Write("Execute full backup before script", 1);
			}

			// Run pre- script
			try {
				runScript("Pre-backup", node.BeforeScript);
			} catch(Exception e) {
				reportError(info, e);
			}

			// Run real job
			try {
				// The post-script is skipped if Do or the config backup throws. A failed pre-script
				// keeps the Error status.
				BackupStatus status = node.Do(this, op);
				if(info.error==null) info.status = status;

				// The config is backed up as a sub-process with zero progress weight, after the
				// main job.
				if(Depth==0) backupConfig();

				// Run post- script
				runScript("Post-backup", node.AfterScript);
			}
			catch(Exception e) {
				reportError(info, e);
			}

			// The full backup's post-script runs before Finished, so the report sees its error.
			if(Depth==0) {
				try {
					runScript("Post-FullBackup", options.AfterScript);
				} catch(Exception e) {
					reportError(info, e);
				}
				LiveDebug.Write("Execute full backup after script", 1);
			}

			BackupEvents.Invoke(evts.Finished, this, info);

			if(Depth==0) BackupProviderManager.ClearResources();

			// The flag is cleared under the mutex so Progress reads a consistent value.
			mutex.WaitOne();
			running = false;
			mutex.ReleaseMutex();

			return info.status;
		}

		//
		// Défini la valeur minimal des progression
		//
		public void SetSpan(float span)
		{
			mutex.WaitOne();
			this.span = span;
			mutex.ReleaseMutex();
		}

		//
		// Progression d'un algorithme
		//
		public void Transferred(ulong bs)
		{
			BackupEventArgs info = new BackupEventArgs();
			info.sz = bs;
			info.Operation=op;

			mutex.WaitOne();
			pr += bs;
			mutex.ReleaseMutex();

			BackupEvents.Invoke(evts.Transferred, this, info);

			// A requested stop is checked only after the progress is counted and the event is
			// raised.
			if(terminated) throw new OperationInterruptedException();
		}

		//
		// Lancement d'un thread de sauvegarde subordonné
		// w: part de cet appel dans la progression
		// node: noeud à traiter
		// subop: Operation
		// 
		public BackupStatus SubProcess(float w, BackupNode node, BackupOperation subop)
		{
			// The termination check and the sub creation are done under one lock, so Terminate
			// either sees the new sub or stops this call first.
			mutex.WaitOne();

			if(terminated)
			{
				mutex.ReleaseMutex();
				throw new OperationInterruptedException();
			}

			subwin = w;
			sub = new BackupProcess(depth+1, evts, node, subop, options);			
			mutex.ReleaseMutex();
			// The sub-process runs on the caller's thread, outside the lock, so Terminate and
			// Progress can still take it.
			BackupStatus status = sub.Run();
			mutex.WaitOne();
			pr += subwin;
			sub = null;
			mutex.ReleaseMutex();

			return status;
		}

		//
		// On termine le thread proprement
		//
		public void Terminate()
		{
			mutex.WaitOne();
			terminated=true;
			if(sub!=null)
				sub.Terminate();

			mutex.ReleaseMutex();
		}
		//
		// Profondeur du noeud
		//
		public int Depth { get { return depth; } }

		/// <summary>
		/// Combines byte progress with the weighted progress of the sub. Example: pr 2, subwin 1,
		/// sub at 0.5, span 5 gives 0.5. A NaN span gives NaN, and a finished run always gives
		/// +Infinity.
		/// </summary>
		public float Progress {
			get {
				mutex.WaitOne();
				float pg = pr;
				if(sub!=null)
					pg += subwin*sub.Progress;
				if(span>0)pg/=span;
				if(float.IsNaN(span))pg=float.NaN;
				if(!running)pg=float.PositiveInfinity;

				mutex.ReleaseMutex();
				return pg;
			}
		}

		//
		// Operation in progress
		//
		public BackupNode CurrentNode {
			get {
				// Copies sub once, so it cannot turn null between the check and the call.
				BackupProcess s = sub;
				return s!=null ? s.CurrentNode : node;
			}
		}
	}
}
