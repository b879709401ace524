using System;
using System.Windows.Forms;
using Obsalin;

namespace AnyDM.Util
{
    /// <summary>The log of a tool, under the options of its browsing.</summary>
    public class LogPanel : UserControl
    {
        /// <summary>
        /// DropDownList style lets the user pick only listed entries, never free text.
        /// </summary>
        public ComboBox Category = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
        public CheckBox chkIsNextPage = new CheckBox { Text = "Next page", AutoSize = true };
        public NumericUpDown edtPage = new NumericUpDown { Width = 50 };
        public NumericUpDown edtDelay = new NumericUpDown { Width = 50 };
        public CheckBox chkIsSkipImages = new CheckBox { Text = "Skip images", AutoSize = true };
        public CheckBox edtDirectuy = new CheckBox { Text = "Direct", AutoSize = true };
        /// <summary>
        /// AddData fills the four columns in order: time, tool, category, then message with extra.
        /// LogLines in the tests reads cells 2 and 3.
        /// </summary>
        public DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, ColumnCount = 4,
            AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill };
        private readonly Label LblCategory = new Label { AutoSize = true };

        public LogPanel()
        {
            var Bar = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            Bar.Controls.AddRange(new Control[] { LblCategory, Category, chkIsNextPage, new Label { Text = "Page", AutoSize = true }, edtPage,
                new Label { Text = "Delay (min)", AutoSize = true }, edtDelay, chkIsSkipImages, edtDirectuy });
            Controls.Add(Grid);
            // The grid is added before the bar. The control added last is docked first, so the top
            // bar takes its height and the filled grid gets the rest.
            Controls.Add(Bar);
        }

        public void AddData(string tool, string message, string category, bool addToDebug, string extra)
        {
            // The time has no date part. Extra is appended to message with no separator.
            Grid.Rows.Add(DateTime.Now.ToString("HH:mm:ss"), tool, category, message + extra);
            // The debug line leaves out the extra text.
            if (addToDebug) System.Diagnostics.Debug.WriteLine($"[{tool}] {category}: {message}");
        }

        public void Translate()
        {
            // Only these two captions follow the language. The other bar captions keep the text
            // set at construction.
            LblCategory.Text = CT.Current.Category;
            chkIsNextPage.Text = CT.Current.NextPage;
        }
    }

    /// <summary>The listings that a tool collected, with a status bar.</summary>
    public class ResultPanel : UserControl
    {
        public DataGridView Grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        private readonly System.Windows.Forms.StatusStrip Status = new System.Windows.Forms.StatusStrip();

        public ResultPanel()
        {
            // Each name is also its header. AddRow values must come in this order.
            foreach (var Column in new[] { "Img", "Title", "Address", "City", "Price", "Contact", "Publish", "Urls", "Details", "Id" })
                Grid.Columns.Add(Column, Column);
            Controls.Add(Grid);
            // Added last, so the status strip docks at the bottom before the grid fills the rest.
            Controls.Add(Status);
        }

        public void Clear() => Grid.Rows.Clear();

        public void AddRow(params object[] values) => Grid.Rows.Add(values);

        /// <summary>Shows the text in the status bar's item of that name.</summary>
        public void StatusStrip(string name, string text)
        {
            // Items[name] is null until an item has that name, so the first call adds one and
            // later calls reuse it. Add(text) leaves it unnamed, hence the next line.
            var Item = Status.Items[name] ?? Status.Items.Add(text);
            Item.Name = name;
            Item.Text = text;
        }

        public void Translate() => StatusStrip("Status", CT.Current.Results);
    }
}
