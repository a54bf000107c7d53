// Stand-in for the service desk's SOAP web service (Service.asmx), which cannot be had here:
// the two operations that the add-in calls, doing their work in memory, each call printed.
// Usage: ServiceDesk.exe [url]   (default http://localhost:34496/Service.asmx)
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.ServiceModel;
using System.Threading;

namespace ServiceDeskStandIn
{
    [ServiceContract(Namespace = "http://tempuri.org/")]
    [XmlSerializerFormat]
    public interface IServiceSoap
    {
        [OperationContract(Action = "http://tempuri.org/CreateEmailAndTicket")]
        void CreateEmailAndTicket(int nOrgUnitID, int nUserID, string sTo, string sCc, string sSubject, string sBody,
                                  string sFromAddress, string sFromName, int nTicketID);

        [OperationContract(Action = "http://tempuri.org/GetTickets")]
        DataTable GetTickets(int nOrgUnitID);
    }

    public class Email
    {
        public int UserId;
        public string To, Cc, Subject, Body, FromAddress, FromName;
    }

    public class Ticket
    {
        public int Id, OrgUnitId;
        public DateTime Created;
        public List<Email> Emails = new List<Email>();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single)]
    public class Service : IServiceSoap
    {
        public List<Ticket> Tickets { get; } = new List<Ticket>();

        /// <summary>nTicketID 0 opens a new ticket in the org unit from the mail; otherwise the mail is added to that ticket.</summary>
        public void CreateEmailAndTicket(int nOrgUnitID, int nUserID, string sTo, string sCc, string sSubject, string sBody,
                                         string sFromAddress, string sFromName, int nTicketID)
        {
            Console.WriteLine("CreateEmailAndTicket(nOrgUnitID={0}, nUserID={1}, sTo={2}, sCc={3}, sSubject={4}, sBody={5}, " +
                              "sFromAddress={6}, sFromName={7}, nTicketID={8})",
                              nOrgUnitID, nUserID, sTo, sCc, sSubject, sBody, sFromAddress, sFromName, nTicketID);
            var email = new Email { UserId = nUserID, To = sTo, Cc = sCc, Subject = sSubject, Body = sBody, FromAddress = sFromAddress, FromName = sFromName };
            lock (Tickets)
            {
                Ticket ticket = Tickets.FirstOrDefault(t => t.Id == nTicketID);
                if (nTicketID == 0)
                {
                    // Whole seconds, as the ticket list shows and filters them.
                    DateTime now = DateTime.Now;
                    ticket = new Ticket { Id = Tickets.Count + 1, OrgUnitId = nOrgUnitID, Created = now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond)) };
                    Tickets.Add(ticket);
                }
                else if (ticket == null)
                {
                    throw new FaultException("Ticket " + nTicketID + " does not exist.");
                }
                ticket.Emails.Add(email);
                Console.WriteLine("Ticket {0} (org unit {1}) now has {2} e-mail(s).", ticket.Id, ticket.OrgUnitId, ticket.Emails.Count);
            }
        }

        /// <summary>The org unit's tickets, one row each.</summary>
        public DataTable GetTickets(int nOrgUnitID)
        {
            var table = new DataTable("Tickets");
            table.Columns.Add("TICKET_ID", typeof(int));
            table.Columns.Add("SUBJECT", typeof(string));
            table.Columns.Add("SENDER", typeof(string));
            table.Columns.Add("CREATED", typeof(DateTime));
            table.Columns.Add("EMAILS", typeof(int));
            lock (Tickets)
            {
                foreach (Ticket t in Tickets.Where(t => t.OrgUnitId == nOrgUnitID))
                {
                    table.Rows.Add(t.Id, t.Emails[0].Subject, t.Emails[0].FromName, t.Created, t.Emails.Count);
                }
            }
            Console.WriteLine("GetTickets(nOrgUnitID={0}): {1} ticket(s)", nOrgUnitID, table.Rows.Count);
            return table;
        }

        public static ServiceHost Open(Service service, string url)
        {
            var host = new ServiceHost(service, new Uri(url));
            host.AddServiceEndpoint(typeof(IServiceSoap), new BasicHttpBinding(), "");
            host.Open();
            return host;
        }

        public static void Main(string[] args)
        {
            string url = args.Length > 0 ? args[0] : "http://localhost:34496/Service.asmx";
            Open(new Service(), url);
            Console.WriteLine("Service desk stand-in listening on " + url);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
