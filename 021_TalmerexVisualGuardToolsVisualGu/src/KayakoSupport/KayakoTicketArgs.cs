/*
 * Carries the fields of one help desk ticket request, from subject and content to department,
 * status, priority, type and attached files, together with its own cancellation source. The
 * constructor creates that source and exposes its token, and Cancel signals the token to any work
 * that observes it.
 */
using System;
using System.Collections.Generic;

namespace Talmerex.VisualGuard.Tools.VisualGuardConsole.KayakoSupport
{
    public class KayakoTicketArgs
    {
        public KayakoTicketArgs()
        {
            CancelSource = new System.Threading.CancellationTokenSource();
            KayakoTicketCancellationToken = CancelSource.Token;
        }
        public String Subject { get; set; }
        public String FullName { get; set; }
        public String Email { get; set; }
        public String Content { get; set; }
        public String ProjectName { get; set; }
        public String Note { get; set; }
        public String Version { get; set; }
        public int UserId { get; set; }
        public int DeptId { get; set; }
        public int TktStatusId { get; set; }
        public int TktPriorityId { get; set; }
        public int TktTypeId { get; set; }
        /// <summary>
        /// Nullable, so an unset value stays distinct from zero.
        /// </summary>
        public Nullable<int> StaffId { get; set; }
        public Nullable<Boolean> AutoUserId { get; set; }
        public String LogFileAttachment { get; set; }
        public List<AttachmentFileItem> Attachedfiles { get; set; }

        private System.Threading.CancellationTokenSource CancelSource { get; set; }
        public System.Threading.CancellationToken KayakoTicketCancellationToken { get; private set; }

        /// <summary>
        /// Signals the token handed out by this instance only; other instances have their own
        /// sources.
        /// </summary>
        public void Cancel()
        {
            CancelSource.Cancel();
        }
    }
}
