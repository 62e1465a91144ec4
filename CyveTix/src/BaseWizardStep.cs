/*
 * Base for a wizard page. A step reports button changes through the EnableNextButton event.
 * AllowNext and LoadValues both return true by default, so a step that overrides neither never
 * blocks navigation.
 */
using System;
using System.ComponentModel;

namespace CyveTix
{
	public delegate void ChangeButtonEventHandler(object sender, ChangeButtonEventArgs args);

	public class BaseWizardStep : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		public event ChangeButtonEventHandler	EnableNextButton;

		//-----------------------------------------------------------------
		protected virtual void OnEnableNextButton(string name, bool enabled, bool visible)
		{
			if (EnableNextButton != null)
				EnableNextButton(this, new ChangeButtonEventArgs(name, enabled, visible));
		}

		/// <summary>
		/// OnlineBackupContainer's Next handler calls this when leaving index 2; returning false
		/// keeps the wizard on that step.
		/// </summary>
		public virtual bool AllowNext()
		{
			return true;
		}

		public virtual bool LoadValues()
		{
			return true;
		}

		//-----------------------------------------------------------------
		public BaseWizardStep()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		//-----------------------------------------------------------------
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Designer generated code
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(BaseWizardStep));

			this.AccessibleDescription = ((System.String)(resources.GetObject("$this.AccessibleDescription")));
			this.AccessibleName = ((System.String)(resources.GetObject("$this.AccessibleName")));
			this.AutoScroll = ((System.Boolean)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.Enabled = ((System.Boolean)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.Name = "BaseWizardStep";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));

		}
		#endregion
	}
}
