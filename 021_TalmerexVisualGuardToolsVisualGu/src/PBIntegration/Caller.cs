using Talmerex.VisualGuard.Security.Permission;
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using Talmerex.VisualGuard.Common.UI;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix.ResourceFiles;
using Talmerex.VisualGuard.Tools.VisualGuardConsole.PermissionMatrix.View;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.PBIntegration
{
    /// <summary>
    /// Class used to call to the PowerBuilder Action Designer executable
    /// </summary>
    internal class Caller
    {
        /// <summary>
        /// Return the PowerBuilder Action Designer executable working directory
        /// </summary>
        public static string WorkingDirectory
        {
            // This is the process's current directory at the moment of the call, so anything that
            // changes it also changes where the editor runs.
            get { return System.Environment.CurrentDirectory; }
        }

        /// <summary>
        /// Return the PowerBuilder Action Designer executable    
        /// </summary>
        public static string FileName
        {
            get { return @"Talmerex.VisualGuard.Security.Tools.PBEditorCaller.exe"; }
        }

        /// <summary>
        /// Full path of the target file
        /// </summary>
        public static string TargetFilePath { get; private set; }

        /// <summary>
        /// Full path of the datafile
        /// </summary>
        public static string ActionDataFilePath
        {
            get
            {
                 // The folder sits under the user's roaming application data. It is joined with a
                 // literal backslash, so the path is Windows-style.
                 return (Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
                     @"\Talmerex\Visual Guard\5.0\PBIntegration");
            }
        }

        /// <summary>
        /// Get the datafile name
        /// </summary>
        public static string ActionDataFileName
        {
            get { return "Actionfile.vg"; }
        }

        /// <summary>
        /// Return the datafile full path related to the assembly
        /// </summary>
        public static string ActionDataFileFullPathWithName
        {
            get { return System.IO.Path.Combine(ActionDataFilePath, ActionDataFileName); }
        }

        /// <summary>
        /// Create a datafile for PowerBuilder Action Designer executable to use
        /// </summary>
        /// <param name="IsEditMode">true if the specified action must be written, false to write a new empty action</param>
        /// <param name="action">PB action used in edit mode</param>
        public static void SetPBActionInActionFile(bool IsEditMode, VGPBGrantedAction action)
        {
            // Define the action to call PowerBuilder Action Designer executable
            VGPBGrantedAction objVGPBGrantedAction = null;

            // File.Open with FileMode.Create does not create folders, so the folder must exist
            // before serializing.
            if (!Directory.Exists(ActionDataFilePath))
            {
                Directory.CreateDirectory(ActionDataFilePath);
            }

            // IF the edit mode is false THEN
            if (!IsEditMode)
            {
                // Create a new object
                objVGPBGrantedAction = new VGPBGrantedAction();

                // Initialize its properties
                objVGPBGrantedAction.Action = string.Empty;
                // A new action starts with every field empty except CallingEvent, which defaults
                // to "open".
                objVGPBGrantedAction.ActionCondition = string.Empty;
                objVGPBGrantedAction.ActionParam = string.Empty;
                objVGPBGrantedAction.ActionType = string.Empty;
                objVGPBGrantedAction.CallingEvent = "open";
                objVGPBGrantedAction.CallingObj = string.Empty;
                objVGPBGrantedAction.Target = string.Empty;
                objVGPBGrantedAction.Tag = string.Empty;
            }
            else // ELSE
            {
                // Use the specified PB action in table as PB Action
                objVGPBGrantedAction = action;
            }

            // IF the action file already exists THEN
            if (File.Exists(ActionDataFileFullPathWithName))
                File.Delete(ActionDataFileFullPathWithName);

            // Create the action file
            PBSerializeHelper.Serialize(objVGPBGrantedAction, ActionDataFileFullPathWithName);
        }

        /// <summary>
        /// Read the PB action from the datafile, then delete the datafile
        /// </summary>
        /// <returns>PB Action</returns>
        public static VGPBGrantedAction GetPBActionFromActionFile()
        {
            // The data file is the only channel back from the editor. A missing file returns null,
            // which the caller cannot tell apart from a failed read. The file is deleted after a
            // successful read so a later call cannot pick up a stale action.
            try
            {
                // If the action file does not exist THEN
                if (!File.Exists(ActionDataFileFullPathWithName))
                {
                    // Return nothing
                    return null;
                }

                // Read the action from the file
                VGPBGrantedAction objPBGrantActionObj = (VGPBGrantedAction)PBSerializeHelper.Deserialize(ActionDataFileFullPathWithName);

                // Delete the action file
                File.Delete(ActionDataFileFullPathWithName);

                // Return the action
                return objPBGrantActionObj;

            }
            catch (Exception exception)
            {
                // A read failure is shown to the user and not rethrown. The file is left in place,
                // and the next SetPBActionInActionFile replaces it.
                UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                form.MessageText = exception.Message;
                form.ShowDialog();
            }

            return null;
        }


        /// <summary>
        /// Start PowerBuilder Action Designer executable and wait for this one to quit
        /// </summary>
        private static void StartPBEditorProcessAndWaitToComplete()
        {
            try
            {
                using (Process process = new Process())
                {
                    ProcessStartInfo startInfo = new ProcessStartInfo();
                    startInfo.FileName = FileName;
                    startInfo.WorkingDirectory = WorkingDirectory;

                    //Create command line arguments
                    startInfo.Arguments = string.Format("--fulltargetname:\"{0}\" --fulldataname:\"{1}\"",
                        TargetFilePath, ActionDataFileFullPathWithName);
                    // Redirecting stderr requires UseShellExecute to be false. Stdout is not
                    // redirected.
                    startInfo.RedirectStandardError = true;
                    startInfo.UseShellExecute = false;

                    process.StartInfo = startInfo;
                    
                    // Start the PowerBuilder Action Designer executable
                    process.Start();

                    // We can read the standard error of the process
                    StreamReader reader = process.StandardError;
                    StringBuilder errorMessage = new StringBuilder();
                    // ReadToEnd blocks until the editor closes stderr, which normally happens at
                    // exit. Reading before WaitForExit keeps a full stderr pipe from blocking both
                    // processes.
                    string line = reader.ReadToEnd();

                    if (!string.IsNullOrEmpty(line))
                    {
                        errorMessage.AppendLine("Error : ");
                        errorMessage.Append(line);
                        errorMessage.AppendLine();
                        errorMessage.AppendLine(DateTime.Now.ToString());
                        errorMessage.AppendLine("=======================================");

                        // Errors are appended with a timestamp to a log beside the data file. This
                        // code never truncates it.
                        File.AppendAllText(ActionDataFilePath + @"\PBEditorExeOutput.txt", errorMessage.ToString());
                    }
                    // Wait for it to terminate
                    process.WaitForExit();

                    // Close the "handle" of the process
                    process.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Call the PowerBuilder Action Designer executable and wait for this one to quit, 
        /// then return the PB action
        /// </summary>
        /// <param name="strTargetFileName">pbd path that contains the action</param>
        /// <param name="IsEditMode">true if the PowerBuilder Action Designer must be started in edit mode</param>
        /// <param name="action">PB action used in edit mode</param>
        /// <returns>PB Action</returns>
        public static VGPBGrantedAction CallPBEditorAndGetPBAction(string strTargetFileName, bool IsEditMode, VGPBGrantedAction action)
        {
            // The call blocks the calling thread until the editor exits, so the wait cursor stays
            // on for the whole session.
            using (new WaitCursor())
            {
                try
                {
                    // TargetFilePath is static shared state. It must be set before the process
                    // starts because the command-line arguments read it.
                    TargetFilePath = strTargetFileName;

                    // Define the call to the PB Appl
                    SetPBActionInActionFile(IsEditMode, action);

                    // Then start the pb executable
                    StartPBEditorProcessAndWaitToComplete();

                    // Return PB action from file
                    return GetPBActionFromActionFile();
                }
                catch (Exception exception)
                {
                    // Any failure is shown and turned into a null result, the same value returned
                    // when no action file was produced.
                    UnhandledExceptionForm form = new UnhandledExceptionForm(exception, true);
                    form.MessageText = exception.Message;
                    form.ShowDialog();
                }

                return null;
            }
        }
    }
}
