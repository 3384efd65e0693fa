using Sunny.UI;
using System.Drawing;
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmLocantoCoNzSetting
    {
        private void InitializeComponent()
        {
            T At<T>(T c, int x, int y, int w = 110) where T : Control
            {
                c.SetBounds(x, y, w, 23);
                TabOptions.Controls.Add(c);
                return c;
            }
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1 = new UITabControl { Dock = DockStyle.Fill };
            Tab1.TabPages.AddRange(new[] { TabOptions, TabFilters });

            LblLogin = At(new UILabel(), 10, 10, 300);
            LblUsername = At(new UILabel(), 20, 40);
            Username = At(new UITextBox(), 140, 40, 200);
            LblPassword = At(new UILabel(), 20, 70);
            Password = At(new UITextBox { PasswordChar = '*' }, 140, 70, 200);

            LblOptions = At(new UILabel(), 10, 110, 300);
            IsSaveOnlyHasPhone = At(new UICheckBox(), 20, 140, 400);
            LblPhoneFormat = At(new UILabel { Text = "Phone format" }, 20, 170);
            PhoneFormat = At(new UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 140, 170, 200);
            PhoneFormat.Items.AddRange(new object[] { "+64 21 123 4567", "021 123 4567", "6421234567" });
            LblFilterPhoneInitial = At(new UILabel { Text = "Phone initial" }, 20, 200);
            FilterPhoneInitial = At(new UITextBox(), 140, 200, 200);
            FilterPhoneInitialInfo = At(new UILabel(), 350, 200, 270);

            LblInterval = At(new UILabel(), 10, 240, 300);
            LblIntervalList = At(new UILabel(), 20, 270);
            IntervalListMin = At(new UITextBox(), 140, 270, 50);
            LblDash1 = At(new UILabel { Text = "-" }, 195, 270, 15);
            IntervalListMax = At(new UITextBox(), 215, 270, 50);
            LblSecond1 = At(new UILabel(), 270, 270);
            LblIntervalNextPage = At(new UILabel(), 20, 300);
            IntervalNextPageMin = At(new UITextBox(), 140, 300, 50);
            LblDash2 = At(new UILabel { Text = "-" }, 195, 300, 15);
            IntervalNextPageMax = At(new UITextBox(), 215, 300, 50);
            LblSecond2 = At(new UILabel(), 270, 300);
            LblIntervalDetail = At(new UILabel(), 20, 330);
            IntervalDetailMin = At(new UITextBox(), 140, 330, 50);
            LblDash3 = At(new UILabel { Text = "-" }, 195, 330, 15);
            IntervalDetailMax = At(new UITextBox(), 215, 330, 50);
            LblSecond3 = At(new UILabel(), 270, 330);
            BtnReset = At(new UISymbolButton(), 20, 370, 160);

            LblFilterUrls = new UILabel { Location = new Point(10, 10), Width = 400 };
            FilterUrls = new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Bounds = new Rectangle(10, 40, 600, 340) };
            TabFilters.Controls.AddRange(new Control[] { LblFilterUrls, FilterUrls });

            ClientSize = new Size(640, 440);
            Controls.Add(Tab1);
            Load += FrmLocantoCoNzSetting_Load;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            BtnReset.Click += BtnReset_Click;
        }
    }
}
