/*
 * Lets the user pick a ticket from a paged, read-only grid built from a DataTable of tickets. A
 * double-click on a row, or OK with a row selected, reads that row's TICKET_ID, passes it to
 * ribbon.CreateEmailAndTicket and closes the form. Cancel only closes it. The two-argument
 * constructor runs the parameterless one first, so the grid exists and its page size is set before
 * the table is split into pages. On load, column headers are replaced by resource strings keyed by
 * each column's Name.
 */
using System;
using System.Data;
using System.Windows.Forms;
using ServiceDesk._2018.OutlookPlugin.Properties;

namespace ServiceDesk._2018.OutlookPlugin {
    public class FormTicketList : Form {

        private ServiceDeskRibbon ribbon;

        private System.ComponentModel.IContainer components;
        private BindingNavigator bindingNavigator1;
        private ToolStripLabel bindingNavigatorCountItem;
        private ToolStripButton bindingNavigatorMoveFirstItem;
        private ToolStripButton bindingNavigatorMovePreviousItem;
        private ToolStripSeparator bindingNavigatorSeparator;
        private ToolStripTextBox bindingNavigatorPositionItem;
        private ToolStripSeparator bindingNavigatorSeparator1;
        private ToolStripButton bindingNavigatorMoveNextItem;
        private ToolStripButton bindingNavigatorMoveLastItem;
        private ToolStripSeparator bindingNavigatorSeparator2;
        private PagedGrid gvTickets;
        private Button btnCancel;
        private Button btnOk;

        public FormTicketList(DataTable dt, ServiceDeskRibbon ribbon):this()
        {
            this.ribbon = ribbon;
            gvTickets.SetPagedDataSource(dt, bindingNavigator1);
        }

        public FormTicketList() {
            InitializeComponent();
            // Overrides the 10 set in InitializeComponent. It has to run before
            // SetPagedDataSource, which pages by the current size, so each page holds up to 15
            // rows.
            gvTickets.PageSize = 15;
        }
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            LocaliseGrid();
        }

        private void LocaliseGrid()
        {
            var resources = new System.Resources.ResourceManager(typeof(FormTicketList));
            foreach (DataGridViewColumn col in gvTickets.Columns)
            {
                // A column whose Name has no resource entry gets a null header text.
                col.HeaderText = resources.GetString(col.Name);
            }
        }

