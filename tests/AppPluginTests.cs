/*
 * The plugin's jobs through AppPlugin, as the host calls them; the runs read the marketplace
 * stand-in (stubs/marketplace.py) on its default port.
 */
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Obsalin;
using Xunit;

namespace Obsalin.Tests
{
    public class AppPluginTests
    {
        /// <summary>
        /// All intervals are 0, so Wait picks Next(0, 1), which is 0, and runs never pause; the
        /// filter URL already has a query, so pages get "&amp;page=n".
        /// </summary>
        private static AppPlugin Plugin(string query, bool onlyHasPhone = false, string phoneInitial = "")
        {
            AppSettings cfg = new AppSettings
            {
                FilterUrls = "http://127.0.0.1:8765/api/search?q=" + query,
                IsSaveOnlyHasPhone = onlyHasPhone,
                FilterPhoneInitial = phoneInitial,
                IntervalListMin = 0, IntervalListMax = 0,
                IntervalNextPageMin = 0, IntervalNextPageMax = 0,
                IntervalDetailMin = 0, IntervalDetailMax = 0,
            };
            SynchronizationContext context = SynchronizationContext.Current;
            // Code DAB and Id 42 are what the name test looks for; no menu form is passed.
            AppPlugin plugin = new AppPlugin(new Account { Id = 42, Code = "DAB", Name = "Test", Settings = cfg }, null);
            // Mono's forms put in a context of their own, which no message loop runs in a test.
            SynchronizationContext.SetSynchronizationContext(context);
            return plugin;
        }

        [Fact]
        public void NameStartsWithCodeAndEndsWithId()
        {
            string name = Plugin("golf").Name();
            Assert.StartsWith("DAB", name);
            Assert.EndsWith("42", name);
        }

        [Fact]
        public void PluginFormHoldsTheMarketplaceForm()
        {
            AppPlugin plugin = Plugin("golf");
            // The template window adds the marketplace form as a child control, which makes it the
            // form's Parent.
            Assert.Same(plugin.PluginForm(), plugin.FrmPlugin.Parent);
        }

        [Fact]
        public async Task StopClosesTheMarketplaceFormAndEndsItsRun()
        {
            AppPlugin plugin = Plugin("golf");
            plugin.Stop();
            Assert.True(plugin.FrmPlugin.IsDisposed);
            // With the form disposed, Start still clears Targets but both loops end before any
            // request.
            await plugin.Start();
            Assert.Empty(plugin.FrmPlugin.Session.Targets);
        }

        [Fact]
        public async Task StartInsertsLeadsThenUpdatesThem()
        {
            AppPlugin plugin = Plugin("golf");
            AppSession session = plugin.FrmPlugin.Session;
            await plugin.Start();
            Lead lead = session.Results.Single(r => r.Id == "101");
            Assert.Equal(new[] { "Autohaus Keller", "0171 2345678", "Berlin" }, new[] { lead.Name, lead.Phone, lead.City });
            Assert.Equal(2, session.JmlInsert);
            // The second run finds both ids in ListIds, so it updates in place; counters are not
            // reset between runs, hence 2 inserts and 2 updates.
            await plugin.Start();
            Assert.Equal(2, session.Results.Count);
            Assert.Equal(new[] { 2, 2, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
            Assert.False(session.IsProcessing);
        }

        [Fact]
        public async Task PhoneRulesIgnoreLeads()
        {
            AppPlugin plugin = Plugin("vw", onlyHasPhone: true);
            await plugin.Start();
            Assert.Equal(new[] { "101", "102" }, plugin.FrmPlugin.Session.Results.Select(r => r.Id));
            // The prefix list is split at the comma and each part trimmed, so " 0171" still
            // matches; only 101's phone fits, and two leads are counted as ignored.
            plugin = Plugin("vw", phoneInitial: "0160, 0171");
            await plugin.Start();
            Assert.Equal(new[] { "101" }, plugin.FrmPlugin.Session.Results.Select(r => r.Id));
            Assert.Equal(2, plugin.FrmPlugin.Session.JmlIgnored);
        }

        [Fact]
        public async Task UnknownSellerIsLoggedAndSkipped()
        {
            // The cabrio ad's seller is user 99, whose request fails; the error is logged under
            // the seller URL and no lead is kept.
            AppPlugin plugin = Plugin("cabrio");
            await plugin.Start();
            Assert.Empty(plugin.FrmPlugin.Session.Results);
            Assert.Contains(plugin.FrmPlugin.Session.Logs, l => l.Message.StartsWith("http://127.0.0.1:8765/api/users/99: "));
        }

        [Fact]
        public async Task FailedPageIsLoggedAndTheRunGoesOn()
        {
            AppPlugin plugin = Plugin("golf");
            AppSession session = plugin.FrmPlugin.Session;
            // A query-less URL and a blank line go first: the blank line is dropped, the bad URL
            // is logged as "...?page=1" and only its paging ends, so the golf URL still inserts
            // two.
            session.Cfg.FilterUrls = "http://127.0.0.1:8765/api/nothing\n\n" + session.Cfg.FilterUrls;
            await plugin.Start();
            Assert.Contains(session.Logs, l => l.Message.StartsWith("http://127.0.0.1:8765/api/nothing?page=1: "));
            Assert.Equal(2, session.JmlInsert);
        }

        [Fact]
        public async Task TargetLimitEndsTheListing()
        {
            AppPlugin plugin = Plugin("golf");
            // A limit of 1 makes the first page's Take keep one ad and stops both loops.
            plugin.FrmPlugin.Session.TargetLimit = 1;
            await plugin.Start();
            Assert.Equal(new[] { "101" }, plugin.FrmPlugin.Session.Targets.Select(t => t.Id));
        }

        [Fact]
        public async Task ResetCountZeroesTheCounters()
        {
            AppPlugin plugin = Plugin("golf");
            // The run first raises JmlInsert to 2, so the zeros come from ResetCount.
            await plugin.Start();
            plugin.ResetCount();
            AppSession session = plugin.FrmPlugin.Session;
            Assert.Equal(new[] { 0, 0, 0 }, new[] { session.JmlInsert, session.JmlUpdate, session.JmlIgnored });
        }
    }
}
