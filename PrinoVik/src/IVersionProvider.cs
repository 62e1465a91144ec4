/*
 * Declares per-item version lookup: its column, the available versions, and the current version.
 */
using System.Collections;

namespace PrinoVik
{
	public interface IVersionProvider
	{
		int GetVersionColumn();
		ArrayList GetVersionsForItem( object item );
		object GetCurrentVersion( object item );
		void SetCurrentVersion( object item, object currentVersion );
	}
}
