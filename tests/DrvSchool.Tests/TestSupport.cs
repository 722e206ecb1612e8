using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrvSchool;
using Update_GARNOVO;
using Xunit;

// The tests share config.ini, the card reader and the forms' thread state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrvSchool.Tests
{
    static class TestSupport
    {
        public static readonly string Root = FindRoot();

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
            return dir;
        }

        public static T Field<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static);
            return (T)field.GetValue(owner is Type ? null : owner);
        }

        // A user's click on a control, through the handlers its form hooked up.
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        }

        // Runs action; a Modal it shows is read and closed. Returns the Modal's text, or null.
        public static string ModalText(Action action)
        {
            string text = null;
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer())
            {
                timer.Interval = 200;
                timer.Tick += delegate
                {
                    foreach (Form form in Application.OpenForms)
                    {
                        if (form is Modal)
                        {
                            text = Field<Label>(form, "label1").Text;
                            form.Close();
                            break;
                        }
                    }
                };
                timer.Start();
                action();
            }
            return text;
        }
    }

    // stubs/server.py on a free port, with config.ini's host pointing at it.
    sealed class StandInServer : IDisposable
    {
        readonly Process process;
        readonly StringBuilder log = new StringBuilder();
        public readonly string Url;

        public StandInServer()
        {
            TcpListener probe = new TcpListener(System.Net.IPAddress.Loopback, 0);
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Url = "http://127.0.0.1:" + port;
            ProcessStartInfo start = new ProcessStartInfo("python3", "\"" + Path.Combine(TestSupport.Root, "stubs", "server.py") + "\" " + port);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            process.OutputDataReceived += (sender, e) => { lock (log) log.AppendLine(e.Data); };
            process.BeginOutputReadLine();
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
            process.WaitForExit();
        }
    }
}
