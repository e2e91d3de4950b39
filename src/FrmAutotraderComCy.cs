/*
 * Collects dealer contact details from listing and detail pages in an embedded WebView2 browser.
 * LoadData fills the category and save-list controls from two text files. Once the browser is
 * ready, CallBack walks the chosen category's listing pages and gathers dealer links into
 * Session.Targets, then hands over to RunScrape. RunScrape visits each target, reads its fields
 * through XPath queries and script snippets from App.ProsesCode (with built-in fallbacks), and
 * adds new leads to Result. Both async methods share Session state: IsProcessing is checked
 * between steps so a stop request ends the loops, and on finishing or failing each calls
 * StopScrape and saves the session.
 */
using AngleSharp;
using Mapster;
using Obsalin.Admin.Accounts;
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using WebView2.DevTools.Dom;

namespace Obsalin
{
    public partial class FrmAutotraderComCy : FrmWithCallBack
    {
        public FrmAutotraderComCy()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills Category from categories.txt (Name=listing URL a line) and SaveToList from
        /// lists.txt (Id=Name a line) in dataFolder.
        /// </summary>
        public void LoadData(string dataFolder)
        {
            // ReadData splits each line at its first '=' only, so d[0] is the name and d[1] is the
            // rest of the line, which may contain more '='. For example "Cars=list?page=1" gives
            // Name "Cars" and Url "list?page=1".
            this.Category.LoadData(ReadData(Path.Combine(dataFolder, "categories.txt"))
                .Select(d => new DataList { Name = d[0], Url = d[1] }));
            // Each node uses d[0] as its key and d[1] as its text; nothing here clears nodes added
            // by an earlier call.
            foreach (var d in ReadData(Path.Combine(dataFolder, "lists.txt")))
                this.SaveToList.Nodes.Add(d[0], d[1]);
        }

        /// <summary>
        /// Reads the whole file at once and drops any line without '=', such as a blank line; each
        /// kept line becomes an array of one or two parts. A missing file makes File.ReadAllLines
        /// throw, and LoadData does not catch it.
        /// </summary>
        private static IEnumerable<string[]> ReadData(string file)
        {
            return File.ReadAllLines(file).Where(l => l.Contains("=")).Select(l => l.Split(new[] { '=' }, 2));
        }

        #region method

        /// <summary>
        /// Unlocks what BtnProses_Click locked, so that another run can start.
        /// </summary>
        public void StopScrape()
        {
            // Sets the controls directly rather than through Invoke, which RunScrape uses for the
            // progress bar.
            this.Category.Enabled = true;
            this.LimitResults.Enabled = true;
            this.SaveToList.Enabled = true;
            this.BtnAddList.Enabled = true;
            this.BtnRefreshList.Enabled = true;
            this.BtnOtherOptions.Enabled = true;
            this.BtnActions.Enabled = true;
            this.BtnProses.Enabled = true;
            this.BtnProses.Text = BaseConfig.Current.Start;
            // Clearing IsProcessing is the signal that the loops in CallBack and RunScrape test to
            // stop early.
            this.Session.IsProcessing = false;
        }

