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
}
