// Stand-in for the Kayako REST API client: tickets, their notes and attachments.
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace Talmerex.KayakoRestApi.Core.Tickets
{
    public class TicketController
    {
        private readonly KayakoConnector connector;

        internal TicketController(KayakoConnector connector)
        {
            this.connector = connector;
        }

        public Ticket CreateTicket(TicketRequest request)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>
            {
                { "subject", request.Subject },
                { "fullname", request.FullName },
                { "email", request.Email },
                { "contents", request.Contents },
                { "departmentid", request.DepartmentId.ToString(CultureInfo.InvariantCulture) },
                { "ticketstatusid", request.TicketStatusId.ToString(CultureInfo.InvariantCulture) },
                { "ticketpriorityid", request.TicketPriorityId.ToString(CultureInfo.InvariantCulture) },
                { "tickettypeid", request.TicketTypeId.ToString(CultureInfo.InvariantCulture) },
                { "userid", request.UserId == null ? null : request.UserId.Value.ToString(CultureInfo.InvariantCulture) },
                { "staffid", request.StaffId == null ? null : request.StaffId.Value.ToString(CultureInfo.InvariantCulture) },
                { "autouserid", request.AutoUserId == null ? null : (request.AutoUserId.Value ? "1" : "0") },
            };
            XmlNode node = connector.Post("/Tickets/Ticket", fields).SelectSingleNode("/tickets/ticket");
            // Only the id, full name, subject and post ids are read back here, while the client
            // library fills in the whole ticket.
            Ticket ticket = new Ticket
            {
                Id = int.Parse(node.Attributes["id"].Value, CultureInfo.InvariantCulture),
                FullName = KayakoConnector.ReadString(node, "fullname"),
                Subject = KayakoConnector.ReadString(node, "subject"),
            };
            foreach (XmlNode post in node.SelectNodes("posts/post"))
            {
                ticket.Posts.Add(new TicketPost { Id = KayakoConnector.ReadInt(post, "id") });
            }
            return ticket;
        }

        public void AddTicketNote(TicketNoteRequest request)
        {
            connector.Post("/Tickets/TicketNote", new Dictionary<string, string>
            {
                { "ticketid", request.TicketId.ToString(CultureInfo.InvariantCulture) },
                { "contents", request.Content },
                { "staffid", request.StaffId == null ? null : request.StaffId.Value.ToString(CultureInfo.InvariantCulture) },
                { "fullname", request.FullName },
            });
        }

        public void AddTicketAttachment(TicketAttachmentRequest request)
        {
            connector.Post("/Tickets/TicketAttachment", new Dictionary<string, string>
            {
                { "ticketid", request.TicketId.ToString(CultureInfo.InvariantCulture) },
                { "ticketpostid", request.TicketPostId.ToString(CultureInfo.InvariantCulture) },
                { "filename", request.FileName },
                { "contents", request.Contents },
            });
        }
    }
}
