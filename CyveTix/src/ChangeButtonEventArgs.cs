/*
 * Carries a button's name together with the enabled and visible flags to apply to it, as event
 * data fixed at construction and exposed through read-only properties.
 */
using System;

namespace CyveTix
{
	/// <summary>
	/// Summary description for ChangeButtonEventArgs.
	/// </summary>
	public class ChangeButtonEventArgs : EventArgs
	{
		private string _name;
		private bool _enabled;
		private bool _visible;

		public ChangeButtonEventArgs(string name, bool enabled, bool visible) 
		{
			_name = name;
			_enabled = enabled;
			_visible = visible;
		}

		public string Name
		{
			get { return _name; }
		}
		public bool Enabled
		{
			get { return _enabled; }
		}
		public bool Visible
		{
			get { return _visible; }
		}
	}
}
