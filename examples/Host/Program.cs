/*
 * The host's part and no more: one account, a menu form, and the plug-in's window with Start,
 * Reset count and Stop.
 */
using System;
using System.Windows.Forms;
using Obsalin;
using Obsalin.Shared.Entity;

static class Program
{
    [STAThread]
    static void Main()
    {
        var account = new Account { Id = "1", Code = "VHV", Name = "Demo account" };
        var menu = new Form { Width = 360, Height = 90 };
        var plugin = new AppPlugin(account, menu);
        menu.Text = plugin.Name();
        var buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
        buttons.Controls.Add(new Button { Text = "Start" });
        buttons.Controls.Add(new Button { Text = "Reset count" });
        buttons.Controls.Add(new Button { Text = "Stop" });
        buttons.Controls[0].Click += async (s, e) => await plugin.Start();
        buttons.Controls[1].Click += (s, e) => plugin.ResetCount();
        buttons.Controls[2].Click += (s, e) => plugin.Stop();
        menu.Controls.Add(buttons);
        menu.Shown += (s, e) => plugin.PluginForm().Show(menu);
        Application.Run(menu);
    }
}
