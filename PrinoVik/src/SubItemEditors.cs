/*
 * Declares the handler delegate type for events carrying CommandEventArgs.
 */
using System.Windows.Forms;
using System.Drawing.Design;

using NordaRix;

using PrinoVik.EditingListView;

namespace PrinoVik
{
	public delegate void CommandEventHandler( object sender, CommandEventArgs args );
}