        private void gvTickets_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on a column header gives RowIndex -1 and is ignored.
            if (e.RowIndex < 0) { return; }
            int idTicket = Convert.ToInt32(gvTickets.Rows[e.RowIndex].Cells["TICKET_ID"].Value);
            ribbon.CreateEmailAndTicket(idTicket);
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no row selected, OK does nothing and the form stays open.
            if (gvTickets.SelectedRows.Count == 0) { return; }
            int idTicket = Convert.ToInt32(gvTickets.SelectedRows[0].Cells["TICKET_ID"].Value);
            ribbon.CreateEmailAndTicket(idTicket);
            Close();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormTicketList));
            bindingNavigator1 = new BindingNavigator(components);
            bindingNavigatorCountItem = new ToolStripLabel();
            bindingNavigatorMoveFirstItem = new ToolStripButton();
            bindingNavigatorMovePreviousItem = new ToolStripButton();
            bindingNavigatorSeparator = new ToolStripSeparator();
            bindingNavigatorPositionItem = new ToolStripTextBox();
            bindingNavigatorSeparator1 = new ToolStripSeparator();
            bindingNavigatorMoveNextItem = new ToolStripButton();
            bindingNavigatorMoveLastItem = new ToolStripButton();
            bindingNavigatorSeparator2 = new ToolStripSeparator();
            gvTickets = new PagedGrid();
            btnCancel = new Button();
            btnOk = new Button();
            ((System.ComponentModel.ISupportInitialize)bindingNavigator1).BeginInit();
            bindingNavigator1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)gvTickets).BeginInit();
            SuspendLayout();
            // 
            // bindingNavigator1
            // 
            bindingNavigator1.AddNewItem = null;
            bindingNavigator1.CountItem = bindingNavigatorCountItem;
            bindingNavigator1.DeleteItem = null;
            resources.ApplyResources(bindingNavigator1, "bindingNavigator1");
            bindingNavigator1.Items.AddRange(new ToolStripItem[] {
                bindingNavigatorMoveFirstItem,
                bindingNavigatorMovePreviousItem,
                bindingNavigatorSeparator,
                bindingNavigatorPositionItem,
                bindingNavigatorCountItem,
                bindingNavigatorSeparator1,
                bindingNavigatorMoveNextItem,
                bindingNavigatorMoveLastItem,
                bindingNavigatorSeparator2});
            bindingNavigator1.MoveFirstItem = bindingNavigatorMoveFirstItem;
            bindingNavigator1.MoveLastItem = bindingNavigatorMoveLastItem;
            bindingNavigator1.MoveNextItem = bindingNavigatorMoveNextItem;
            bindingNavigator1.MovePreviousItem = bindingNavigatorMovePreviousItem;
            bindingNavigator1.Name = "bindingNavigator1";
            bindingNavigator1.PositionItem = bindingNavigatorPositionItem;
            // 
            // bindingNavigatorCountItem
            // 
            bindingNavigatorCountItem.Name = "bindingNavigatorCountItem";
            resources.ApplyResources(bindingNavigatorCountItem, "bindingNavigatorCountItem");
            // 
            // bindingNavigatorMoveFirstItem
            // 
            bindingNavigatorMoveFirstItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(bindingNavigatorMoveFirstItem, "bindingNavigatorMoveFirstItem");
            bindingNavigatorMoveFirstItem.Name = "bindingNavigatorMoveFirstItem";
            // 
            // bindingNavigatorMovePreviousItem
            // 
            bindingNavigatorMovePreviousItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(bindingNavigatorMovePreviousItem, "bindingNavigatorMovePreviousItem");
            bindingNavigatorMovePreviousItem.Name = "bindingNavigatorMovePreviousItem";
            // 
            // bindingNavigatorSeparator
            // 
            bindingNavigatorSeparator.Name = "bindingNavigatorSeparator";
            resources.ApplyResources(bindingNavigatorSeparator, "bindingNavigatorSeparator");
            // 
            // bindingNavigatorPositionItem
            // 
            resources.ApplyResources(bindingNavigatorPositionItem, "bindingNavigatorPositionItem");
            bindingNavigatorPositionItem.Name = "bindingNavigatorPositionItem";
            // 
            // bindingNavigatorSeparator1
            // 
            bindingNavigatorSeparator1.Name = "bindingNavigatorSeparator1";
            resources.ApplyResources(bindingNavigatorSeparator1, "bindingNavigatorSeparator1");
            // 
            // bindingNavigatorMoveNextItem
            // 
            bindingNavigatorMoveNextItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(bindingNavigatorMoveNextItem, "bindingNavigatorMoveNextItem");
            bindingNavigatorMoveNextItem.Name = "bindingNavigatorMoveNextItem";
            // 
            // bindingNavigatorMoveLastItem
            // 
            bindingNavigatorMoveLastItem.DisplayStyle = ToolStripItemDisplayStyle.Image;
            resources.ApplyResources(bindingNavigatorMoveLastItem, "bindingNavigatorMoveLastItem");
            bindingNavigatorMoveLastItem.Name = "bindingNavigatorMoveLastItem";
            // 
            // bindingNavigatorSeparator2
            // 
            bindingNavigatorSeparator2.Name = "bindingNavigatorSeparator2";
            resources.ApplyResources(bindingNavigatorSeparator2, "bindingNavigatorSeparator2");
            // 
            // gvTickets
            // 
            gvTickets.AllowUserToAddRows = false;
            gvTickets.AllowUserToDeleteRows = false;
            gvTickets.AllowUserToOrderColumns = true;
            resources.ApplyResources(gvTickets, "gvTickets");
            gvTickets.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            gvTickets.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            gvTickets.DefaultCellBehavior = ADGV.ADGVColumnHeaderCellBehavior.SortingFiltering;
            gvTickets.DefaultDateTimeGrouping = ADGV.ADGVFilterMenuDateTimeGrouping.Second;
            gvTickets.FilteringDatatable = null;
            gvTickets.Name = "gvTickets";
            gvTickets.PageSize = 10;
            gvTickets.ReadOnly = true;
            gvTickets.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            gvTickets.CellDoubleClick += new DataGridViewCellEventHandler(gvTickets_CellDoubleClick);
            // 
            // btnCancel
            // 
            resources.ApplyResources(btnCancel, "btnCancel");
            btnCancel.Name = "btnCancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnOk
            // 
            resources.ApplyResources(btnOk, "btnOk");
            btnOk.Name = "btnOk";
            btnOk.UseVisualStyleBackColor = true;
            btnOk.Click += new EventHandler(btnOk_Click);
            // 
            // FormTicketList
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(btnOk);
            Controls.Add(btnCancel);
            Controls.Add(gvTickets);
            Controls.Add(bindingNavigator1);
            MinimizeBox = false;
            Name = "FormTicketList";
            TopMost = true;
            ((System.ComponentModel.ISupportInitialize)bindingNavigator1).EndInit();
            bindingNavigator1.ResumeLayout(false);
            bindingNavigator1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)gvTickets).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
