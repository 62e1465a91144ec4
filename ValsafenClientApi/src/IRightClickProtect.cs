/*
 * IUnknown-based COM contract for a right-click protect action: menu caption, protecting paths,
 * reading the protected list.
 */
using System.Runtime.InteropServices;

namespace ValsafenClientApi {
    [Guid("210B0AE2-5862-4067-A904-F12D5B49812A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IRightClickProtect {
        string ProtectMenuName { get; }
        void Protect(string[] pathList);
        string GetProtectedFilesList();
    }
}
