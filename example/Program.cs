/*
 * The host's part, for trying the plugin: its menu window is the frmMenu handed to the plugin. It
 * reads an Account from the JSON file named on the command line, shows the plugin's window and has
 * buttons for Start, Stop and Reset count.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            Form menu = new Form { Width = 400, Height = 100 };
            IPlugin2 plugin = new AppPlugin(JsonConvert.DeserializeObject<Account>(File.ReadAllText(args[0])), menu);
            menu.Text = plugin.Name();
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill };
            foreach (var (text, action) in new (string, Action)[] { ("Start", async () => await plugin.Start()), ("Stop", plugin.Stop), ("Reset count", plugin.ResetCount) })
            {
                Button button = new Button { Text = text, AutoSize = true };
                button.Click += (sender, e) => action();
                buttons.Controls.Add(button);
            }
            menu.Controls.Add(buttons);
            menu.Shown += (sender, e) => plugin.PluginForm().Show();
            Application.Run(menu);
        }
    }
}
