/*
 * Declares handler delegates for subitem, custom-draw and subitem end-editing events.
 */
namespace PrinoVik.EditingListView
{
	public delegate void SubItemEventHandler( object sender, SubItemEventArgs e );
	public delegate void CustomDrawHandler( object sender, CustomDrawEventArgs e );
	public delegate void SubItemEndEditingEventHandler( object sender, SubItemEndEditingEventArgs e );
}
