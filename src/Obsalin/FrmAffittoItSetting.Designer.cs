using System.Drawing;
using System.Windows.Forms;
using Sunny.UI;

namespace Obsalin
{
    partial class FrmAffittoItSetting
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            LblLogin = new UILabel { Width = 300 };
            LblUsername = new UILabel();
            Username = new UITextBox { Width = 150 };
            LblPassword = new UILabel();
            Password = new UITextBox { Width = 150, UseSystemPasswordChar = true };
            LblOptions = new UILabel { Width = 300 };
            IsSaveOnlyHasPhone = new UICheckBox { Width = 300 };
            LblPhoneFormat = new UILabel { Text = "Phone format" };
            PhoneFormat = new UIComboBox { Width = 150, DropDownStyle = ComboBoxStyle.DropDownList };
            LblFilterPhoneInitial = new UILabel { Text = "Phone initial" };
            FilterPhoneInitial = new UITextBox { Width = 150 };
            FilterPhoneInitialInfo = new UILabel { Width = 560 };
            LblInterval = new UILabel { Width = 300 };
            LblIntervalList = new UILabel();
            IntervalListMin = new UITextBox { Width = 50 };
            LblRangeList = new UILabel { Text = "~", Width = 20 };
            IntervalListMax = new UITextBox { Width = 50 };
            LblSecond1 = new UILabel();
            LblIntervalNextPage = new UILabel();
            IntervalNextPageMin = new UITextBox { Width = 50 };
            LblRangeNextPage = new UILabel { Text = "~", Width = 20 };
            IntervalNextPageMax = new UITextBox { Width = 50 };
            LblSecond2 = new UILabel();
            LblIntervalDetail = new UILabel();
            IntervalDetailMin = new UITextBox { Width = 50 };
            LblRangeDetail = new UILabel { Text = "~", Width = 20 };
            IntervalDetailMax = new UITextBox { Width = 50 };
            LblSecond3 = new UILabel();
            BtnReset = new UISymbolButton { Width = 150 };
            LblFilterUrls = new UILabel { Width = 560 };
            FilterUrls = new UITextBox { Width = 560, Height = 120, Multiline = true };

            PhoneFormat.Items.AddRange(new object[] { "{1}", "{+39 1}" });
            Place(TabOptions, 10, LblLogin);
            Place(TabOptions, 40, LblUsername, Username, LblPassword, Password);
            Place(TabOptions, 75, LblOptions);
            Place(TabOptions, 105, IsSaveOnlyHasPhone);
            Place(TabOptions, 135, LblPhoneFormat, PhoneFormat, LblFilterPhoneInitial, FilterPhoneInitial);
            Place(TabOptions, 165, FilterPhoneInitialInfo);
            Place(TabOptions, 200, LblInterval);
            Place(TabOptions, 230, LblIntervalList, IntervalListMin, LblRangeList, IntervalListMax, LblSecond1);
            Place(TabOptions, 260, LblIntervalNextPage, IntervalNextPageMin, LblRangeNextPage, IntervalNextPageMax, LblSecond2);
            Place(TabOptions, 290, LblIntervalDetail, IntervalDetailMin, LblRangeDetail, IntervalDetailMax, LblSecond3);
            Place(TabOptions, 330, BtnReset);
            Place(TabFilters, 10, LblFilterUrls);
            Place(TabFilters, 40, FilterUrls);
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            Load += FrmAffittoItSetting_Load;
            btnOK.Click += btnOK_Click;
            BtnReset.Click += BtnReset_Click;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;

            ClientSize = new Size(620, 460);
            Controls.Add(Tab1);
            Tab1.BringToFront();
        }

        /// <summary>Lays the controls out left to right at the given height of the page.</summary>
        private static void Place(Control page, int top, params Control[] controls)
        {
            var Left = 10;
            foreach (var Item in controls)
            {
                Item.Location = new Point(Left, top);
                page.Controls.Add(Item);
                Left += Item.Width + 6;
            }
        }
    }
}
