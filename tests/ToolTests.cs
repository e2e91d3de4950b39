/*
 * End-to-end tests build the program's form from files written into a private temp folder, tick
 * lists, press the start button and then pump the Windows Forms message loop until the run reaches
 * the state being checked. Pages are served as file URLs, and the browser's navigation completions
 * are posted to the synchronization context set in the constructor, so nothing moves on unless
 * Pump runs. Parallel runs are turned off because every test works through the process-wide
 * Application.OpenForms and static configuration such as BaseConfig.Current. Dispose closes every
 * open form and removes the folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Obsalin;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class ToolTests : IDisposable
    {
        /// <summary>
        /// The Guid in "N" format (32 hex digits, no hyphens) gives each test instance its own
        /// folder, so written pages and session files never collide between tests.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "tool-tests-" + Guid.NewGuid().ToString("N"));

        public ToolTests()
        {
            // With this context in place, the NavigationCompleted events posted during navigation
            // wait in this thread's message queue until DoEvents processes them.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            // OpenForms is copied first because disposing a form closes it, which removes it from
            // the collection being walked; warning dialogs left open by a test are closed here
            // too.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
            Directory.Delete(folder, true);
        }

        private string Write(string name, string text)
        {
            File.WriteAllText(Path.Combine(folder, name), text);
            return new Uri(Path.Combine(folder, name)).AbsoluteUri;
        }

        /// <summary>
        /// Listing(null, "alpha") yields one dealer anchor with href alpha.html and no rel='next'
        /// link; a non-null next adds that link, which is what lets gathering move on to a further
        /// page.
        /// </summary>
        private static string Listing(string next, params string[] dealers)
        {
            return "<html><body>" + string.Concat(dealers.Select(d => $"<a class='dealer' href='{d}.html'>{d} Motors</a>"))
                + (next == null ? "" : $"<a rel='next' href='{next}'>Next</a>") + "</body></html>";
        }

        /// <summary>The form as the program builds it, on a category whose listing is the given URL.</summary>
        private FrmAutotraderComCy Open(string listingUrl)
        {
            // Each categories.txt line is name=URL, and lists.txt supplies ids 1 to 3, the three
            // tree nodes that the first test expects.
            Write("categories.txt", "Local=" + listingUrl + "\n");
            Write("lists.txt", "1=Dealers\n2=Showrooms\n3=Follow up\n");
            var form = Program.CreateForm(folder);
            // Min and max are both set to 0 so the waits between pages and between detail visits
            // add no delay.
            form.Session.Cfg.IntervalNextPageMin = form.Session.Cfg.IntervalNextPageMax = 0;
            form.Session.Cfg.IntervalDetailMin = form.Session.Cfg.IntervalDetailMax = 0;
            form.Show();
            // Removing the file here means that any session file seen later was written by
            // starting a run.
            File.Delete(form.SessionFile);
            return form;
        }

        /// <summary>
        /// Pump never fails on timeout; the asserts after it do. The last DoEvents flushes messages
        /// posted by the final step, and Pump(() =&gt; false, 300) simply runs the loop for about
        /// 300 ms.
        /// </summary>
        private static void Pump(Func<bool> done, int timeoutMs = 60000)
        {
            var until = DateTime.Now.AddMilliseconds(timeoutMs);
            while (!done() && DateTime.Now < until)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Application.DoEvents();
        }

        [Fact]
        public void StartLoadsCategoriesAndLists()
        {
            var form = Open("file:///nowhere.html");

            Assert.Equal("Local", form.Category.Text);
            Assert.Equal("file:///nowhere.html", form.Category.Datas.Single().Url);
            Assert.Equal(new[] { "Dealers", "Showrooms", "Follow up" }, form.SaveToList.Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.True(form.SaveToList.CheckBoxes);
        }

        [Fact]
        public void StartWithListsTickedLocksInputsAndSavesTheSession()
        {
            var form = Open("file:///nowhere.html");
            form.SaveToList.Nodes[0].Checked = true;
            // A checked child of the third node counts as well, so the saved ids come out in tree
            // order: "1", then "31".
            form.SaveToList.Nodes[2].Nodes.Add("31", "Nested").Checked = true;
            form.LimitResults.Text = "3";

            form.BtnProses.PerformClick();

            Assert.False(form.Category.Enabled || form.LimitResults.Enabled || form.SaveToList.Enabled || form.BtnProses.Enabled);
            Assert.Equal(BaseConfig.Current.Stop, form.BtnProses.Text);
            var saved = JObject.Parse(File.ReadAllText(form.SessionFile));
            Assert.Equal(new[] { "1", "31" }, saved["ListIds"].ToObject<string[]>());
            Assert.Equal(new[] { "Dealers", "Nested" }, saved["ListIdsStr"].ToObject<string[]>());
            Assert.Equal("Local", (string)saved["Category"]);
            Assert.Equal(3, (int)saved["TargetLimit"]);
            // The log entry is added asynchronously, so it only appears after messages are pumped.
            Pump(() => form.Log.Datas.Count > 0);
            Assert.Equal(BaseConfig.Current.Starting, form.Log.Datas[0].Message);

            Pump(() => form.BtnProses.Enabled);
            Assert.True(form.Category.Enabled && form.SaveToList.Enabled);
            Assert.Equal(BaseConfig.Current.Start, form.BtnProses.Text);
        }

        [Fact]
        public void StartWithNoListTickedWarnsAndChangesNothing()
        {
            var form = Open("file:///nowhere.html");

            form.BtnProses.PerformClick();
            // This gives the warning dialog time to open, because it is searched for among the
            // controls of the open forms.
            Pump(() => false, 300);

            var warning = Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Cast<Control>());
            Assert.Contains(warning, c => c.Text == BaseConfig.Current.SelectListBeforeStart);
            Assert.True(form.BtnProses.Enabled && form.Category.Enabled);
            Assert.Empty(form.Log.Datas);
            Assert.False(File.Exists(form.SessionFile));
        }

        [Fact]
        public void StartWithALimitThatIsNoNumberLogsTheErrorAndUnlocksTheForm()
        {
            var form = Open("file:///nowhere.html");
            form.SaveToList.Nodes[1].Checked = true;
            form.LimitResults.Text = "ten";

            form.BtnProses.PerformClick();
            Pump(() => form.Log.Datas.Count > 1, 2000);

            // The expected text comes from the runtime's own FormatException, so the assert does
            // not hang on culture-specific wording.
            var error = Assert.Throws<FormatException>(() => Convert.ToInt32("ten")).Message;
            Assert.Equal("Error (btnProses_Click): step 4, " + error, form.Log.Datas.Last().Message);
            Assert.True(form.BtnProses.Enabled && form.Category.Enabled && form.SaveToList.Enabled);
            Assert.False(File.Exists(form.SessionFile));
        }

        [Fact]
        public void RunGathersTargetsOverPagesUpToTheLimitAndVisitsEach()
        {
            Write("list2.html", Listing(null, "gamma", "delta"));
            var form = Open(Write("list1.html", Listing("list2.html", "alpha", "beta")));
            foreach (var name in new[] { "alpha", "beta", "gamma", "delta" })
                Write(name + ".html", $"<html><body><h2>{name}</h2></body></html>");
            form.SaveToList.Nodes[0].Checked = true;
            form.LimitResults.Text = "3";

            form.BtnProses.PerformClick();
            // The limit of 3 with two dealers per page means alpha and beta come from page 1,
            // gamma from page 2, and delta is never taken, leaving Page at 2.
            Pump(() => form.Session.Targets.Count == 3);
            Assert.Equal(new[] { "alpha.html", "beta.html", "gamma.html" }, form.Session.Targets.Select(t => t.Id));
            Assert.Equal(2, form.Session.Page);

            Pump(() => form.BtnProses.Enabled);
            Assert.Equal(3, form.Progres.Maximum);
            Assert.Empty(form.Session.Targets);
            // The first entry is the start message; the next six hold two entries of different
            // types for each of the three targets.
            var rows = form.Log.Datas.Skip(1).Take(6).ToList();
            Assert.Equal(3, rows.Count(r => r.Type == "＀ﾼﾷﾢ"));
            Assert.Equal(3, rows.Count(r => r.Type == "礤礃礋礂"));
            // The browser still shows the last target visited, which is gamma.
            Assert.EndsWith("gamma.html", form.Browser.WebView.Text);
            Assert.True(File.Exists(form.SessionFile));
        }

        [Fact]
        public void GatheringStopsWhereTheListingHasNoNextPage()
        {
            var form = Open(Write("list1.html", Listing(null, "alpha")));
            Write("alpha.html", "<html><body></body></html>");
            form.SaveToList.Nodes[0].Checked = true;

            form.BtnProses.PerformClick();
            // With no next link on the first page gathering stops there, so Page stays 1 with the
            // single target.
            Pump(() => form.Session.IsStopScroll);

            Assert.Equal("alpha.html", form.Session.Targets.Single().Id);
            Assert.Equal(1, form.Session.Page);
            // This lets the run finish before Dispose removes the folder and forms.
            Pump(() => form.BtnProses.Enabled);
        }

        [Fact]
        public void AFailingDetailStepEndsTheRunAndUnlocksTheForm()
        {
            var form = Open(Write("list1.html", Listing(null, "alpha")));
            Write("alpha.html", "<html><body></body></html>");
            form.Session.Cfg.IntervalDetailMin = 3; // above the maximum, so the wait after the target throws
            form.SaveToList.Nodes[0].Checked = true;

            form.BtnProses.PerformClick();
            Pump(() => form.BtnProses.Enabled);

            Assert.True(form.BtnProses.Enabled && form.Category.Enabled);
            // A failed run also stops the save timer and writes IsProcessing as false.
            Assert.False(form.timerSaveSetting.Enabled);
            Assert.False((bool)JObject.Parse(File.ReadAllText(form.SessionFile))["IsProcessing"]);
        }

        [Fact]
        public void FindElementSafeGivesNullOnAMissingElementAndOnABadXPath()
        {
            var form = Open("file:///nowhere.html");
            // Wait(0) does not block; the pump that follows waits until the posted navigation has
            // completed.
            form.Browser.InitDriver(Write("page.html", "<html><body><p id='a'>Hi</p></body></html>")).Wait(0);
            Pump(() => form.Driver != null && form.Browser.WebView.Text.EndsWith("page.html"));

            Assert.NotNull(form.Driver.FindElementSafe("//p[@id='a']", true).Result);
            Assert.Null(form.Driver.FindElementSafe("//p[@id='b']", true).Result);
            // A whitespace XPath is invalid, and it gives null in the same way as an element that
            // is not found.
            Assert.Null(form.Driver.FindElementSafe(" ", true).Result);
        }

        [Fact]
        public void FormatPhoneFiltersAndFormatsAndTheDefaultsKeepThePhone()
        {
            var defaults = new AppSettings();
            Assert.Equal("99123456", StringHelper.FormatPhone("99123456", defaults.PhoneFormat, defaults.FilterPhoneInitial));
            // The 00357 prefix is dropped, leaving 99123456, whose eight digits fill the eight #
            // marks.
            Assert.Equal("+357 99 123 456", StringHelper.FormatPhone("0035799123456", "+357 ## ### ###", "00357"));
            // Three digits cannot fill the four # marks, so the input comes back unchanged.
            Assert.Equal("123", StringHelper.FormatPhone("123", "## ##", ""));
            Assert.Equal("", StringHelper.FormatPhone("", "", ""));
        }

        [Fact]
        public void ProsesCodeGivesTheStoredCodeOrEmpty()
        {
            // An unknown id gives an empty string; once a code is stored for 7, only id 7 returns
            // it.
            Assert.Equal("", App.ProsesCode(7, "Xpath"));
            App.IsiListKode(7, 201, "Xpath", "//a");
            Assert.Equal("//a", App.ProsesCode(7, "Xpath"));
            Assert.Equal("", App.ProsesCode(8, "Xpath"));
        }
    }
}
