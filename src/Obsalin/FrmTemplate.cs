/*
 * The template window: it holds the account's finished marketplace form, borderless and filling it.
 */
using System.Windows.Forms;

namespace Obsalin
{
    public class FrmTemplate : Form
    {
        public FrmTemplate(Account account, dynamic frmMenu, FrmDeineautoboerseDe frmPlugin)
        {
            Text = account.Code + " " + account.Name;
            Width = 800;
            Height = 600;
            frmPlugin.TopLevel = false;
            frmPlugin.FormBorderStyle = FormBorderStyle.None;
            frmPlugin.Dock = DockStyle.Fill;
            Controls.Add(frmPlugin);
            frmPlugin.Show();
        }
    }
}
