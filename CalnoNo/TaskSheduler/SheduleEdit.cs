/*
 * Provides the schedule editor controls. BaseSheduleEdit defines setting a schedule, reading it
 * back and a change event. SheduleEdit implements it with once/daily/weekly radio buttons, date
 * and time pickers, an interval box and seven day check boxes. SetValue fills the controls while
 * _loading keeps their handlers quiet, then shows the fitting controls and raises ValueChanged
 * once. GetValue builds a new TaskTimeBase from the controls, and ScheduleFactory's shared
 * instance hands out a new SheduleEdit.
 */
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using TaskScheduler;

namespace CalnoNo.TaskSheduler
{
	/// <summary>
	/// The schedule editors' common face: a schedule is set into it and read back, and it tells
	/// when the user changes it.
	/// </summary>
	public class BaseSheduleEdit : UserControl
	{
		public event EventHandler ValueChanged;

		protected void OnValueChanged()
		{
			if (ValueChanged != null)
				ValueChanged(this, EventArgs.Empty);
		}

		public virtual void SetValue(TaskTimeBase time)
		{
		}

		/// <summary>The schedule shown; never null.</summary>
		public virtual TaskTimeBase GetValue()
		{
			// The default is once, starting now, with an interval of 1 and no days.
			return new TaskTimeBase(Frequency.Once, DateTime.Now, 1, 0);
		}

		/// <summary>Shows the schedule of the task's first trigger.</summary>
		public void LoadVars(SchedulerTask task)
		{
			// Only the first trigger is shown; with no task or no trigger, the editor keeps what
			// it shows.
			if (task != null && task.Triggers.Count > 0)
				SetValue(TaskTimeBase.CreateTaskTime(task.Triggers[0]));
		}

		public virtual void SetTransparent()
		{
			// WinForms accepts a background with alpha below 255 only after this style is set.
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.FromArgb(0, 0, 0, 0);
		}
	}

	/// <summary>
	/// Once, daily or weekly: the start date and time, the interval and, weekly, the days.
	/// </summary>
	public class SheduleEdit : BaseSheduleEdit
	{
		private RadioButton rbOnce, rbDaily, rbWeekly;
		private DateTimePicker dtpDate, dtpTime;
		private Label lblStart, lblEvery, lblUnit;
		private NumericUpDown nudInterval;
		private CheckBox[] chkDays = new CheckBox[7];
		private bool _loading;

		public SheduleEdit()
		{
			InitializeComponent();
			// A new editor starts as weekly, every week, on Friday at 22:00 today.
			SetValue(new TaskTimeBase(Frequency.Weekly, DateTime.Today.AddHours(22), 1, DaysOfTheWeek.Friday));
		}

		private T Add<T>(T control, string name, int x, int y, int width) where T : Control
		{
			control.Name = name;
			control.Location = new Point(x, y);
			control.Width = width;
			this.Controls.Add(control);
			return control;
		}

		private void InitializeComponent()
		{
			ResourceManager resources = new ResourceManager(typeof(SheduleEdit));
			rbOnce = Add(new RadioButton(), "rbOnce", 4, 4, 90);
			rbDaily = Add(new RadioButton(), "rbDaily", 4, 28, 90);
			rbWeekly = Add(new RadioButton(), "rbWeekly", 4, 52, 90);
			lblStart = Add(new Label(), "lblStart", 100, 8, 60);
			dtpDate = Add(new DateTimePicker(), "dtpDate", 160, 4, 110);
			dtpDate.Format = DateTimePickerFormat.Short;
			dtpTime = Add(new DateTimePicker(), "dtpTime", 276, 4, 90);
			dtpTime.Format = DateTimePickerFormat.Time;
			dtpTime.ShowUpDown = true;
			lblEvery = Add(new Label(), "lblEvery", 100, 34, 60);
			nudInterval = Add(new NumericUpDown(), "nudInterval", 160, 30, 50);
			nudInterval.Minimum = 1;
			nudInterval.Maximum = 99;
			lblUnit = Add(new Label(), "lblUnit", 216, 34, 60);
			for (int day = 0; day < 7; day++)
			{
				chkDays[day] = Add(new CheckBox(), "chkDay" + day, 100 + (day % 4) * 68, 56 + (day / 4) * 22, 66);
				chkDays[day].Text = ((DayOfWeek)day).ToString().Substring(0, 3);
				chkDays[day].CheckedChanged += new EventHandler(OnChanged);
			}
			foreach (Control control in this.Controls)
			{
				string text = resources.GetString(control.Name + ".Text");
				if (text != null)
					control.Text = text;
			}
			rbOnce.CheckedChanged += new EventHandler(OnChanged);
			rbDaily.CheckedChanged += new EventHandler(OnChanged);
			rbWeekly.CheckedChanged += new EventHandler(OnChanged);
			dtpDate.ValueChanged += new EventHandler(OnChanged);
			dtpTime.ValueChanged += new EventHandler(OnChanged);
			nudInterval.ValueChanged += new EventHandler(OnChanged);
			this.Size = new Size(370, 104);
		}

