/*
 * Runs the BRIRINEX Windows Forms program on the Visual Basic application model. Main hooks
 * process-wide exception logging and calls Run, which builds the single-instance application set
 * up in the constructor and raises its Startup, StartupNextInstance, NetworkAvailabilityChanged
 * and UnhandledException events. Every handler with a body calls into the one FormBRIRINEX
 * instance from MyProject.Forms, which is also the main form, so that form does the startup,
 * reconnect, recovery and shutdown work. Errors are logged through the shared log manager by the
 * WriteToEventLog overloads, which never let a logging failure escape.
 */
namespace BRIRINEX.My
{
    using System;
    using System.Diagnostics;
    using Microsoft.VisualBasic;
    using Microsoft.VisualBasic.ApplicationServices;
    using System.Windows.Forms;
    using System.Configuration;
    using System.Reflection;

    /// <summary>
    /// Event handlers are attached in the constructor, so they fire only for the instance that Main
    /// starts through MyProject.Application.Run.
    /// </summary>
    internal class MyApplication : Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase
    {

        private void MyApplication_NetworkAvailabilityChanged(object sender, Microsoft.VisualBasic.Devices.NetworkAvailableEventArgs e)
        {
            if (e.IsNetworkAvailable)
            {
                // The exchange connection is re-established whenever the network comes back. This
                // event is raised on the thread that owns the application, so FormBRIRINEX can be
                // called directly.
                MyProject.Forms.FormBRIRINEX.ReconnectBRIRINEX();
            }
            else
            {
                // Called when the network goes away, so the form can mark its exchange connection
                // as lost until the event fires again with IsNetworkAvailable true.
                MyProject.Forms.FormBRIRINEX.ConnectionLostBRIRINEX();
            }
        }

        private void MyApplication_Startup(object sender, Microsoft.VisualBasic.ApplicationServices.StartupEventArgs e)
        {
            bool settingsLoaded = false;
            try
            {
                // Upgrade copies settings saved by an earlier version of the assembly; the flag
                // keeps this to runs where HasBeenUpgraded still reads false.
                if (MySettingsProperty.Settings.HasBeenUpgraded == false)
                {
                    MySettingsProperty.Settings.Upgrade();
                    MySettingsProperty.Settings.HasBeenUpgraded = true;
                }

                // AllowStart is set only after the settings were read without an exception.
                MyProject.Forms.FormBRIRINEX.AllowStart = true;
                settingsLoaded = true;
            }
            catch (Exception EE)
            {
                // The configuration file path is put in the message so the user can see which file
                // could not be read.
                var configurationFile = AppDomain.CurrentDomain.SetupInformation.ConfigurationFile;
                MessageBox.Show("Unable to read config file, or config file might have been deleted. Searched at location: " + configurationFile, MyProject.Application.Info.ProductName + " - An error has occured");
                // Kill ends the process at once, without raising Shutdown or closing forms.
                Process.GetCurrentProcess().Kill();
            }

            // This guard stays false when the catch branch runs, so StartupBRIRINEX is skipped if Kill
            // has not yet ended the process.
            if (settingsLoaded)
            {
                // The first instance passes true; StartupNextInstance passes false for the same
                // call.
                MyProject.Forms.FormBRIRINEX.StartupBRIRINEX(e.CommandLine, true);
                MyProject.Forms.FormBRIRINEX.BringToFrontOnStart(true);
            }
        }

        private void MyApplication_StartupNextInstance(object sender, Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventArgs e)
        {
            // Because IsSingleInstance is true, a later launch does not start a second process:
            // its command line arrives here in the running instance.
            MyProject.Forms.FormBRIRINEX.StartupBRIRINEX(e.CommandLine, false);
            // The form's answer decides whether the running window is brought to the foreground
            // for the later launch.
            e.BringToForeground = MyProject.Forms.FormBRIRINEX.BringToFrontOnStart(false);
        }

