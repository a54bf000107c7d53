/*
 * Shows a DataTable one page at a time by copying its rows into a list of smaller tables. bs wraps
 * the full table and takes the filter and sort from the grid's header menus. bsNav runs over the
 * page list and drives the BindingNavigator, so its position is the page index. Every filter or
 * sort change rebuilds all pages through SetPaging, and a position change shows that page.
 */
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ADGV;

namespace ServiceDesk._2018.OutlookPlugin {
    public class PagedGrid : AdvancedDataGridView {
        private int pageSize = 10;
        private BindingSource bs;
        private BindingSource bsNav;
        private BindingList<DataTable> tables;
        private IContainer components;

        public PagedGrid()
        {
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public int PageSize
        {
            get { return pageSize; }
            set { pageSize = value; }
        }

        public void SetPagedDataSource(DataTable dataTable, BindingNavigator bnav)
        {
            FilteringDatatable = dataTable;
            components = new System.ComponentModel.Container();
            bs = new BindingSource(components);
            bsNav = new BindingSource(components);
            bnav.BindingSource = bsNav;
            bs.DataMember = dataTable.TableName;
            bs.DataSource = dataTable;
            FilterStringChanged += new System.EventHandler(GvFilterStringChanged);
            SortStringChanged += new System.EventHandler(GvSortStringChanged);
            bsNav.PositionChanged += new System.EventHandler(bsNav_PositionChanged);
            SetPaging();
        }

        private void bsNav_PositionChanged(object sender, System.EventArgs e)
        {
            // Position is -1 while the page list is empty, which is out of range for tables.
            if (bsNav.Position >= 0)
            {
                DataSource = tables[bsNav.Position];
            }
        }

        private void SetPaging()
        {
            tables = new BindingList<DataTable>();
            // bs.Filter and bs.Sort act on the table's DefaultView, so ToTable copies only the
            // matching rows, in sorted order.
            DataTable dt = ((DataTable)bs.DataSource).DefaultView.ToTable();
            DataTable childTable = null;
            int nCount = 1;
            foreach (DataRow row in dt.Rows)
            {
                if (nCount == 1)
                {
                    childTable = dt.Clone();
                    tables.Add(childTable);
                }
                // ItemArray copies the values, since a DataRow cannot sit in two tables. With
                // PageSize 10 and 23 rows, nCount resets after the 10th and 20th rows, giving
                // pages of 10, 10 and 3.
                childTable.Rows.Add(row.ItemArray);
                if (PageSize < ++nCount)
                {
                    nCount = 1;
                }
            }

            bsNav.DataSource = tables;
            // Re-paging starts again at the first page, and the navigator with it.
            bsNav.Position = 0;
            // If the filter matches no rows, the grid shows the empty result with its columns.
            if (tables.Count > 0)
            {
                DataSource = tables[0];
            }
            else
            {
                DataSource = dt;
            }
        }

        private void GvFilterStringChanged(object sender, System.EventArgs e)
        {
            // The grid's filter string puts column names in brackets, and they are removed before
            // the filter goes to bs.
            bs.Filter = FilterString.Replace("[", "").Replace("]", "");
            SetPaging();
        }

        private void GvSortStringChanged(object sender, System.EventArgs e)
        {
            bs.Sort = SortString;
            SetPaging();
        }
    }
}
