/*
 * Runs the malicious-click jobs against the firewall service and the ad platform hosted in this
 * process, reached through extern aliases. The first test seeds the local word table, the static
 * UserInfo settings and click counts per day. It then runs FirewallTaskJobImpl directly and checks
 * which keywords the platform paused, the MaliceLog row and the AddedKeyword row scheduled to
 * enable the word again. The second test stops the firewall service and checks that both jobs fail
 * without asking Quartz for an immediate refire. Both tests set static state shared across the
 * collection, so each restores what it changed in finally.
 */
extern alias adplatform;
extern alias helper;
using System;
using System.Linq;
using System.Threading.Tasks;
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BaiduHelperV2.TaskDispatch;
using BdCore.Core;
using BdCore.Model;
using Quartz;
using Xunit;
using AdPlatform = adplatform::AdPlatform.Program;
using FirewallService = helper::HelperService.FirewallService;

namespace BaiduHelperV2.Tests
{
    /// <summary>
    /// The malicious-click defence's jobs, against the firewall service and ad platform stand-ins.
    /// </summary>
    [Collection("stand-ins")]
    public class FirewallTests
    {
        /// <summary>精确 pauses the word whose clicks jump; 广泛 also every word that contains it.</summary>
        [Theory]
        [InlineData("精确", false)]
        [InlineData("广泛", true)]
        public async Task KeywordWhoseClicksJumpIsPausedAndLogged(string pattern, bool containingPaused)
        {
            const int userid = 94301;
            const string jumped = "鲜花速递", steady = "北京鲜花速递";
            var spider = BaiduSpider.GetInstance();
            Ui.EnsureLoggedIn();
            // The user's keywords in the local database, as the account sync stores them.
            var words = spider.GetListWordInfoAll("", "", "").Where(w => w.showword == jumped || w.showword == steady).ToList();
            // Both words must already be in the platform's account, because the job works on this
            // local copy.
            Assert.Equal(2, words.Count);
            words.ForEach(w => w.Userid = userid);
            string jumpedId = words.Single(w => w.showword == jumped).winfoid, steadyId = words.Single(w => w.showword == steady).winfoid;
            // Precondition: neither keyword starts paused, so any "1" later comes from the job.
            Assert.All(new[] { jumpedId, steadyId }, id => Assert.Equal("0", AdPlatform.Read(p => p.Keyword(id).Pausestat)));
            // Stored under the test's userid, so the cleanup below can delete exactly these rows.
            using (var ta = TableAdapter<WordInfo>.Open()) ta.InsertBatch(words);
            using (var ta = TableAdapter<MaliceLog>.Open()) ta.Delete(Where.Equal("Userid", userid));
            // Listsk is static and may hold entries from an earlier run for these ids. Clearing it
            // keeps the AddedKeyword check to this run's entry.
            OpenKeywordImpl.Listsk?.RemoveAll(k => k.Keywordid == jumpedId || k.Keywordid == steadyId);
            UserInfo.userid = userid;
            UserInfo.ClickCount = 3;
            UserInfo.Pattern = pattern;
            UserInfo.Startdate = 30;
            // Slot 0 stands for every 15-minute slot of the day, so the job's slot is seeded whatever the time.
            FirewallService.AddClicks(userid.ToString(), DateTime.Today.AddDays(-1), jumped, 0, 2);
            FirewallService.AddClicks(userid.ToString(), DateTime.Today, jumped, 0, 40);
            FirewallService.AddClicks(userid.ToString(), DateTime.Today.AddDays(-1), steady, 0, 5);
            // With ClickCount 3, the jumped word goes from 2 to 40 clicks, a rise of 38. The
            // steady word goes from 5 to 6, a rise of 1. Under 精确 only the first should be paused.
            FirewallService.AddClicks(userid.ToString(), DateTime.Today, steady, 0, 6);
            try
            {
                // The job is called without a Quartz context and returns a Task.
                var job = new FirewallTaskJobImpl().Execute(null);
                // WhenAny with a 60-second delay stops a hung job from hanging the test.
                // Assert.Same fails if the delay finishes first.
                Assert.Same(job, await Task.WhenAny(job, Task.Delay(TimeSpan.FromSeconds(60))));
                // Awaiting the finished task rethrows any exception the job raised.
                await job;

                Assert.Equal("1", AdPlatform.Read(p => p.Keyword(jumpedId).Pausestat));
                Assert.Equal(containingPaused ? "1" : "0", AdPlatform.Read(p => p.Keyword(steadyId).Pausestat));
                using (var ta = TableAdapter<MaliceLog>.Open())
                {
                    var log = Assert.Single(ta.Select().Where(Where.Equal("Userid", userid)));
                    Assert.Contains(jumped, log.MonitorInfo);
                    Assert.Equal(containingPaused, log.MonitorInfo.Contains(steady));
                }
                // It is to be enabled again after the user's Startdate minutes.
                using (var ta = TableAdapter<AddedKeyword>.Open())
                {
                    var later = Assert.Single(ta.Select().Where(Where.Equal("Keywordid", jumpedId)));
                    Assert.InRange(later.StartDate, DateTime.Now.AddMinutes(29), DateTime.Now.AddMinutes(30));
                }
            }
            finally
            {
                // Sends pause state "0" for both ids, given as a quoted, comma-separated list, so
                // the platform keywords are enabled again for later tests.
                spider.MODKeywordSuccess("\"" + jumpedId + "\",\"" + steadyId + "\"", "0", "", "", "");
                OpenKeywordImpl.Listsk?.RemoveAll(k => k.Keywordid == jumpedId || k.Keywordid == steadyId);
                using (var ta = TableAdapter<AddedKeyword>.Open()) ta.Delete(Where.Equal("Keywordid", jumpedId));
                using (var ta = TableAdapter<AddedKeyword>.Open()) ta.Delete(Where.Equal("Keywordid", steadyId));
                using (var ta = TableAdapter<MaliceLog>.Open()) ta.Delete(Where.Equal("Userid", userid));
                using (var ta = TableAdapter<WordInfo>.Open()) ta.Delete(Where.Equal("Userid", userid));
            }
            // Checked after finally, to prove the cleanup really enabled both keywords on the
            // platform.
            Assert.Equal("0", AdPlatform.Read(p => p.Keyword(jumpedId).Pausestat));
            Assert.Equal("0", AdPlatform.Read(p => p.Keyword(steadyId).Pausestat));
        }

        /// <summary>With the firewall service out of reach, a failed run is left to the job's next scheduled time.</summary>
        [Fact]
        public async Task JobThatFailsIsNotFiredAgainAtOnce()
        {
            // The user's IpFilter value is kept here and put back in finally, because UserInfo is
            // static and other tests read it.
            int ipFilter = UserInfo.IpFilter;
            UserInfo.userid = 94302;
            UserInfo.IpFilter = 3;
            // With the service stopped, every call from both jobs fails.
            helper::HelperService.Program.Stop();
            try
            {
                foreach (IJob job in new IJob[] { new FirewallTaskJobImpl(), new IpFilterImpl() })
                {
                    // Each job has to wrap the failure in JobExecutionException.
                    var failed = await Assert.ThrowsAsync<JobExecutionException>(() => job.Execute(null));
                    Assert.False(failed.RefireImmediately, job.GetType().Name + " fires again at once");
                }
            }
            finally
            {
                // Starts the service again so the later tests in the collection can reach it.
                helper::HelperService.Program.Start("http://127.0.0.1:18081/", "");
                UserInfo.IpFilter = ipFilter;
            }
        }
    }
}
