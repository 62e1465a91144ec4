/*
 * A month calendar with a fixed 12-pixel Tahoma font that can register itself with a designer
 * container. It owns an empty component container that it disposes with itself.
 */
using System;
using System.ComponentModel;
using System.Drawing;

namespace CyveTix.Recovery
{
	public class BackupCalendar : System.Windows.Forms.MonthCalendar
	{
		private System.ComponentModel.Container	components = null;

		/// <summary>
		/// Adds itself to the container before initialising; a null container throws at the Add
		/// call.
		/// </summary>
		public BackupCalendar(System.ComponentModel.IContainer container)
		{
			container.Add((System.ComponentModel.IComponent)this);
			InitializeComponent();
		}
		

		public BackupCalendar()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if(components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			this.Font = new Font("Tahoma", 12, FontStyle.Regular, GraphicsUnit.Pixel, ((System.Byte)(204)));
			components = new System.ComponentModel.Container();
		}

		#endregion
	}
}
