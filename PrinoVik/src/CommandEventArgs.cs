/*
 * Carries a command name and a list of tags for a command event.
 */
using System.Collections;

namespace PrinoVik
{
	public class CommandEventArgs
	{
		private string _commandName;
		private ArrayList _tags;

		public CommandEventArgs(string commandName, ArrayList tags)
		{
			this._commandName = commandName;
			if (tags != null)
			{
				// A shallow clone keeps later changes to the caller's list out of these args, and
				// a null list becomes an empty one.
				this._tags = (ArrayList)tags.Clone();
			}
			else
			{
				this._tags = new ArrayList();
			}
		}

		public string CommandName
		{
			get
			{
				return this._commandName;
			}
		}

		public ArrayList Tags
		{
			get
			{
				return this._tags;
			}
		}

	}
}
