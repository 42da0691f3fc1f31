/*
 * Checks that an identity-module action is carried out by the module that offers it. The test
 * module, loaded from the test assembly's own file, records the action it ran and its own name in
 * an AppDomain data slot. The test reads that slot back after the runtime's identity-module
 * collection executes "Resynchronize". An action that no module offers is expected to throw
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using Talmerex.VisualGuard.Security.IdentityModule;
using Talmerex.VisualGuard.Security.Membership;
using Talmerex.VisualGuard.Security.Module;
using Xunit;

namespace Program.Tests.Runtime
{
    /// <summary>The only identity module of the test assembly: it offers "Resynchronize" on itself.</summary>
    public class DirectoryTestModule : VGIdentityModule
    {
        public override bool ValidateUser(string userName, string password) => false;

        public override List<VGModuleAction> GetActions(VGMembershipUser user) => new List<VGModuleAction> { new VGModuleAction("Resynchronize") };

        public override void ExecuteAction(VGModuleAction action, VGMembershipUser user)
        {
            // The result goes into process-wide AppDomain data, so the test can observe the call
            // without holding the module instance.
            AppDomain.CurrentDomain.SetData("DirectoryTestModule.Executed", action.OperationName + " by " + Name);
        }
    }

    [Collection("VGSecurityManager")]
    public class ModuleActionTests
    {
        [Fact]
        public void ModuleOperationIsCarriedOutByTheModuleThatOffersIt()
        {
            using (RuntimeFixture f = new RuntimeFixture())
            {
                f.Runtime.Modules.AddNewModule(typeof(DirectoryTestModule).Assembly.Location, false);

                f.Runtime.IdentityModules.ExecuteAction(new VGModuleAction("Resynchronize"), null);

                Assert.Equal("Resynchronize by DirectoryTestModule", AppDomain.CurrentDomain.GetData("DirectoryTestModule.Executed"));
                Assert.Throws<InvalidOperationException>(() => f.Runtime.IdentityModules.ExecuteAction(new VGModuleAction("Purge"), null));
            }
        }
    }
}