        private void MyApplication_UnhandledException(object sender, Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventArgs e)
        {
            try
            {
                // Attempt to diagnose the exception
                bool LogWorks = true;
                bool Diagnosed;

                try
                {
                    MyLogManagerProperty.LogManager.WriteEntry("Function MyApplication_UnhandledException() fired", e.Exception.ToString(), EventLogEntryType.Error, -1);
                }
                catch (Exception EE) // Handle a catastrophic failure -- the log can't open
                {
                    LogWorks = false;
                    // If the log cannot be written, both the original and the logging exception
                    // are shown to the user, and LogWorks stays false so later logging is skipped.
                    Interaction.MsgBox("Unhandled problem detected. Caused by errror: \r\n" + e.Exception.ToString() + "\r\nFollowed by: \r\n" + EE.ToString(), MsgBoxStyle.Exclamation, MyProject.Application.Info.ProductName + " Problem");
                }

                try
                {
                    // A throwing diagnostic counts the same as a failed one, so recovery is tried
                    // at most once.
                    Diagnosed = MyProject.Forms.FormBRIRINEX.DoDiagnosticsAndRestore();
                }
                catch (Exception EE)
                {
                    Diagnosed = false;
                }

                // Handle the exit.
                try
                {
                    if (Diagnosed) // Don't exit! We're ok!
                    {
                        e.ExitApplication = false;
                    }
                    else // OK, OK, WE REALLY CAN'T FIND A WAY TO DIAGNOSE
                    {
                        try
                        {
                            // Even when this graceful shutdown throws, ExitApplication is still
                            // set to true below, so the process ends either way.
                            MyProject.Forms.FormBRIRINEX.RealShutdown();
                        }
                        catch (Exception EE) // Well, if we STILL can't try your normal exit, there's REALLY something wrong
                        {
                            if (LogWorks)
                            {
                                MyLogManagerProperty.LogManager.WriteEntry("Function MyApplication_UnhandledException() could not gently shutdown the application", e.Exception.ToString(), EventLogEntryType.Error, -1);
                            }
                        }
                        // FORCE THE EXIT
                        e.ExitApplication = true;
                    }
                }
                catch (Exception EE)
                {
                    e.ExitApplication = true; // Well, that could've been better.
                }
            }
            catch (Exception EE)
            {
                MyLogManagerProperty.LogManager.WriteEntry("Unable to diagnose system exception. Application cannot be reïnitialized", EE.ToString(), EventLogEntryType.Warning, -1);
                e.ExitApplication = true; // Can't diagnose, can't do nothing. Nothing left to do here!
            }
        }

        private void MyApplication_Shutdown(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// With a null exception, each ?. yields null and the entry text is an empty string.
        /// </summary>
        public static void WriteToEventLog(System.Exception e)
        {
            WriteToEventLog(EventLogEntryType.Error, e?.StackTrace + e?.Message + e?.ToString(), typeof(MyApplication).Assembly.GetName().Name);
        }

        public static void WriteToEventLog(EventLogEntryType eventLogType, string message)
        {
            WriteToEventLog(eventLogType, message, typeof(MyApplication).Assembly.GetName().Name);
        }

        public static void WriteToEventLog(EventLogEntryType eventLogType, string message, string logSourceName)
        {
            try
            {
                // The message is passed as both arguments of WriteEntry; any exception from the
                // log manager is swallowed so a logging failure never raises a new one.
                MyLogManagerProperty.LogManager.WriteEntry(message, message, eventLogType, -1);
            }
            catch
            {
                // Do nothing.
            }
        }

        protected override void OnCreateMainForm()
        {
            // The base class calls this during Run, so the main form is the same FormBRIRINEX
            // instance the event handlers use.
            this.MainForm = MyProject.Forms.FormBRIRINEX;
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs t)
        {
            // Only logs; with CatchException set in Main, the UI thread keeps running after the
            // exception.
            MyApplication.WriteToEventLog(t.Exception);
        }

        private static void CurrentDomain_UnhandledException(object sender, System.UnhandledExceptionEventArgs e)
        {
            // ExceptionObject need not be an Exception; then the cast gives null and an empty
            // entry is written.
            MyApplication.WriteToEventLog(e.ExceptionObject as System.Exception);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.NoOptimization)]
        [System.STAThread()]
        internal static void Main(string[] Args)
        {
            // This has to run before any window is created, so it comes first in Main.
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(Microsoft.VisualBasic.ApplicationServices.WindowsFormsApplicationBase.UseCompatibleTextRendering);
            System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
            // CatchException sends UI-thread exceptions to Application_ThreadException instead of
            // letting them end the process. The mode has to be set before any form or control is
            // created, which is why it comes before Run.
            System.Windows.Forms.Application.SetUnhandledExceptionMode(System.Windows.Forms.UnhandledExceptionMode.CatchException);
            System.AppDomain.CurrentDomain.UnhandledException += new System.UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
            // Run blocks until the application shuts down, which ShutdownStyle ties to the main
            // form closing.
            MyProject.Application.Run(Args);
        }

        /// <summary>
        /// Windows authentication makes the thread's principal the signed-in Windows user.
        /// </summary>
        public MyApplication() : base(Microsoft.VisualBasic.ApplicationServices.AuthenticationMode.Windows)
        {

            this.NetworkAvailabilityChanged += new Microsoft.VisualBasic.Devices.NetworkAvailableEventHandler(this.MyApplication_NetworkAvailabilityChanged);
            this.Shutdown += new Microsoft.VisualBasic.ApplicationServices.ShutdownEventHandler(this.MyApplication_Shutdown);
            this.Startup += new Microsoft.VisualBasic.ApplicationServices.StartupEventHandler(this.MyApplication_Startup);
            this.StartupNextInstance += new Microsoft.VisualBasic.ApplicationServices.StartupNextInstanceEventHandler(this.MyApplication_StartupNextInstance);
            this.UnhandledException += new Microsoft.VisualBasic.ApplicationServices.UnhandledExceptionEventHandler(this.MyApplication_UnhandledException);
            this.IsSingleInstance = true;
            this.EnableVisualStyles = true;
            // With this false, settings such as HasBeenUpgraded are not written back automatically
            // on exit.
            this.SaveMySettingsOnExit = false;

            this.ShutdownStyle = Microsoft.VisualBasic.ApplicationServices.ShutdownMode.AfterMainFormCloses;
        }
    }
}
