using System;
using System.Collections;
using System.Globalization;

using Pelrimex.Common;

namespace Pelrimex.Common.Configuration
{
	/// <summary>
	/// The schedule of one profile; Tick is its next run.
	/// </summary>
	[Serializable]
	public class Schedule
	{
		public bool			Enable;
		public bool			Shutdown;
		public string		Name;
		// "HH:mm"
		public string		Hour;
		public Frequency	Frequency = Frequency.Monthly;
		public DateTime		Tick;

		/// <summary>
		/// Moves Tick to the next run after now; a null schedule is left alone.
		/// </summary>
		public static void DefineNextTick(Schedule s)
		{
			if(s == null)
			{
				return;
			}
			s.Tick = DefineNextTick(new ScheduleFrequency(s.Frequency), new ScheduleHour(s.Hour));
		}

		/// <summary>
		/// The first run after now at the given hour: the minute of the hour for EveryHour, the
		/// 1st of the month for Monthly, and the 1st of January, April, July or October for
		/// EveryTreeMonth. A null frequency is Monthly; combined frequencies give the earliest run.
		/// </summary>
		public static DateTime DefineNextTick(ScheduleFrequency f, ScheduleHour h)
		{
			Frequency freq = (f == null) ? Frequency.Monthly : f.Frequency;
			DateTime now = DateTime.Now;
			DateTime time = now.Date.AddHours(h.Hour).AddMinutes(h.Minute);
			DateTime next = DateTime.MaxValue;

			foreach(Frequency bit in Enum.GetValues(typeof(Frequency)))
			{
				if((freq & bit) == 0)
				{
					continue;
				}
				DateTime t;
				switch(bit)
				{
					case Frequency.EveryHour:
						t = now.Date.AddHours(now.Hour).AddMinutes(h.Minute);
						if(t <= now) t = t.AddHours(1);
						break;
					case Frequency.Daily:
						t = (time > now) ? time : time.AddDays(1);
						break;
					case Frequency.Monthly:
						t = time.AddDays(1 - now.Day);
						if(t <= now) t = t.AddMonths(1);
						break;
					case Frequency.EveryTreeMonth:
						t = time.AddDays(1 - now.Day).AddMonths(-((now.Month - 1) % 3));
						if(t <= now) t = t.AddMonths(3);
						break;
					default:
						// EveryMonday (value index 2) to EverySunday (index 8) give DayOfWeek 1..6, 0.
						int day = (Array.IndexOf(Enum.GetValues(typeof(Frequency)), bit) - 1) % 7;
						t = time.AddDays((day - (int)now.DayOfWeek + 7) % 7);
						if(t <= now) t = t.AddDays(7);
						break;
				}
				if(t < next) next = t;
			}
			return(next);
		}
	}

	/// <summary>
	/// One entry of the frequency combo box.
	/// </summary>
	public class ScheduleFrequency
	{
		private static string[] texts = { "Every hour", "Daily", "Every Monday", "Every Tuesday",
			"Every Wednesday", "Every Thursday", "Every Friday", "Every Saturday", "Every Sunday",
			"Monthly", "Every three months" };

		private Frequency frequency;

		public ScheduleFrequency(Frequency frequency)
		{
			this.frequency = frequency;
		}

		public Frequency Frequency
		{
			get
			{
				return(frequency);
			}
		}

		public static IEnumerable All()
		{
			foreach(Frequency f in Enum.GetValues(typeof(Frequency)))
			{
				yield return(new ScheduleFrequency(f));
			}
		}

		public override string ToString()
		{
			int i = Array.IndexOf(Enum.GetValues(typeof(Frequency)), frequency);
			return((i < 0) ? frequency.ToString() : i18n.GetString(texts[i]));
		}
	}

	/// <summary>
	/// An "HH:mm" hour; text that does not read as one (the box is typed into) is 00:00.
	/// </summary>
	public class ScheduleHour
	{
		public int Hour;
		public int Minute;

		public ScheduleHour(string hour)
		{
			DateTime t;
			if(DateTime.TryParseExact(hour, "H:mm", CultureInfo.InvariantCulture, DateTimeStyles.None, out t))
			{
				Hour = t.Hour;
				Minute = t.Minute;
			}
		}
	}
}
