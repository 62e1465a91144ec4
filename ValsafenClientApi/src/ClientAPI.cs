using System;
using System.Collections.Specialized;
using CalnoNo;
using LanriVo;
using ValsafenClasses = CalnoNo.ValsafenClasses;

namespace ValsafenClientApi
{
    /// <summary>
    /// Entry point for client programs. State is held in static fields, so every instance shares
    /// the signed-in account and the proxy.
    /// </summary>
    public class ClientAPI
    {
        /// <summary>
        /// Shared proxy used for authentication. Login replaces it with one built from the account
        /// credentials after a successful sign-in.
        /// </summary>
        public static ValsafenClasses.Proxy proxyApi = new ValsafenClasses.Proxy();
        /// <summary>
        /// Set only by the private constructor, which runs only when Login sees an Active account.
        /// It stays null until then.
        /// </summary>
        public static Account _account = null;
        private static bool _initialized = false;
        public static Account Account
        {
            get { return _account; }
        }
        public static bool Initialized
        {
            get { return _initialized; }
            set { _initialized = value; }
        }
        #region Constructors
        private ValsafenClasses.Proxy _proxyApi = null;

        /// <summary>
        /// Builds its own per-instance proxy from the account credentials but also overwrites the
        /// shared static account, so the newest login wins for all callers.
        /// </summary>
        private ClientAPI(Account account)
        {
            _account = account;
            _proxyApi = new ValsafenClasses.Proxy();
            _proxyApi = _proxyApi.ReCreateProxy(null, account.Login, account.Password, null);
        }

        /// <summary>
        /// Initializes the ClientAPI object. This function must be called once before using any other ClientAPI function.
        /// It performs the following tasks: Globally sets the internet proxy,
        /// checks to see if the specified user name and password exists and are valid, and checks
        /// to see if there is a connection error when trying to contact webservices.
        /// </summary>
        /// <param name="login">Account user name</param>
        /// <param name="password">Account password</param>
        /// <returns>True/False if the calling application can continue.</returns>
        public static bool Initialize(string login, string password)
        {
            // Short-circuits a repeat sign-in for the same login without checking the password
            // again. Because the && stops early, _account is read only once Initialized is true.
            if (Initialized && _account.Login == login)
                return true;
            try
            {
                // Login throws ValsafenApiException for expired, inactive, server, connection and
                // bad-password results. A null return comes only from an unlisted authentication
                // result.
                if (Login(login, password) != null)
                {
                    SysLog.Trace(SysLog.Type.Msg, "===> Logged in");
                    // Login already saved these settings on success. Repeating them here keeps the
                    // saved auto-login in step with the Initialized flag.
                    Config.AutoLogin = true;
                    Config.LastLogin = login;
                    Config.Save();
                    Initialized = true;
                    return true;
                }
            }
            catch (ValsafenApiException e)
            {
                // Initialized is left as it was on this path. Only the null-result path below
                // clears it.
                SysLog.LogError(e, "Login failed");
                return false;
            }
            SysLog.Trace(SysLog.Type.Msg, "===> Login failed");
            Initialized = false;
            return false;
        }
        #endregion

        #region Public functions


        /// <summary>
        /// Applies the saved internet proxy before contacting the service, so the authentication
        /// call goes through it. Returns a new instance only for an Active account and otherwise
        /// throws, except for unknown results, which return null.
        /// </summary>
        public static ClientAPI Login(string login, string password)
        {
            var proxy = new InternetProxy();
            proxy.Load();
            proxy.Apply();
            string ResultMessage;
            switch (proxyApi.AuthenticationUser(login, password, null, out ResultMessage))
            {
                case ValsafenClasses.AuthenticationResult.Ok:
                    proxyApi = proxyApi.ReCreateProxy(null, login, password, null);
                    var account = new Account(login, password);
                    var accountStatus = account.GetAccountStatus();
                    ValsafenClasses.AccountStatus accountStatusCode = account.ConvertAccountStatus(accountStatus);
                    // Expired accounts show the notice dialog before throwing, so a caller on a
                    // non-UI thread will still get a dialog.
                    if (accountStatusCode == ValsafenClasses.AccountStatus.Expired)
                    {
                        account.ShowExpired();
                        SysLog.Trace("Account expired");
                        throw new ValsafenApiException(SR.SS_ACCOUNT_EXPIRED + ResultMessage, null);
                    }
                    if (accountStatusCode == ValsafenClasses.AccountStatus.Active)
                    {
                        Config.AutoLogin = true;
                        Config.LastLogin = login;
                        Config.Save();
                        return new ClientAPI(account);
                    }
                    // Any status other than Expired or Active is reported with the expired message
                    // too.
                    throw new ValsafenApiException(SR.SS_ACCOUNT_EXPIRED + ResultMessage, null);
                case ValsafenClasses.AuthenticationResult.ServerError:
                    throw new ValsafenApiException(ResultMessage, null);
                case ValsafenClasses.AuthenticationResult.ErrorConnection:
                    throw new ValsafenApiException(SR.SS_LOGIN_SERVER_ERROR + ResultMessage, null);
                case ValsafenClasses.AuthenticationResult.Unauthorized:
                    throw new ValsafenApiException(SR.SS_LOGIN_PASSWORD_INCORRECT, null);
                default:
                    return null;
            }
        }

