/*
 * Declares download outcomes and delegates for finish and progress notifications in this
 * namespace.
 */
namespace CalnoNo.ValsafenClasses
{
	public enum DownloadResult
	{
		Successfully,
		Aborted,
		ServerError,
		UsageError
	}

	public delegate void FinishEventHandler(object sender, FinishEventArgs args);
	public delegate void ProgressEventHandler(object sender, ProgressEventArgs args);
}
