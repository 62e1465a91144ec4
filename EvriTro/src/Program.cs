/*
 * Entry point that needs exactly two command-line arguments. It stores them as Login and AppName
 * in static fields that other classes read, then runs MainForm.
 */
using System;
using System.Windows.Forms;
using LanriVo;
using NordaRix;

namespace EvriTro
{
	public class Program
	{
        public static string Login;
        public static string AppName;

		[STAThread]
		static void Main( string[] args )
		{
            SysLog.SetPathToLogs( "LiveProtect" );
            // With any other count, an error box is shown and Main returns before any form is
            // created.
            if ( args.Length != 2 )
            {
                VALSAFENMessageBox.Show( null, "Wrong parameters count. Application is terminating its work", "LiveProtect", MessageBoxButtons.OK, MessageBoxIcon.Error );
                SysLog.Trace( SysLog.Type.Info, "Wrong parameters count. Application is terminating its work" );
                Application.Exit();
                return;
            }

            Login = args[0];
            // Surrounding quotes are removed, so an argument of "My App" with its quotes becomes
            // My App.
            AppName = args[1].Trim( '"' );

            SysLog.Trace( SysLog.Type.Info, string.Format( "Start LiveProtect: Login={0}, AppName={1}", Login, AppName ) );

			Application.Run( new MainForm() );
		}
	}
}
