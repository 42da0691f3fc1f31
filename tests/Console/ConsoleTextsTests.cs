using System.Linq;
using System.Reflection;
using Talmerex.VisualGuard.Tools.VisualGuardConsole;
using Xunit;

namespace Program.Tests.Console
{
    /// <summary>
    /// A console message formatted from its arguments shows each of them: the text behind each of
    /// the console's message methods has a place for every argument its callers pass, and none
    /// beyond them (which would end the message in a format error).
    /// </summary>
    public class ConsoleTextsTests
    {
        [Fact]
        public void EachFormattedMessageShowsEveryArgument()
        {
            var methods = typeof(EditConfigurationForm).Assembly.GetType("Talmerex.VisualGuard.Tools.VisualGuardConsole.SR", true)
                .GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                .Where(m => !m.IsSpecialName && m.ReturnType == typeof(string) && m.GetParameters().Length > 0);
            foreach (MethodInfo method in methods)
            {
                object[] arguments = method.GetParameters().Select(p => (object)("<" + p.Name + ">")).ToArray();
                string text = (string)method.Invoke(null, arguments);
                Assert.All(arguments, argument => Assert.True(text.Contains((string)argument), method.Name + ": " + text));
            }
        }
    }
}
