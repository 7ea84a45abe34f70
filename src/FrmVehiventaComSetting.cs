/*
 * A settings dialog that copies an AppSettings object into its text boxes, check box and combo
 * box, and writes the edited values back into the shared session configuration. The Load handler
 * fills the controls with SetCfg and only then turns on the SdhInit flag, so the phone-prefix
 * preview is rebuilt on later edits but not while the controls are first being filled. Phone
 * format, the save-only-with-phone option and the phone initials are written to Session.Cfg as
 * soon as they change. The login and interval fields are written only when OK is pressed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using Sunny.UI;

using static Obsalin.App;

namespace Obsalin
{
  public partial class FrmVehiventaComSetting : UIEditForm
  {
    /// <summary>
    /// Holds the session whose Cfg object the handlers read and change directly, so edits made here
    /// reach the live configuration rather than a copy kept by the form.
    /// </summary>
    AppSession Session = null;

    IContainer components = null;
    UITabControl Tab1;
    TabPage TabOptions;
    TabPage TabFilters;
    UITextBox FilterUrls;
    UILabel LblFilterUrls;
    UILabel LblSecond1;
    UITextBox IntervalListMin;
    UILabel LblIntervalList;
    UILabel uiLabel11;
    UITextBox IntervalListMax;
    UILabel uiLabel7;
    UITextBox IntervalNextPageMax;
    UILabel LblSecond2;
    UITextBox IntervalNextPageMin;
    UILabel LblIntervalNextPage;
    UILabel uiLabel1;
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

    public FrmVehiventaComSetting(AppSession session)
    {
      InitializeComponent();
      Session = session;

      TabOptions.BackColor = this.BackColor;
      TabFilters.BackColor = this.BackColor;

      // Registers the form in the shared TranslateForms collection and then applies the current
      // language texts once right away.
      TranslateForms.Add(this);
      TranslateForm();
    }

    /// <summary>
    /// Stays false until Load has run SetCfg, so the change events fired while the controls are
    /// first filled skip SetFilterPhoneInitial.
    /// </summary>
    bool SdhInit = false;

    private void PhoneFormat_SelectedIndexChanged(object sender, EventArgs e)
    {
      Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
      if (SdhInit) SetFilterPhoneInitial();
    }

    private void FrmVehiventaComSetting_Load(object sender, EventArgs e)
    {
      SetCfg(Session.Cfg);
      SdhInit = true;
      SetFilterPhoneInitial();
    }

    /// <summary>
    /// Fills the controls from a new AppSettings. Because SdhInit is already true, the resulting
    /// change events write phone format, initials and the check box state straight into
    /// Session.Cfg, while the intervals and login wait for OK.
    /// </summary>
    private void BtnReset_Click(object sender, EventArgs e)
    {
      var cfg = new AppSettings();
      SetCfg(cfg);
    }

    private void IsSaveOnlyHasPhone_CheckedChanged(object sender, EventArgs e)
    {
      Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
    }

    private void btnOK_Click(object sender, EventArgs e)
    {
      int line = 0;

      try
      {
        Session.Cfg.PhoneFormat = this.PhoneFormat.Text;
        Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

        // Blank interval boxes get fallback values: the list and next-page boxes get 1 to 5
        // seconds, and the detail boxes get 1 to 10.
        line = 2;
        if (this.IntervalListMin.Text == "") this.IntervalListMin.Text = "1";
        if (this.IntervalListMax.Text == "") this.IntervalListMax.Text = "5";
        if (this.IntervalNextPageMin.Text == "") this.IntervalNextPageMin.Text = "1";
        if (this.IntervalNextPageMax.Text == "") this.IntervalNextPageMax.Text = "5";
        if (this.IntervalDetailMin.Text == "") this.IntervalDetailMin.Text = "1";
        if (this.IntervalDetailMax.Text == "") this.IntervalDetailMax.Text = "10";
        // If the URL list ends in a newline, that final character is dropped.
        if (this.FilterUrls.Text.Right(1) == "\n") this.FilterUrls.Text = this.FilterUrls.Text.Left(this.FilterUrls.Text.Length - 1);

        line = 3;
        // Parses all six interval boxes before any of them is stored, so one bad value throws here
        // and leaves the intervals and login fields in Session.Cfg unchanged. The phone values
        // above have already been written by then.
        foreach (var box in new[] { IntervalListMin, IntervalListMax, IntervalNextPageMin, IntervalNextPageMax, IntervalDetailMin, IntervalDetailMax }) Convert.ToInt32(box.Text);
        Session.Cfg.Username = Username.Text;
        Session.Cfg.Password = Password.Text.EncryptRSA("");
        Session.Cfg.IsSaveOnlyHasPhone = this.IsSaveOnlyHasPhone.Checked;
        Session.Cfg.IntervalListMin = Convert.ToInt32(IntervalListMin.Text);
        Session.Cfg.IntervalListMax = Convert.ToInt32(IntervalListMax.Text);
        Session.Cfg.IntervalNextPageMin = Convert.ToInt32(IntervalNextPageMin.Text);
        Session.Cfg.IntervalNextPageMax = Convert.ToInt32(IntervalNextPageMax.Text);
        Session.Cfg.IntervalDetailMin = Convert.ToInt32(IntervalDetailMin.Text);
        Session.Cfg.IntervalDetailMax = Convert.ToInt32(IntervalDetailMax.Text);
        Session.Cfg.FilterUrls = FilterUrls.Text;
        // Stamps the session with the UTC time of this save.
        Session.LastUpdate = DateTime.UtcNow;
      }
      catch (Exception ex)
      {
        // Reports the line marker, which shows how far the save got before the exception.
        Debug($"try error at line {line} : " + ex.Message, "");
        MessageBox.Show(this, ex.Message, this.Text);
      }
    }

    private void FilterPhoneInitial_TextChanged(object sender, EventArgs e)
    {
      if (SdhInit) SetFilterPhoneInitial();
    }

    public void SetCfg(AppSettings cfg)
    {
      this.Username.Text = cfg.Username;
      // Clears the password first, so a settings object with no stored password leaves the box
      // empty instead of keeping the previous text.
      this.Password.Text = "";

      this.FilterPhoneInitial.Text = cfg.FilterPhoneInitial;
      // FindStringExact returns -1 when no item matches, and setting SelectedIndex to -1 leaves
      // the combo box with no selection.
      this.PhoneFormat.SelectedIndex = this.PhoneFormat.FindStringExact(cfg.PhoneFormat);
      if (!string.IsNullOrEmpty(cfg.Password)) this.Password.Text = cfg.Password.DecryptRSA("");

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
      var cur = CT.Current;

      this.Text = cur.Options;
      this.TabOptions.Text = cur.Options;
      this.TabFilters.Text = cur.Filters;
      this.LblLogin.Text = cur.Login;
      this.LblUsername.Text = cur.Username;
      this.LblPassword.Text = cur.Password;
      this.LblOptions.Text = cur.Options;
      this.IsSaveOnlyHasPhone.Text = cur.IsSaveOnlyHasPhone;
      this.LblInterval.Text = cur.Interval;
      this.LblIntervalList.Text = cur.GetList;
      this.LblIntervalNextPage.Text = cur.NextPage;
      this.LblIntervalDetail.Text = cur.GetDetail;
      this.LblSecond1.Text = cur.Seconds;
      this.LblSecond2.Text = cur.Seconds;
      this.LblSecond3.Text = cur.Seconds;
      this.LblFilterUrls.Text = cur.FilterBlockedUrls;
      this.BtnReset.Text = cur.ResetDefault;
    }

    /// <summary>
    /// Builds the preview of the phone-prefix filter rules. It takes the text between "[" and "]"
    /// in the chosen format as a prefix, then adds each comma-separated initial and "xx" after it.
    /// For example, a prefix of 81 and the initials "90,80" give "8190xx||8180xx". The current
    /// language's PhoneInitial text is then appended after "||". If the format or the initials are
    /// empty, only "||" and that text are shown.
    /// </summary>
    public void SetFilterPhoneInitial()
    {
      string formatRule = "";

      try
      {
        // Strips that whitespace character from the initials and stores the result in Session.Cfg.
        // Assigning the text box here raises TextChanged again, which calls this method once more
        // with the already-cleaned text.
        this.FilterPhoneInitial.Text = this.FilterPhoneInitial.Text.Replace("　", "");
        Session.Cfg.FilterPhoneInitial = this.FilterPhoneInitial.Text;

        if (!string.IsNullOrEmpty(this.PhoneFormat.Text) && !string.IsNullOrEmpty(this.FilterPhoneInitial.Text))
        {
          var prefix = this.PhoneFormat.Text.GetBetween("[", "]");
          if (this.FilterPhoneInitial.Text != "")
          {
            var initials = this.FilterPhoneInitial.Text.Split(",", StringSplitOptions.None);
            List<string> rules = new List<string>();
            foreach (var str in initials)
              rules.Add($"{prefix}{str}xx");
            formatRule = String.Join("||", rules);
          }
        }
      }
      catch (Exception ex) { App.Debug(ex.Message, "1DebugLog"); }

      FilterPhoneInitialInfo.Text = formatRule + "||" + CT.Current.PhoneInitial;
    }

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null) components.Dispose();
      base.Dispose(disposing);
    }
  }
}
