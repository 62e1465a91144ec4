/*
 * Exposes to COM a call that shows the expired-account dialog for a named user; any exception from
 * building the account or showing it produces one "Unknown account" message.
 */
using System;
using System.Runtime.InteropServices;
using NordaRix;
using CalnoNo;

namespace ValsafenClientApi {
    [GuidAttribute("B9145AC9-C4B6-44e9-BD69-5AA18C9E45B8")]
    public class UploadAgentApi : IUploadAgentApi {
        public void ShowExpiredAccountDialog(string userName) {
            try {
                var account = new Account(userName);
                account.ShowExpired();
            } catch (Exception) {
                VALSAFENMessageBox.Show(null, "Unknown account");
            }
        }
    }

}
