/*
 * The settings dialog's controls and their layout: an Options and a Filters tab above OK.
 */
using System.Windows.Forms;

namespace Obsalin
{
    partial class FrmAprohirdetesingyenHuSetting
    {
        private static T Add<T>(Control parent, T c, int x, int y, int w, string text = null) where T : Control
        {
            c.SetBounds(x, y, w, c.Height);
            if (text != null) c.Text = text;
            parent.Controls.Add(c);
            return c;
        }

        private void InitializeComponent()
        {
            Tab1 = new Sunny.UI.UITabControl { Dock = DockStyle.Fill };
            TabOptions = new TabPage();
            TabFilters = new TabPage();
            Tab1.TabPages.Add(TabOptions);
            Tab1.TabPages.Add(TabFilters);

            LblLogin = Add(TabOptions, new Sunny.UI.UILabel(), 10, 10, 300);
            LblUsername = Add(TabOptions, new Sunny.UI.UILabel(), 20, 40, 110);
            Username = Add(TabOptions, new Sunny.UI.UITextBox(), 140, 37, 200);
            LblPassword = Add(TabOptions, new Sunny.UI.UILabel(), 20, 70, 110);
            Password = Add(TabOptions, new Sunny.UI.UITextBox(), 140, 67, 200);
            LblOptions = Add(TabOptions, new Sunny.UI.UILabel(), 10, 105, 300);
            IsSaveOnlyHasPhone = Add(TabOptions, new Sunny.UI.UICheckBox(), 20, 130, 400);
            LblInterval = Add(TabOptions, new Sunny.UI.UILabel(), 10, 165, 300);
            LblIntervalList = Add(TabOptions, new Sunny.UI.UILabel(), 20, 193, 110);
            IntervalListMin = Add(TabOptions, new Sunny.UI.UITextBox(), 140, 190, 50);
            uiLabel11 = Add(TabOptions, new Sunny.UI.UILabel(), 195, 193, 15, "-");
            IntervalListMax = Add(TabOptions, new Sunny.UI.UITextBox(), 215, 190, 50);
            LblSecond1 = Add(TabOptions, new Sunny.UI.UILabel(), 275, 193, 100);
            LblIntervalNextPage = Add(TabOptions, new Sunny.UI.UILabel(), 20, 223, 110);
            IntervalNextPageMin = Add(TabOptions, new Sunny.UI.UITextBox(), 140, 220, 50);
            uiLabel7 = Add(TabOptions, new Sunny.UI.UILabel(), 195, 223, 15, "-");
            IntervalNextPageMax = Add(TabOptions, new Sunny.UI.UITextBox(), 215, 220, 50);
            LblSecond2 = Add(TabOptions, new Sunny.UI.UILabel(), 275, 223, 100);
            LblIntervalDetail = Add(TabOptions, new Sunny.UI.UILabel(), 20, 253, 110);
            IntervalDetailMin = Add(TabOptions, new Sunny.UI.UITextBox(), 140, 250, 50);
            uiLabel1 = Add(TabOptions, new Sunny.UI.UILabel(), 195, 253, 15, "-");
            IntervalDetailMax = Add(TabOptions, new Sunny.UI.UITextBox(), 215, 250, 50);
            LblSecond3 = Add(TabOptions, new Sunny.UI.UILabel(), 275, 253, 100);
            BtnReset = Add(TabOptions, new Sunny.UI.UISymbolButton(), 20, 290, 160);
            BtnReset.Height = 30;

            LblFilterUrls = Add(TabFilters, new Sunny.UI.UILabel(), 10, 10, 460);
            FilterUrls = Add(TabFilters, new Sunny.UI.UITextBox { Multiline = true }, 10, 35, 480);
            FilterUrls.Height = 80;
            LblPhoneFormat = Add(TabFilters, new Sunny.UI.UILabel(), 10, 133, 130, "Phone format");
            PhoneFormat = Add(TabFilters, new Sunny.UI.UIComboBox { DropDownStyle = ComboBoxStyle.DropDownList }, 150, 130, 200);
            PhoneFormat.Items.AddRange(new object[] { "+36 30 123 4567", "06 30 123 4567" });
            LblFilterPhoneInitial = Add(TabFilters, new Sunny.UI.UILabel(), 10, 168, 130, "Phone initials");
            FilterPhoneInitial = Add(TabFilters, new Sunny.UI.UITextBox(), 150, 165, 200);
            FilterPhoneInitialInfo = Add(TabFilters, new Sunny.UI.UILabel(), 10, 200, 480);
            FilterPhoneInitialInfo.Height = 60;

            ClientSize = new System.Drawing.Size(520, 400);
            Controls.Add(Tab1);
            Tab1.BringToFront();

            Load += FrmAprohirdetesingyenHuSetting_Load;
            btnOK.Click += btnOK_Click;
            BtnReset.Click += BtnReset_Click;
            IsSaveOnlyHasPhone.CheckedChanged += IsSaveOnlyHasPhone_CheckedChanged;
            PhoneFormat.SelectedIndexChanged += PhoneFormat_SelectedIndexChanged;
            FilterPhoneInitial.TextChanged += FilterPhoneInitial_TextChanged;
        }
    }
}
