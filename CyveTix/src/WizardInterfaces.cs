using System;

namespace CyveTix
{
	/// <summary>
	/// A step's title and description, shown by the wizard frame.
	/// </summary>
	public interface ISOSWizardStep
	{
		string Title { get; }
		string Desc { get; }
	}

	/// <summary>
	/// A step of the IxroTix frame: its place in the steps bar and its footer (RTF).
	/// </summary>
	public interface IIxroTixWizardStep
	{
		int StepIndex { get; }
		string Footer { get; }
	}

	/// <summary>
	/// The last step: Next there finishes the wizard with the result it returns.
	/// </summary>
	public interface IFinishStep
	{
		FinishResult FinishWizard();
	}

	public delegate void ChangeTotalSizeEventHandler(object sender, ChangeTotalSizeEventArgs args);

	public class ChangeTotalSizeEventArgs : EventArgs
	{
		private long _totalSize;

		public ChangeTotalSizeEventArgs(long totalSize)
		{
			_totalSize = totalSize;
		}

		public long TotalSize
		{
			get { return _totalSize; }
		}
	}
}
