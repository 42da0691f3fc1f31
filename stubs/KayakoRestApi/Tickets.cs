// Stand-in for the Kayako REST API client: the ticket objects the console sends and reads.
using System.Collections.Generic;

namespace Talmerex.KayakoRestApi.Core.Tickets
{
    public class TicketRequest
    {
        public string Subject { get; set; }
        public string FullName { get; set; }
        public string Email { get; set; }
        public string Contents { get; set; }
        public int DepartmentId { get; set; }
        public int TicketStatusId { get; set; }
        public int TicketPriorityId { get; set; }
        public int TicketTypeId { get; set; }
        public int? UserId { get; set; }
        public int? StaffId { get; set; }
        public bool? AutoUserId { get; set; }
    }

    public class Ticket
    {
        public int Id { get; set; }
        public string FullName { get; set; }
        public string Subject { get; set; }
        public List<TicketPost> Posts { get; } = new List<TicketPost>();
    }

    public class TicketPost
    {
        public int Id { get; set; }
    }

    public class TicketNoteRequest
    {
        public int TicketId { get; set; }
        public int? StaffId { get; set; }
        public string FullName { get; set; }
        public string Content { get; set; }
    }
}

namespace Talmerex.KayakoRestApi.Core.Tickets
{
    public class TicketAttachmentRequest
    {
        public int TicketId { get; set; }
        public int TicketPostId { get; set; }
        public string FileName { get; set; }
        public string Contents { get; set; }
    }
}
