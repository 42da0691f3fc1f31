using Talmerex.VisualGuard.Security.IdentityModule.VGModule.WorkflowIdentity;
using Talmerex.VisualGuard.Security.Membership;

namespace Talmerex.VisualGuard.Security.IdentityModule
{
    /// <summary>The account the repository's workflows act as (VGSecurityRuntime.WorkFlow).</summary>
    public class VGWorkflowManager
    {
        private readonly VGSecurityRuntime runtime;

        internal VGWorkflowManager(VGSecurityRuntime runtime)
        {
            this.runtime = runtime;
        }

        /// <summary>The account the workflows act as, or null when none is set.</summary>
        public VGWorkflowIdentity GetWorkFlowImpersonatedUserIdentity() => runtime.Storage.Header.WorkflowImpersonatedUser;

        public void SetWorkFlowImpersonatedUserIdentity(VGMembershipUser user)
        {
            runtime.Storage.Header.WorkflowImpersonatedUser = user == null ? null : new VGWorkflowIdentity { UserId = user.Id, Username = user.UserName, Name = ((user.FirstName ?? string.Empty) + " " + (user.LastName ?? string.Empty)).Trim() };
            runtime.Storage.Save();
        }
    }
}
