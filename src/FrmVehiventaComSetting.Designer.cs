using System.Drawing;
using System.Windows.Forms;

using Sunny.UI;

namespace Obsalin
{
  partial class FrmVehiventaComSetting
  {
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      this.Tab1 = new UITabControl { Dock = DockStyle.Fill };
      this.TabOptions = new TabPage();
      this.TabFilters = new TabPage();
      this.Tab1.TabPages.Add(this.TabOptions);
      this.Tab1.TabPages.Add(this.TabFilters);

      this.LblLogin = Put(TabOptions, new UILabel(), 10, 10, 300);
      this.LblUsername = Put(TabOptions, new UILabel(), 20, 40, 110);
      this.Username = Put(TabOptions, new UITextBox(), 130, 38, 220);
      this.LblPassword = Put(TabOptions, new UILabel(), 20, 70, 110);
      this.Password = Put(TabOptions, new UITextBox { PasswordChar = '*' }, 130, 68, 220);
      this.LblOptions = Put(TabOptions, new UILabel(), 10, 105, 300);
      this.IsSaveOnlyHasPhone = Put(TabOptions, new UICheckBox(), 20, 130, 330);
      this.LblInterval = Put(TabOptions, new UILabel(), 10, 165, 300);
      this.LblIntervalList = Put(TabOptions, new UILabel(), 20, 195, 110);
      this.IntervalListMin = Put(TabOptions, new UITextBox(), 130, 193, 50);
      this.uiLabel11 = Put(TabOptions, new UILabel { Text = "-" }, 185, 195, 15);
      this.IntervalListMax = Put(TabOptions, new UITextBox(), 205, 193, 50);
      this.LblSecond1 = Put(TabOptions, new UILabel(), 260, 195, 100);
      this.LblIntervalNextPage = Put(TabOptions, new UILabel(), 20, 225, 110);
      this.IntervalNextPageMin = Put(TabOptions, new UITextBox(), 130, 223, 50);
      this.uiLabel7 = Put(TabOptions, new UILabel { Text = "-" }, 185, 225, 15);
      this.IntervalNextPageMax = Put(TabOptions, new UITextBox(), 205, 223, 50);
      this.LblSecond2 = Put(TabOptions, new UILabel(), 260, 225, 100);
      this.LblIntervalDetail = Put(TabOptions, new UILabel(), 20, 255, 110);
      this.IntervalDetailMin = Put(TabOptions, new UITextBox(), 130, 253, 50);
      this.uiLabel1 = Put(TabOptions, new UILabel { Text = "-" }, 185, 255, 15);
      this.IntervalDetailMax = Put(TabOptions, new UITextBox(), 205, 253, 50);
      this.LblSecond3 = Put(TabOptions, new UILabel(), 260, 255, 100);
      this.BtnReset = Put(TabOptions, new UISymbolButton(), 20, 295, 130);

      this.LblPhoneFormat = Put(TabFilters, new UILabel { Text = "Phone format" }, 10, 12, 120);
      this.PhoneFormat = Put(TabFilters, new UIComboBox(), 130, 8, 220);
      this.PhoneFormat.Items.AddRange(new object[] { "Mexico +52 [52]", "Colombia +57 [57]", "Spain +34 [34]", "Indonesia +62 [62]" });
      this.LblFilterPhoneInitial = Put(TabFilters, new UILabel { Text = "Phone initials" }, 10, 42, 120);
      this.FilterPhoneInitial = Put(TabFilters, new UITextBox(), 130, 38, 220);
      this.FilterPhoneInitialInfo = Put(TabFilters, new UILabel { Height = 40 }, 10, 68, 460);
      this.LblFilterUrls = Put(TabFilters, new UILabel(), 10, 112, 300);
      this.FilterUrls = Put(TabFilters, new UITextBox { Multiline = true, ScrollBars = ScrollBars.Vertical, Height = 170 }, 10, 136, 460);

      this.ClientSize = new Size(500, 420);
      this.Controls.Add(this.Tab1);
      this.Tab1.BringToFront();

      this.Load += new System.EventHandler(this.FrmVehiventaComSetting_Load);
      this.PhoneFormat.SelectedIndexChanged += new System.EventHandler(this.PhoneFormat_SelectedIndexChanged);
      this.IsSaveOnlyHasPhone.CheckedChanged += new System.EventHandler(this.IsSaveOnlyHasPhone_CheckedChanged);
      this.FilterPhoneInitial.TextChanged += new System.EventHandler(this.FilterPhoneInitial_TextChanged);
      this.BtnReset.Click += new System.EventHandler(this.BtnReset_Click);
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
    }

    static T Put<T>(Control parent, T control, int x, int y, int width) where T : Control
    {
      control.SetBounds(x, y, width, control.Height);
      parent.Controls.Add(control);
      return control;
    }
  }
}
