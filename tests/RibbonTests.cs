using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Tools.Ribbon;
using ServiceDesk._2018.OutlookPlugin.Properties;
using ServiceDeskStandIn;
using Xunit;

namespace Tests
{
    public class RibbonTests
    {
        /// <summary>
        /// xUnit makes a new instance of the class for every test, so Reset runs before each one.
        /// </summary>
        public RibbonTests() { AddIn.Reset(); }

        [Fact]
        public void StartShowsTheServiceDeskTabWithItsGroupsAndButtons()
        {
            // Single fails on zero or on several, so this pins exactly one ribbon with exactly one
            // tab.
            RibbonTab tab = AddIn.Ribbons.Single().Tabs.Single();
            Assert.Equal("Service Desk", tab.Label);
            Assert.Equal(new[] { "Tikety", "Nastavení" }, tab.Groups.Select(g => g.Label));
            // Cast throws if a group holds any control that is not a button, so every item must be
            // a button.
            RibbonButton[] buttons = tab.Groups.SelectMany(g => g.Items).Cast<RibbonButton>().ToArray();
            Assert.Equal(new[] { "Vytvořit tiket", "Přidat k tiketu", "Adresa služby", "Organizační jednotka", "Uživatel" },
                         buttons.Select(b => b.Label));
            Assert.All(buttons, b => Assert.True(b.ShowImage && b.Image != null));
        }

        [Fact]
        public void CreateTicketSendsTheSelectedMail()
        {
            AddIn.Select("Tiskárna nefunguje");
            // The service gives a new ticket the Id Count + 1. Checking before + 1 therefore
            // proves that exactly one ticket was opened.
            int before = AddIn.Service.Tickets.Count;

            string message = AddIn.Message(AddIn.Button("btnCreateTicket").PerformClick);

            Assert.Equal("Tiket byl vytvořen.", message);
            Ticket ticket = AddIn.Service.Tickets.Last();
            Assert.Equal(before + 1, ticket.Id);
            Assert.Equal(1, ticket.OrgUnitId);
            Email email = ticket.Emails.Single();
            // Every recipient address is followed by a semicolon, the last one too, and To and CC
            // recipients go to separate fields.
            Assert.Equal("desk@example.com;eva@example.com;", email.To);
            Assert.Equal("petr@example.com;boss@example.com;", email.Cc);
            Assert.Equal("Tiskárna nefunguje", email.Subject);
            Assert.Equal("<p>Tiskárna nefunguje</p>", email.Body);
            Assert.Equal("jana@example.com", email.FromAddress);
            Assert.Equal("Jana Nováková", email.FromName);
            Assert.Equal(1, email.UserId);
        }

        [Fact]
        public void CreateTicketInAnOpenedMailSendsThatMailNotTheSelectedOne()
        {
            // The inspector is opened on one mail, and then a different mail is selected in the
            // Explorer. The ribbon of the opened window must take its own mail, not the selection.
            RibbonBase[] opened = OutlookStandIn.Program.OpenInspector(AddIn.Select("Otevřený e-mail"));
            AddIn.Select("Vybraný e-mail");

            AddIn.Message(AddIn.Button("btnCreateTicket", opened).PerformClick);

            Assert.Equal("Otevřený e-mail", AddIn.Service.Tickets.Last().Emails.Single().Subject);
        }

        [Fact]
        public void CreateTicketWithoutAMailShowsTheErrorAndNoSuccess()
        {
            AddIn.Application.ActiveExplorer().Selection.Clear();
            int before = AddIn.Service.Tickets.Count;
            bool created = true;

            // The method is called directly rather than by a click, so that its bool result can be
            // checked. The result must be false, the message must be the service-call error, and
            // no ticket may be added.
            string message = AddIn.Message(() => created = AddIn.Ribbon.CreateEmailAndTicket());

            Assert.False(created);
            Assert.StartsWith("Chyba při volání služby: ", message);
            Assert.Equal(before, AddIn.Service.Tickets.Count);
        }

        /// <summary>Answers the button's input box; returns its title, prompt and the value it offered.</summary>
        private static string[] Input(string button, string answer, bool ok = true)
        {
            string[] shown = null;
            AddIn.Answer(AddIn.Button(button).PerformClick, box =>
            {
                TextBox text = box.Controls.OfType<TextBox>().Single();
                // Single requires the box to hold exactly one TextBox and one Label.
                shown = new[] { box.Text, box.Controls.OfType<Label>().Single().Text, text.Text };
                // The answer is typed before a button is pressed. With ok set to false, the box is
                // cancelled with the typed text in it.
                text.Text = answer;
                (ok ? box.AcceptButton : box.CancelButton).PerformClick();
            });
            return shown;
        }

        [Fact]
        public void ServiceUrlIsSavedAndTheNextTicketGoesThere()
        {
            const string url = "http://localhost:34512/Service.asmx";
            var other = new Service();
            // A second service listens on another port until the using block ends. The new URL
            // counts only if the next ticket really lands in it.
            using (Service.Open(other, url))
            {
                // The third value is the current URL, which the box offers as its starting text.
                Assert.Equal(new[] { "Adresa služby", "Adresa webové služby (URL):", AddIn.Url }, Input("btnServiceUrl", url));
                // Reload rereads the stored settings, so the assertion checks what was saved, not
                // only what is held in memory.
                Settings.Default.Reload();
                Assert.Equal(url, Settings.Default.Service);

                AddIn.Select("Jinam");
                AddIn.Message(AddIn.Button("btnCreateTicket").PerformClick);
                Assert.Equal("Jinam", other.Tickets.Single().Emails.Single().Subject);
            }
        }

        [Fact]
        public void OrgUnitIsSavedAndTheServiceReceivesIt()
        {
            // The box offers 1, the org unit that every test expects after Reset.
            Assert.Equal(new[] { "Organizační jednotka", "ID organizační jednotky (číslice):", "1" }, Input("btnOrgUnitId", "7"));
            Settings.Default.Reload();
            Assert.Equal(7, Settings.Default.OrgUnitId);

            AddIn.Select("Jednotka 7");
            AddIn.Message(AddIn.Button("btnCreateTicket").PerformClick);
            Assert.Equal(7, AddIn.Service.Tickets.Last().OrgUnitId);
        }

        [Fact]
        public void UserIsSavedAndTheServiceReceivesIt()
        {
            Assert.Equal(new[] { "Uživatel", "ID uživatele (číslice):", "1" }, Input("btnUser", "42"));
            Settings.Default.Reload();
            Assert.Equal(42, Settings.Default.UserId);

            AddIn.Select("Uživatel 42");
            AddIn.Message(AddIn.Button("btnCreateTicket").PerformClick);
            Assert.Equal(42, AddIn.Service.Tickets.Last().Emails.Single().UserId);
        }

        [Fact]
        public void CancelEmptyOrNonDigitAnswersChangeNothing()
        {
            // Four answers that must all be rejected: a cancelled URL, an empty URL, a value with
            // a letter, and a negative number whose minus sign is not a digit.
            Input("btnServiceUrl", "http://elsewhere/", ok: false);
            Input("btnServiceUrl", "");
            Input("btnOrgUnitId", "12a");
            Input("btnUser", "-5");
            Settings.Default.Reload();
            Assert.Equal(AddIn.Url, Settings.Default.Service);
            Assert.Equal(1, Settings.Default.OrgUnitId);
            Assert.Equal(1, Settings.Default.UserId);
        }
    }
}
