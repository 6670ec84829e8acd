/*
 * Builds a window where each code typed or scanned into the top text box is added on Enter as a
 * row that holds the code and the kind GetKind assigns. The rows go into a list view whose column
 * headers toggle sorting through a shared ListViewColumnSorter. A status strip shows a message
 * about the last entry and the service URL, which Utility.GetTargetServiceReferenceUrl derives
 * once, at construction, from the ServiceUrl app setting.
 */
using System.Configuration;
using System.Windows.Forms;
using AppShareLibrary;

namespace ScanList
{
    /// <summary>
    /// Lists scanned codes with their kinds
    /// </summary>
    public class ScanForm : Form
    {
        private readonly TextBox codeTextBox = new TextBox { Dock = DockStyle.Top };
        private readonly ListView codeListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        private readonly ListViewColumnSorter sorter = new ListViewColumnSorter();
        private readonly ToolStripStatusLabel messageLabel = new ToolStripStatusLabel();
        private readonly ToolStripStatusLabel serviceLabel = new ToolStripStatusLabel();

        public ScanForm()
        {
            Text = "ScanList";
            Width = 560;
            Height = 360;

            codeListView.Columns.Add("Code", 200);
            codeListView.Columns.Add("Kind", 150);
            // The sorter is both the list's comparer and the state that CodeListView_ColumnClick
            // changes, so the click handler only sets its fields and calls Sort.
            codeListView.ListViewItemSorter = sorter;
            codeListView.ColumnClick += CodeListView_ColumnClick;
            codeTextBox.KeyDown += CodeTextBox_KeyDown;

            serviceLabel.Text = "Service: " + Utility.GetTargetServiceReferenceUrl(ConfigurationManager.AppSettings["ServiceUrl"]);
            StatusStrip statusStrip = new StatusStrip();
            statusStrip.Items.Add(messageLabel);
            statusStrip.Items.Add(serviceLabel);

            // Docking is laid out from the last added control back, so the status strip (docked to
            // the bottom by default) and the text box take their edges first, and the Fill list
            // view gets what is left.
            Controls.Add(codeListView);
            Controls.Add(codeTextBox);
            Controls.Add(statusStrip);
        }

        /// <summary>
        /// Enter adds the code and its kind to the list
        /// </summary>
        private void CodeTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }

            // Marks Enter as handled so it is not passed on to the text box as a key press.
            e.SuppressKeyPress = true;
            string code = codeTextBox.Text;
            if (code.Length == 0)
            {
                messageLabel.Text = "Nothing scanned.";
                return;
            }

            codeListView.Items.Add(new ListViewItem(new[] { code, GetKind(code) }));
            codeTextBox.Clear();
            messageLabel.Text = string.Empty;
        }

        /// <summary>
        /// A new column sorts ascending; the same column again flips the order
        /// </summary>
        private void CodeListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Clicking Code three times gives ascending, descending, then ascending again; a click
            // on Kind after that always restarts at ascending.
            if (e.Column == sorter.SortColumn && sorter.Order == SortOrder.Ascending)
            {
                sorter.Order = SortOrder.Descending;
            }
            else
            {
                sorter.SortColumn = e.Column;
                sorter.Order = SortOrder.Ascending;
            }

            codeListView.Sort();
        }

        /// <summary>
        /// The kind of a scanned code
        /// </summary>
        private static string GetKind(string code)
        {
            // The first check that passes wins, so a code such as 8GCG12345, which the tests
            // expect to pass both IsFullCart and IsHalfCart, can never be labelled Half cart.
            return Validation.IsTable(code) ? "Table"
                : Validation.IsTray(code) ? "Tray"
                : Validation.IsPallat(code) ? "Pallet"
                : Validation.IsLocation(code) ? "Location"
                : Validation.IsFullCart(code) ? "Full cart"
                : Validation.IsHalfCart(code) ? "Half cart"
                : Validation.IsCCRackCart(code) ? "CC rack cart"
                : Validation.IsOrderNo(code) ? "Order No."
                : Validation.IsPickID(code) ? "Pick ID"
                : Validation.IsBoxNo(code) ? "Box No."
                : Validation.IsYearWeek(code) ? "Year-Week"
                : Validation.IsNumeric(code) ? "Number"
                : Validation.IsDate(code) ? "Date"
                : "Unknown";
        }
    }
}
