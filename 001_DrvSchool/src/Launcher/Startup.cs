/*
 * The program's entry point, which runs the application only under an administrator account and
 * otherwise starts this same executable again and exits. As administrator, a named mutex lets only
 * one instance get past startup. That instance shows the login dialog and, only if login returns
 * OK, runs the main window with the login's global table.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Management;
using System.Runtime.CompilerServices;
using System.Security.Principal;
using System.Threading;
using System.Windows.Forms;
using DrvSchool;

namespace Launcher
{
	internal static class Startup
	{
		[STAThread]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void Main(string[] args)
		{
			WindowsIdentity identity = WindowsIdentity.GetCurrent();
			Application.EnableVisualStyles();
			WindowsPrincipal principal = new WindowsPrincipal(identity);
			if (principal.IsInRole(WindowsBuiltInRole.Administrator))
			{
				bool createdNew;
				// initiallyOwned is true. createdNew is false when another process already holds
				// this name, and then the message below is shown instead.
				Mutex mutex = new Mutex(true, NativeHelpers.Initializer.GetString(20144), out createdNew);
				if (createdNew)
				{
					try
					{
						Application.EnableVisualStyles();
						Application.SetCompatibleTextRenderingDefault(false);
						Login login = new Login();
						login.ShowDialog();
						// Any result other than OK ends the program without opening the main
						// window.
						if (login.DialogResult != DialogResult.OK)
						{
							return;
						}
						Application.Run(new DrvSchool.Main(login.@global));
					}
					catch (Exception ex)
					{
						// Exceptions from the login or the main window are shown through
						// common.Alert, and execution then continues to release the mutex.
						common.Alert(ex.Message, NativeHelpers.Initializer.GetString(20160), true);
					}
					mutex.ReleaseMutex();
					return;
				}
				MessageBox.Show(NativeHelpers.Initializer.GetString(20174));
				return;
			}
			// Not an administrator: the same executable is started again with the original
			// arguments, joined by a separator, and a verb, both read from the string table.
			ProcessStartInfo startInfo = new ProcessStartInfo();
			startInfo.FileName = Application.ExecutablePath;
			startInfo.Arguments = string.Join(NativeHelpers.Initializer.GetString(20208), args);
			startInfo.Verb = NativeHelpers.Initializer.GetString(20214);
			try
			{
				// If the start fails, the error is ignored and this process exits either way.
				Process.Start(startInfo);
			}
			catch (Win32Exception)
			{
			}
			Application.Exit();
		}
	}
}
