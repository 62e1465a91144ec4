// Part of the stand-in for the service's web server (not the project's code): the SOAP methods the clients call.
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

	[OperationContract(Action = UserService.Ns + "/IsThereUpdateForThisVersion4")]
	bool IsThereUpdateForThisVersion4(string CurrentVersionNumber, string CustomerTypeCode, out string UrlToDownload, out string Md5, out string LatestVersionNumber, out bool IsCumpulsoryUpdate);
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
	private readonly IHttpContextAccessor _http;

	public UserService(Store store, IHttpContextAccessor http)
	{
		_store = store;
		_http = http;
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

	/// <summary>update.tsv: latest version, package file (under packages/), compulsory. The MD5 is the package's.</summary>
	public bool IsThereUpdateForThisVersion4(string CurrentVersionNumber, string CustomerTypeCode, out string UrlToDownload, out string Md5, out string LatestVersionNumber, out bool IsCumpulsoryUpdate)
	{
		UrlToDownload = Md5 = LatestVersionNumber = string.Empty;
		IsCumpulsoryUpdate = false;
		string[] update = _store.Update();
		if (update == null)
			return false;
		LatestVersionNumber = update[0];
		IsCumpulsoryUpdate = update.Length > 2 && update[2] == "true";
		string package = _store.PackageFile(update[1]);
		using (var md5 = System.Security.Cryptography.MD5.Create())
		using (var stream = File.OpenRead(package))
			Md5 = Convert.ToHexString(md5.ComputeHash(stream));
		var request = _http.HttpContext.Request;
		UrlToDownload = request.Scheme + "://" + request.Host + "/packages/" + update[1];
		return new Version(LatestVersionNumber) > new Version(CurrentVersionNumber);
	}
}
