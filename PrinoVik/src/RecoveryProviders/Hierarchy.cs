/*
 * Tree node of recovery data: tag, child nodes, and file entries.
 */
namespace PrinoVik.RecoveryProviders
{
	internal class Hierarchy
	{
		public string Tag;
		public HierarchyCollection SubHierarhy = new HierarchyCollection();
		public FileInfoCollection Items = new FileInfoCollection();
	}
}
