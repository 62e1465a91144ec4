namespace CyveTix
{
	/// <summary>
	/// Summary description for FinishWizardEventArgs.
	/// </summary>
	public class FinishWizardEventArgs
	{
		private FinishResult _result;
		/// <summary>
		/// Result is fixed here; there is no setter to change it later.
		/// </summary>
		public FinishWizardEventArgs(FinishResult result)
		{
			_result = result;
		}

		public FinishResult Result
		{
			get {return _result;}
		}
	}
}