        /// <summary>
        /// Called by the browser once the driver is ready: gathers the dealer links of the
        /// category's listing, page after page, as targets up to Session.TargetLimit, then runs
        /// RunScrape over them.
        /// </summary>
        public override async void CallBack()
        {
            // step records the last stage reached, so the catch block can report where the failure
            // happened.
            int step = 0;
            try
            {
                step = 1;
                // Each selector or script is looked up for this tool with App.ProsesCode, and a
                // null or empty value falls back to the literal below, so configuration can
                // override the page structure.
                var prsXpathDealer = App.ProsesCode(this.ToolId, "XpathDealer");
                if (string.IsNullOrEmpty(prsXpathDealer))
                {
                    // Matches anchors whose class list contains the whole word dealer; padding
                    // both sides with spaces keeps a class such as dealership from matching.
                    prsXpathDealer = "//a[contains(concat(' ', @class, ' '), ' dealer ')]";
                }

                var prsXpathNextPage = App.ProsesCode(this.ToolId, "XpathNextPage");
                if (string.IsNullOrEmpty(prsXpathNextPage))
                {
                    prsXpathNextPage = "//a[@rel='next']";
                }

                var prsScriptHref = App.ProsesCode(this.ToolId, "ScriptHref");
                if (string.IsNullOrEmpty(prsScriptHref))
                {
                    // Scripts are JavaScript functions that EvaluateFunctionAsync calls with the
                    // element as their argument; this default returns the anchor's resolved href.
                    prsScriptHref = "e => e.href";
                }

                var prsScriptName = App.ProsesCode(this.ToolId, "ScriptName");
                if (string.IsNullOrEmpty(prsScriptName))
                {
                    prsScriptName = "e => e.innerText";
                }

                step = 2;
                // First throws when no category carries the session's name, which the catch then
                // reports as step 2.
                var listing = this.Category.Datas.First(x => x.Name == this.Session.Category);
                await this.Browser.NavigateAndWaitAsync(listing.Url, 30000);

                // Handles one listing page per pass until processing is cancelled, no next link is
                // found or the target limit is reached.
                while (this.Session.IsProcessing && !this.Session.IsStopScroll)
                {
                    step = 3;
                    foreach (var dealer in await this.Driver.XPathAsync(prsXpathDealer))
                    {
                        // This break leaves only the foreach; the limit test at step 4 then ends
                        // the outer loop as well.
                        if (this.Session.Targets.Count >= this.Session.TargetLimit) break;

                        var url = await dealer.EvaluateFunctionAsync<string>(prsScriptHref, dealer);
                        // Links already collected are skipped, so a dealer shown on several pages
                        // is only added once.
                        if (this.Session.Targets.Any(x => x.Url == url)) continue;

                        // Id is the last path segment after a trailing slash is trimmed, e.g.
                        // ".../dealers/abc-motors/" gives "abc-motors". RunScrape later removes
                        // targets by this Id.
                        this.Session.Targets.Add(new LeadTarget
                        {
                            Id = url.TrimEnd('/').Split('/').Last(),
                            Name = await dealer.EvaluateFunctionAsync<string>(prsScriptName, dealer),
                            Url = url,
                        });
                    }

                    step = 4;
                    // A null result is treated as the last page.
                    var nextPage = await this.Driver.FindElementSafe(prsXpathNextPage, true);
                    // IsStopScroll is kept on Session rather than in a local, so its value
                    // outlives this call and is read by the while condition.
                    this.Session.IsStopScroll = nextPage == null || this.Session.Targets.Count >= this.Session.TargetLimit;
                    if (this.Session.IsStopScroll) break;

                    step = 5;
                    this.Session.Page += 1;
                    // The random value is in seconds, since it is multiplied by 1000 for
                    // Task.Delay; for example min 3 and max 7 might give 5, which is a 5000 ms
                    // pause.
                    var interval = new RandomGenerator().RandomNumber(this.Session.Cfg.IntervalNextPageMin, this.Session.Cfg.IntervalNextPageMax);
                    this.ShowWaiting(interval);
                    await Task.Delay(interval * 1000);
                    // The next page's address is read with the same href script used for dealer
                    // links.
                    await this.Browser.NavigateAndWaitAsync(await nextPage.EvaluateFunctionAsync<string>(prsScriptHref, nextPage), 30000);
                }

                step = 6;
                // The session, with its collected targets, is saved before the detail pass begins.
                this.SaveSession(false);
                // RunScrape is async void, so control returns here at its first await, and its
                // errors go to its own catch, not to the one below.
                this.RunScrape();
            }
            catch (Exception ex)
            {
                this.AddLog(string.Format("Error (CallBack): step {0}, {1}", step, ex.Message), "Error", true);
                this.StopScrape();
                // The settings timer is switched off so it stops running after the failed run.
                this.timerSaveSetting.Enabled = false;
                this.SaveSession(false);
            }
        }

