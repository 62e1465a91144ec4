/*
 * Holds a schedule as the editors see it and converts it to and from a scheduler Trigger.
 * CreateTaskTime maps the Daily and Weekly trigger kinds and reads any other kind as Once, and
 * CreateTrigger maps back. ToString and ToShortString put the schedule into English words, with
 * times and dates formatted by the application's settings.
 */
using System;
using System.Collections.Specialized;
using TaskScheduler;
using LanriVo;

namespace CalnoNo.TaskSheduler
{
	public enum Frequency
	{
		Once,
		Daily,
		Weekly
	}

	/// <summary>
	/// A schedule as the editors show it: once, every Interval days, or every Interval weeks on
	/// the chosen days, starting at StartTime.
	/// </summary>
	public class TaskTimeBase
	{
		private Frequency _frequency;
		private DateTime _startTime;
		private int _interval = 1;
		private DaysOfTheWeek _days;

		public TaskTimeBase(Frequency frequency, DateTime startTime, int interval, DaysOfTheWeek days)
		{
			_frequency = frequency;
			_startTime = startTime;
			// An interval below 1 becomes 1; for example 0 or -3 gives 1.
			_interval = Math.Max(1, interval);
			_days = days;
		}

		public Frequency TaskFrequency { get { return _frequency; } }
		public DateTime StartTime { get { return _startTime; } }
		public int Interval { get { return _interval; } }
		public DaysOfTheWeek Days { get { return _days; } }

		public static TaskTimeBase CreateTaskTime(Trigger trigger)
		{
			// Any other trigger kind, such as the AtLogon trigger of LiveProtect's task, reads as
			// Once.
			Frequency frequency = trigger.Kind == TriggerKind.Daily ? Frequency.Daily
				: trigger.Kind == TriggerKind.Weekly ? Frequency.Weekly : Frequency.Once;
			return new TaskTimeBase(frequency, trigger.StartTime, trigger.Interval, trigger.Days);
		}

		public Trigger CreateTrigger()
		{
			Trigger trigger = new Trigger(_frequency == Frequency.Daily ? TriggerKind.Daily
				: _frequency == Frequency.Weekly ? TriggerKind.Weekly : TriggerKind.Once, _startTime);
			// The trigger holds the interval as a short.
			trigger.Interval = (short)_interval;
			// The days are copied for every frequency; SheduleEdit passes 0 unless the schedule is
			// weekly.
			trigger.Days = _days;
			return trigger;
		}

		private string DaysText()
		{
			StringCollection names = new StringCollection();
			// Days are named from Sunday to Saturday; for example bits 2 and 32 give "Monday,
			// Friday".
			for (int day = 0; day < 7; day++)
			{
				if ((_days & (DaysOfTheWeek)(1 << day)) != 0)
					names.Add(((DayOfWeek)day).ToString());
			}
			string[] result = new string[names.Count];
			names.CopyTo(result, 0);
			return string.Join(", ", result);
		}

		/// <summary>The schedule in words, e.g. "every week on Monday, Friday at 10:00 PM".</summary>
		public override string ToString()
		{
			string time = _startTime.ToString(AppSettings.TimeFormat);
			switch (_frequency)
			{
				case Frequency.Daily:
					// An interval of 1 gives "every day", and 3 gives "every 3 days".
					return (_interval == 1 ? "every day" : "every " + _interval + " days") + " at " + time;
				case Frequency.Weekly:
					return (_interval == 1 ? "every week" : "every " + _interval + " weeks") + " on " + DaysText() + " at " + time;
				default:
					// Only the once-only form includes the date.
					return "once on " + _startTime.ToString(AppSettings.ShortDateFormat) + " at " + time;
			}
		}

		/// <summary>One word for the schedule: once-only, daily or weekly.</summary>
		public string ToShortString()
		{
			switch (_frequency)
			{
				case Frequency.Daily:
					return "daily";
				case Frequency.Weekly:
					return "weekly";
				default:
					return "once-only";
			}
		}
	}
}
