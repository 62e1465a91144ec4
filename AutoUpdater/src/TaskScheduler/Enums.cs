/*
 * Bit-flag enums for scheduler days, months and task options, plus plain task status codes. Flag
 * members combine with bitwise OR; for example, Monday|Friday is 0x22.
 */
using System;

namespace TaskScheduler
{
	[Flags]
	public enum DaysOfTheWeek : short
	{
		Sunday = 0x1,
		Monday = 0x2,
		Tuesday = 0x4,
		Wednesday = 0x8,
		Thursday = 0x10,
		Friday = 0x20,
		Saturday = 0x40
	}

	[Flags]
	public enum MonthsOfTheYear : short
	{
		January = 0x1,
		February = 0x2,
		March = 0x4,
		April = 0x8,
		May = 0x10,
		June = 0x20,
		July = 0x40,
		August = 0x80,
		September = 0x100,
		October = 0x200,
		November = 0x400,
		December = 0x800
	}

	[Flags]
	public enum TaskFlags
	{
		Interactive = 0x1,
		DeleteWhenDone = 0x2,
		Disabled = 0x4,
		StartOnlyIfIdle = 0x10,
		KillOnIdleEnd = 0x20,
		DontStartIfOnBatteries = 0x40,
		KillIfGoingOnBatteries = 0x80,
		RunOnlyIfDocked = 0x100,
		Hidden = 0x200,
		RunIfConnectedToInternet = 0x400,
		RestartOnIdleResume = 0x800,
		SystemRequired = 0x1000,
		RunOnlyIfLoggedOn = 0x2000
	}

	/// <summary>
	/// Status values are distinct codes compared for equality, not flags to combine.
	/// </summary>
	public enum TaskStatus
	{
		Ready = 0x00041300,
		Running = 0x00041301,
		NotScheduled = 0x00041305
	}
}
