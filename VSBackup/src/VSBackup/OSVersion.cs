/*
 * Windows versions Snapshot distinguishes when choosing its shadow-copy backend.
 */
namespace VSBackup
{
    public enum OSVersion 
    { 
        WindowsXP, 
        Windows2003Server, 
        WindowsVista, 
        Unsupported 
    }
}