        public static void CreateTrialAccount(string firstName, string userName, string password, string email,
                                              string customerTypeCode)
        {
            throw new ValsafenApiException("Method not implemented", null);
        }


        #region Protect Lists

        #region Add

        public static string ProductName
        {
            get { return AppSettings.ApplicationName; }
        }

        /// <summary>
        /// Add specific folder(s) and file(s) to the protected files list.
        /// </summary>
        /// <param name="folderList">List of folder(s) to add to the protected folders list</param>
        /// <param name="filesList">List of files(s) to add to the protected files list</param>
        public void Protect(StringCollection folderList, StringCollection filesList)
        {
            // The service takes files before folders, the reverse of this method's parameter
            // order.
            ValsafenClasses.ProtectListsService.AddToProtectLists(_account.Login, filesList, folderList);
        }

        /// <summary>
        /// Add specific folder(s) to the protected files list.
        /// </summary>
        /// <param name="foldersList">List of folder(s) to add to the protected folders list</param>
        public void ProtectFolders(StringCollection foldersList)
        {
            // An empty collection stands in for the list not being changed.
            Protect(foldersList, new StringCollection());
        }

        /// <summary>
        /// Add specific file(s) to the protected files list.
        /// </summary>
        /// <param name="filesList">List of files(s) to add to the protected files list</param>
        public void ProtectFiles(StringCollection filesList)
        {
            Protect(new StringCollection(), filesList);
        }

        #endregion

        #region Remove

        /// <summary>
        /// Removes specific file(s) and folder(s) from the protected files list
        /// </summary>
        /// <param name="folderList">List of folder(s) to remove from the protected files list</param>
        /// <param name="filesList">List of file(s) to remove from the protected files list</param>
        public void UnProtect(StringCollection folderList, StringCollection filesList)
        {
            // As with Protect, the argument order is swapped for the service call.
            ValsafenClasses.ProtectListsService.RemoveFromProtectLists(_account.Login, filesList, folderList);
        }

        /// <summary>
        /// Removes specific folder(s) from the protected files list
        /// </summary>
        /// <param name="folderList">List of folder(s) to remove from the protected files list</param>
        public void UnProtectFolder(StringCollection folderList)
        {
            UnProtect(folderList, new StringCollection());
        }

        /// <summary>
        /// Removes specific file(s) from the protected files list
        /// </summary>
        /// <param name="fileList">List of filee(s) to remove from the protected files list</param>
        public void UnProtectFile(StringCollection fileList)
        {
            UnProtect(new StringCollection(), fileList);
        }

        #endregion
        #region Get

        public StringCollection GetProtectedFolders()
        {
            throw new ValsafenApiException("Method not implemented", null);
        }

        public StringCollection GetProtectedFiles()
        {
            throw new ValsafenApiException("Method not implemented", null);
        }
        #endregion

        #endregion

        #region Recover from server

        public void RecoverFoldersFromServer(StringCollection foldersList, string finalDirectory)
        {
            throw new ValsafenApiException("Method not implemented", null);
        }


        public void RecoverFilesFromServer(StringCollection filesList, string finalDirectory)
        {
            throw new ValsafenApiException("Method not implemented", null);
        }

        #endregion

        #region Delete from server

        public void DeleteFoldersFromServer(StringCollection foldersList)
        {
            throw new ValsafenApiException("Method not implemented", null);
        }

        public void DeleteFilesFromServer(StringCollection filesList)
        {
            throw new ValsafenApiException("Method not implemented", null);
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// The constructor is internal, so only this assembly raises this exception. Callers can still
    /// catch it.
    /// </summary>
    public class ValsafenApiException : ApplicationException
    {
        internal ValsafenApiException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}
