/*
 * IUnknown-based COM interface whose single call shows the expired-account dialog for a user name.
 */
using System.Runtime.InteropServices;

namespace ValsafenClientApi {
    [Guid("35284934-E9B8-4b55-9425-0324667C3F33")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IUploadAgentApi {
        void ShowExpiredAccountDialog(string userName);
    }
}
