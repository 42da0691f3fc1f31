using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace VisualGuardConsole32
{
    static class Program
    {
        /// <summary>
        /// Loads and calls the VisualGuardConsole
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Put entire body in a try-catch to catch any errors that
            // occur - this will catch errors before the GUI appears

            try
            {
                // Get the full path to the original VisualGuardConsole.exe
                string path = System.IO.Path.Combine(
                    Application.StartupPath, "VisualGuardConsole.exe");

                // Get the info on the application's entrypoint
                System.Reflection.MethodInfo entryPoint =
                    System.Reflection.Assembly.LoadFile(path).EntryPoint;

                // Invoke ignores the target for a static entry point, so this value only fills
                // that argument.
                Type t = entryPoint.GetType();

                // Invoke the entrypoint, passing in in an empty array
                // (i.e. the Main methods needs the args[], but it is the empty array passed - not the args[] passed to this Main method
                entryPoint.Invoke(t, new object[] { new string[] { } });
            }
            catch (Exception ex)
            {
                // If something goes wrong before the GUI appears, the console version
                // will exit without showing an error.  So this catches the error
                // and displays it, then re-throws the exception
                try
                {
                    System.Text.StringBuilder ErrorMsg = new System.Text.StringBuilder();
                    // Convert.ToString turns a null message or stack trace into an empty string.
                    ErrorMsg.AppendLine(String.Format("Exception Message: {0} ", Convert.ToString(ex.Message)));
                    ErrorMsg.AppendLine(String.Format("Exception StackTrace: {0} ", Convert.ToString(ex.StackTrace)));

                    // Errors thrown inside the invoked Main arrive wrapped by reflection, so the
                    // inner message usually holds the real cause.
                    if (ex.InnerException != null)
                    {
                        ErrorMsg.AppendLine(String.Format("Inner Exception Message: {0} ", Convert.ToString(ex.InnerException.Message)));
                    }

                    MessageBox.Show(ErrorMsg.ToString(), "Exception from VisualGuardConsole32", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                catch (Exception ex2)
                {
                    // If a second exception occurs, show it and rethrow it
                    MessageBox.Show(ex2.Message, "Exception from VisualGuardConsole32", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // This rethrows the error from building or showing the message box, not the
                    // original startup error.
                    throw;
                }

                // A bare throw keeps the original stack trace for whatever handles it next.
                throw;
            }
        }
    }
}
