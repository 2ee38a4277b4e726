/*
 * The marketplace form of one account. Start reads the ads of each filter URL page by page, then
 * each ad's seller, and keeps the leads, logs and counters in Session; the grid, log list and
 * counter label show them as they change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Obsalin
{
    /// <summary>
    /// Start lists ads from the filter URLs into Session.Targets, then fetches each target's seller
    /// and inserts, updates or ignores a Lead; every step goes through AddLog, which also redraws
    /// the grid, log list and counters.
    /// </summary>
    public class FrmDeineautoboerseDe : Form
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };

        private readonly ListBox logList = new ListBox { Dock = DockStyle.Bottom, Height = 150, DisplayMember = "Message" };

        private readonly Label counters = new Label { Dock = DockStyle.Top };

        private readonly HttpClient http = new HttpClient();

        private readonly Random random = new Random();

        /// <summary>
        /// Made once per form: Results, ListIds and the counters carry over between runs, while
        /// Start clears Targets.
        /// </summary>
        public AppSession Session { get; }

        public FrmDeineautoboerseDe(Account account, dynamic frmMenu)
        {
            Session = new AppSession(account.Code, account.Name, account.Settings);
            Controls.Add(grid);
            Controls.Add(logList);
            Controls.Add(counters);
            ShowData();
        }

        public async Task Start()
        {
            AppSettings cfg = Session.Cfg;
            Session.IsProcessing = true;
            Session.Targets.Clear();
            // CR and LF both split and empty entries are dropped, so blank lines between URLs are
            // skipped.
            string[] filterUrls = cfg.FilterUrls.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            if (filterUrls.Length == 0)
            {
                AddLog("No filter URLs");
            }
            for (int u = 0; u < filterUrls.Length && !IsDisposed && Session.Targets.Count < Session.TargetLimit; u++)
            {
                if (u > 0)
                {
                    await Wait(cfg.IntervalListMin, cfg.IntervalListMax);
                }
                Uri filterUrl = new Uri(filterUrls[u].Trim());
                for (Session.Page = 1; !IsDisposed && Session.Targets.Count < Session.TargetLimit; Session.Page++)
                {
                    if (Session.Page > 1)
                    {
                        await Wait(cfg.IntervalNextPageMin, cfg.IntervalNextPageMax);
                    }
                    // Page goes into the query: "...search?q=golf" becomes
                    // "...search?q=golf&page=2", and a URL with no query, whose Query is "", gets
                    // "?page=1".
                    string pageUrl = filterUrl + (filterUrl.Query == "" ? "?" : "&") + "page=" + Session.Page;
                    JArray ads;
                    try
                    {
                        ads = (JArray)JObject.Parse(await http.GetStringAsync(pageUrl))["data"];
                    }
                    catch (Exception ex)
                    {
                        // A failed request or a body without an array under data ends only this
                        // filter URL's paging; the next URL is still read.
                        AddLog(pageUrl + ": " + ex.Message);
                        break;
                    }
                    // Takes only the slots left, so with a limit of 1 a page of two ads adds just
                    // the first.
                    foreach (JToken ad in ads.Take(Session.TargetLimit - Session.Targets.Count))
                    {
                        Session.Targets.Add(new LeadTarget { Id = (string)ad["id"], Title = (string)ad["title"], Url = new Uri(filterUrl, "/api/users/" + ad["user_id"]).ToString() });
                    }
                    AddLog(pageUrl + ": " + ads.Count + " ads");
                    if (ads.Count == 0)
                    {
                        break;
                    }
                }
            }
            for (int t = 0; t < Session.Targets.Count && !IsDisposed; t++)
            {
                if (t > 0)
                {
                    await Wait(cfg.IntervalDetailMin, cfg.IntervalDetailMax);
                }
                LeadTarget target = Session.Targets[t];
                try
                {
                    // A missing phone becomes "" so StartsWith below can run on it; a missing
                    // showroom address leaves City null.
                    IndonetworkUserData user = JsonConvert.DeserializeObject<IndonetworkUser>(await http.GetStringAsync(target.Url)).data;
                    Lead lead = new Lead { Id = target.Id, Title = target.Title, Name = user.name, Phone = user.phone ?? "", City = user.showroom_address?.city };
                    // Changes go into this copy, which AddLog passes on; the ignore branch passes
                    // none, so Results stays as it was.
                    List<Lead> results = new List<Lead>(Session.Results);
                    // Ignored if phone-only is set and the phone is empty, or if prefixes are set
                    // and none starts the phone: "0160, 0171" trims to 0160 and 0171, so "0171
                    // 2345678" passes and "" never does.
                    if ((cfg.IsSaveOnlyHasPhone && lead.Phone == "") || (cfg.FilterPhoneInitial != "" && !cfg.FilterPhoneInitial.Split(',').Any(i => lead.Phone.StartsWith(i.Trim()))))
                    {
                        Session.JmlIgnored++;
                        AddLog("Ignored " + lead.Id + " " + lead.Name);
                    }
                    else if (Session.ListIds.Contains(lead.Id))
                    {
                        // The insert branch adds to Results and ListIds together, so an id's index
                        // in ListIds is its row in Results; an update replaces that row and keeps
                        // the count.
                        results[Session.ListIds.IndexOf(lead.Id)] = lead;
                        Session.JmlUpdate++;
                        AddLog("Updated " + lead.Id + " " + lead.Name, results);
                    }
                    else
                    {
                        results.Add(lead);
                        Session.ListIds.Add(lead.Id);
                        Session.JmlInsert++;
                        AddLog("Inserted " + lead.Id + " " + lead.Name, results);
                    }
                }
                catch (Exception ex)
                {
                    AddLog(target.Url + ": " + ex.Message);
                }
            }
            Session.IsProcessing = false;
            AddLog("Done");
        }

        /// <summary>
        /// Results and ListIds stay, so a later run still counts known ids as updates.
        /// </summary>
        public void ResetCount()
        {
            Session.JmlInsert = 0;
            Session.JmlUpdate = 0;
            Session.JmlIgnored = 0;
            ShowData();
        }

        private Task Wait(int min, int max)
        {
            // Bounds are whole seconds, both inclusive, hence max + 1: 2 and 5 give 2000 to 5000
            // ms; 0 and 0 give no delay.
            return Task.Delay(random.Next(min, max + 1) * 1000);
        }

        private void AddLog(string message, List<Lead> results = null)
        {
            Session.LastProcess = message;
            Session.SetData(results ?? Session.Results, new List<Log>(Session.Logs) { new Log { Time = DateTime.Now, Message = message } });
            ShowData();
        }

        private void ShowData()
        {
            grid.DataSource = Session.Results;
            logList.DataSource = Session.Logs;
            counters.Text = "Insert: " + Session.JmlInsert + "   Update: " + Session.JmlUpdate + "   Ignored: " + Session.JmlIgnored;
        }
    }
}
