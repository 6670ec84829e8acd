/*
 * Drives a ListViewColumnSorter through a real ListView: three rows are sorted with no order set,
 * then in each direction on the first column, then ascending on the second, and the row order is
 * read back after each Sort.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace AppShareLibrary.Tests
{
    public class ListViewColumnSorterTests
    {
        /// <summary>
        /// ListView.Sort() orders the rows by the sorter's column and direction
        /// </summary>
        [Fact]
        public void Sort_OrdersRowsByColumnAndOrder()
        {
            using (ListView listView = new ListView { View = View.Details })
            {
                listView.Columns.Add("Code");
                listView.Columns.Add("Kind");
                listView.Items.Add(new ListViewItem(new[] { "b", "2" }));
                listView.Items.Add(new ListViewItem(new[] { "A", "3" }));
                listView.Items.Add(new ListViewItem(new[] { "c", "1" }));
                listView.CreateControl();
                ListViewColumnSorter sorter = new ListViewColumnSorter();
                listView.ListViewItemSorter = sorter;

                // Before Order is set, Sort leaves the rows as added, so the sorter is expected to
                // start with no order and with column 0.
                listView.Sort();
                Assert.Equal(new[] { "b", "A", "c" }, Column(listView, 0));

                sorter.Order = SortOrder.Ascending;
                listView.Sort();
                Assert.Equal(new[] { "A", "b", "c" }, Column(listView, 0));

                sorter.Order = SortOrder.Descending;
                listView.Sort();
                Assert.Equal(new[] { "c", "b", "A" }, Column(listView, 0));

                sorter.SortColumn = 1;
                sorter.Order = SortOrder.Ascending;
                listView.Sort();
                Assert.Equal(new[] { "1", "2", "3" }, Column(listView, 1));
            }
        }

        /// <summary>
        /// Returns the text of the given subitem of each row in the list's current order, which is
        /// how the asserts see the sort.
        /// </summary>
        private static string[] Column(ListView listView, int column)
        {
            return listView.Items.Cast<ListViewItem>().Select(item => item.SubItems[column].Text).ToArray();
        }
    }
}
