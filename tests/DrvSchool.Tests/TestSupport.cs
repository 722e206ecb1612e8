/*
 * Helpers that let the xUnit tests drive WinForms forms without a user or a real mouse: they read
 * designer fields by reflection, raise Click through the handlers the form wired, and catch and
 * close the Modal an action opens. StandInServer starts stubs/server.py on a loopback port, waits
 * for it to report "serving", points config.ini's host at it, and kills the process on Dispose.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Update_GARNOVO;
using Xunit;

// The tests share config.ini, the card reader and the open forms.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrvSchool.Tests
{
    static class TestSupport
    {
        /// <summary>
        /// Five levels above the test binaries' folder, where the stub server and its www folder
        /// live.
        /// </summary>
        public static readonly string Stubs = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../../stubs"));

        /// <summary>
        /// GetType() gives the runtime type, and the lookup sees only private fields declared on
        /// that type; a wrong name makes GetValue run on null and throw.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // A click, through the handlers the form hooked up.
        public static void Click(Control control)
        {
            // OnClick is protected, so it is reached by reflection; it raises the Click event on
            // the calling thread.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // The text of the Modal that action shows (closed), or null.
        public static string ModalText(Action action)
        {
            string text = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                // A WinForms timer ticks only while the thread pumps messages, so this runs inside
                // the Modal's own dialog loop; closing the form ends that loop and lets action
                // return.
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                        if (form is Modal)
                        {
                            text = Field<Label>(form, "label1").Text;
                            form.Close();
                            break;
                        }
                };
                timer.Start();
                action();
            }
            return text;
        }
    }

    // stubs/server.py on a free port, config.ini's host pointing at it.
    sealed class StandInServer : IDisposable
    {
        readonly StringBuilder log = new StringBuilder();
        readonly Process process;
        public readonly string Url;

        public StandInServer()
        {
            // Port 0 lets the OS pick a free port; the listener is stopped at once so the script
            // can bind it.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            process = Process.Start(new ProcessStartInfo("python3", TestSupport.Stubs + "/server.py " + port) { UseShellExecute = false, RedirectStandardOutput = true });
            // Output arrives on a worker thread, so every access to the log takes its lock.
            process.OutputDataReceived += (sender, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            // Waits at most 100 × 100 ms = 10 s; the constructor goes on even if "serving" never
            // appears.
            for (int i = 0; i < 100 && !Log.Contains("serving"); i++)
                Thread.Sleep(100);
            common.setValue("host", Url);
        }

        public string Log
        {
            get { lock (log) return log.ToString(); }
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
