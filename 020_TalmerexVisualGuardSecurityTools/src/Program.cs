/*
 * Runs the action editor as a desktop program. It parses the command line, and with no arguments
 * it asks for a .pbt target file and writes a blank action to a temporary data file. It then
 * requires fulltargetname and fulldataname, loads the serialized action from the data file and
 * hands both to VGAPIPBEditor. It either writes the edited action back to the same file or deletes
 * that file when the editor returns null. Failures end the process with their own codes: -6 dialog
 * cancelled, -1 no target name, -5 target file missing, -2 no data file name; success exits with
 * 0.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Talmerex.VisualGuard.Security.Permission;

namespace Talmerex.VisualGuard.Security.Tools.PBEditorCaller
{
    static class Program
    {
        /// <summary>
        /// Point d'entrée principal de l'application.
        /// </summary>
        [STAThread]
        static void Main( string[] Args )
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string pbtFileName; 
            string dataFilaName;
            VGPBGrantedAction actInfo = null;

            Arguments argument = new Arguments(Args);

            // When any argument is given, both names must come from the command line; with none,
            // this branch fills them in itself.
            if(argument.Count == 0)
            {
                // informations get from the user interface
                using(OpenFileDialog openFileDialog1 = new OpenFileDialog())
                {
                    openFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop);
                    openFileDialog1.Filter = "Powerbuilder Target (*.pbt)|*.pbt";
                    openFileDialog1.Multiselect = false;

                    if(openFileDialog1.ShowDialog() == DialogResult.OK)
                    {
                        argument["fulltargetname"] = openFileDialog1.FileName;
                    }
                    else
                        Environment.Exit(-6);
                }

                // generate a data file with empty info
                string tmpFilename = System.IO.Path.GetTempFileName();
                // Every string field is set to empty so the editor starts from a blank action.
                VGPBGrantedAction info = new VGPBGrantedAction();

                info.Action = String.Empty;
                info.ActionCondition = String.Empty;
                info.ActionParam = String.Empty;
                info.ActionType = String.Empty;
                info.CallingEvent = String.Empty;
                info.CallingObj = String.Empty;
                info.Description = String.Empty;
                info.DisplayName = String.Empty;
                info.EventToExecute = String.Empty;
                info.Tag = String.Empty;
                info.Target = String.Empty;
                
                SerializeHelper.Serialize(info, tmpFilename);

                // The blank action file then serves as the data file, just as if it had been
                // passed on the command line.
                argument["fulldataname"] = tmpFilename;
            }

            // The indexer returns null for a name that was never given.
            if( (pbtFileName = argument["fulltargetname"]) == null)
            {
                MessageBox.Show("targetFileName not defined !");
                Environment.Exit(-1);
                return;
            }
            else
            {
                if(!File.Exists(pbtFileName))
                {
                    MessageBox.Show("targetFileName does not exists !");
                    Environment.Exit(-5);
                }

                if(argument["fulldataname"] != null)
                {
                    dataFilaName = argument["fulldataname"];
                    object deser = SerializeHelper.Deserialize(dataFilaName);
                    // The cast throws if the file holds an object of another type.
                    actInfo = (VGPBGrantedAction)deser;
                }
                else
                {
                    MessageBox.Show("fulldataname not defined !");
                    Environment.Exit(-2);
                    return;
                }

                // Open PB Action Editor

                VGAPIPBEditor editor = new VGAPIPBEditor(pbtFileName, actInfo);
                // The editor returns either the same action object with its fields updated or
                // null.
                actInfo = editor.OpenEditor();

                // A null result means no edited action came back, so the data file exists
                // afterwards only when an action was written to it.
                if (actInfo == null)
                {
                    if (File.Exists(dataFilaName))
                    {
                        File.Delete(dataFilaName);
                    }
                }
                else
                {
                    SerializeHelper.Serialize(actInfo, dataFilaName);
                }

                Environment.Exit(0);
            }

        }

        /// <summary>
        /// Deletes the data file, if present, before exiting with the given code.
        /// </summary>
        static private void ExitWithError(string dataFilaName, int Err)
        {
            if (File.Exists(dataFilaName))
            {
                File.Delete(dataFilaName);
            }
            Environment.Exit(Err);
        }
    }
}
