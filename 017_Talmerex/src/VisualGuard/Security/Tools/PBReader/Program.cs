using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Permission;
using Talmerex.VisualGuard.Security.Tools.PBSecurityEditor;

namespace Talmerex.VisualGuard.Security.Tools.PBReader
{
    /// <summary>
    /// The PowerBuilder reader: opens the PowerBuilder security editor on a target for an action
    /// given in a file, and writes the edited action back to that file.
    /// <para>Arguments: fulltargetname="target (.pbt or .pbproj)" fullactionInfo="action file".
    /// The action file holds one tab-separated line: a result code, then the action's fields in
    /// the order of VGPBActionInfo. The reader writes the line back with the code 0 and the edited
    /// fields when the editor is validated, with the code -10 alone when it is cancelled.</para>
    /// </summary>
    internal static class Program
    {
        internal const int Cancelled = -10;
        internal const int NoTarget = -1;
        internal const int NoActionFile = -2;
        internal const int TargetNotFound = -3;
        internal const int InvalidActionFile = -4;
        internal const int EditorFailed = -5;

        [STAThread]
        private static int Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            Dictionary<string, string> arguments = ReadArguments(args);
            string target;
            string actionFile;
            if (!arguments.TryGetValue("fulltargetname", out target) || string.IsNullOrEmpty(target))
            {
                return NoTarget;
            }
            if (!arguments.TryGetValue("fullactionInfo", out actionFile) || string.IsNullOrEmpty(actionFile))
            {
                return NoActionFile;
            }
            if (!File.Exists(target))
            {
                return Answer(actionFile, TargetNotFound, null);
            }

            VGPBGrantedAction action = ReadAction(actionFile);
            if (action == null)
            {
                return Answer(actionFile, InvalidActionFile, null);
            }

            try
            {
                using (VGPBSecurityForm form = new VGPBSecurityForm(target, action))
                {
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        return Answer(actionFile, 0, form.GetEditorInfo());
                    }
                }
                return Answer(actionFile, Cancelled, null);
            }
            catch (Exception ex)
            {
                VGTrace.TraceException(ex);
                return Answer(actionFile, EditorFailed, null);
            }
        }

        /// <summary>
        /// Arguments of the form name=value or name="value"; names ignore case.
        /// </summary>
        private static Dictionary<string, string> ReadArguments(string[] args)
        {
            Dictionary<string, string> arguments = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string arg in args)
            {
                int separator = arg.IndexOf('=');
                if (separator <= 0)
                {
                    continue;
                }
                string name = arg.Substring(0, separator).Trim().TrimStart('-', '/');
                string value = arg.Substring(separator + 1).Trim().Trim('"');
                arguments[name] = value;
            }
            return arguments;
        }

        /// <summary>
        /// The action of the file's first line, or null when the file cannot be read or its line
        /// does not hold the result code and every field.
        /// </summary>
        private static VGPBGrantedAction ReadAction(string actionFile)
        {
            string line;
            try
            {
                using (StreamReader reader = new StreamReader(actionFile, Encoding.Unicode, true))
                {
                    line = reader.ReadLine();
                }
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            if (line == null)
            {
                return null;
            }
            string[] fields = line.Split('\t');
            if (fields.Length != (int)VGPBActionInfo.ItemCount + 1)
            {
                return null;
            }
            Func<VGPBActionInfo, string> field = info => fields[(int)info + 1];
            VGPBGrantedAction action = new VGPBGrantedAction
            {
                CallingObj = field(VGPBActionInfo.CallingObj),
                CallingEvent = field(VGPBActionInfo.CallingEvent),
                Target = field(VGPBActionInfo.Target),
                ActionType = field(VGPBActionInfo.ActionType),
                Action = field(VGPBActionInfo.Action),
                EventToExecute = field(VGPBActionInfo.EventToExecute),
                ActionParam = field(VGPBActionInfo.ActionParam),
                ActionCondition = field(VGPBActionInfo.ActionCondition),
                Tag = field(VGPBActionInfo.ActionTag)
            };
            // An event action is given with its event in the event field and no action name.
            if (string.Equals(action.ActionType, "event", StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(action.EventToExecute))
            {
                action.EventToExecute = action.Action;
            }
            return action;
        }

        /// <summary>
        /// Writes the result code, then the action's fields when there is an action, to the action
        /// file, and returns the code.
        /// </summary>
        private static int Answer(string actionFile, int code, VGPBGrantedAction action)
        {
            StringBuilder line = new StringBuilder(code.ToString());
            if (action != null)
            {
                string[] fields = new string[(int)VGPBActionInfo.ItemCount];
                fields[(int)VGPBActionInfo.CallingObj] = action.CallingObj;
                fields[(int)VGPBActionInfo.CallingEvent] = action.CallingEvent;
                fields[(int)VGPBActionInfo.Target] = action.Target;
                fields[(int)VGPBActionInfo.ActionType] = action.ActionType;
                fields[(int)VGPBActionInfo.EventToExecute] = action.EventToExecute;
                fields[(int)VGPBActionInfo.Action] = action.Action;
                fields[(int)VGPBActionInfo.ActionParam] = action.ActionParam;
                fields[(int)VGPBActionInfo.ActionCondition] = action.ActionCondition;
                fields[(int)VGPBActionInfo.ActionTag] = action.Tag;
                foreach (string value in fields)
                {
                    line.Append('\t').Append(Clean(value));
                }
            }
            try
            {
                File.WriteAllText(actionFile, line.ToString(), Encoding.Unicode);
            }
            catch (IOException ex)
            {
                VGTrace.TraceException(ex);
            }
            return code;
        }

        /// <summary>A field on the line: no tabs or line breaks inside it.</summary>
        private static string Clean(string value)
        {
            return (value ?? string.Empty).Replace('\t', ' ').Replace("\r\n", " ").Replace('\r', ' ').Replace('\n', ' ');
        }
    }
}
