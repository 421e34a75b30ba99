using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using BRIRINEX.Settings;
using Xunit;

namespace BRIRINEX.Tests
{
    /// <summary>
    /// One WinForms thread for every test, as the program has one UI thread.
    /// </summary>
    public static class Ui
    {
        private static Control marshal;

        static Ui()
        {
            // The thread must not touch this class's statics while this constructor waits.
            var ready = new ManualResetEvent(false);
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                created.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.WaitOne();
            marshal = created;
        }

        public static T Run<T>(Func<T> f)
        {
            return (T)marshal.Invoke(f);
        }

        public static void Run(Action a)
        {
            marshal.Invoke(a);
        }

        /// <summary>
        /// Polls the condition on the UI thread until it holds or the time is up.
        /// </summary>
        public static bool WaitUntil(Func<bool> condition, int timeoutMs = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                if (Run(condition))
                    return true;
                Thread.Sleep(50);
            }
            return false;
        }

        /// <summary>
        /// Raises a control's event as the user's input would, through its protected On... method.
        /// </summary>
        public static void Raise(Control control, string onMethod, EventArgs e)
        {
            control.GetType().GetMethod(onMethod, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);
        }
    }

    /// <summary>
    /// The AMI stand-in of stubs/AmiServer, started on a free loopback port.
    /// </summary>
    public sealed class AmiServer : IDisposable
    {
        private readonly Process process;
        private readonly List<string> lines = new List<string>();
        public readonly int Port;

        public AmiServer(string extensions = "201 202 203")
        {
            string exe = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AmiServer.exe");
            process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" 0 admin secret " + extensions)
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
            });
            process.OutputDataReceived += (sender, e) => { if (e.Data != null) lock (lines) lines.Add(e.Data); };
            process.BeginOutputReadLine();
            string listening = WaitForLine(0, l => l.StartsWith("Listening on 127.0.0.1:"));
            Port = int.Parse(listening.Split(':')[1].Split(' ')[0]);
        }

        /// <summary>
        /// Where the next output line will stand, to search only what comes after a step.
        /// </summary>
        public int Mark()
        {
            lock (lines) return lines.Count;
        }

        public string WaitForLine(int from, Func<string, bool> match, int timeoutMs = 10000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeoutMs)
            {
                lock (lines)
                {
                    string found = lines.Skip(from).FirstOrDefault(match);
                    if (found != null)
                        return found;
                }
                Thread.Sleep(50);
            }
            return null;
        }

        public string[] LinesSince(int from)
        {
            lock (lines) return lines.Skip(from).ToArray();
        }

        /// <summary>
        /// Plays the other side of the PBX: ring, answer, hangup, presence.
        /// </summary>
        public void Type(string command)
        {
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
        }

        public void Dispose()
        {
            try { process.Kill(); } catch (InvalidOperationException) { }
        }
    }

    /// <summary>
    /// The program as MyApplication starts it: the default FormBRIRINEX, shown, with one account
    /// (extension 201) on the AMI stand-in, connected at start.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public readonly AmiServer Ami = new AmiServer();
        public FormBRIRINEX Form;
        public BRIRINEXManager Manager;
        public SettingsAccount Account;

        public AppFixture()
        {
            Ui.Run(() =>
            {
                My.MySettings.Default.Reset();
                My.MySettingsProperty.Settings.Accounts = null;
                My.MySettingsProperty.Settings.HasBeenUpgraded = true;
                Account = new SettingsAccount(1) { Description = "Test", Server = "127.0.0.1", Port = Ami.Port, Username = "admin", Password = "secret", Channel = "201", Extension = "201", Context = "from-internal", CleaningRows = new SettingsNumberCleaningRegex[0] };
                SettingsAccountWrapper.SaveAccount(Account);
                Form = My.MyProject.Forms.FormBRIRINEX;
                Form.AllowStart = true;
                Form.Show();
                Manager = (BRIRINEXManager)Ui.Field(Form, "Manager");
            });
            Assert.True(Ui.WaitUntil(() => Manager.IsConnected()), "the program did not connect to the AMI stand-in at start");
        }

        /// <summary>
        /// Saves the account with its changes, as the Account page does.
        /// </summary>
        public void SaveAccount(Action<SettingsAccount> change)
        {
            Ui.Run(() =>
            {
                change(Account);
                SettingsAccountWrapper.SaveAccount(Account);
            });
        }

        public void Dispose()
        {
            // Shuts the program down as RealShutdown does (Dispose logs off), short of Application.Exit, which would end
            // the UI thread. Mono's ContextMenuStrip leaves the form's components, so the menu is disposed here too, lest
            // the finalizers at unload lay it out again.
            Ui.Run(() =>
            {
                Manager.Dispose();
                ((Component)Ui.Field(Form, "cmIconMenuStrip")).Dispose();
            });
            Ami.Dispose();
            // The events that the logoff and the last hangups still raise reach the UI thread before the unload,
            // where a late one would wait for ever on a thread that is gone.
            Thread.Sleep(1000);
            Ui.Run(() => { });
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
