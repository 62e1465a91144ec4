/*
 * Static helpers used across the program: a random time between two bounds, the folder of the
 * running assembly, a floating-point control-word call into the C runtime, and a version string
 * read from the local-machine registry. The private constructor means the class cannot be created
 * from outside, and every member is static. SysLog builds all its log paths on
 * VALSAFENApplicationPath.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using Microsoft.Win32;
using LanriVo;

namespace LanriVo
{
    public sealed class Services
    {
        private static Random _randObj = new Random();
        private Services()
        {
        }
        
        /// <summary>
        /// Adds a random fraction of the span, in seconds, to leftBountTime. NextDouble is in
        /// [0,1), so the result runs from left up to but not including right. Example: bounds 60 s
        /// apart and a draw of 0.25 give left + 15 s. If right is earlier than left, the span is
        /// negative and the result falls between them counting backward.
        /// </summary>
        public static DateTime GetRandomTime(DateTime leftBountTime, DateTime rightBountTime)
        {
            TimeSpan timeSpan = rightBountTime - leftBountTime;
            double randVal = _randObj.NextDouble() * timeSpan.TotalSeconds;
            return leftBountTime.AddSeconds(randVal);
        }

        [DllImport("msvcrt.dll")]
        public static extern uint _controlfp(uint controlword, uint mask);

        public static string AssemblyParh
        {
            get { return Assembly.GetAssembly(typeof(Services)).Location; }
        }

        /// <summary>
        /// Folder holding the assembly that defines Services. SysLog uses it for its log files and
        /// LogSystemInfo uses it for its DLL listing.
        /// </summary>
        public static string VALSAFENApplicationPath
        {
            get { return new FileInfo(Services.AssemblyParh).DirectoryName; }
        }

        /// <summary>
        /// _controlfp changes only the control-word bits selected by its mask, so only the bits of
        /// MCW_EM that 0x10 selects are set. The previous control word that it returns is
        /// discarded.
        /// </summary>
        public static void FW11_GDI_BugFix()
        {
            const uint MCW_EM = 0x0008001F;

            uint CW = MCW_EM;
            Services._controlfp(CW, 0x10);
        }

        public static string CurrentVersion
        {
            get
            {
                // A missing key returns an empty string. A key without a Version value returns
                // null. Each caught failure is logged through SysLog and returns empty, and any
                // other exception type reaches the caller.
                try
                {
                    RegistryKey key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\VALSAFEN");
                    if (key == null)
                        return String.Empty;
                    return (string)key.GetValue("Version");
                }
                catch (System.Security.SecurityException e)
                {
                    SysLog.LogError(e, "You don't have permissions to access version registry key");
                    return String.Empty;
                }
                catch (ObjectDisposedException e)
                {
                    SysLog.LogError(e, "Registry key containing version number is closed.");
                    return String.Empty;
                }
                catch (ArgumentNullException e)
                {
                    SysLog.LogError(e, "Cannot obtain version number. Registry key entry is empty");
                    return String.Empty;
                }
                catch (UnauthorizedAccessException e)
                {
                    SysLog.LogError(e, "You don't have permissions to access version registry key");
                    return String.Empty;
                }
            }
        }

    }
}
