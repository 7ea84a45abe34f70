/*
 * Stand-in for the host program's shared contract (Obsalin.Shared): the plug-in interface the host
 * loads, the account it hands in, and the template form that shows a plug-in's window inside itself.
 */
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Obsalin.Shared.Entity
{
    public class Account
    {
        public string Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
    }
}

namespace Obsalin.Shared
{
    using Obsalin.Shared.Entity;

    public interface IPlugin2
    {
        string Name();
        FrmTemplate PluginForm();
        Task Start();
        void Stop();
        void ResetCount();
    }

    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, Form plugin)
        {
            Text = account.Name;
            ClientSize = plugin.ClientSize;
            plugin.TopLevel = false;
            plugin.FormBorderStyle = FormBorderStyle.None;
            plugin.Dock = DockStyle.Fill;
            plugin.FormClosed += (s, e) => Close();
            Controls.Add(plugin);
            plugin.Show();
        }
    }
}
