/*
 * Starts the application: reads command-line switches, applies a stored UI language, and keeps to
 * one running instance unless told otherwise. It may hand over to a 32-bit copy of itself, then
 * runs the main form until it closes. Main does these steps in order on one STA thread, and each
 * early return ends the run before the main form exists. The static fields share state with other
 * code, and any exception escaping these steps is shown in an UnhandledExceptionForm.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.Versioning;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Common;
using System.Reflection;
using System.Globalization;
using DevExpress.LookAndFeel;
using Talmerex.VisualGuard.Common.UI;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole
{
    /// <summary>
    /// Represents the application startup
    /// </summary>
    public class AppStartup
    {
        #region Private fields

        /// <summary>
        /// Set by Main before the stored language is applied, so it holds the UI culture the
        /// process started with; InitialCulture fills it lazily if read earlier.
        /// </summary>
        static CultureInfo initialCulture;

        #endregion Private fields

        #region Internal fields

        /// <summary>
        /// Restart when close is needed
        /// </summary>
        internal static bool IsRestartNeeded = false;

        /// <summary>
        /// Its constructor tries to take a named mutex, and IsFirstInstance reports whether it got
        /// it.
        /// </summary>
        static SingleInstance singleInstance;

        public static MainForm main;

        #endregion Internal fields

        #region Main method

        /// <summary>
        /// Application main
        /// </summary>
        /// <param name="args">commande line</param>
        [STAThread]
        public static void Main(string[] args)
        {
            // A failure at any step up to the end of the message loop, including reading the title
            // or starting the 32-bit copy, reaches the dialogs in the catch below.
            try
            {
                singleInstance = new SingleInstance();
                bool verifiyConfiguration = false;  
                bool multiInstance        = false;
                // The assembly must carry an AssemblyTitleAttribute: without one, the [0] index
                // throws and the catch reports it.
                string title = ((AssemblyTitleAttribute)typeof(AppStartup).Assembly.GetCustomAttributes(typeof(AssemblyTitleAttribute), false)[0]).Title;
              
                #region parsing cmd line

                if ((args != null) && (args.Length > 0))
                {

                    foreach (string arg in args)
                    {
                        // Only arguments starting with / or - are switches, and others are
                        // skipped. An empty argument has no first character, so arg[0] throws into
                        // the catch below.
                        if (arg[0] == '/' || arg[0] == '-')
                        {
                            // Upper-casing makes switches case-blind: -r and /R both give "R".
                            // Switches are not combined, so /RM is one unknown switch.
                            string param = arg.Substring(1).ToUpper();
                            switch (param)
                            {
                                case "R":
                                    verifiyConfiguration = true;
                                    break;
                                case "M":
                                    multiInstance = true;
                                    break;

                                case "?":
                                    MessageBox.Show(
                                        SR.CommandLineHelpText(title,
                                                            VGProductInformation.FileVersion,
                                                            VGProductInformation.Copyright,                                                            
                                                            Path.GetFileName(Application.ExecutablePath)));
                                    return;

                                // For example, /X shows the unknown-switch text for "X" followed
                                // by the full help, and the run ends.
                                default:
                                    MessageBox.Show(
                                         SR.UnknownSwitchHelpText(param)
                                         + SR.CommandLineHelpText(title,
                                                                  VGProductInformation.FileVersion,
                                                                  VGProductInformation.Copyright,
                                                                  Path.GetFileName(Application.ExecutablePath)));
                                    return;
                            }
                        }
                    }
                }

                #endregion parsing cmd line

                // WinForms only accepts this before the first window is created; with
                // CatchException, UI-thread exceptions are routed to the ThreadException handler.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

                initialCulture = CultureInfo.CurrentUICulture;
                // The stored language is an LCID kept as an int; a missing value or one of another
                // type leaves the culture as it is.
                object langCode = VGApplicationStorage.GetValue("UILANGUAGE");
                if (langCode != null && langCode is int)
                {
                    int language = (int)langCode;
                    try
                    {
                        // GetCultureInfo throws for an LCID it does not know, and the empty catch
                        // then keeps the system culture.
                        CultureInfo ci = CultureInfo.GetCultureInfo(language);
                        Thread.CurrentThread.CurrentCulture = ci;
                        Thread.CurrentThread.CurrentUICulture = ci;
                    }
                    catch
                    {
                    }
                }

                Application.EnableVisualStyles();
                Application.DoEvents();

                //check whether multiple instances should be allowed
                if (!multiInstance)
                {
                    //is this the first instance
                    if (!singleInstance.IsFirstInstance)
                    {
                        // Not owning the mutex does not stop the run by itself: processes are
                        // counted by this process's name. With two or more, the other copy is
                        // raised and this run ends; with one (this process), startup goes on.
                        string ProcessName = Process.GetCurrentProcess().ProcessName;
                        bool processRuning = false;
                        Process[] processes = Process.GetProcessesByName(ProcessName);
                        if (processes.Length <= 1)
                        {
                            processRuning = true;
                        }
                        else
                        {
                            processRuning = false;
                        }                       
                        if (!processRuning)
                        {
                            // RaiseOtherProcess looks processes up by assembly name and raises the
                            // first one whose id differs from this process.
                            singleInstance.RaiseOtherProcess();
                            return;
                        }
                    }
                }

                bool systemMode = VGApplicationStorage.GetValue<bool>("Is32BITModeSelectedByUser", false);
                if (Environment.Is64BitOperatingSystem)
                {
                    // Only a 64-bit process on a 64-bit OS relaunches. A process that is already
                    // 32-bit runs normally, and so does the 32-bit host itself (where it runs as a
                    // 64-bit process, relaunching it would start it again and again).
                    if (systemMode &&
                        Environment.Is64BitProcess &&
                        Assembly.GetEntryAssembly() == typeof(AppStartup).Assembly)
                    {
                        // Starts the 32-bit executable from this program's folder directly as a
                        // file; a missing file makes Start throw into the catch.
                        Process process = new Process();
                        ProcessStartInfo psi = new ProcessStartInfo();
                        psi.FileName = Path.Combine(Application.StartupPath, "VisualGuardConsole32.exe");
                        psi.UseShellExecute = false;
                        process.StartInfo = psi;
                        process.Start();
                        System.Windows.Forms.Application.DoEvents();
                        System.Windows.Forms.Application.DoEvents();
                        System.Windows.Forms.Application.DoEvents();

                        VGApplicationStorage.SetValue("Is32BITModeSelectedByUser", true);

                        // Without the delay, the new process doesn't appear in the taskbar.
                        Thread.Sleep(100);
                        // No message loop runs yet; the return below ends Main and this process,
                        // leaving the 32-bit copy running.
                        System.Windows.Forms.Application.Exit();
                        System.Windows.Forms.Application.DoEvents();
                        System.Windows.Forms.Application.DoEvents(); //Bizarre mais si un Application.DoEvents(); n'est pas 
                                                                    //appelé avant la "MainForm mf = new MainForm();",
                                                                    //lorsque le User software est localisé, une erreur est levée :-(
                        return;
                    }
                }


                // The form is shown before InitializeData so the window is on screen while data
                // loads; whether /R was given is passed on.
                main = new MainForm();
                main.Show();
                Application.DoEvents();
                main.InitializeData(verifiyConfiguration);

                try
                {
                    UserLookAndFeel.Default.SetSkinStyle("Basic"); 
                    // Run blocks until the main form closes. An ObjectDisposedException from it is
                    // dropped, so a main form already disposed ends startup without the error
                    // dialog.
                    Application.Run(main);
                }
                catch (ObjectDisposedException)
                {
                }

                Thread.Sleep(10);
                //Nettoyage pour tester la présence validité des dlls.
                Application.DoEvents();
                Application.DoEvents(); //Bizarre mais si un Application.DoEvents(); n'est pas 
                //appelé avant la "MainForm mf = new MainForm();",
                //lorsque le User software est localisé, une erreur est levée :-(

                if (IsRestartNeeded)
                {
                    // IsRestartNeeded is read only after the message loop has ended;
                    // Application.Restart then closes this instance and starts a new one with the
                    // same command line.
                    Application.Restart();
                }
                                
            }
            catch (Exception ex)
            {
                // The report itself is guarded: if building or showing it fails, the inner catch
                // shows just that failure's message.
                try
                {
                    // A SecurityException gets a first dialog with its permission details and
                    // then, once that closes, the general dialog below as well.
                    if (ex is SecurityException)
                    {
                        SecurityException securityException;
                        securityException = (SecurityException)ex;
                        VGTrace.TraceException(securityException);
                        StringBuilder message1 = new StringBuilder();
                        if (securityException is SecurityException)
                        {
                            message1.AppendLine(string.Format("Message: {0} ", Convert.ToString(securityException.Message)));
                            message1.AppendLine(string.Format("StackTrace: {0} ", Convert.ToString(securityException.StackTrace)));
                            // Method, PermissionType and the inner exception can be null, so each
                            // is added only when present; Convert.ToString turns other nulls into
                            // empty text.
                            if (securityException.Method != null)
                            {
                                message1.AppendLine(string.Format("MethodName: {0} ", Convert.ToString(securityException.Method.Name)));
                            }
                            if (securityException.PermissionType != null)
                            {
                                message1.AppendLine(string.Format("Type of permission that failed: {0} ", Convert.ToString(securityException.PermissionType)));
                            }
                            if (securityException.InnerException != null)
                            {
                                message1.AppendLine(string.Format("Security Inner Exception Message: {0} ", Convert.ToString(securityException.InnerException.Message)));
                            }
                            message1.AppendLine(string.Format("Refused set of permSet that caused security exception: {0} ", Convert.ToString(securityException.RefusedSet)));
                            UnhandledExceptionForm f4 = new UnhandledExceptionForm(securityException,true);
                            f4.MessageText = message1.ToString();
                            f4.ShowDialog();

                        }
                    }
                    //utilisation d'un UnhandledExceptionForm au lieu d'un MessageBox.Show qui n'est pas approprié ici
                    StringBuilder message = new StringBuilder();                    
                    message.AppendLine(string.Format("Exception Message: {0} ", Convert.ToString(ex.Message)));
                    message.AppendLine(string.Format("Exception StackTrace: {0} ", Convert.ToString(ex.StackTrace)));
                    if (ex.InnerException != null)
                    {
                        message.AppendLine(string.Format("Inner Exception Message: {0} ", Convert.ToString(ex.InnerException.Message)));
                    }
                    UnhandledExceptionForm f3 = new UnhandledExceptionForm(ex,true);
                    f3.MessageText = message.ToString();                    
                    f3.ShowDialog();                   
                }
                catch (Exception e)
                {                    
                    VGTrace.TraceException(e);
                    UnhandledExceptionForm f = new UnhandledExceptionForm(e,true);
                    f.MessageText = Convert.ToString(e.Message);
                    f.ShowDialog();
                }
            }
        }

        #endregion Main method

        /// <summary>
        /// Returns the culture Main captured before applying the stored language; if read earlier,
        /// the UI culture of that moment is kept and returned from then on.
        /// </summary>
        internal static CultureInfo InitialCulture
        {
            get
            {
                if (AppStartup.initialCulture == null)
                {
                    AppStartup.initialCulture = CultureInfo.CurrentUICulture;
                }
                return AppStartup.initialCulture;
            }
        }
    }
}
