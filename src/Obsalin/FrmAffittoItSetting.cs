using Obsalin;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Z.ExtensionMethods;

namespace Obsalin
{
    public partial class FrmAffittoItSetting : UIEditForm
    {
        private AppSession Session = null;
        private bool SdhInit = false;
        private IContainer components = null;
        private UITabControl Tab1;
        private TabPage TabOptions;
        private TabPage TabFilters;
        private UITextBox FilterUrls;
        private UILabel LblFilterUrls;
        private UILabel LblSecond1;
        private UITextBox IntervalListMin;
        private UILabel LblIntervalList;
        private UILabel LblRangeList;
        private UITextBox IntervalListMax;
        private UILabel LblRangeNextPage;
        private UITextBox IntervalNextPageMax;
        private UILabel LblSecond2;
        private UITextBox IntervalNextPageMin;
        private UILabel LblIntervalNextPage;
        private UILabel LblRangeDetail;
        private UITextBox IntervalDetailMax;
        private UILabel LblSecond3;
        private UITextBox IntervalDetailMin;
        private UILabel LblIntervalDetail;
        private UISymbolButton BtnReset;
        private UITextBox Password;
        private UILabel LblPassword;
        private UITextBox Username;
        private UILabel LblUsername;
        private UILabel LblLogin;
        private UILabel LblInterval;
        private UILabel LblOptions;
        private UICheckBox IsSaveOnlyHasPhone;
        private UILabel FilterPhoneInitialInfo;
        private UITextBox FilterPhoneInitial;
        private UILabel LblPhoneFormat;
        private UILabel LblFilterPhoneInitial;
        private UIComboBox PhoneFormat;

        /// <summary>
        /// Costruttore
        /// </summary>
        public FrmAffittoItSetting(AppSession session)
        {
            InitializeComponent();

            this.Session = session;

            this.TabOptions.BackColor = this.BackColor;
            this.TabFilters.BackColor = this.BackColor;

            App.TranslateForms.Add(this);
            this.TranslateForm();
        }


        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
            if (this.SdhInit)
                this.SetFilterPhoneInitial();
        }

        private void FrmAffittoItSetting_Load(object sender, EventArgs e)
        {
            this.SetCfg(this.Session.Cfg);
            this.SdhInit = true;
            this.SetFilterPhoneInitial();
        }

        private void BtnReset_Click(object sender, EventArgs e)
        {
            AppSettings new_cfg = new AppSettings();
            this.SetCfg(new_cfg);
        }
        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        }
        private void btnOK_Click(object sender, EventArgs e)
        {
            int step = 0;

            try
            {
                this.Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                step = 2;
                if (this.IntervalListMin.Text == "0")
                    this.IntervalListMin.Text = "5";

                if (this.IntervalListMax.Text == "0")
                    this.IntervalListMax.Text = "10";

                if (this.IntervalNextPageMin.Text == "0")
                    this.IntervalNextPageMin.Text = "1";

                if (this.IntervalNextPageMax.Text == "0")
                    this.IntervalNextPageMax.Text = "5";

                if (this.IntervalDetailMin.Text == "0")
                    this.IntervalDetailMin.Text = "1";

                if (this.IntervalDetailMax.Text == "0")
                    this.IntervalDetailMax.Text = "5";

                if (StringHelper.Right(this.FilterUrls.Text, 1) == ";")
                    this.FilterUrls.Text = StringHelper.Left(this.FilterUrls.Text, this.FilterUrls.Text.Length - 1);

                step = 3;
                foreach (var Box in new[] { this.IntervalListMin, this.IntervalListMax, this.IntervalNextPageMin, this.IntervalNextPageMax, this.IntervalDetailMin, this.IntervalDetailMax })
                    Convert.ToInt32(Box.Text); // throws before any setting is written
                this.Session.Cfg.Username = this.Username.Text;
                this.Session.Cfg.Password = this.Password.Text.EncryptRSA("YOUR_RSA_KEY");
                this.Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
                this.Session.Cfg.IntervalListMin = Convert.ToInt32(this.IntervalListMin.Text);
                this.Session.Cfg.IntervalListMax = Convert.ToInt32(this.IntervalListMax.Text);
                this.Session.Cfg.IntervalNextPageMin = Convert.ToInt32(this.IntervalNextPageMin.Text);
                this.Session.Cfg.IntervalNextPageMax = Convert.ToInt32(this.IntervalNextPageMax.Text);
                this.Session.Cfg.IntervalDetailMin = Convert.ToInt32(this.IntervalDetailMin.Text);
                this.Session.Cfg.IntervalDetailMax = Convert.ToInt32(this.IntervalDetailMax.Text);
                this.Session.Cfg.FilterUrls = this.FilterUrls.Text;
                this.Session.LastUpdate = DateTime.UtcNow;
            }
            catch (Exception ex)
            {
                App.Debug($"Step={step}, Message={ex.Message}", "[PomeServer]");
                MessageBox.Show(ex.Message);
            }
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (this.SdhInit)
                this.SetFilterPhoneInitial();
        }
        public void SetCfg(AppSettings cfg)
        {
            this.Username.Text = cfg.Username;
            this.Password.Text = "";
            this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);

            if (String.IsNullOrEmpty(cfg.Password) == false)
                this.Password.Text = cfg.Password.DecryptRSA("YOUR_RSA_KEY");

            this.IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            this.IntervalListMin.Text = cfg.IntervalListMin.ToString();
            this.IntervalListMax.Text = cfg.IntervalListMax.ToString();
            this.IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            this.IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            this.IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            this.IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            this.FilterUrls.Text = cfg.FilterUrls;
        }
        public void TranslateForm()
        {
            var t = CT.Current;
            this.Text = t.Options;

            this.TabOptions.Text = t.Options;
            this.TabFilters.Text = t.Filters;

            this.LblLogin.Text = t.Login;
            this.LblUsername.Text = t.Username;
            this.LblPassword.Text = t.Password;

            this.LblOptions.Text = t.Options;
            this.IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;

            this.LblInterval.Text = t.Interval;
            this.LblIntervalList.Text = t.GetList;
            this.LblIntervalNextPage.Text = t.NextPage;
            this.LblIntervalDetail.Text = t.GetDetail;
            this.LblSecond1.Text = t.Seconds;
            this.LblSecond2.Text = t.Seconds;
            this.LblSecond3.Text = t.Seconds;


            this.LblFilterUrls.Text = t.FilterBlockedUrls;

            this.BtnReset.Text = t.ResetDefault;
        }
        public void SetFilterPhoneInitial()
        {
            var newText = "";
            try
            {
                this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace("●", "");
                this.Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

                if (!String.IsNullOrEmpty(this.PhoneFormat.Text) &&
                    !String.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                {
                    var beforeText = StringHelper.GetBetween(this.PhoneFormat.Text, "{", "1}");
                    if (!String.IsNullOrEmpty(this.FilterPhoneInitial.Text))
                    {
                        var parts = this.FilterPhoneInitial.Text.Split(";", StringSplitOptions.None);
                        var lst = new List<string>();

                        foreach (var item in parts)
                        {
                            lst.Add(beforeText + item + "...●●●●●●●");
                        }

                        newText = String.Join("、", lst);
                    }
                }

            }
            catch (Exception ex)
            {
                App.Debug($"Message={ex.Message}", "[PomeServer]");
            }

            this.FilterPhoneInitialInfo.Text = $"{newText} ‐ {Sunny.UI.BaseConfig<CT>.Current.PhoneInitial}";
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }
    }
}
