/*
 * Edits an action by passing it through an external reader program. OpenEditor writes the action
 * as one tab-separated line to a temporary .txt file, starts the reader from the application's
 * folder with the target and file paths, and waits for it to exit. It then reads the first line of
 * that same file back. The first field is a status code; on 0 the remaining fields are copied into
 * the same action object, and its DisplayName and Description are rebuilt from them. Any failure
 * returns null, often after a message box.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Security.Tools.PBEditorCaller
{
    public class VGAPIPBEditor
    {
        /// <summary>
        /// Action to display
        /// </summary>
        VGPBGrantedAction _action = null;

        /// <summary>
        /// pbt to examine
        /// </summary>
        string _pbtPath = String.Empty;

        public VGAPIPBEditor(string pbtPath, Talmerex.VisualGuard.Security.Permission.VGPBGrantedAction action)
        {
            _pbtPath = pbtPath;
            _action = action;
        }

        public VGPBGrantedAction OpenEditor()
        {
            if (_action == null)
            {
                MessageBox.Show("The action is null");
                return null;
            }

            // Only the .txt path is used for the exchange with the reader.
            string tempFile2receve = System.IO.Path.GetTempFileName();
            tempFile2receve = System.IO.Path.ChangeExtension(tempFile2receve, "txt");

            // Field order: status "0", CallingObj, CallingEvent, Target, ActionType, then two
            // slots. An event puts Action in the first slot and leaves the second empty; other
            // types leave the first empty and put Action in the second. ActionParam,
            // ActionCondition and Tag follow.
            string strInstruction = "0" + "\t" +
             _action.CallingObj + "\t" +
             _action.CallingEvent + "\t" +
             _action.Target + "\t" +
             _action.ActionType + "\t" +
             ((_action.ActionType == "event") ? _action.Action + "\t" + "\t" : "\t" + _action.Action + "\t") +
             _action.ActionParam + "\t" +
             _action.ActionCondition + "\t" +
             _action.Tag;

            // Encoding.Unicode writes UTF-16 with a byte-order mark.
            File.WriteAllText(tempFile2receve, strInstruction, Encoding.Unicode);

            // test pbtFilename exists
            if (!File.Exists(_pbtPath))
            {
                // Returns null without showing any message.
                return null;
            }

            // test The action data exists
            if (!File.Exists(tempFile2receve))
            {
                MessageBox.Show("The temporary file does not exists");
                return null;
            }

            // PBReader is in same location
            string readerExe = "Talmerex.VisualGuard.Security.Tools.PBReader.exe";
            // Application.StartupPath is the folder of this program's executable, so the reader
            // must sit beside it.
            string workingDirectory = Application.StartupPath;
            string fileName = Path.Combine(workingDirectory, readerExe);

            if (!File.Exists(fileName))
            {
                MessageBox.Show(string.Format("The Pb Editor does not exists (file:{0})",fileName));
                return null;
            }
            else
            {
                ProcessStartInfo appConf = new ProcessStartInfo();
                appConf.WorkingDirectory = workingDirectory;
                appConf.FileName = readerExe;
                // Double quotes are removed from both paths so each can be wrapped in quotes and
                // passed as one name=value argument.
                appConf.Arguments = "fulltargetname=\"" + _pbtPath.Replace("\"", string.Empty) + "\" fullactionInfo=\"" + tempFile2receve.Replace("\"", string.Empty) + "\"";
                appConf.CreateNoWindow = true;

                Process process = Process.Start(appConf);
                process.EnableRaisingEvents = false;
                // Blocks until the reader exits; the reader's answer is then read from the same
                // file that carried the request.
                process.WaitForExit();

                if (!File.Exists(tempFile2receve))
                {
                    MessageBox.Show("The temporary file to receive the action does not exists");
                    return null;
                }

                // parser the informations
                List<string> action;
                using (StreamReader reader = new StreamReader(tempFile2receve))
                {
                    string strRead = reader.ReadLine();
                    // Only the first line is read; its tab-separated fields are the status code
                    // followed by the action fields.
                    action = strRead.Split('\t').ToList<string>();
                }

                if (!(action.Count > 0))
                {
                    return null;
                }


                // A status of -10 returns null with no message; any other nonzero code is shown
                // before returning null.
                long result = Int64.Parse(action[0]);
                if (result == -10) return null;

                if (result != 0)
                {
                    MessageBox.Show(string.Format("The editor return code error: {0}", result.ToString()));
                    return null;
                }
                // After the status is dropped, the field count must equal
                // VGPBActionInfo.ItemCount, so every enum index used below is in range.
                action.RemoveAt(0);
                string[] strAction = action.ToArray();

                if (strAction.Length != (int)VGPBActionInfo.ItemCount)
                {
                    MessageBox.Show(string.Format("The action array does not correspond of specification (file:{0})", tempFile2receve));
                    return null;
                }

                // The exchange file is deleted only after its contents pass these checks.
                File.Delete(tempFile2receve);

                _action.CallingObj = strAction[(int)VGPBActionInfo.CallingObj];
                _action.CallingEvent = strAction[(int)VGPBActionInfo.CallingEvent];
                _action.Target = strAction[(int)VGPBActionInfo.Target];
                _action.ActionType = strAction[(int)VGPBActionInfo.ActionType];
                
                // For events, both EventToExecute and Action take the EventToExecute field.
                if (_action.ActionType == "event")
                {
                    _action.EventToExecute = strAction[(int)VGPBActionInfo.EventToExecute];
                    _action.Action = strAction[(int)VGPBActionInfo.EventToExecute];
                }
                else
                {
                    _action.Action = strAction[(int)VGPBActionInfo.Action];
                }

                _action.ActionParam = strAction[(int)VGPBActionInfo.ActionParam];
                _action.ActionCondition = strAction[(int)VGPBActionInfo.ActionCondition];
                // Tag is the last field copied. DisplayName is then built as
                // CallingObj.Action(Target), with Target cut to its first 20 characters; for
                // example, w_main, ue_save and dw_1 give "w_main.ue_save(dw_1)".
                _action.Tag = strAction[(int)VGPBActionInfo.ActionTag];
                // generate displayname and description
                _action.DisplayName = _action.CallingObj 
                                    + "." 
                                    + _action.Action 
                                    + "(" 
                                    + (_action.Target.Length > 20 ? _action.Target.Substring(0,20) : _action.Target) 
                                    + ")";

                // Description names the targets, falling back to CallingObj when Target is empty.
                // It then adds "Event = " or "Action = " according to the type, followed by
                // parameter and condition lines only when they are non-empty.
                _action.Description = "Target object(s) = " + (_action.Target.Length == 0 ? _action.CallingObj : _action.Target) + System.Environment.NewLine;

                _action.Description += (_action.ActionType == "event" ? "Event = " : "Action = ") + _action.Action;

                _action.Description += (_action.ActionParam.Length > 0 ? System.Environment.NewLine + "Parameters = " + _action.ActionParam : "");
                if (!String.IsNullOrEmpty(_action.ActionCondition))
                {
                    _action.Description += System.Environment.NewLine;
                    _action.Description += "Condition:" + _action.ActionCondition;
                }

                // Returns the instance passed to the constructor, now updated.
                return _action;
            }
        }
    }
}
