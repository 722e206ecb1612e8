namespace Launcher {
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Security.Principal;
    using System.Text.RegularExpressions;
    using System.Threading;
    using DrvSchool;

    static class AppLauncher {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [STAThread]
        static void Main(string[] args) {
            WindowsIdentity current = WindowsIdentity.GetCurrent();
            Application.EnableVisualStyles();
            WindowsPrincipal windowsPrincipal = new WindowsPrincipal(current);
            if (windowsPrincipal.IsInRole(WindowsBuiltInRole.Administrator)) {
                bool createdNew;
                // Named mutex shared across processes. createdNew is true only if this call created it,
                // so a second running copy warns instead.
                Mutex mutex = new Mutex(true, "DrvSchool", out createdNew);
                if (createdNew) {
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    var login = new Login();
                    login.ShowDialog();
                    if (login.DialogResult == DialogResult.OK) {
                        Application.Run(new Main(login.global));
                    }
                    else { return; }
                    mutex.ReleaseMutex();
                } else {
                    MessageBox.Show("Драйвер уже запущен");
                }
            } else {
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = Application.ExecutablePath;
                // Each argument quoted, its quotes and the backslashes before them or the end escaped,
                // so the elevated copy gets the same arguments.
                processStartInfo.Arguments = string.Join(" ", Array.ConvertAll(args, arg =>
                    "\"" + Regex.Replace(Regex.Replace(arg, @"(\\*)""", @"$1$1\"""), @"(\\+)$", "$1$1") + "\""));
                // The "runas" verb asks Windows for elevation. The elevated copy starts again from
                // Main and passes the administrator check.
                processStartInfo.Verb = "runas";
                try {
                    Process.Start(processStartInfo);
                } catch (Win32Exception) {
                    // The user declined the elevation prompt: nothing starts, this copy ends.
                }
                // This unelevated instance then returns from Main and ends.
                Application.Exit();
            }
        }
    }
}
