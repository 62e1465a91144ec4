using System;
using System.Windows.Forms;

namespace Tests
{
	/// <summary>Finds a control by name in an open form, and answers modal dialogs from a timer.</summary>
	static class UiHelper
	{
		public static Control Find(Control root, string name)
		{
			Control[] found = root.Controls.Find(name, true);
			return found.Length > 0 ? found[0] : null;
		}

		/// <summary>Calls act on the first open form of type T once it shows, then stops.</summary>
		public static Timer OnForm<T>(Action<T> act) where T : Form
		{
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate
			{
				foreach (Form f in Application.OpenForms)
				{
					T form = f as T;
					if (form != null && form.Visible)
					{
						timer.Stop();
						act(form);
						return;
					}
				}
			};
			timer.Start();
			return timer;
		}

		/// <summary>Answers the next message box with OK, handing its text to seen.</summary>
		public static Timer AnswerOk(Action<string> seen)
		{
			return OnForm<NordaRix.VALSAFENMessageBox>(box =>
			{
				seen(Find(box, "lblTextMessage").Text);
				((Button)Find(box, "btnOK")).PerformClick();
			});
		}
	}
}
