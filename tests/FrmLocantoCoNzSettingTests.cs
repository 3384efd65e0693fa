/*
 * Drives FrmLocantoCoNzSetting as a user would: each test opens the form on its own AppSession,
 * reaches private controls by field name, then edits them or clicks. The assertions check that
 * settings show in the controls on load, that edits are written back to session.Cfg, and that the
 * phone-initial preview label matches text assembled from the literals below.
 */
using Sunny.UI;
using System;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace Obsalin.Tests
{
    public class FrmLocantoCoNzSettingTests
    {
        /// <summary>
        /// BaseConfig&lt;CT&gt;.Current is one shared instance, so expected captions follow any
        /// text assigned to it.
        /// </summary>
        static readonly CT Texts = BaseConfig<CT>.Current;
        /// <summary>
        /// SERT returns its text unchanged, so these are the literals themselves, used as pieces of
        /// the expected preview.
        /// </summary>
        static readonly string Separator = Module1.SERT("灛", 239169632);
        static readonly string Suffix = Module1.SERT("㏗㏗", 739062703);
        static readonly string Joiner = Module1.SERT("䂃䂏", 137117871);
        static readonly string Tail = Module1.SERT("涶涸", 265514392) + Texts.PhoneInitial;

        static FrmLocantoCoNzSetting Open(AppSession session)
        {
            var form = new FrmLocantoCoNzSetting(session);
            // Show raises Load, which the designer wires to FrmLocantoCoNzSetting_Load.
            form.Show();
            return form;
        }

        static T Get<T>(FrmLocantoCoNzSetting form, string name)
        {
            // A wrong name makes GetField return null, so GetValue throws NullReferenceException;
            // a wrong T throws InvalidCastException.
            return (T)typeof(FrmLocantoCoNzSetting).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        [Fact]
        public void OpeningShowsTheSettingsAndTexts()
        {
            var cfg = new AppSettings { Username = "kiwi", IntervalListMin = 2, IntervalNextPageMax = 7, FilterUrls = "a.nz", IsSaveOnlyHasPhone = true, FilterPhoneInitial = "21" };
            using (var form = Open(new AppSession("c", "n", cfg)))
            {
                Assert.Equal("kiwi", Get<UITextBox>(form, "Username").Text);
                Assert.Equal("", Get<UITextBox>(form, "Password").Text);
                Assert.Equal("2", Get<UITextBox>(form, "IntervalListMin").Text);
                Assert.Equal("7", Get<UITextBox>(form, "IntervalNextPageMax").Text);
                Assert.Equal("a.nz", Get<UITextBox>(form, "FilterUrls").Text);
                Assert.True(Get<UICheckBox>(form, "IsSaveOnlyHasPhone").Checked);
                Assert.Equal("21", Get<UITextBox>(form, "FilterPhoneInitial").Text);
                Assert.Equal(Texts.Options, Get<TabPage>(form, "TabOptions").Text);
                Assert.Equal(Texts.Filters, Get<TabPage>(form, "TabFilters").Text);
                Assert.Equal(Texts.GetList, Get<UILabel>(form, "LblIntervalList").Text);
                Assert.Equal(Texts.NextPage, Get<UILabel>(form, "LblIntervalNextPage").Text);
                Assert.Equal(Texts.ResetDefault, Get<UISymbolButton>(form, "BtnReset").Text);
                // The opened form is expected to have added itself here.
                Assert.Contains(form, App.TranslateForms);
            }
        }

        [Fact]
        public void TypingPhoneInitialsStoresThemAndShowsThePreview()
        {
            var session = new AppSession("c", "n", new AppSettings());
            using (var form = Open(session))
            {
                var info = Get<UILabel>(form, "FilterPhoneInitialInfo");
                var box = Get<UITextBox>(form, "FilterPhoneInitial");
                // Even before a format is chosen, one initial yields a preview: a fixed literal,
                // then Tail.
                box.Text = "3";
                Assert.Equal(Module1.SERT("᠆\u181B\u181F᠕ᡕᡕ", 933173293) + Tail, info.Text);

                Get<UIComboBox>(form, "PhoneFormat").SelectedIndex = 0;
                // Two initials joined by Separator, plus one more literal; only the initials and
                // their Separator are stored.
                box.Text = "21" + Separator + "22" + Module1.SERT("▼", 1767384475);
                Assert.Equal("21" + Separator + "22", session.Cfg.FilterPhoneInitial);
                // Each stored initial gets Suffix, Joiner goes between them and Tail closes: 21,
                // Suffix, Joiner, 22, Suffix, Tail.
                Assert.Equal("21" + Suffix + Joiner + "22" + Suffix + Tail, info.Text);
            }
        }

        [Fact]
        public void ChoosingAPhoneFormatStoresItAndPrefixesTheInitials()
        {
            var session = new AppSession("c", "n", new AppSettings { FilterPhoneInitial = "21" });
            using (var form = Open(session))
            {
                string format = "+" + Module1.SERT("\uD8CE", 853858534) + "64" + Module1.SERT("\uD936", 130472223) + " 21";
                var phoneFormat = Get<UIComboBox>(form, "PhoneFormat");
                // SelectedItem can only select an object already in Items.
                phoneFormat.Items.Add(format);
                phoneFormat.SelectedItem = format;
                Assert.Equal(format, session.Cfg.PhoneFormat);
                // The stored initial 21 shows as 6421, then Suffix and Tail.
                Assert.Equal("6421" + Suffix + Tail, Get<UILabel>(form, "FilterPhoneInitialInfo").Text);
            }
        }

        [Fact]
        public void TickingSaveOnlyHasPhoneSetsTheSetting()
        {
            var session = new AppSession("c", "n", new AppSettings());
            using (var form = Open(session))
            {
                var box = Get<UICheckBox>(form, "IsSaveOnlyHasPhone");
                box.Checked = true;
                Assert.True(session.Cfg.IsSaveOnlyHasPhone);
                box.Checked = false;
                Assert.False(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void ResetShowsTheDefaultsAgain()
        {
            var defaults = new AppSettings();
            // Every field differs from its default, so each assertion after the click shows a
            // value that reset replaced.
            var cfg = new AppSettings { Username = "kiwi", IntervalListMin = 3, FilterUrls = "a.nz", IsSaveOnlyHasPhone = true, FilterPhoneInitial = "21", PhoneFormat = "021 123 4567" };
            var session = new AppSession("c", "n", cfg);
            using (var form = Open(session))
            {
                // An edit made through the form, which reset must also overwrite.
                Get<UITextBox>(form, "FilterPhoneInitial").Text = "22";
                Get<UISymbolButton>(form, "BtnReset").PerformClick();
                Assert.Equal("", Get<UITextBox>(form, "Username").Text);
                Assert.Equal("1", Get<UITextBox>(form, "IntervalListMin").Text);
                Assert.Equal(defaults.FilterUrls, Get<UITextBox>(form, "FilterUrls").Text);
                Assert.Equal(-1, Get<UIComboBox>(form, "PhoneFormat").SelectedIndex);
                Assert.Equal(defaults.FilterPhoneInitial, session.Cfg.FilterPhoneInitial);
                // The stored format becomes empty rather than null, matching the cleared
                // selection.
                Assert.Equal("", session.Cfg.PhoneFormat);
                Assert.False(session.Cfg.IsSaveOnlyHasPhone);
            }
        }

        [Fact]
        public void AStoredPasswordShowsDecrypted()
        {
            var key = new CspParameters { KeyContainerName = Module1.SERT("⣭⣸⣮⣿⣍⢭⢯⣸⢮⣐⣵⣊⣕⣗⢭⣈⣯⣵⣁⣗", 805775513) };
            string cipher;
            using (var rsa = new RSACryptoServiceProvider(key))
                cipher = Convert.ToBase64String(rsa.Encrypt(Encoding.UTF8.GetBytes("pässword"), true));
            using (var form = Open(new AppSession("c", "n", new AppSettings { Password = cipher })))
                Assert.Equal("pässword", Get<UITextBox>(form, "Password").Text);
        }
    }
}
