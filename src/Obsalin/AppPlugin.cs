/*
 * Wraps one account's marketplace form as a plugin. The constructor builds the form and then a
 * template window holding it, and Start, Stop and ResetCount pass straight through to that form.
 */
using System.Threading.Tasks;

namespace Obsalin
{
    public class AppPlugin : IPlugin2
    {
        public readonly Account Account;

        public readonly FrmDeineautoboerseDe FrmPlugin;

        public readonly FrmTemplate FrmTemplate;

        public AppPlugin(Account account, dynamic frmMenu)
        {
            Account = account;
            FrmPlugin = new FrmDeineautoboerseDe(account, frmMenu);
            // The template takes the finished form, so it is built second.
            FrmTemplate = new FrmTemplate(account, frmMenu, FrmPlugin);
        }

        public string Name()
        {
            return Account.Code + Module1.SERT("횧", 1427035782) + Account.Id;
        }

        public FrmTemplate PluginForm()
        {
            return this.FrmTemplate;
        }

        public async Task Start()
        {
            await FrmPlugin.Start();
        }

        public void Stop()
        {
            FrmPlugin.Close();
        }

        public void ResetCount()
        {
            FrmPlugin.ResetCount();
        }
    }
}
