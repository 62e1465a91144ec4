using System.ServiceModel;

namespace Server;

[ServiceContract(Namespace = UserService.Ns)]
public interface IUserService
{
	[OperationContract(Action = UserService.Ns + "/AuthenticateUser")]
	bool AuthenticateUser(string UserName, string Password);

	[OperationContract(Action = UserService.Ns + "/GetAccountInfo")]
	AccountInfo GetAccountInfo(string UserName, string Password);

	[OperationContract(Action = UserService.Ns + "/UploadFile")]
	int UploadFile(string UserName, string Password, string FileName, DateTime DateClient, byte[] Content);

	[OperationContract(Action = UserService.Ns + "/GetFileList")]
	FileVersion[] GetFileList(string UserName, string Password);

	[OperationContract(Action = UserService.Ns + "/DownloadFile")]
	byte[] DownloadFile(string UserName, string Password, string Key);

	[OperationContract(Action = UserService.Ns + "/DeleteVersions")]
	int DeleteVersions(string UserName, string Password, string[] Keys);
}

public class FileVersion
{
	public string Key;
	public string FileName;
	public int Version;
	public DateTime DateClient;
	public long Size;
}

public class AccountInfo
{
	public string Status;
	public long AvailableSpace;
	public string EmailAddress;
}

public class UserService : IUserService
{
	public const string Ns = "http://www.service-vendor.example/UMS/UserService";
	private readonly Store _store;

	public UserService(Store store)
	{
		_store = store;
	}

	public bool AuthenticateUser(string UserName, string Password)
	{
		string[] account = _store.FindAccount(UserName);
		return account != null && account[1] == Password;
	}

	public AccountInfo GetAccountInfo(string UserName, string Password)
	{
		if (!AuthenticateUser(UserName, Password))
			throw new FaultException("Unauthorized");
		string[] account = _store.FindAccount(UserName);
		return new AccountInfo { Status = account[2], AvailableSpace = long.Parse(account[3]), EmailAddress = account[4] };
	}

	private void CheckUser(string UserName, string Password)
	{
		if (!AuthenticateUser(UserName, Password))
			throw new FaultException("Unauthorized");
	}

	/// <summary>Stores a new version of the file; returns its version number.</summary>
	public int UploadFile(string UserName, string Password, string FileName, DateTime DateClient, byte[] Content)
	{
		CheckUser(UserName, Password);
		return _store.AddVersion(UserName, FileName, DateClient, Content);
	}

	public FileVersion[] GetFileList(string UserName, string Password)
	{
		CheckUser(UserName, Password);
		return _store.Versions(UserName).Select(v => new FileVersion { Key = v[0], FileName = v[1], Version = int.Parse(v[2]),
			DateClient = DateTime.Parse(v[3], null, System.Globalization.DateTimeStyles.RoundtripKind), Size = long.Parse(v[4]) }).ToArray();
	}

	public byte[] DownloadFile(string UserName, string Password, string Key)
	{
		CheckUser(UserName, Password);
		if (!_store.Versions(UserName).Any(v => v[0] == Key))
			throw new FaultException("No such version: " + Key);
		return File.ReadAllBytes(Path.Combine(_store.FilesFolder(UserName), Key + ".bin"));
	}

	public int DeleteVersions(string UserName, string Password, string[] Keys)
	{
		CheckUser(UserName, Password);
		return _store.DeleteVersions(UserName, Keys ?? new string[0]);
	}
}