        /// <summary>
        /// Visits each collected target in turn, builds a Lead from the detail page and adds it to
        /// Result unless a result with the same Url and ExtId already exists. Handled targets are
        /// removed from Session.Targets as it goes. At the end it waits briefly for results to
        /// finish, then reports completion.
        /// </summary>
        public async void RunScrape()
        {
            #region Convert Data Targets to LeadDetails
            int step = 0;
            this.Session.LastProcess = Module1.SERT("", 614064843);
            // link holds the last target URL visited; once the loop ends, the browser navigates
            // back to it.
            string link = "";
            try
            {
                // In development mode, a series of default code entries is registered for this
                // tool through App.IsiListKode, each with 201, before scraping starts.
                if (this.IsDevelopment)
                {
                    #region Kode Javascript Default
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 417305706)
                        , Module1.SERT("", 1234581253));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 2139993496)
                        , Module1.SERT("", 1813068768));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 294221640)
                        , Module1.SERT("", 1910277323));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 491967797)
                        , Module1.SERT("", 694258345));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 1112427315)
                        , Module1.SERT("", 2044190422));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 184093005)
                        , Module1.SERT("", 944729944));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 262990727)
                        , Module1.SERT("ᔺᔻᔻᕰᕽᕢᕏᕠᕱᕬᕠᔼᔽᔩᔳᕗᕽᕠᕭᔹᕀᕻᕣᕺᔳᕉᔻᔻᕲᕻᕸᕸᕻᕣᕽᕺᕳᔹᕧᕽᕶᕸᕽᕺᕳᔮᔮᕰᕽᕢ", 527308052));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 700673700)
                        , Module1.SERT("ᳮᳯᳯᲤᲩᲶᲛᲴᲥᲸᲴ᳨ᳩ\u1CFD᳧ᲄᲩᲳᲴᲲᲩᲣᲴ᳧ᲝᳯᳯᲦᲯᲬᲬᲯᲷᲩᲮᲧ᳭ᲳᲩᲢᲬᲩᲮᲧᳺᳺᲤᲩᲶ", 307436736));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 2050448147)
                        , Module1.SERT("", 1648096287));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 1125071018)
                        , Module1.SERT("⧕⧔⧔⦟⦒⦍⦠⦏⦞⦃⦏⧓⧒⧆⧜⦾⧖⦖⦚⦒⦗⧜⦦⧔⧔⦝⦔⦗⦗⦔⦌⦒⦕⦜⧖⦈⦒⦙⦗⦒⦕⦜⧁⧁⦟⦒⦍", 1793534459));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ऊनहउनहबतडऒऎढसणहिऴ", 2112790462)
                        , Module1.SERT("", 1859416092));
                    App.IsiListKode(this.ToolId, 201, Module1.SERT("ﹱ\uFE53﹂ﹲ\uFE53﹂﹗﹟﹚﹩﹦﹞﹙﹂﹙", 525073974)
                        , Module1.SERT("", 2138082462));
                    #endregion
                }
                step = 1;
                int index = 0;
                // total is fixed from the list size at the start, so the progress maximum stays
                // the same while targets are removed during the loop.
                int total = this.Session.Targets.Count;
                // Invoke runs the update on the progress bar's UI thread.
                this.Invoke(new Action(() =>
                {
                    this.Progres.Maximum = total;
                }));
                step = 2;

                // Iterates over a copy because Targets.RemoveAll is called inside the loop.
                foreach (var leadTarget in this.Session.Targets.ToList())
                {
                    if (this.Session.IsProcessing == false) break;

                    step = 3;
                    // Mapster builds a new Lead by copying the target's members that share a name,
                    // such as Id, Name and Url.
                    var destin = leadTarget.Adapt<Lead>();
                    index += 1;
                    link = destin.Url;

                    this.AddLog(String.Format(Module1.SERT("㌫㍠㌭㍰㍸㌫㍡㌭㍿㌫㍢㌭㍹㍰㍪㍰㌫㍣㌭", 80753488), BaseConfig<CT>.Current.GetDetail, index, total, destin.Name), Module1.SERT("＀ﾼﾷﾢ", 595327561), true);
                    await this.Browser.NavigateAndWaitAsync(destin.Url, 30000);
                    // Checked again after navigation, which can be slow, so a stop request made
                    // during loading ends the loop before the page is read.
                    if (this.Session.IsProcessing == false) break;

                    step = 5;
                    string rawExtId = "";

                    // Selectors are fetched again for every target, with the same empty-value
                    // fallback as in CallBack. Each one feeds a step below: container, name, two
                    // phones, address, country, state, city, postal code, email, website and
                    // photo.
                    var prsXpathTarget = App.ProsesCode(this.ToolId, Module1.SERT("", 1451489093));
                    if (string.IsNullOrEmpty(prsXpathTarget))
                    {
                        prsXpathTarget = Module1.SERT(" ", 310671397);
                    }

                    var prsXpath = App.ProsesCode(this.ToolId, Module1.SERT("", 650793963));
                    if (string.IsNullOrEmpty(prsXpath))
                    {
                        prsXpath = Module1.SERT(" ", 1919939436);
                    }

                    var prsXpath1A = App.ProsesCode(this.ToolId, Module1.SERT("˼˿˽˼˽˸˽ˮ˿˾˹˻˟ˮ̇˽̈˄˾˼˽˼̆˾̄˯˹˿̆˸˿˹̄̈̎̎̄˱˸˿˼˻˾˿˿̀̄˱˸˻˾˹̆", 716526737));
                    if (string.IsNullOrEmpty(prsXpath1A))
                    {
                        prsXpath1A = Module1.SERT(" ", 1218269585);
                    }

                    var prsXpath1B = App.ProsesCode(this.ToolId, Module1.SERT("ρψψγδεβαζτ˳ϝψȻ˫ˬϙ˱ψ˴̌̌ƅϚύϏϏώ˭ˬύ˩ϏϘηύϏϏϜύϞϞςϏ", 135177118));
                    if (string.IsNullOrEmpty(prsXpath1B))
                    {
                        prsXpath1B = Module1.SERT("ױװװֶֻ֩քֺ֧֫֫\u05F7\u05F6ע\u05F8֙־֧\u05F8ւװװְְֱֳֳֶָֹ֨ײֱֳֶֶָֽ֬ץץֶֻ֩", 1566574047);
                    }

                    var prsXpath2A = App.ProsesCode(this.ToolId, Module1.SERT("", 844778804));
                    if (string.IsNullOrEmpty(prsXpath2A))
                    {
                        prsXpath2A = Module1.SERT("㔈㔉㔆㔃㔀㔉㔄㔂㔉㔄㔅㔀㔙㔋㔀㔉㔍㔓", 907587213);
                    }

                    var prsXpath2B = App.ProsesCode(this.ToolId, Module1.SERT("⾶⾔⾅⾵⾔⾅⾐⾘⾝⾮⾲⾞⾄⾟⾅⾃⾈", 2063806449));
                    if (string.IsNullOrEmpty(prsXpath2B))
                    {
                        prsXpath2B = Module1.SERT("", 613681569);
                    }

                    var prsXpath2C = App.ProsesCode(this.ToolId, Module1.SERT("㩜㩝㩛㩘㩕㩝㩈㩆㩝㩈㩉㩕㩯㩱㩕㩝㩛㩲", 530346333));
                    if (string.IsNullOrEmpty(prsXpath2C))
                    {
                        prsXpath2C = Module1.SERT("㩟㩞㩜㩙㩖㩞㩉㩇㩞㩉㩊㩖㩰㩲㩖㩞㩜㩳", 2079656664);
                    }

                    var prsXpath3A = App.ProsesCode(this.ToolId, Module1.SERT("", 1300208735));
                    if (string.IsNullOrEmpty(prsXpath3A))
                    {
                        prsXpath3A = Module1.SERT(" ", 2067047099);
                    }

                    var prsXpath3B = App.ProsesCode(this.ToolId, Module1.SERT("", 184080616));
                    if (string.IsNullOrEmpty(prsXpath3B))
                    {
                        prsXpath3B = Module1.SERT("㈼㈽㈽㉶㉻㉤㉉㉦㉷㉪㉦㈺㈻㈯㈵㉈㉛㉂㈲㉱㉽㉶㉷㈵㉏㈽㈽㉴㉽㉾㉾㉽㉥㉻㉼㉵㈿㉡㉻㉰㉾㉻㉼㉵㈨㈨㉶㉻㉤", 2058695186);
                    }

                    var prsXpath4A = App.ProsesCode(this.ToolId, Module1.SERT("⺤⺥⺥⻨⻯⻦⻓⻪⻺⻮⻪⺦⺧⺥⺗⺛⻤⻿⻞⺬⻻⻱⻯⻺⺣⺥⺥⺢⺹⻺⻺⻹⻡⻯⻸⻱⺧⻽⻦⻴⻺⻯⻸⻱⼬⼬⻨⻯⻦", 1971656512));
                    if (string.IsNullOrEmpty(prsXpath4A))
                    {
                        prsXpath4A = Module1.SERT("\u2EFC\u2EFD\u2EFD⺶⺻⺤⺉⺦⺷⺪⺦\u2EFA\u2EFB⻯\u2EF5⺗\u2EFF⺿⺳⺻⺾\u2EF5⺏\u2EFD\u2EFD⺴⺽⺾⺾⺽⺥⺻⺼⺵\u2EFF⺡⺻⺰⺾⺻⺼⺵⻨⻨⺶⺻⺤", 982462162);
                    }

                    var prsXpath4B = App.ProsesCode(this.ToolId, Module1.SERT("⺤⺥⺥⻨⻯⻦", 437807317));
                    if (string.IsNullOrEmpty(prsXpath4B))
                    {
                        prsXpath4B = Module1.SERT("", 357559929);
                    }

                    var prsXpath4C = App.ProsesCode(this.ToolId, Module1.SERT("⺤⺥⺥⻨⻯⻦", 1042449267));
                    if (string.IsNullOrEmpty(prsXpath4C))
                    {
                        prsXpath4C = Module1.SERT("", 179939519);
                    }

                    // A fixed 6000 ms pause after navigation and before querying the page,
                    // separate from the random wait at the end of each pass.
                    await Task.Delay(6000);

                    destin.Category = this.Session.Category;
                    // ExtId starts as null so the fallback chain after the phone steps fills it
                    // when the name element yields none.
                    destin.ExtId = null;

                    step = 6;
                    // Every field query below is run relative to this container element.
                    var target = await this.Driver.FindElementSafe(prsXpathTarget, true);
                    if (target == null)
                    {
                        this.AddLog(Module1.SERT("", 1418257683), Module1.SERT("礤礃礋礂", 1873639789), true);
                        // A page without the container is dropped from the targets and gives no
                        // lead, and the progress bar is not advanced; the loop still reaches the
                        // wait at step 19.
                        this.Session.Targets.RemoveAll(x => x.Id == destin.Id);
                    }
                    else
                    {
                        step = 7;
                        var xName = await target.XPathAsync(prsXpath);
                        // Only the first match is used, here and in each later field step.
                        if (xName.Length > 0)
                        {
                            destin.Name = await xName[0].EvaluateFunctionAsync<string>(Module1.SERT("੉੨੨ੱ੺੣੎ੑ੎ੑ੉੟੯੭੩੗੝ੑੑੑੑ੉੔ੑ੃੡", 1504900025), xName[0]);
                            // The null result becomes "" so the Split calls cannot throw. Split on
                            // an absent separator returns the whole string, so ExtId ends up as
                            // the text after the last of one separator and before the first of the
                            // next.
                            rawExtId = await xName[0].EvaluateFunctionAsync<string>(Module1.SERT("걤갥강걯걦\u1100걐걚걐걐걤ㇹ괹\u1100걋걅", 1177713752), xName[0]) ?? "";
                            destin.ExtId = rawExtId.Split(new[] { Module1.SERT("퀯", 724684800) }, StringSplitOptions.None).Last();
                            destin.ExtId = destin.ExtId.Split(new[] { Module1.SERT("匆", 720917288) }, StringSplitOptions.None).First();
                        }
                        else
                        {
                            destin.Name = Module1.SERT("", 2060621222);
                        }

                        step = 8;
                        var x1A = await target.XPathAsync(prsXpath1A);
                        if (x1A.Length > 0)
                        {
                            // The phone text is cut at up to two separators, has every regex match
                            // removed, loses a prefix if it starts with one, and is then formatted
                            // with the configured format and initial filter.
                            destin.Phone = await x1A[0].EvaluateFunctionAsync<string>(Module1.SERT("锋锵锓锍锖锵锓铤铅铽铺铌铏铽铅铴铆铅", 1825955437), x1A[0]) ?? "";
                            if (destin.Phone.Contains(Module1.SERT("违", 856264690)))
                            {
                                destin.Phone = destin.Phone.Split(new[] { Module1.SERT("ꓻ", 595371220) }, StringSplitOptions.None).First();
                            }

                            if (destin.Phone.Contains(Module1.SERT("㙕", 1485321848)))
                            {
                                destin.Phone = destin.Phone.Split(new[] { Module1.SERT("枛", 878405558) }, StringSplitOptions.None).First();
                            }

                            destin.Phone = Regex.Replace(destin.Phone, Module1.SERT("", 2042883222), "");
                            if (destin.Phone.StartsWith(Module1.SERT("锾锸锺", 1537512717)))
                            {
                                destin.Phone = destin.Phone.Substring(3);
                            }

                            destin.Phone = StringHelper.FormatPhone(destin.Phone, this.Session.Cfg.PhoneFormat, this.Session.Cfg.FilterPhoneInitial);
                        }

                        step = 9;
                        // The second phone goes through the same clean-up, but it is cut at only
                        // one separator.
                        var x1B = await target.XPathAsync(prsXpath1B);
                        if (x1B.Length > 0)
                        {
                            destin.Phone2 = await x1B[0].EvaluateFunctionAsync<string>(Module1.SERT("", 1658428734), x1B[0]) ?? "";
                            destin.Phone2 = destin.Phone2.Split(new[] { Module1.SERT("㯢", 633682894) }, StringSplitOptions.None).First();
                            destin.Phone2 = Regex.Replace(destin.Phone2, Module1.SERT("", 1888357279), "");
                            if (destin.Phone2.StartsWith(Module1.SERT("ľĸĺ", 1240596749)))
                            {
                                destin.Phone2 = destin.Phone2.Substring(3);
                            }

                            destin.Phone2 = StringHelper.FormatPhone(destin.Phone2, this.Session.Cfg.PhoneFormat, this.Session.Cfg.FilterPhoneInitial);
                        }

                        // For example, Phone "" and Phone2 "99123456" are not equal, so the next
                        // block moves the number, giving Phone "99123456" and Phone2 null. When
                        // both are equal, Phone2 is dropped first.
                        if (destin.Phone == destin.Phone2)
                        {
                            destin.Phone2 = null;
                        }

                        if (string.IsNullOrEmpty(destin.Phone))
                        {
                            destin.Phone = destin.Phone2;
                            destin.Phone2 = null;
                        }

                        // ExtId falls back to the phone, then the name, then a fixed value, so the
                        // duplicate check below has a key even for a page that gives no id.
                        if (string.IsNullOrEmpty(destin.ExtId))
                        {
                            destin.ExtId = destin.Phone;
                            if (string.IsNullOrEmpty(destin.ExtId))
                            {
                                destin.ExtId = destin.Name;
                                if (string.IsNullOrEmpty(destin.ExtId))
                                {
                                    destin.ExtId = Module1.SERT("", 1607043218);
                                }
                            }
                        }

                        step = 10;
                        // A lead counts as a duplicate only when both its Url and its ExtId match
                        // a stored result.
                        var duplicateData = this.Result.Datas.FirstOrDefault(x => x.Url == destin.Url && x.ExtId == destin.ExtId);
                        if (duplicateData != null)
                        {
                            this.AddLog(String.Format(Module1.SERT("аабвэ", 1661520989), step, destin.Url, BaseConfig<CT>.Current.DuplicateData), Module1.SERT("؞عرظ", 360515159), true);
                            // Duplicates are removed from the targets without advancing the
                            // progress bar.
                            this.Session.Targets.RemoveAll(x => x.Id == destin.Id);
                        }
                        else
                        {
                            step = 11;
                            // Address, country, state, city, postal code, email, website and photo
                            // are each optional; a field whose selector matches nothing is not set
                            // here.
                            var x2A = await target.XPathAsync(prsXpath2A);
                            if (x2A.Length > 0)
                            {
                                destin.Address = await x2A[0].EvaluateFunctionAsync<string>(Module1.SERT("= \u0381\u0380\u0383\u037F\u0383\u0387\u0387\u0389\u038D\u0388\u0386\u038B\u038C\n7  \"%&\u001D'%+\"\u0012\"\u000f \u0011#'*#\u0011%$+$\u0011\u0019# ", 1013990228), x2A[0]);
                            }

                            step = 12;
                            var x2B = await target.XPathAsync(prsXpath2B);
                            if (x2B.Length > 0)
                            {
                                destin.Country = await x2B[0].EvaluateFunctionAsync<string>(Module1.SERT("ⷉⶌⶑⶒⶌⷉⶂⷅⷂⷂⷉⷞⷸⷉⷔⷘ", 1262038444), x2B[0]);
                            }

                            step = 13;
                            var x2C = await target.XPathAsync(prsXpath2C);
                            if (x2C.Length > 0)
                            {
                                destin.State = await x2C[0].EvaluateFunctionAsync<string>(Module1.SERT("", 1333637813), x2C[0]);
                            }

                            step = 14;
                            var x3A = await target.XPathAsync(prsXpath3A);
                            if (x3A.Length > 0)
                            {
                                destin.City = await x3A[0].EvaluateFunctionAsync<string>(Module1.SERT("ބ߁ߜߟ߁ބߏވޏޏބޓ\u07B5ބޙޕ", 687802337), x3A[0]);
                            }

                            step = 15;
                            var x3B = await target.XPathAsync(prsXpath3B);
                            if (x3B.Length > 0)
                            {
                                destin.Postal = await x3B[0].EvaluateFunctionAsync<string>(Module1.SERT("⑈␍␐␓␍⑈␃⑄⑃⑃⑈\u245F⑹⑈\u2455\u2459", 886187053), x3B[0]);
                            }

                            step = 16;
                            var x4A = await target.XPathAsync(prsXpath4A);
                            if (x4A.Length > 0)
                            {
                                destin.Email = await x4A[0].EvaluateFunctionAsync<string>(Module1.SERT("㏟㎚㎇㎄㎚㏟㎔㏓㏔㏔㏟㏈㏮㏟㏂㏎", 1354314682), x4A[0]);
                            }

                            step = 17;
                            var x4B = await target.XPathAsync(prsXpath4B);
                            if (x4B.Length > 0)
                            {
                                destin.Website = await x4B[0].EvaluateFunctionAsync<string>(Module1.SERT("", 468795409), x4B[0]);
                            }

                            step = 18;
                            var x4C = await target.XPathAsync(prsXpath4C);
                            if (x4C.Length > 0)
                            {
                                destin.Photo = await x4C[0].EvaluateFunctionAsync<string>(Module1.SERT("⭊⬏⬒⬑⬏⭊⬁⭜⭝⭌", 49228591), x4C[0]);
                            }

                            step = 16;
                            // ExtId has already been through the fallback chain, so this test
                            // fails only when every fallback is empty.
                            if (!string.IsNullOrEmpty(destin.ExtId))
                            {
                                step = 19;
                                this.Session.Targets.RemoveAll(x => x.Id == destin.Id);
                                this.Result.AddData(destin);
                                // The row passed to frmDetailTab1 holds these fixed numbers rather
                                // than any data from the lead.
                                var tabResultRow = new TabResult
                                {
                                    Name = 250,
                                    Phone = 150,
                                    Address = 100,
                                    Email = 150,
                                    Search = 260,
                                };
                                // After each new lead, all three detail tabs are refreshed on the
                                // UI thread: tab 1 gets a row, tab 2 the full result list, and tab
                                // 3 the categories and the result count.
                                this.Invoke(new Action(() =>
                                {
                                    this.frmDetailTab1.AddData(tabResultRow);
                                    this.frmDetailTab1.RefreshGrid();
                                    this.frmDetailTab2.LoadResult(this.Result.Datas);
                                    this.frmDetailTab3.LoadCategory(this.Category.Datas.Adapt(new List<TabCategory>()));
                                    this.frmDetailTab3.LoadResult(this.Result.Datas.Count + "");
                                }));
                                // LastUpdate is stamped in UTC, and the session is then saved
                                // after every added lead.
                                this.Session.LastUpdate = DateTime.UtcNow;
                                this.SaveSession(false);

                                // The menu form's method is found by name through reflection and
                                // called with the account and the result count as text. If
                                // GetMethod returns null, the call throws and the catch ends the
                                // run.
                                object menu = this.FrmMenu;
                                menu.GetType().GetMethod(Module1.SERT("", 200643531))
                                    .Invoke(menu, new object[] { this.Account, this.Result.Datas.Count.ToString() });
                            }

                            step = 17;
                            // Progress advances only for pages that had the container and were not
                            // duplicates, so the bar can stop short of its maximum.
                            this.Invoke(new Action(() =>
                            {
                                this.Progres.Value += 1;
                            }));

                            step = 18;
                            if (this.Session.IsDebug)
                            {
                                // In debug mode, the whole lead is logged as JSON.
                                this.AddLog(Newtonsoft.Json.JsonConvert.SerializeObject(destin), Module1.SERT("❳❔❜❕", 628762426), true);
                            }

                            if (this.Session.IsProcessing == false) break;
                        }
                    }

                    step = 19;
                    // The random pause is in seconds and applies after every pass, including
                    // passes that dropped or skipped their target.
                    var interval = new RandomGenerator().RandomNumber(this.Session.Cfg.IntervalDetailMin, this.Session.Cfg.IntervalDetailMax);
                    this.ShowWaiting(interval);

                    await Task.Delay(interval * 1000);
                }
                step = 20;

                // Reached when the targets run out or a stop request breaks the loop; both paths
                // unlock the controls and save the session.
                this.StopScrape();
                this.timerSaveSetting.Enabled = false;
                this.Session.LastProcess = Module1.SERT("", 1677296828);
                this.Session.LastUpdate = DateTime.UtcNow;
                this.SaveSession(false);

                step = 21;

                int waitTimeout = 10000;
                int waitCount = 0;
                // Polls every 100 ms, at most 10000 / 100 = 100 times, or about ten seconds, until
                // no result has Progres below 2, and then carries on either way.
                while (waitCount < waitTimeout / 100)
                {
                    if (this.Result.Datas.Where(x => x.Progres < 2).Count() == 0) break;

                    await Task.Delay(100);
                    waitCount += 1;
                }

                step = 22;
                // Navigates directly through CoreWebView2 without waiting for the load; link is
                // still "" if no target was visited.
                this.Browser.WebView.CoreWebView2.Navigate(link);
                // The Completed text has a token replaced by the tool name before it is logged and
                // shown.
                string message = BaseConfig<CT>.Current.Completed.Replace(Module1.SERT("", 1726413112), this.ToolName);
                this.AddLog(message, Module1.SERT("̯̈̀̉", 6226790), true);
                this.ShowSuccessDialog(message, true);
            }
            catch (Exception ex)
            {
                // Logs the step reached and the exception message.
                this.AddLog(
                    string.Format(
                        Module1.SERT("అధశఆధశణఫమౢఱశధలౢహ\u0C72ిౢ౸ౢహ\u0C73ి", 1111559234),
                        step, ex.Message), Module1.SERT("≞≩≩≴≩", 574759451), true);
                // The same clean-up as CallBack's catch: unlock the controls, stop the settings
                // timer and save the session.
                this.StopScrape();
                this.timerSaveSetting.Enabled = false;
                this.SaveSession(false);
            }
            #endregion
        }

        #endregion

    }
}
