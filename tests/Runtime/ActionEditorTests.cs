/*
 * Checks how security actions connect to the action designer and to storage. Each action kind
 * names its editor through VGActionEditorAttribute, and a stored set-properties action reads back
 * as the right kind after editing. The .NET Core application processor lists each kind once. A
 * granted action checks its property paths against the target type and hands its stored arguments
 * to an editor. The application enums give every value a distinct description.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using Newtonsoft.Json;
using Talmerex.VisualGuard.Security;
using Talmerex.VisualGuard.Security.Action;
using Talmerex.VisualGuard.Security.App;
using Talmerex.VisualGuard.Security.AssemblySystem.ApplicationProcessor.NetCore;
using Talmerex.VisualGuard.Security.Common;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Script;
using Talmerex.VisualGuard.Security.Scripting;
using Xunit;

namespace Program.Tests.Runtime
{
    public class ActionEditorTests
    {
        /// <summary>
        /// Loads the editor type named by the attribute, throwing if it cannot be found; a type
        /// without the attribute gives a NullReferenceException.
        /// </summary>
        private static Type EditorOf(Type actionType) => Type.GetType(actionType.GetCustomAttribute<VGActionEditorAttribute>().TypeName, true);

        [Fact]
        public void EachActionKindNamesItsEditorOfTheActionDesigner()
        {
            Assert.Equal(typeof(Talmerex.VisualGuard.Security.Action.Design.VGExecuteScriptActionEditor), EditorOf(typeof(VGExecuteScriptAction)));
            Assert.Equal(typeof(Talmerex.VisualGuard.Security.Action.Design.VGSetPropertiesActionEditor), EditorOf(typeof(VGSetPropertiesAction)));
        }

        [Fact]
        public void StoredSetPropertiesActionOpensInTheSetPropertiesEditorAndItsEditedCopyReadsBack()
        {
            // As the repository stores a set-properties action: no "$type".
            VGPermission stored = JsonConvert.DeserializeObject<VGPermission>("{\"Actions\":[{\"TargetType\":\"Screen\",\"Properties\":{\"menu.Visible\":\"false\"}}]}");
            // With no $type, the action is read as a kind whose editor is the set-properties
            // editor.
            Assert.Equal(typeof(Talmerex.VisualGuard.Security.Action.Design.VGSetPropertiesActionEditor), EditorOf(stored.Actions[0].GetType()));

            // The editor gives back a VGSetPropertiesAction; saved, it is read again as that kind with its values.
            VGSetPropertiesAction edited = new VGSetPropertiesAction { TargetType = "Screen" };
            edited.Properties["menu.Visible"] = "true";
            stored.Actions[0] = edited;
            // A JSON round trip must keep the replacement's concrete type and its changed value.
            VGPermission read = JsonConvert.DeserializeObject<VGPermission>(JsonConvert.SerializeObject(stored));
            Assert.IsType<VGSetPropertiesAction>(read.Actions[0]);
            Assert.Equal("true", read.Actions[0].Properties["menu.Visible"]);
        }

        [Fact]
        public void ActionListOffersEachKindOnce()
        {
            VGNetCoreApplicationProcessor processor = new VGNetCoreApplicationProcessor();
            processor.Load(typeof(ActionEditorTests).Assembly.Location, typeof(VGSecurityAction).Assembly.GetName(), null);

            var list = processor.GetSecurityActionList();

            // Assert.Single with a value requires exactly one entry labelled Set properties, so
            // the kind is never offered twice.
            Assert.Single(list.Values, "Set properties");
            Assert.Contains(typeof(VGSetPropertiesAction).AssemblyQualifiedName, list.Keys);
        }

        /// <summary>
        /// Target type for the checks below: Menu is a List&lt;string&gt;, so Menu.Capacity is a
        /// real member path and Menu.Missing is not.
        /// </summary>
        public class Screen
        {
            public System.Collections.Generic.List<string> Menu { get; } = new System.Collections.Generic.List<string>();
        }

        [Fact]
        public void CheckReportsAMemberTheTargetLacks()
        {
            VGSecurityAction action = new VGSecurityAction { TargetType = typeof(Screen).FullName };
            action.Properties["Menu.Capacity"] = "4";
            var granted = new Talmerex.VisualGuard.Security.Permission.VGGrantedAction(action);
            // Null means a path that resolves reports no error.
            Assert.Null(granted.CheckArguments(null));

            action.Properties["Menu.Missing"] = "4";
            // Adding a path that does not resolve makes CheckArguments return a message naming the
            // missing member in quotes.
            Assert.Contains("'Missing'", granted.CheckArguments(null));
        }

        [Fact]
        public void StoredActionOpensInItsEditorWithWhatItKeeps()
        {
            VGSecurityAction stored = new VGSecurityAction { TargetType = typeof(Screen).FullName };
            stored.Properties["Menu.Capacity"] = "4";
            var granted = new Talmerex.VisualGuard.Security.Permission.VGGrantedAction(stored);
            // Paths are grouped by their first segment. Menu.Capacity gives one group named Menu
            // whose single value equals the int 4, converted from the stored text "4".
            var values = (VGPropertyValueCollection[])granted.Args["PropertyValues"];
            Assert.True(granted.IsComplete);
            Assert.Equal("Menu", values.Single().FieldName);
            Assert.Equal(4, values.Single().Values.Single().Value);

            VGExecuteScriptAction script = new VGExecuteScriptAction { TargetType = typeof(Screen).FullName };
            VGScript source = new VGScript("class Script1 {}", VGLanguages.CSharp);
            // The script action takes its SourceCode and TypeName arguments. Wrapped again, it
            // must hand back the same script object and type name.
            script.ReadArguments(new System.Collections.Hashtable { { "SourceCode", source }, { "TypeName", "Script1" } });
            granted = new Talmerex.VisualGuard.Security.Permission.VGGrantedAction(script);
            Assert.True(granted.IsComplete);
            Assert.Same(source, granted.Args["SourceCode"]);
            Assert.Equal("Script1", granted.Args["TypeName"]);
        }

        [Theory]
        [InlineData(typeof(VGLanguages))]
        [InlineData(typeof(VGApplicationType))]
        [InlineData(typeof(VGApplicationFrameworkType))]
        public void EachValueOfTheApplicationEnumsReadsAsWords(Type enumType)
        {
            // Keeps each public field that has a DescriptionAttribute, with its value and its
            // text.
            var described = enumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Where(f => f.GetCustomAttribute<DescriptionAttribute>() != null)
                .Select(f => new { Value = f.GetValue(null), f.GetCustomAttribute<DescriptionAttribute>().Description }).ToList();

            // The sorted values of the described fields must equal the distinct enum values, so
            // each value needs exactly one described field.
            Assert.Equal(Enum.GetValues(enumType).Cast<object>().Distinct().OrderBy(v => v), described.Select(d => d.Value).OrderBy(v => v));
            // No two descriptions may repeat.
            Assert.Equal(described.Count, described.Select(d => d.Description).Distinct().Count());
        }
    }
}
