// Stand-in for the AdvancedDataGridView control (ADGV), which no registry here serves:
// a DataGridView that sorts and filters from its column headers and reports it through
// SortString and FilterString and their events; whoever handles them applies them.
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace ADGV
{
    public enum ADGVColumnHeaderCellBehavior { SortingFiltering }

    public enum ADGVFilterMenuDateTimeGrouping { Second }

    public class AdvancedDataGridView : DataGridView
    {
        // The values chosen in each filtered column's menu.
        private readonly Dictionary<string, List<object>> filters = new Dictionary<string, List<object>>();
        // Mono's DataGridView makes its columns anew for each new DataSource, where .NET keeps the
        // ones that still match; their header texts are kept here, as .NET keeps them.
        private readonly Dictionary<string, string> headerTexts = new Dictionary<string, string>();

        public ADGVColumnHeaderCellBehavior DefaultCellBehavior { get; set; }
        public ADGVFilterMenuDateTimeGrouping DefaultDateTimeGrouping { get; set; }
        /// <summary>The full table whose values the filter menus list.</summary>
        public DataTable FilteringDatatable { get; set; }
        public string FilterString { get; private set; } = "";
        public string SortString { get; private set; } = "";

        public event EventHandler FilterStringChanged;
        public event EventHandler SortStringChanged;

        protected override void OnColumnAdded(DataGridViewColumnEventArgs e)
        {
            base.OnColumnAdded(e);
            // The grid does not sort its rows itself: SortStringChanged does.
            e.Column.SortMode = DataGridViewColumnSortMode.Programmatic;
            string headerText;
            if (headerTexts.TryGetValue(e.Column.Name, out headerText)) { e.Column.HeaderText = headerText; }
        }

        protected override void OnColumnRemoved(DataGridViewColumnEventArgs e)
        {
            base.OnColumnRemoved(e);
            headerTexts[e.Column.Name] = e.Column.HeaderText;
        }

        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            foreach (DataGridViewColumn column in Columns)
            {
                column.HeaderCell.SortGlyphDirection = SortString == column.Name + " ASC" ? SortOrder.Ascending
                    : SortString == column.Name + " DESC" ? SortOrder.Descending : SortOrder.None;
            }
        }

        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnColumnHeaderMouseClick(e);
            string column = Columns[e.ColumnIndex].Name;
            if (e.Button == MouseButtons.Left)
            {
                SortBy(column);
            }
            else if (e.Button == MouseButtons.Right)
            {
                Point cell = GetCellDisplayRectangle(e.ColumnIndex, -1, false).Location;
                CreateFilterMenu(column).Show(this, cell.X + e.X, cell.Y + e.Y);
            }
        }

        /// <summary>A header click: sorts by the column, ascending; a second click, descending.</summary>
        public void SortBy(string column)
        {
            SortString = SortString == column + " ASC" ? column + " DESC" : column + " ASC";
            SortStringChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The header's menu: clears the column's filter, or adds or removes one of its values.</summary>
        public ContextMenuStrip CreateFilterMenu(string column)
        {
            List<object> chosen;
            filters.TryGetValue(column, out chosen);
            chosen = chosen ?? new List<object>();
            var menu = new ContextMenuStrip();
            menu.Items.Add("Clear filter", null, (s, e) => FilterBy(column));
            menu.Items.Add(new ToolStripSeparator());
            foreach (object value in FilteringDatatable.Rows.Cast<DataRow>().Select(r => r[column])
                         .Where(v => v != DBNull.Value).Distinct().OrderBy(v => v))
            {
                var item = new ToolStripMenuItem(Convert.ToString(value)) { Checked = chosen.Contains(value) };
                item.Click += (s, e) => FilterBy(column, (item.Checked ? chosen.Where(v => !v.Equals(value))
                                                                      : chosen.Concat(new[] { value })).ToArray());
                menu.Items.Add(item);
            }
            return menu;
        }

        /// <summary>Shows only the rows whose column holds one of the values; no values clears that column's filter.</summary>
        public void FilterBy(string column, params object[] values)
        {
            if (values.Length == 0) { filters.Remove(column); }
            else { filters[column] = values.ToList(); }
            FilterString = string.Join(" AND ", filters.Select(f =>
                "([" + f.Key + "] IN (" + string.Join(", ", f.Value.Select(Literal)) + "))"));
            FilterStringChanged?.Invoke(this, EventArgs.Empty);
        }

        private static string Literal(object value)
        {
            if (value is DateTime)
            {
                return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
            }
            return "'" + Convert.ToString(value, CultureInfo.InvariantCulture).Replace("'", "''") + "'";
        }
    }
}
