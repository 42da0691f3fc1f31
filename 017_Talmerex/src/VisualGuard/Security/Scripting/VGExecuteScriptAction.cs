using System;
using System.CodeDom.Compiler;
using System.Collections;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security.Action;

namespace Talmerex.VisualGuard.Security.Scripting
{
    /// <summary>
    /// An action that runs a script (a VGDynamicScript class) on the target. Its arguments:
    /// "SourceCode" (the VGScript) and "TypeName" (the short name of the script's class, which lives
    /// in the dynamic scripts' namespace).
    /// </summary>
    [Serializable]
    [VGActionDisplayName("Execute script")]
    [VGActionEditor("Talmerex.VisualGuard.Security.Action.Design.VGExecuteScriptActionEditor, Talmerex.VisualGuard.Security.Action.Design")]
    public class VGExecuteScriptAction : VGSecurityAction
    {
        private const string DynamicScriptNameSpace = "Talmerex.VisualGuard.Security.DynamicScripts";

        /// <summary>The namespace the script classes are written in.</summary>
        public static string GetDynamicScriptNameSpace() => DynamicScriptNameSpace;

        /// <summary>A new name for a script class.</summary>
        public static string GenerateTypeName() => "Script" + Guid.NewGuid().ToString("N");

        public string GetTypeNameFromArgs(Hashtable args) => args == null ? null : args["TypeName"] as string;

        /// <summary>The script class's full name, null when the arguments name none.</summary>
        public string GetFullTypeNameFromArgs(Hashtable args)
        {
            string typeName = GetTypeNameFromArgs(args);
            return string.IsNullOrEmpty(typeName) ? null : DynamicScriptNameSpace + "." + typeName;
        }

        public VGScript GetScriptFromArgs(Hashtable args) => args == null ? null : args["SourceCode"] as VGScript;

        /// <summary>The action's script, once the granted action gave its arguments.</summary>
        [JsonProperty]
        public VGScript Script { get; private set; }

        [JsonProperty]
        public string TypeName { get; private set; }

        /// <summary>Compiles the script (VGScripting.CompileScript) and runs its class's Execute on the target.</summary>
        public override void Execute(object target, EventArgs eventArgs, Membership.VGPermission permission)
        {
            CompilerResults results = VGScripting.CompileScript(Script);
            foreach (CompilerError error in results.Errors)
            {
                if (!error.IsWarning)
                {
                    throw new InvalidOperationException("the script does not compile: " + error.ErrorText);
                }
            }
            ((VGDynamicScript)Activator.CreateInstance(results.CompiledAssembly.GetType(DynamicScriptNameSpace + "." + TypeName, true))).Execute(target, eventArgs, permission);
        }

        public override Hashtable WriteArguments(Type targetType) => new Hashtable { { "SourceCode", Script }, { "TypeName", TypeName } };

        public override void ReadArguments(Hashtable args)
        {
            Script = GetScriptFromArgs(args);
            TypeName = GetTypeNameFromArgs(args);
        }
    }
}
