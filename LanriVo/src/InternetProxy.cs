using System;
using System.Net;
using Microsoft.Win32;

namespace LanriVo
{
	/// <summary>
	/// Содержит информацию о proxy-сервере
	/// </summary>
	public class InternetProxy
	{
		public InternetProxy()
		{
		}

		/// <summary>
		/// Получает или устанавливает состояние режима Proxy.
		/// </summary>
		public bool ProxyEnable
		{
			get
			{
				return _proxyEnable;
			}
			set
			{
				_proxyEnable = value;
			}
		}

		/// <summary>
		/// Получает или устанавливает адрес Proxy-сервера.
		/// </summary>
		public string Address
		{
			get
			{
				return _address;
			}
			set
			{
				_address = value;
			}
		}

		/// <summary>
		/// Получает или устанавливает номер порта Proxy-сервера.
		/// </summary>
		public int Port
		{
			get
			{
				return _port;
			}
			set
			{
				_port = value;
			}
		}

		/// <summary>
		/// Получает или устанавливает имя пользователя Proxy-сервера.
		/// </summary>
		public string User
		{
			get
			{
				return _user;
			}
			set
			{
				_user = value;
			}
		}

		/// <summary>
		/// Получает или устанавливает пароль пользователя Proxy-сервера.
		/// </summary>
		public string Password
		{
			get
			{
				return _password;
			}
			set
			{
				_password = value;
			}
		}

		/// <summary>
		/// Загружает информации о Proxy-сервере из реестра.
		/// </summary>
		public void Load()
		{
			// The key is opened with CreateSubKey under HKEY_LOCAL_MACHINE, so it is created on
			// first use. That needs write access to the machine hive.
			RegistryKey key = OpenVALSAFENInternetSettingsKey();
			
			// A missing ProxyEnable value marks first run. The current defaults are then written
			// out instead of being read.
			int proxyEnable = Convert.ToInt16(GetRegistryKeyValue(key, "ProxyEnable", -1));
			
			if(proxyEnable == -1)
			{
				Save();
				return;
			}

			// Any stored value other than 1 means disabled.
			_proxyEnable = proxyEnable == 1;

			_user = GetRegistryKeyValue(key, "User", string.Empty).ToString();
			_password = GetRegistryKeyValue(key, "Password", string.Empty).ToString();
			_address = GetRegistryKeyValue(key, "Address", string.Empty).ToString();
			_port = Convert.ToInt32(GetRegistryKeyValue(key, "Port", 0));
		}

		/// <summary>
		/// Открывает ключ реестра для доступа к параметрам Internet компонентов VALSAFEN.
		/// </summary>
		/// <returns>Ключ реестра параметров.</returns>
		private RegistryKey OpenVALSAFENInternetSettingsKey()
		{
			const string valsafenInternetSettings = @"Software\VALSAFEN\Internet Settings";
			RegistryKey localMachine = Registry.LocalMachine;
			return localMachine.CreateSubKey(valsafenInternetSettings);
		}

		/// <summary>
		/// Возвращает значение ключа реестра.
		/// </summary>
		/// <param name="parentKey">Ключ реестра.</param>
		/// <param name="keyName">Ключ параметра.</param>
		/// <param name="defaultValue">Значение по умолчанию.</param>
		/// <returns>Значение параметра</returns>
		private object GetRegistryKeyValue(RegistryKey parentKey, string keyName, object defaultValue)
		{
			object value = parentKey.GetValue(keyName);
			// Only a missing value falls back to the default. A present value of another type is
			// returned as stored.
			return value == null ? defaultValue : value;
		}

		/// <summary>
		/// Сохраняет информации о Proxy-сервере в реестре.
		/// </summary>
		public void Save()
		{
			RegistryKey parentKey = OpenVALSAFENInternetSettingsKey();
			// ProxyEnable is stored as 1 or 0, which is the form Load expects.
			if(this.ProxyEnable) 
				parentKey.SetValue("ProxyEnable", 1); 
			else
				parentKey.SetValue("ProxyEnable", 0);

			// SetValue throws on null, so User, Password and Address must not have been set to
			// null.
			parentKey.SetValue("User", this.User);
			parentKey.SetValue("Password", this.Password);
			parentKey.SetValue("Address", this.Address);
			parentKey.SetValue("Port", this.Port);

			SysLog.Trace("Proxy Save: {0}.", ToTrace());
		}

		/// <summary>
		/// Применить текущие установки Proxy.
		/// </summary>
		public void Apply()
		{
			// Applies the settings process-wide through GlobalProxySelection, affecting every
			// later WebRequest that uses the default proxy.
			IWebProxy proxy;
			if(this.ProxyEnable)
			{
				proxy = new WebProxy(Address.Trim(),Port);
				
				// Credentials are attached only when a user name is given. An empty user means no
				// authentication, whatever the password.
				if(User.Length > 0)
				{
					NetworkCredential nc = new NetworkCredential(User, Password);
					proxy.Credentials = nc; 
				}
			}
			else
			{
				// With the proxy disabled, an empty proxy is used, so requests go direct rather
				// than through system settings.
				proxy = GlobalProxySelection.GetEmptyWebProxy();
			}
			
			SysLog.Trace("Proxy Apply: {0}.", ToTrace());
			GlobalProxySelection.Select = proxy;
		}

		/// <summary>
		/// Возвращает состояние proxy сервера в форме строки.
		/// </summary>
		/// <returns>Состояние прокси сервера.</returns>
		private string ToTrace()
		{
			if(ProxyEnable)
			{
				if(User.Length > 0)
					return string.Format("server:{0}, port:{1}, login {2}, password ***", Address.Trim(), Port, User);
				else
					return string.Format("server:{0}, port:{1}. Without authentication", Address.Trim(), Port);
			}
			else
				return "disable proxy";
		}


		private bool _proxyEnable = false;
		private string _address = string.Empty;
		private int _port = 0;
		private string _user = string.Empty;
		private string _password = string.Empty;
	}
}