		private void OnChanged(object sender, EventArgs e)
		{
			// Set while SetValue fills the controls, so the loading itself raises no event per
			// control.
			if (_loading)
				return;
			ShowFrequency();
			OnValueChanged();
		}

		private void ShowFrequency()
		{
			// The interval and its unit are hidden for a once-only schedule.
			lblEvery.Visible = nudInterval.Visible = lblUnit.Visible = !rbOnce.Checked;
			lblUnit.Text = rbWeekly.Checked ? "weeks" : "days";
			foreach (CheckBox day in chkDays)
				day.Visible = rbWeekly.Checked;
		}

		public override void SetValue(TaskTimeBase time)
		{
			_loading = true;
			rbOnce.Checked = time.TaskFrequency == Frequency.Once;
			rbDaily.Checked = time.TaskFrequency == Frequency.Daily;
			rbWeekly.Checked = time.TaskFrequency == Frequency.Weekly;
			dtpDate.Value = time.StartTime.Date;
			dtpTime.Value = time.StartTime;
			nudInterval.Value = time.Interval;
			for (int day = 0; day < 7; day++)
				chkDays[day].Checked = (time.Days & (DaysOfTheWeek)(1 << day)) != 0;
			_loading = false;
			ShowFrequency();
			OnValueChanged();
		}

		public override TaskTimeBase GetValue()
		{
			Frequency frequency = rbDaily.Checked ? Frequency.Daily : rbWeekly.Checked ? Frequency.Weekly : Frequency.Once;
			DaysOfTheWeek days = 0;
			for (int day = 0; day < 7; day++)
			{
				if (chkDays[day].Checked)
					days |= (DaysOfTheWeek)(1 << day);
			}
			// The date comes from one picker and the time of day from the other.
			DateTime start = dtpDate.Value.Date + dtpTime.Value.TimeOfDay;
			// Seconds are dropped, so 22:00:37 becomes 22:00:00, and checked days are kept only
			// for a weekly schedule.
			return new TaskTimeBase(frequency, new DateTime(start.Year, start.Month, start.Day, start.Hour, start.Minute, 0),
				(int)nudInterval.Value, frequency == Frequency.Weekly ? days : 0);
		}

		public override void SetTransparent()
		{
			base.SetTransparent();
			foreach (Control control in this.Controls)
			{
				// Only labels, radio buttons and check boxes go transparent; the pickers and the
				// number box keep their own backgrounds.
				if (control is Label || control is RadioButton || control is CheckBox)
					control.BackColor = Color.Transparent;
			}
		}
	}

	/// <summary>
	/// Makes the schedule editor the wizards show.
	/// </summary>
	public class ScheduleFactory
	{
		private static ScheduleFactory _instance = new ScheduleFactory();

		public static ScheduleFactory Instance
		{
			get { return _instance; }
		}

		public BaseSheduleEdit CreateSheduleEdit()
		{
			return new SheduleEdit();
		}
	}
}
