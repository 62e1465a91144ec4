/*
 * Keeps proxy settings (enable flag, address, port, user, password), stores them as values under a
 * machine-wide registry key and installs them as the process-wide default web proxy. Load fills
 * the fields from the key, but when ProxyEnable is absent it calls Save to write the current field
 * values instead. Apply reads only the fields, so they must be loaded or set before it is called.
 */
using System;
using System.Net;
using Microsoft.Win32;

namespace LanriVo
{
    public class InternetProxy
    {
        private bool _proxyEnable = false;
        private string _address = string.Empty;
        private int _port = 0;
        private string _user = string.Empty;
        private string _password = string.Empty;

        public bool ProxyEnable
        {
            get { return _proxyEnable; }
            set { _proxyEnable = value; }
        }

        public string Address
        {
            get { return _address; }
            set { _address = value; }
        }

        public int Port
        {
            get { return _port; }
            set { _port = value; }
        }

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string Password
        {
            get { return _password; }
            set { _password = value; }
        }

        public void Load()
        {
            RegistryKey parentKey = OpenVALSAFENInternetSettingsKey();
            // A missing ProxyEnable value yields -1, which marks a key that has never been
            // written.
            int proxyEnable = Convert.ToInt16(GetRegistryKeyValue(parentKey, "ProxyEnable", -1));
            if (proxyEnable == -1)
            {
                //non esiste la chiave quindi la crea tutta
                // di seguito tutti I valori
                Save();
                return;
            }
            // Any stored value other than 1, including 0, leaves the proxy disabled.
            _proxyEnable = (proxyEnable == 1);
            // leggo I dati presenti
            _user = GetRegistryKeyValue(parentKey, "User", string.Empty).ToString();
            _password = GetRegistryKeyValue(parentKey, "Password", string.Empty).ToString();
            _address = GetRegistryKeyValue(parentKey, "Address", string.Empty).ToString();
            // Save stores the port as an integer value; a missing Port reads as 0.
            _port = Convert.ToInt32(GetRegistryKeyValue(parentKey, "Port", 0));
        }

        private RegistryKey OpenVALSAFENInternetSettingsKey()
        {
            string subKeyName = @"Software\VALSAFEN\Internet Settings";
            RegistryKey parentKey = Registry.LocalMachine;
            // CreateSubKey opens the key if it exists or creates it, so callers get a key even on
            // first run.
            return parentKey.CreateSubKey(subKeyName);
        }

        private object GetRegistryKeyValue(RegistryKey parentKey, string keyName, object defaultValue)
        {
            // GetValue returns null for a missing value name, which triggers the default.
            object keyValue = parentKey.GetValue(keyName);
            if (keyValue == null)
            {
                return defaultValue;
            }
            return keyValue;
        }

        public void Save()
        {
            RegistryKey parentKey = OpenVALSAFENInternetSettingsKey();
            if (_proxyEnable)
            {
                parentKey.SetValue("ProxyEnable", 1);
            }
            else
            {
                parentKey.SetValue("ProxyEnable", 0);
            }
            // di seguito tutti I valori
            parentKey.SetValue("User", _user);
            parentKey.SetValue("Password", _password);
            parentKey.SetValue("Address", _address);
            parentKey.SetValue("Port", _port);
            LanriVo.SysLog.Trace("Proxy Save: {0}.", this.ToTrace());
        }

        public void Apply()
        {
            IWebProxy proxy;
            NetworkCredential credentials;

            if (_proxyEnable)
            {
                // The address is trimmed before use, so "proxy " with port 8080 becomes
                // proxy:8080.
                proxy = new WebProxy(_address.Trim(), _port);
                //configurazione con login e password
                if (_user.Length > 0)
                {
                    credentials = new NetworkCredential(_user, _password);
                    proxy.Credentials = credentials;
                }
            }
            else
            {
                // The empty proxy makes requests go direct, with no proxy server.
                proxy = GlobalProxySelection.GetEmptyWebProxy();
            }
            LanriVo.SysLog.Trace("Proxy Apply: {0}.", this.ToTrace());
            // registra il proxy comune a tutti I webservices
            GlobalProxySelection.Select = proxy;
        }

        private string ToTrace()
        {
            if (_proxyEnable)
            {
                if (_user.Length > 0)
                {
                    // The password is masked so trace logs do not contain it.
                    return string.Format(@"server:{0}, port:{1}, login {2}, password {3}", _address.Trim(), _port, _user, "****");
                }
                else
                {
                    return string.Format(@"server:{0}, port:{1}. Without authentication", _address.Trim(), _port);
                }
            }
            else
            {
                return "disable proxy";
            }
        }
    }
}
