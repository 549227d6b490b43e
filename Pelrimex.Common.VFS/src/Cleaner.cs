/*
 * Holds the age threshold for removing items marked as deleted, and pairs DeltaClean values with
 * display text.
 */
using System;

using Pelrimex.Common.Configuration;

namespace Pelrimex.Common.VFS
{
	public class DeltaCleanString
	{

		private DeltaClean value;
		private string text;

		public DeltaCleanString(DeltaClean value, string text)
		{
			this.value = value;
			this.text = text;
		}

		public override string ToString()
		{
			return text;
		}

		public DeltaClean Delta { get { return value; } }
	}

	public class Cleaner
	{
		public static DeltaClean NeededDelta;

		/// <summary>
		/// Returns true once at least NeededDelta whole days have passed since time: with
		/// NeededDelta 30, a mark 45 days old passes and one 29 days old does not.
		/// </summary>
		public static bool Checkdate(System.DateTime time)
		{
			long now   = DateTime.Now.Ticks;
			long delta = time.Ticks;

			TimeSpan s = new TimeSpan(now-delta);

			LiveDebug.Write("Cleaner.CheckDate: "+s.Days.ToString()+" / "+((int)NeededDelta).ToString());
			if (!(s.Days < (int)NeededDelta)) return true;

			return false;
		}
	}

}
