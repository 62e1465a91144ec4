// Stand-in for the Windows Task Scheduler wrapper (not the project's code): only the members the project calls.
// Tasks are kept one file a task in a folder of the user's (~/.local/share/TaskScheduler); they are stored, never run.
using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace TaskScheduler
{
	public enum TriggerKind
	{
		Once,
		Daily,
		Weekly,
		AtLogon
	}

	/// <summary>When a task runs: once, every Interval days, every Interval weeks on Days, or at logon.</summary>
	[Serializable]
	public class Trigger
	{
		public TriggerKind Kind;
		public DateTime StartTime;
		public short Interval = 1;
		public DaysOfTheWeek Days;

		public Trigger(TriggerKind kind, DateTime startTime)
		{
			Kind = kind;
			StartTime = startTime;
		}

		/// <summary>The first run at or after the given time; DateTime.MinValue when there is none.</summary>
		public DateTime NextRunTime(DateTime after)
		{
			DateTime run = StartTime;
			switch (Kind)
			{
				case TriggerKind.Once:
					return run >= after ? run : DateTime.MinValue;
				case TriggerKind.Daily:
					while (run < after)
						run = run.AddDays(Math.Max((short)1, Interval));
					return run;
				case TriggerKind.Weekly:
					if (Days == 0)
						return DateTime.MinValue;
					for (DateTime day = run; ; day = day.AddDays(1))
					{
						int week = (int)((day.Date - StartTime.Date).TotalDays / 7);
						bool inWeek = week % Math.Max((short)1, Interval) == 0;
						if (inWeek && day >= after && (Days & (DaysOfTheWeek)(1 << (int)day.DayOfWeek)) != 0)
							return day;
					}
				default:
					return DateTime.MinValue;
			}
		}
	}

	[Serializable]
	public class TriggerList : CollectionBase
	{
		public Trigger this[int index]
		{
			get { return (Trigger)List[index]; }
		}

		public void Add(Trigger trigger)
		{
			List.Add(trigger);
		}
	}

	[Serializable]
	public class SchedulerTask
	{
		private string _name;
		private TriggerList _triggers = new TriggerList();
		public string ApplicationName;
		public string Parameters;
		public string WorkingDirectory;
		public string Creator;
		public TaskFlags Flags;
		public bool Hidden;

		internal SchedulerTask(string name)
		{
			_name = name;
		}

		public string Name
		{
			get { return _name; }
		}

		public TriggerList Triggers
		{
			get { return _triggers; }
		}

		/// <summary>The earliest next run of its triggers from now; DateTime.MinValue when none.</summary>
		public DateTime NextRunTime
		{
			get
			{
				DateTime next = DateTime.MinValue;
				foreach (Trigger trigger in _triggers)
				{
					DateTime run = trigger.NextRunTime(DateTime.Now);
					if (run != DateTime.MinValue && (next == DateTime.MinValue || run < next))
						next = run;
				}
				return next;
			}
		}

		/// <summary>Tasks here are not run, so the account is not kept.</summary>
		public void SetAccountInformation(string accountName, string password)
		{
		}

		public void Save()
		{
			Directory.CreateDirectory(Scheduler.Folder);
			using (FileStream stream = File.Create(Scheduler.FileOf(_name)))
				new BinaryFormatter().Serialize(stream, this);
		}
	}

	public class TaskList : IEnumerable
	{
		public SchedulerTask this[string name]
		{
			get
			{
				string file = Scheduler.FileOf(name);
				if (!File.Exists(file))
					return null;
				using (FileStream stream = File.OpenRead(file))
					return (SchedulerTask)new BinaryFormatter().Deserialize(stream);
			}
		}

		/// <summary>A new task; it is stored when it is saved.</summary>
		public SchedulerTask NewTask(string name)
		{
			return new SchedulerTask(name);
		}

		public IEnumerator GetEnumerator()
		{
			ArrayList tasks = new ArrayList();
			if (Directory.Exists(Scheduler.Folder))
			{
				foreach (string file in Directory.GetFiles(Scheduler.Folder, "*.task"))
					tasks.Add(this[Path.GetFileNameWithoutExtension(file)]);
			}
			return tasks.GetEnumerator();
		}
	}

	public class Scheduler
	{
		public static readonly string OnlineTasksCreator = "VALSAFEN Online Backup";
		public static readonly string LocalTasksCreator = "VALSAFEN Local Backup";
		public static readonly string LiveProtectTaskCreator = "VALSAFEN LiveProtect";
		private TaskList _tasks = new TaskList();

		internal static string Folder
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "TaskScheduler"); }
		}

		internal static string FileOf(string name)
		{
			return Path.Combine(Folder, name.ToUpperInvariant() + ".task");
		}

		public TaskList Tasks
		{
			get { return _tasks; }
		}

		public SchedulerTask LoadTask(string name)
		{
			return _tasks[name];
		}

		public void DeleteTask(string name)
		{
			File.Delete(FileOf(name));
		}

		public void DeleteAll(string creator)
		{
			foreach (SchedulerTask task in _tasks)
			{
				if (task.Creator == creator)
					DeleteTask(task.Name);
			}
		}
	}
}
