/*
 * One account's automation window: the keyword to search, the settings dialog, the leads found and
 * the run's counters. Start runs the automation against the listings site in the background and
 * shows what it found when it ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Obsalin.Shared.Entity;

namespace Obsalin
{
  public class FrmVehiventaCom : Form
  {
    public readonly AppSession Session;

    TextBox Keyword;
    Button BtnSetting;
    ListView Leads;
    Label Counters;
    readonly Random Rnd = new Random();

    public FrmVehiventaCom(Account account, dynamic frmMenu)
    {
      Session = new AppSession(account.Code, account.Name, new AppSettings());
      InitializeComponent();
      ShowData();
    }

    private void InitializeComponent()
    {
      this.Keyword = new TextBox { Left = 80, Top = 10, Width = 250 };
      this.BtnSetting = new Button { Text = "Settings", Left = 340, Top = 8, Width = 100 };
      this.Leads = new ListView { View = View.Details, FullRowSelect = true, Left = 10, Top = 40, Width = 580, Height = 320 };
      this.Leads.Columns.Add("Id", 60);
      this.Leads.Columns.Add("Name", 150);
      this.Leads.Columns.Add("Phone", 130);
      this.Leads.Columns.Add("Url", 230);
      this.Counters = new Label { Left = 10, Top = 368, Width = 580, Height = 30 };
      this.Controls.AddRange(new Control[] { new Label { Text = "Keyword", Left = 10, Top = 13, Width = 70 }, Keyword, BtnSetting, Leads, Counters });
      this.ClientSize = new Size(600, 400);
      this.Text = "vehiventa.com";
      this.BtnSetting.Click += new EventHandler(this.BtnSetting_Click);
    }

    private void BtnSetting_Click(object sender, EventArgs e)
    {
      // The dialog is handed the session itself, so what it stores lands in Cfg for the next
      // Start; the using block disposes it once it closes.
      using (var frm = new FrmVehiventaComSetting(Session)) frm.ShowDialog();
    }

    public void ResetCount()
    {
      // Only the counters are zeroed: Results and ListIds stay, so a seller seen before the reset
      // still counts as an update afterwards.
      Session.JmlInsert = 0;
      Session.JmlUpdate = 0;
      Session.JmlIgnored = 0;
      ShowData();
    }

    void ShowData()
    {
      Leads.Items.Clear();
      foreach (var lead in Session.Results)
        Leads.Items.Add(new ListViewItem(new[] { lead.Id, lead.Name, lead.Phone, lead.Url }));
      Counters.Text = $"Inserted: {Session.JmlInsert}   Updated: {Session.JmlUpdate}   Ignored: {Session.JmlIgnored}\n{Session.Logs.LastOrDefault()?.Message}";
    }

    public void Start()
    {
      // The flag is set on the UI thread and cleared only in the BeginInvoke callback, so a Start
      // during a run does nothing.
      if (Session.IsProcessing) return;
      Session.IsProcessing = true;
      Session.SearchKeyword = Keyword.Text;
      // The background run fills these copies, so ShowData never reads lists that are being built;
      // they reach SetData only when the run ends.
      var results = new List<Lead>(Session.Results);
      var logs = new List<Log>(Session.Logs);
      Task.Run(() =>
      {
        Run(results, logs);
        // Run catches its own failures, so this callback also follows a failed run and the flag is
        // cleared; BeginInvoke needs the form's handle to exist.
        BeginInvoke(new Action(() =>
        {
          Session.SetData(results, logs);
          Session.IsProcessing = false;
          ShowData();
        }));
      });
    }

    void Run(List<Lead> results, List<Log> logs)
    {
      var cfg = Session.Cfg;
      try
      {
        string token;
        try
        {
          // The password is kept RSA-encrypted under the default key; an empty one is sent empty,
          // and a refused login ends the run with one log line.
          var password = string.IsNullOrEmpty(cfg.Password) ? "" : cfg.Password.DecryptRSA("");
          token = (string)JObject.Parse(Site("api/login", null, JsonConvert.SerializeObject(new { username = cfg.Username, password })))["token"];
        }
        catch (WebException ex)
        {
          logs.Add(new Log { Message = "Login refused: " + ex.Message });
          return;
        }
        logs.Add(new Log { Message = "Logged in as " + cfg.Username });

        // One blocked part per line, trimmed, blanks dropped: "\n/destacado/\n" gives just
        // "/destacado/", and a URL containing any part is blocked.
        var blocked = cfg.FilterUrls.Split("\n", StringSplitOptions.None).Select(x => x.Trim()).Where(x => x != "").ToList();
        var targets = new List<LeadTarget>();
        // Pages are read from Session.Page until TargetLimit targets are kept or a page is empty;
        // there is no page delay before the first page.
        for (int page = Session.Page; targets.Count < Session.TargetLimit; page++)
        {
          if (page > Session.Page) Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
          var items = JObject.Parse(Site($"api/items?q={Uri.EscapeDataString(Session.SearchKeyword)}&page={page}", null, null))["data"];
          logs.Add(new Log { Message = $"Page {page}: {items.Count()} listings" });
          if (!items.Any()) break;
          // Stops mid-page once the limit is met; blocked listings count as ignored but not toward
          // the limit.
          foreach (var item in items.TakeWhile(x => targets.Count < Session.TargetLimit))
          {
            Wait(cfg.IntervalListMin, cfg.IntervalListMax);
            var target = new LeadTarget { Id = (string)item["id"], Title = (string)item["title"], Url = (string)item["url"], UserId = (string)item["user_id"] };
            if (blocked.Any(x => target.Url.Contains(x)))
            {
              Session.JmlIgnored++;
              logs.Add(new Log { Message = "Blocked url: " + target.Url });
            }
            else targets.Add(target);
          }
        }
        Session.Targets = targets;

        // "Mexico +52 [52]" gives "52"; a format without brackets gives "", which turns the
        // leading-0 rewrite off.
        var prefix = cfg.PhoneFormat.GetBetween("[", "]");
        var initials = cfg.PhoneFormat != "" && cfg.FilterPhoneInitial != "" ? cfg.FilterPhoneInitial.Split(",", StringSplitOptions.None) : null;
        foreach (var target in targets)
        {
          Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
          var user = JsonConvert.DeserializeObject<OlxUser>(Site("api/users/" + target.UserId, token, null)).data;
          var phone = Regex.Replace(user.phone ?? "", "[^0-9]", "");
          // "055 1234 5678" becomes 05512345678 and then 525512345678.
          if (prefix != "" && phone.StartsWith("0")) phone = prefix + phone.Substring(1);
          // An empty phone is dropped only when IsSaveOnlyHasPhone is set and never meets the
          // initials; a non-empty one must start with prefix plus an initial, so 525512345678
          // passes "55".
          if (phone == "" ? cfg.IsSaveOnlyHasPhone : initials != null && !initials.Any(x => phone.StartsWith(prefix + x)))
          {
            Session.JmlIgnored++;
            logs.Add(new Log { Message = $"Ignored {user.name}: phone '{phone}'" });
            continue;
          }

          var lead = new Lead { Id = user.id, Name = user.name, Phone = phone, Url = target.Url };
          int i = results.FindIndex(x => x.Id == lead.Id);
          if (i >= 0) results[i] = lead; else results.Add(lead);
          // Results keep one lead per seller id; the first sighting in the session counts as an
          // insert, later ones, even a second listing in the same run, as updates.
          if (Session.ListIds.Contains(lead.Id)) Session.JmlUpdate++;
          else
          {
            Session.ListIds.Add(lead.Id);
            Session.JmlInsert++;
          }
          logs.Add(new Log { Message = $"Lead {lead.Name} {lead.Phone}" });
        }
      }
      catch (Exception ex)
      {
        // Any other failure, such as an HTTP error, ends the run; the leads already in results
        // still go to SetData.
        logs.Add(new Log { Message = "Run stopped: " + ex.Message });
      }
    }

    void Wait(int min, int max)
    {
      // Random.Next excludes its upper bound, hence max + 1: min 2, max 5 sleeps 2 to 5 whole
      // seconds, and 0 and 0 not at all.
      Thread.Sleep(Rnd.Next(min, max + 1) * 1000);
    }

    static string Site(string path, string token, string body)
    {
      using (var client = new WebClient { Encoding = Encoding.UTF8 })
      {
        var url = App.SiteUrl.TrimEnd('/') + "/" + path;
        if (token != null) client.Headers[HttpRequestHeader.Authorization] = "Bearer " + token;
        // GET when there is no body, a JSON POST otherwise; WebClient throws WebException on an
        // error status, which is how a refused login reaches Run's catch.
        if (body == null) return client.DownloadString(url);
        client.Headers[HttpRequestHeader.ContentType] = "application/json";
        return client.UploadString(url, body);
      }
    }
  }
}
