using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared.Entity;
using Sunny.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class Tests : IDisposable
{
    readonly HttpListener site;

    public Tests()
    {
        // Port 0 lets the system pick a free port; the listener is stopped at once so the site can
        // bind that port.
        var free = new TcpListener(IPAddress.Loopback, 0);
        free.Start();
        int port = ((IPEndPoint)free.LocalEndpoint).Port;
        free.Stop();
        site = Site.Program.Start(port);
        Environment.SetEnvironmentVariable("SITE_URL", $"http://127.0.0.1:{port}");
    }

    /// <summary>
    /// Closing the listener makes GetContext throw, which ends the site's request loop.
    /// </summary>
    public void Dispose() => site.Close();

    /// <summary>
    /// Reads a non-public instance field by name; a wrong name gives a null field and throws.
    /// </summary>
    static T Get<T>(object form, string name) =>
        (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

    static AppPlugin NewPlugin()
    {
        var plugin = new AppPlugin(new Account { Id = "7", Code = "VHV", Name = "Demo" }, new Form());
        // Showing the window creates the handle that BeginInvoke in Start needs.
        plugin.PluginForm().Show();
        return plugin;
    }

    static FrmVehiventaComSetting OpenSetting(AppSession session)
    {
        var frm = new FrmVehiventaComSetting(session);
        frm.Show();
        return frm;
    }

    static void RunToEnd(AppPlugin plugin)
    {
        plugin.Start();
        // Start is not awaited, so the loop pumps messages until the BeginInvoke callback clears
        // IsProcessing, giving up after 60 seconds.
        for (var until = DateTime.Now.AddSeconds(60); plugin.FrmPlugin.Session.IsProcessing && DateTime.Now < until; Thread.Sleep(10))
            Application.DoEvents();
    }

    [Fact]
    public void NameIsCodeSeparatorId()
    {
        Assert.Equal("VHV-7", NewPlugin().Name());
    }

    [Fact]
    public void ResetCountZeroesTheCountersAndStopClosesTheWindow()
    {
        var plugin = NewPlugin();
        var session = plugin.FrmPlugin.Session;
        session.JmlInsert = 3; session.JmlUpdate = 2; session.JmlIgnored = 1;
        plugin.ResetCount();
        Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        Assert.StartsWith("Inserted: 0   Updated: 0   Ignored: 0", Get<Label>(plugin.FrmPlugin, "Counters").Text);
        plugin.Stop();
        Assert.True(plugin.FrmPlugin.IsDisposed);
    }

    [Fact]
    public void SettingOkStoresTheFieldsAndTheNextDialogLoadsThem()
    {
        var session = new AppSession("VHV", "Demo", new AppSettings { Username = "ana", IntervalDetailMax = 9 });
        var frm = OpenSetting(session);
        Assert.Equal("ana", Get<UITextBox>(frm, "Username").Text);
        Assert.Equal("9", Get<UITextBox>(frm, "IntervalDetailMax").Text);

        Get<UITextBox>(frm, "Username").Text = "bob";
        Get<UITextBox>(frm, "Password").Text = "secret";
        Get<UITextBox>(frm, "IntervalListMin").Text = "x";
        string told = null;
        var timer = new System.Windows.Forms.Timer { Interval = 200, Enabled = true };
        timer.Tick += (s, e) => { var box = Application.OpenForms.Cast<Form>().LastOrDefault(f => f != frm && f.Modal); if (box != null) { told = box.Text; box.Close(); timer.Stop(); } };
        // The "x" interval makes OK show a modal box titled like the dialog; the timer records and
        // closes it, and nothing is stored, so Username is still "ana".
        Get<Button>(frm, "btnOK").PerformClick();
        Assert.Equal(frm.Text, told);
        Assert.Equal("ana", session.Cfg.Username);

        // An empty interval is stored as 1.
        Get<UITextBox>(frm, "IntervalListMin").Text = "";
        Get<UITextBox>(frm, "IntervalNextPageMax").Text = "7";
        Get<UITextBox>(frm, "FilterUrls").Text = "spam.example\n";
        Get<UICheckBox>(frm, "IsSaveOnlyHasPhone").Checked = true;
        Get<Button>(frm, "btnOK").PerformClick();

        var cfg = session.Cfg;
        Assert.Equal("bob", cfg.Username);
        Assert.NotEqual("secret", cfg.Password);
        Assert.Equal(1, cfg.IntervalListMin);
        Assert.Equal(7, cfg.IntervalNextPageMax);
        Assert.Equal("spam.example", cfg.FilterUrls);
        Assert.True(cfg.IsSaveOnlyHasPhone);
        // The password is stored encrypted and shown decrypted by the next dialog.
        Assert.Equal("secret", Get<UITextBox>(OpenSetting(session), "Password").Text);
    }

    [Fact]
    public void SettingResetDefaultShowsANewAppSettings()
    {
        var frm = OpenSetting(new AppSession("VHV", "Demo", new AppSettings { Username = "ana", IntervalListMax = 30 }));
        Get<UISymbolButton>(frm, "BtnReset").PerformClick();
        Assert.Equal("", Get<UITextBox>(frm, "Username").Text);
        // The defaults hold an empty username and a list interval of 5.
        Assert.Equal("5", Get<UITextBox>(frm, "IntervalListMax").Text);
    }

    [Fact]
    public void SettingPhoneFilterLineShowsARuleForEachInitialOnlyWithAFormat()
    {
        var session = new AppSession("VHV", "Demo", new AppSettings());
        var frm = OpenSetting(session);
        var info = Get<UILabel>(frm, "FilterPhoneInitialInfo");
        Get<UITextBox>(frm, "FilterPhoneInitial").Text = "55,33";
        // With no format the line holds only the separator and the text; with Mexico each initial
        // becomes 52 + initial + "xx".
        Assert.Equal("||" + App.CT.Current.PhoneInitial, info.Text);
        Get<UIComboBox>(frm, "PhoneFormat").SelectedIndex = 0;
        Assert.Equal("5255xx||5233xx||" + App.CT.Current.PhoneInitial, info.Text);
        Assert.Equal("55,33", session.Cfg.FilterPhoneInitial);
    }

    static AppPlugin PluginForToyota(string username)
    {
        var plugin = NewPlugin();
        Get<TextBox>(plugin.FrmPlugin, "Keyword").Text = "toyota";
        var cfg = plugin.FrmPlugin.Session.Cfg;
        cfg.Username = username;
        cfg.Password = "secret".EncryptRSA("");
        cfg.PhoneFormat = "Mexico +52 [52]";
        cfg.FilterPhoneInitial = "55,33";
        cfg.IsSaveOnlyHasPhone = true;
        cfg.FilterUrls = "\n/destacado/\n";
        // Zero intervals make the run sleep not at all.
        cfg.IntervalListMin = cfg.IntervalListMax = cfg.IntervalNextPageMin = cfg.IntervalNextPageMax = cfg.IntervalDetailMin = cfg.IntervalDetailMax = 0;
        return plugin;
    }

    [Fact]
    public void StartKeepsTheLeadsThatPassTheFiltersAndASecondRunUpdatesThem()
    {
        var plugin = PluginForToyota("ana");
        var session = plugin.FrmPlugin.Session;
        RunToEnd(plugin);

        // Of six targets, four pass the phone filters and two of these share a seller, hence three
        // leads, 3 inserts and 1 update; the third ignore is a blocked listing.
        Assert.Equal(new[] { "u1:525512345678", "u2:523312223344", "u5:525544332211" }, session.Results.Select(x => x.Id + ":" + x.Phone));
        Assert.Equal(6, session.Targets.Count);
        Assert.Equal(new[] { 3, 1, 3 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        Assert.Equal(3, Get<ListView>(plugin.FrmPlugin, "Leads").Items.Count);

        RunToEnd(plugin);
        Assert.Equal(3, session.Results.Count);
        // On the second run all four passing listings count as updates, 1 + 4 = 5, and the same
        // three ignores give 6.
        Assert.Equal(new[] { 3, 5, 6 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
    }

    [Fact]
    public void StartWithAnEmptyUsernameEndsAtTheLoginWithNoLead()
    {
        var plugin = PluginForToyota("");
        RunToEnd(plugin);
        var session = plugin.FrmPlugin.Session;
        // The site refuses an empty username, so the run ends at the login and IsProcessing is
        // cleared.
        Assert.StartsWith("Login refused", session.Logs.Last().Message);
        Assert.Empty(session.Results);
        Assert.False(session.IsProcessing);
    }
}
