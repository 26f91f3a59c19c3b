extern alias adplatform;
using System;
using System.Globalization;
using System.Linq;
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using Xunit;
using AdPlatform = adplatform::AdPlatform.Program;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The program's client of the ad platform (BaiduSpider) and its reading of the live results
    /// page, against the ad platform stand-in reached as the HTTP proxy.
    /// </summary>
    [Collection("stand-ins")]
    public class SpiderTests
    {
        private static readonly BaiduSpider Spider = BaiduSpider.GetInstance();
        private static string User => AdPlatform.Read(p => p.Account.UserName);
        private static string Password => AdPlatform.Read(p => p.Account.Password);

        /// <summary>Logs in as the login window does, unless the spider holds the current token.</summary>
        private static void LogIn()
        {
            if (UserInfo.Token == null || UserInfo.Token != AdPlatform.Read(p => p.Account.Token))
            {
                Spider.DownLoadImg();
                Assert.Equal("0", Spider.Login(User, Password, AdPlatform.CaptchaCode()));
            }
        }

        [Fact]
        public void LoginRefusesAWrongCaptchaAndTakesTheRightOne()
        {
            Spider.InItFrom();
            Assert.NotNull(Spider.DownLoadImg());
            // The captcha's letters never include a 0.
            Assert.Equal("验证码错误", Spider.Login(User, Password, "0000"));
            Assert.NotNull(Spider.DownLoadImg());
            Assert.Equal("0", Spider.Login(User, Password, AdPlatform.CaptchaCode()));
            Assert.Equal(AdPlatform.Read(p => p.Account.Token), UserInfo.Token);
        }

        [Fact]
        public void AddedPlanIsListed()
        {
            LogIn();
            // Ticks modulo 100000 gives a suffix of up to five digits, so repeated runs are
            // unlikely to reuse a plan name and Single finds just one.
            string name = "新计划" + DateTime.Now.Ticks % 100000;
            var added = Spider.AddPlan(name, "1.00", "1", "", "1", "");
            Assert.Equal("200", added.status);
            var plan = Spider.GetListPlanInfo().Single(x => x.planname == name);
            // The add call's data holds the new plan's id, which the listing reports as a string.
            Assert.Equal(added.data.ToString(), plan.planid);
            Assert.Equal(0, plan.pausestat);
        }

        [Fact]
        public void RaisedBidMovesTheAdUp()
        {
            LogIn();
            const string word = "鲜花速递";
            string site = AdPlatform.Read(p => p.Account.Site);
            long winfoid = AdPlatform.Read(p => p.Keywords.Single(k => k.Showword == word).Id);
            decimal bid = AdPlatform.Read(p => p.BidOf(p.Keywords.Single(k => k.Id == winfoid)));
            // Rivals are the word's ads with no region list or with region 1 among their regions.
            var rivals = AdPlatform.Read(p => p.Word(word, false).Ads.Where(a => a.Regions.Count == 0 || a.Regions.Contains(1)).Select(a => a.Bid).ToList());
            var situation = new PlanAlwaysSituation();

            // 北京 (region 1): after every rival bidding as much or more, the left column first.
            var ads = situation.GetListPlanAlwaysSituationlr(word, "1", 0, false);
            // Equal bids rank ahead of the program's ad: with bid 2.00 and rivals at 3.00, 2.00
            // and 1.50, two rivals count and the site is expected third (index 2 plus one).
            Assert.Equal(1 + rivals.Count(b => b >= bid), ads.FindIndex(a => a.url == site) + 1);

            // Half a unit above the highest rival, e.g. 3.50 over 3.00, formatted with the
            // invariant culture so the decimal separator is a dot.
            string raised = (rivals.Max() + 0.5m).ToString("0.00", CultureInfo.InvariantCulture);
            Assert.Equal("200", Spider.MODKeywordSuccess(winfoid.ToString(), "", raised, "", "").status);
            // Index 0 is the top ad, and "左" marks the left column.
            var first = situation.GetListPlanAlwaysSituationlr(word, "1", 0, false)[0];
            Assert.Equal(site, first.url);
            Assert.Equal("左", first.leftorright);
        }
    }
}
