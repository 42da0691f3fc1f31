using System;

namespace Talmerex.VisualGuard.Security.Membership
{
    /// <summary>What a new account copied from another one receives of it besides its data.</summary>
    public class VGDuplicateUserEventArgs : EventArgs
    {
        /// <summary>The copy becomes a member of the groups of the original account.</summary>
        public bool IsAssignIdenticalGroupsToUser { get; set; }

        /// <summary>The copy receives the roles the original account holds directly.</summary>
        public bool IsGrantIdenticalRolesToUser { get; set; }
    }
}
