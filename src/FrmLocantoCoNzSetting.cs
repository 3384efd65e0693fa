/*
 * A settings dialog that shows the shared Session.Cfg in its controls on load. Only the phone
 * format, the save-only-with-phone checkbox and the phone-initial filter are written back to
 * Session.Cfg as they change. Username, password, intervals and filter URLs are only filled in.
 * The SdhInit flag stops the phone-filter preview from being rebuilt while SetCfg fills the
 * controls during load; after that, edits to the format or the prefix list rebuild the preview
 * label. The reset button refills the controls from a new AppSettings.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Obsalin
{
    public partial class FrmLocantoCoNzSetting : UIEditForm
    {
        AppSession Session;
        /// <summary>
        /// Stays false until the Load handler has filled the controls, so the change handlers skip
        /// SetFilterPhoneInitial while SetCfg is assigning values.
        /// </summary>
        bool SdhInit = false;

        System.ComponentModel.IContainer components = null;
        UITabControl Tab1;
        TabPage TabOptions;
        TabPage TabFilters;
        UITextBox FilterUrls;
        UILabel LblFilterUrls;
        UILabel LblSecond1;
        UITextBox IntervalListMin;
        UILabel LblIntervalList;
        UILabel LblDash1;
        UITextBox IntervalListMax;
        UILabel LblDash2;
        UITextBox IntervalNextPageMax;
        UILabel LblSecond2;
        UITextBox IntervalNextPageMin;
        UILabel LblIntervalNextPage;
        UILabel LblDash3;
        UITextBox IntervalDetailMax;
        UILabel LblSecond3;
        UITextBox IntervalDetailMin;
        UILabel LblIntervalDetail;
        UISymbolButton BtnReset;
        UITextBox Password;
        UILabel LblPassword;
        UITextBox Username;
        UILabel LblUsername;
        UILabel LblLogin;
        UILabel LblInterval;
        UILabel LblOptions;
        UICheckBox IsSaveOnlyHasPhone;
        UILabel FilterPhoneInitialInfo;
        UITextBox FilterPhoneInitial;
        UILabel LblPhoneFormat;
        UILabel LblFilterPhoneInitial;
        UIComboBox PhoneFormat;

        public FrmLocantoCoNzSetting(AppSession session)
        {
            InitializeComponent();
            Session = session;
            TabOptions.BackColor = BackColor;
            TabFilters.BackColor = BackColor;
            // Adds the form to App.TranslateForms, then applies the current language strings once.
            App.TranslateForms.Add(this);
            TranslateForm();
        }

        private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Session.Cfg.PhoneFormat = PhoneFormat.Text;
            if (SdhInit) SetFilterPhoneInitial();
        }

        private void FrmLocantoCoNzSetting_Load(object sender, EventArgs e)
        {
            // The order matters: controls are filled while SdhInit is false, then the flag is
            // raised and the preview is built once explicitly.
            SetCfg(Session.Cfg);
            SdhInit = true;
            SetFilterPhoneInitial();
        }
        private void BtnReset_Click(object sender, EventArgs e)
        {
            // SdhInit is already true here, so changes SetCfg makes to the format and prefix
            // controls rebuild the preview and write through to Session.Cfg.
            AppSettings cfg = new AppSettings();
            SetCfg(cfg);
        }

        private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
        {
            Session.Cfg.IsSaveOnlyHasPhone = IsSaveOnlyHasPhone.Checked;
        }

        private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
        {
            if (SdhInit) SetFilterPhoneInitial();
        }

        public void SetCfg(AppSettings cfg)
        {
            Username.Text = cfg.Username;
            // Cleared first so that an empty stored password leaves the box blank rather than
            // showing the previous text.
            Password.Text = "";
            FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
            // FindStringExact gives -1 when the stored format is not among the items, which clears
            // the selection.
            PhoneFormat.SelectedIndex = PhoneFormat.FindStringExact(cfg.PhoneFormat);
            // Only a non-empty stored password is decrypted, with DecryptRSA and a key returned by
            // Module1.SERT.
            if (!string.IsNullOrEmpty(cfg.Password))
                Password.Text = cfg.Password.DecryptRSA(Module1.SERT("⣭⣸⣮⣿⣍⢭⢯⣸⢮⣐⣵⣊⣕⣗⢭⣈⣯⣵⣁⣗", 805775513));
            IsSaveOnlyHasPhone.Checked = cfg.IsSaveOnlyHasPhone;
            IntervalListMin.Text = cfg.IntervalListMin.ToString();
            IntervalListMax.Text = cfg.IntervalListMax.ToString();
            IntervalNextPageMin.Text = cfg.IntervalNextPageMin.ToString();
            IntervalNextPageMax.Text = cfg.IntervalNextPageMax.ToString();
            IntervalDetailMin.Text = cfg.IntervalDetailMin.ToString();
            IntervalDetailMax.Text = cfg.IntervalDetailMax.ToString();
            FilterUrls.Text = cfg.FilterUrls;
        }
        public void TranslateForm()
        {
            // Takes the current language strings; the form title and both Options labels share one
            // string.
            var t = BaseConfig<CT>.Current;
            Text = t.Options;
            TabOptions.Text = t.Options;
            TabFilters.Text = t.Filters;
            LblLogin.Text = t.Login;
            LblUsername.Text = t.Username;
            LblPassword.Text = t.Password;
            LblOptions.Text = t.Options;
            
            IsSaveOnlyHasPhone.Text = t.IsSaveOnlyHasPhone;

            LblInterval.Text = t.Interval;
            LblIntervalList.Text = t.GetList;
            LblIntervalNextPage.Text = t.NextPage;
            LblIntervalDetail.Text = t.GetDetail;
            LblSecond1.Text = t.Seconds;
            LblSecond2.Text = t.Seconds;
            LblSecond3.Text = t.Seconds;
            LblFilterUrls.Text = t.FilterBlockedUrls;
            BtnReset.Text = t.ResetDefault;
        }
        /// <summary>
        /// Removes one substring from the prefix text and saves the result to Session.Cfg. When
        /// both the format and the prefixes are non-empty, it takes the part of the format between
        /// two delimiters. It then splits the prefixes on a separator and joins each as
        /// part+entry+suffix. For example, two entries give two such items, joined by the
        /// two-character separator.
        /// </summary>
        public void SetFilterPhoneInitial()
        {
            // Fallback text kept when the format or the prefixes are empty or an exception is
            // thrown.
            string s = Module1.SERT("᠆\u181B\u181F᠕ᡕᡕ", 933173293);

            try
            {
                // If this changes the text, FilterPhoneInitial_TextChanged can call the method
                // again; that nested pass finds nothing left to remove, so it ends there.
                FilterPhoneInitial.Text = FilterPhoneInitial.Text.Replace(Module1.SERT("▼", 1767384475), "");
                Session.Cfg.FilterPhoneInitial = FilterPhoneInitial.Text;
                if (!string.IsNullOrEmpty(PhoneFormat.Text)
                    && !string.IsNullOrEmpty(FilterPhoneInitial.Text))
                {
                    string prefix = PhoneFormat.Text.GetBetween(Module1.SERT("\uD8CE", 853858534), Module1.SERT("\uD936", 130472223));
                    if (!string.IsNullOrEmpty(FilterPhoneInitial.Text))
                    {
                        var rs = FilterPhoneInitial.Text.Split(Module1.SERT("灛", 239169632), System.StringSplitOptions.None);
                        List<string> newRs = new List<string>();
                        foreach (var a in rs)
                        {
                            newRs.Add(prefix + a + Module1.SERT("㏗㏗", 739062703));
                        }
                        s = string.Join(Module1.SERT("䂃䂏", 137117871), newRs);
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are only logged; the label below is still set from the fallback s.
                App.Debug(ex.Message, Module1.SERT("ाउउऔउ", 1667107195));
            }

            // The label shows the built list, a separator, and then the translated PhoneInitial
            // hint.
            FilterPhoneInitialInfo.Text = s + Module1.SERT("涶涸", 265514392) + BaseConfig<CT>.Current.PhoneInitial;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
