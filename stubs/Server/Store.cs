// Part of the stand-in for the service's web server (not the project's code): its plain-file data store.
namespace Server;

/// <summary>The stand-in server's data: accounts.tsv (login, password, status, available KB, e-mail).</summary>
public class Store
{
	public string Folder { get; }

	public Store(string folder)
	{
		Folder = folder;
		Directory.CreateDirectory(folder);
	}

	public string[] FindAccount(string login)
	{
		string file = Path.Combine(Folder, "accounts.tsv");
		if (!File.Exists(file))
			return null;
		foreach (string line in File.ReadAllLines(file))
		{
			if (line.StartsWith('#'))
				continue;
			string[] fields = line.Split('\t');
			if (fields.Length >= 5 && fields[0] == login)
				return fields;
		}
		return null;
	}

	private readonly object _lock = new object();

	/// <summary>A login's stored versions: files/&lt;login&gt;/index.tsv (key, path, version, date, size), content in &lt;key&gt;.bin.</summary>
	public string FilesFolder(string login) => Path.Combine(Folder, "files", login);

	public List<string[]> Versions(string login)
	{
		string index = Path.Combine(FilesFolder(login), "index.tsv");
		return File.Exists(index) ? File.ReadAllLines(index).Select(l => l.Split('\t')).ToList() : new List<string[]>();
	}

	public int AddVersion(string login, string path, DateTime date, byte[] content)
	{
		lock (_lock)
		{
			Directory.CreateDirectory(FilesFolder(login));
			List<string[]> versions = Versions(login);
			int version = versions.Count(v => v[1] == path) + 1;
			string key = Guid.NewGuid().ToString("N");
			File.WriteAllBytes(Path.Combine(FilesFolder(login), key + ".bin"), content);
			File.AppendAllLines(Path.Combine(FilesFolder(login), "index.tsv"),
				new[] { string.Join('\t', key, path, version, date.ToString("o"), content.Length) });
			return version;
		}
	}

	public int DeleteVersions(string login, string[] keys)
	{
		lock (_lock)
		{
			List<string[]> versions = Versions(login);
			List<string[]> kept = versions.Where(v => !keys.Contains(v[0])).ToList();
			foreach (string[] version in versions.Except(kept))
				File.Delete(Path.Combine(FilesFolder(login), version[0] + ".bin"));
			if (versions.Count > 0)
				File.WriteAllLines(Path.Combine(FilesFolder(login), "index.tsv"), kept.Select(v => string.Join('\t', v)));
			return versions.Count - kept.Count;
		}
	}

	/// <summary>update.tsv's first line that is not a comment; null without one.</summary>
	public string[] Update()
	{
		string file = Path.Combine(Folder, "update.tsv");
		if (!File.Exists(file))
			return null;
		return File.ReadAllLines(file).Where(l => l.Length > 0 && !l.StartsWith('#')).Select(l => l.Split('\t')).FirstOrDefault();
	}

	public string PackageFile(string name)
	{
		return Path.Combine(Folder, "packages", Path.GetFileName(name));
	}
}
