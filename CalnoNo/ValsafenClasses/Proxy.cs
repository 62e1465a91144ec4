using System;
using System.Net;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Web.Services.Description;
using LanriVo;

namespace CalnoNo.ValsafenClasses
{
	public enum AuthenticationResult
	{
		Ok,
		Unauthorized,
		ServerError,
		ErrorConnection
	}

	public enum AccountStatus
	{
		Active,
		Expired,
		Inactive
	}

	/// <summary>
	/// Account information the user service returns.
	/// </summary>
	[System.Xml.Serialization.XmlType(Namespace = "http://www.service-vendor.example/UMS/UserService")]
	public class AccountInfo
	{
		public string Status;
		public long AvailableSpace;
		public string EmailAddress;
	}

	/// <summary>
	/// One backed-up version of a file on the server.
	/// </summary>
	[System.Xml.Serialization.XmlType(Namespace = "http://www.service-vendor.example/UMS/UserService")]
	public class FileVersion
	{
		public string Key;
		public string FileName;
		public int Version;
		public DateTime DateClient;
		public long Size;
	}

	/// <summary>
	/// Client of the service's user web service; its URL is UrlWSUserService in SStorage.exe.config.
	/// </summary>
	[System.ComponentModel.DesignerCategory("code")]
	[WebServiceBinding(Name = "UserServiceSoap", Namespace = "http://www.service-vendor.example/UMS/UserService")]
	public class Proxy : SoapHttpClientProtocol
	{
		public const string Ns = "http://www.service-vendor.example/UMS/UserService";
		private string _login;
		private string _password;

		public Proxy()
		{
			this.Url = AppSettings.UrlWSUserService;
		}

		/// <summary>
		/// A new proxy bound to the account's credentials, through the given web proxy (null: the
		/// default one) and URL (null: from the settings).
		/// </summary>
		public Proxy ReCreateProxy(IWebProxy webProxy, string login, string password, string url)
		{
			Proxy result = new Proxy();
			if (webProxy != null)
				result.Proxy = webProxy;
			if (url != null)
				result.Url = url;
			result._login = login;
			result._password = password;
			return result;
		}

		public AuthenticationResult AuthenticationUser(string login, string password, IWebProxy webProxy, out string resultMessage)
		{
			resultMessage = string.Empty;
			if (webProxy != null)
				this.Proxy = webProxy;
			try
			{
				return AuthenticateUser(login, password) ? AuthenticationResult.Ok : AuthenticationResult.Unauthorized;
			}
			catch (SoapException ex)
			{
				resultMessage = ex.Message;
				SysLog.LogError(ex, "Authentication failed on the server");
				return AuthenticationResult.ServerError;
			}
			catch (WebException ex)
			{
				resultMessage = ex.Message;
				SysLog.LogError(ex, "Cannot connect to " + this.Url);
				return AuthenticationResult.ErrorConnection;
			}
		}

		/// <summary>
		/// The account's status and quota, signed in with this proxy's credentials.
		/// </summary>
		public AccountInfo GetAccountInfo()
		{
			return GetAccountInfo(_login, _password);
		}

		/// <summary>
		/// Every backed-up version of the account's files.
		/// </summary>
		public FileVersion[] GetFileList()
		{
			return GetFileList(_login, _password);
		}

		public byte[] DownloadFile(string key)
		{
			return DownloadFile(_login, _password, key);
		}

		/// <summary>
		/// Deletes those versions on the server; returns how many there were.
		/// </summary>
		public int DeleteVersions(string[] keys)
		{
			return DeleteVersions(_login, _password, keys);
		}

		[SoapDocumentMethod(Ns + "/AuthenticateUser", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public bool AuthenticateUser(string UserName, string Password)
		{
			object[] results = this.Invoke("AuthenticateUser", new object[] { UserName, Password });
			return (bool)results[0];
		}

		[SoapDocumentMethod(Ns + "/GetAccountInfo", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public AccountInfo GetAccountInfo(string UserName, string Password)
		{
			object[] results = this.Invoke("GetAccountInfo", new object[] { UserName, Password });
			return (AccountInfo)results[0];
		}
	
		[SoapDocumentMethod(Ns + "/GetFileList", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public FileVersion[] GetFileList(string UserName, string Password)
		{
			return (FileVersion[])this.Invoke("GetFileList", new object[] { UserName, Password })[0];
		}

		[SoapDocumentMethod(Ns + "/DownloadFile", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public byte[] DownloadFile(string UserName, string Password, string Key)
		{
			return (byte[])this.Invoke("DownloadFile", new object[] { UserName, Password, Key })[0];
		}

		[SoapDocumentMethod(Ns + "/DeleteVersions", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
		public int DeleteVersions(string UserName, string Password, string[] Keys)
		{
			return (int)this.Invoke("DeleteVersions", new object[] { UserName, Password, Keys })[0];
		}
	}
}
