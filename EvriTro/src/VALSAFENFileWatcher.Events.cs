/*
 * Declares the callback signatures and argument classes that the watcher in this namespace uses to
 * report file and folder changes. Each argument class only holds public path strings, which are
 * filled in before the event is raised.
 */
namespace EvriTro
{
	public delegate void FileCreatedEventHandler(FileCreatedEventArgs args);

	public delegate void FileModifiedEventHandler(FileModifiedEventArgs args);

	public delegate void FileRenamedEventHandler(FileRenamedEventArgs args);

	public delegate void FileRemovedEventHandler(FileRemovedEventArgs args);

	public delegate void FolderCreatedEventHandler(FolderCreatedEventArgs args);

	public delegate void FolderDeletedEventHandler(FolderDeletedEventArgs args);

	public delegate void FolderMovedEventHandler(FolderMovedEventArgs args);

	public delegate void FolderChangedEventHandler(FolderChangedEventArgs args);

	public delegate void MessageEventHandler();

	public class FileCreatedEventArgs
	{
		public string fileName;
	}
	public class FileModifiedEventArgs
	{
		public string fileName;
	}
	public class FileRenamedEventArgs
	{
		/// <summary>
		/// These hold the old and new full paths reported by the FileSystemWatcher rename
		/// notification.
		/// </summary>
		public string oldName;
		public string newName;
	}
	public class FileRemovedEventArgs
	{
		public string fileName;
	}
	public class FolderCreatedEventArgs
	{
		public string  folderName;
	}
	public class FolderMovedEventArgs
	{
		public string oldName;
		public string newName;
	}
	public class FolderDeletedEventArgs
	{
		public string  folderName;
	}
	public class FolderChangedEventArgs
	{
		public string  folderName;
	}
}
