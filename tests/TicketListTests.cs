/*
 * These xUnit tests cover FormTicketList and its PagedGrid. The window is reached either through
 * the ribbon's link button or shown directly on a hand-built table. The tests find controls by
 * name, page with the BindingNavigator, and sort and filter through SortBy, FilterBy and the
 * header filter menu. They check what the grid shows and which ticket in the in-memory Service
 * gained the selected mail.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceDesk._2018.OutlookPlugin;
using Xunit;

namespace Tests
{
    public class TicketListTests
    {
        public TicketListTests() { AddIn.Reset(); }

        /// <summary>
        /// The search covers child controls at any depth. Single fails if the name matches none or
        /// several, and a control of another type gives null.
        /// </summary>
        private static T Find<T>(Form form, string name) where T : class
        {
            return form.Controls.Find(name, true).Single() as T;
        }

        /// <summary>
        /// This is the navigator's page count as text. For example, 31 rows at 15 a page give "z
        /// 3".
        /// </summary>
        private static string Count(Form form)
        {
            return Find<BindingNavigator>(form, "bindingNavigator1").CountItem.Text;
        }

        /// <summary>The window as FormTicketList shows it for the given table.</summary>
        private static FormTicketList Show(DataTable table)
        {
            var form = new FormTicketList(table, AddIn.Ribbon);
            form.Show();
            return form;
        }

        /// <summary>
        /// The table holds ids 1 to count. Even ids are sent by Eva and odd ids by Petr, so
        /// filtering on Eva keeps the even ids.
        /// </summary>
        private static DataTable Tickets(int count)
        {
            var table = new DataTable("Tickets");
            table.Columns.Add("TICKET_ID", typeof(int));
            table.Columns.Add("SENDER", typeof(string));
            for (int i = 1; i <= count; i++) { table.Rows.Add(i, i % 2 == 0 ? "Eva" : "Petr"); }
            return table;
        }

        [Fact]
        public void LinkShowsTheOrgUnitsTicketsAndAddsTheMailToTheChosenOne()
        {
            AddIn.Select("Otevřít tiket");
            // Sixteen tickets go to org unit 5 and one to unit 6. At 15 a page the sixteen make
            // two pages, and the unit 6 ticket must not appear.
            for (int i = 0; i < 16; i++) { AddIn.Service.CreateEmailAndTicket(5, 1, "a;", "", "Tiket " + i, "", "x@example.com", "X", 0); }
            AddIn.Service.CreateEmailAndTicket(6, 1, "a;", "", "Jiná jednotka", "", "x@example.com", "X", 0);
            // The link button is expected to list the tickets of the org unit held in Settings.
            ServiceDesk._2018.OutlookPlugin.Properties.Settings.Default.OrgUnitId = 5;

            AddIn.Button("btnLinkTicket").PerformClick();

            var form = Application.OpenForms.OfType<FormTicketList>().Single();
            var grid = Find<PagedGrid>(form, "gvTickets");
            Assert.Equal(new[] { "Číslo", "Předmět", "Odesílatel", "Vytvořeno", "Počet e-mailů" },
                         grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText));
            Assert.Equal("z 2", Count(form));
            // Only the first page's 15 rows are in the grid.
            Assert.Equal(15, grid.Rows.Count);
            // The id is read from the grid, so the check holds whatever ids the service gave. That
            // ticket's first mail must be "Tiket 3", the fourth one created for unit 5.
            int id = (int)grid.Rows[3].Cells["TICKET_ID"].Value;
            grid.Rows[3].Selected = true;

            Find<Button>(form, "btnOk").PerformClick();

            Assert.True(form.IsDisposed);
            var ticket = AddIn.Service.Tickets.Single(t => t.Id == id);
            Assert.Equal(5, ticket.OrgUnitId);
            Assert.Equal(new[] { "Tiket 3", "Otevřít tiket" }, ticket.Emails.Select(e => e.Subject));
        }

        [Fact]
        public void RowsArePagedByFifteen()
        {
            using (FormTicketList form = Show(Tickets(31)))
            {
                var grid = Find<PagedGrid>(form, "gvTickets");
                var navigator = Find<BindingNavigator>(form, "bindingNavigator1");
                // 31 rows make pages of 15, 15 and 1, so the last page holds only id 31.
                Assert.Equal("z 3", Count(form));
                Assert.Equal(Enumerable.Range(1, 15), grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value));
                navigator.MoveNextItem.PerformClick();
                Assert.Equal(16, (int)grid.Rows[0].Cells[0].Value);
                navigator.MoveLastItem.PerformClick();
                Assert.Equal(new[] { 31 }, grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value));
            }
        }

        [Fact]
        public void SortingAndFilteringRepageFromTheFirstPage()
        {
            using (FormTicketList form = Show(Tickets(40)))
            {
                var grid = Find<PagedGrid>(form, "gvTickets");
                var navigator = Find<BindingNavigator>(form, "bindingNavigator1");
                // The test starts on the last page so that it can show that sorting returns to
                // page 1.
                navigator.MoveLastItem.PerformClick();

                // The first SortBy gives TICKET_ID ASC, and the second call on the same column
                // turns it to DESC.
                grid.SortBy("TICKET_ID");
                grid.SortBy("TICKET_ID");
                Assert.Equal("TICKET_ID DESC", grid.SortString);
                Assert.Equal("1", navigator.PositionItem.Text);
                Assert.Equal(40, (int)grid.Rows[0].Cells[0].Value);
                // The header text must survive the rebinding that sorting causes.
                Assert.Equal("Odesílatel", grid.Columns["SENDER"].HeaderText);

                // Clicking an unchecked value adds it to the column's filter.
                ToolStripItem eva = grid.CreateFilterMenu("SENDER").Items.Cast<ToolStripItem>().Single(i => i.Text == "Eva");
                eva.PerformClick();
                Assert.Equal("([SENDER] IN ('Eva'))", grid.FilterString);
                Assert.Equal("z 2", Count(form));
                // Eva holds the even ids, so 20 of the 40 rows remain, which makes two pages.
                // Sorted descending, the first page runs 40, 38 and so on down to 12.
                Assert.Equal(Enumerable.Range(0, 15).Select(i => 40 - 2 * i), grid.Rows.Cast<DataGridViewRow>().Select(r => (int)r.Cells[0].Value));

                // A second column's filter is joined with AND. Id 1 is odd, so no row is left and
                // the count shows zero pages.
                grid.FilterBy("TICKET_ID", 1);
                Assert.Equal("z 0", Count(form));
                Assert.Equal(0, grid.Rows.Count);
                // Calling it with no values clears only the TICKET_ID filter, so the SENDER filter
                // stays.
                grid.FilterBy("TICKET_ID");

                // Items[0] is Clear filter. It removes the last filter and brings back all 40 rows
                // on three pages.
                grid.CreateFilterMenu("SENDER").Items[0].PerformClick();
                Assert.Equal("", grid.FilterString);
                Assert.Equal("z 3", Count(form));
            }
        }

        [Fact]
        public void HeaderDoubleClickAndOkWithoutARowKeepTheWindowCancelClosesIt()
        {
            int before = AddIn.Service.Tickets.Sum(t => t.Emails.Count);
            FormTicketList form = Show(Tickets(3));
            var grid = Find<PagedGrid>(form, "gvTickets");

            // Mono's DataGridView fails before raising CellDoubleClick for a header, so the form's handler takes it directly.
            typeof(FormTicketList).GetMethod("gvTickets_CellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(form, new object[] { grid, new DataGridViewCellEventArgs(0, -1) });
            // With no row selected, OK must keep the window open. Cancel then closes it, and no
            // mail is added anywhere.
            grid.ClearSelection();
            Find<Button>(form, "btnOk").PerformClick();
            Assert.False(form.IsDisposed);

            Find<Button>(form, "btnCancel").PerformClick();
            Assert.True(form.IsDisposed);
            Assert.Equal(before, AddIn.Service.Tickets.Sum(t => t.Emails.Count));
        }

        [Fact]
        public void DoubleClickOnARowAddsTheMailToItsTicket()
        {
            // One real ticket is created and its id is put into an otherwise empty table. The
            // double-clicked row therefore points at a ticket the service knows.
            AddIn.Service.CreateEmailAndTicket(1, 1, "a;", "", "Dvojklik", "", "x@example.com", "X", 0);
            var table = Tickets(0);
            table.Rows.Add(AddIn.Service.Tickets.Last().Id, "X");
            AddIn.Select("Přidaný dvojklikem");
            FormTicketList form = Show(table);

            // OnCellDoubleClick is protected, so it is called by reflection to raise
            // CellDoubleClick on row 0, column 0.
            typeof(DataGridView).GetMethod("OnCellDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<PagedGrid>(form, "gvTickets"), new object[] { new DataGridViewCellEventArgs(0, 0) });

            Assert.True(form.IsDisposed);
            Assert.Equal("Přidaný dvojklikem", AddIn.Service.Tickets.Last().Emails.Last().Subject);
        }
    }
}
