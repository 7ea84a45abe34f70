/*
 * Wraps one account's automation window for the host: the constructor builds the window and a
 * template form around it, and each later call forwards to that window.
 */
using System.Threading.Tasks;
using Obsalin.Shared;
using Obsalin.Shared.Entity;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;
        public readonly FrmVehiventaCom FrmPlugin;
        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            this.Account = account;
            FrmPlugin = new FrmVehiventaCom(account, frmMenu);
            this.FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            // The separator between code and id comes from TextCipher, which returns null for
            // callers outside this assembly.
            return this.Account.Code + TextCipher.Decode("뽕", 812892024) + this.Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return this.FrmTemplate;
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }

        /// <summary>
        /// Nothing is awaited, so the task completes as soon as FrmPlugin.Start returns.
        /// </summary>
        public async Task Start()
        {
            FrmPlugin.Start();
        }
    }
}
