using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelrimex.Common.VFS
{
	[Serializable]
	public class BackupReport
	{
		private Dictionary<NodeType, Dictionary<BackupStatus, long>> counters;
		private Dictionary<NodeType, List<string>> error;

		private Dictionary<BackupStatus, long> transferred;

		private DateTime start_time, stop_time;
		private ulong transfer, lasttransfer;

		private StopStatus terminate_mode;

		private string profile;

		public BackupReport(BackupEvents evts)
		{
			counters = new Dictionary<NodeType,Dictionary<BackupStatus,long>>();
			error = new Dictionary<NodeType,List<string>>();
			transferred = new Dictionary<BackupStatus,long>();

			foreach (object obj in Enum.GetValues(typeof(NodeType)))
				counters[(NodeType)obj] = new Dictionary<BackupStatus, long>();

			transfer = lasttransfer = 0;
			Clear();

			evts.Started += Started;
			evts.Transferred += Transferred;
			evts.Finished += Finished;
		}

		private void Clear()
		{
			foreach (object obj in Enum.GetValues(typeof(NodeType)))
			{
				error[(NodeType)obj] = new List<string>();

				foreach (object obj2 in Enum.GetValues(typeof(BackupStatus)))
				{
					counters[(NodeType)obj][(BackupStatus)obj2] = 0;
					transferred[(BackupStatus)obj2] = 0;
				}
			}
		}

		private void Started(object sender, BackupEventArgs args)
		{
			BackupProcess bp = (BackupProcess)sender;

			if (bp.CurrentNode is BackupProfileNode)
				profile = bp.CurrentNode.DisplayName;

			if (bp.Depth > 0) return;

			Clear();
			start_time = DateTime.Now;
			stop_time = DateTime.MinValue;
		}

		private void Finished(object sender, BackupEventArgs args)
		{
			BackupProcess bp = (BackupProcess)sender;

			if (args.error is OperationInterruptedException)
				terminate_mode = StopStatus.Aborted;

			if (bp.Depth == 0)
			{
				stop_time = DateTime.Now;
				if (args.error == null)
					terminate_mode = StopStatus.Complete;
				else if (!(args.error is OperationInterruptedException))
					terminate_mode = StopStatus.Failed;
			}

			NodeType type = bp.CurrentNode.Type;

			if (type != NodeType.Root)
			{
				counters[type][args.status]++;
				transferred[args.status] += (long)(transfer - lasttransfer);
				lasttransfer = transfer;
			}

			if (args.error != null)
			{
				string errmsg = string.Format("{0}: {1}", bp.CurrentNode.NodePath, args.error.Message);
				error[bp.CurrentNode.Type].Add(errmsg);
				LiveDebug.Write("BackupReport.Finished: " + errmsg, 1);
			}
		}

		private void Transferred(object sender, BackupEventArgs args)
		{
			transfer += args.sz;
		}

		public long Counter(NodeType type, BackupStatus status)
		{
			return counters[type][status];
		}

		public long Counter(NodeType type)
		{
			long cnt = 0;
			foreach (BackupStatus status in Enum.GetValues(typeof(BackupStatus)).Cast<BackupStatus>().Distinct())
				cnt += Counter(type, status);

			return cnt;
		}

		public ulong Transfer
		{
			get
			{
				return transfer;
			}
		}

		public long Transfers(BackupStatus status)
		{
			return transferred[status];
		}

		public List<string> Error(NodeType type)
		{
			return error[type];
		}

		public StopStatus TermineMode
		{
			get
			{
				return terminate_mode;
			}
		}

		public DateTime Start
		{
			get
			{
				return start_time;
			}
		}

		public DateTime Stop
		{
			get
			{
				return (stop_time != DateTime.MinValue)
					? stop_time
					: DateTime.Now;
			}
		}

		public TimeSpan Delta
		{
			get
			{
				return new TimeSpan(Stop.Ticks - Start.Ticks);
			}
		}

		public string BackupProfile
		{
			get
			{
				return profile;
			}
		}
	}
}
