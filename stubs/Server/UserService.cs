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
}
