/*
 * Runs as a Quartz job that puts back keywords paused by FirewallTaskJobImpl once their reopen
 * time has passed. It reads the static Listsk queue, sends the due ids to MODKeywordSuccess with
 * the "0" flag and logs their display words. It then removes those entries both from Listsk and
 * from the AddedKeyword table.
 */
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using log4net;
using Quartz;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BaiduHelperV2.TaskDispatch
{
    public class OpenKeywordImpl : IJob
    {
        StringBuilder reopenedWords = new StringBuilder();

        private static readonly ILog Logs = LogManager.GetLogger(typeof(OpenKeywordImpl));
        private readonly BaiduSpider _bs = BaiduSpider.GetInstance();

        /// <summary>
        /// Queue shared with FirewallTaskJobImpl, which creates the list when it is null and adds
        /// paused words with their reopen time in StartDate. This job removes the entries once they
        /// are reopened. While the list is null, this job does nothing.
        /// </summary>
        public static List<AddedKeyword> Listsk = null;

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                if (Listsk != null)
                {
                    reopenedWords.Clear();
                    StringBuilder quotedIds = new StringBuilder();
                    // Due entries are those whose StartDate is earlier than now.
                    var dueKeywords = Listsk.Where(x => x.StartDate < DateTime.Now).ToList();
                    if (dueKeywords.Count > 0)
                    {
                        foreach (var item in dueKeywords)
                        {
                            if (!string.IsNullOrEmpty(quotedIds.ToString()))
                            {
                                quotedIds.Append(",");
                            }
                            quotedIds.Append("\"" + item.Keywordid + "\"");
                            if (!string.IsNullOrEmpty(reopenedWords.ToString()))
                            {
                                reopenedWords.Append(",");
                            }
                            reopenedWords.Append(item.ShowWord);
                        }
                    }
                    if (!string.IsNullOrEmpty(quotedIds.ToString()))
                    {
                        // The "0" flag is the reverse of the "1" that FirewallTaskJobImpl sends.
                        // The log text below records these keywords as put back online.
                        _bs.MODKeywordSuccess(quotedIds.ToString(), "0", "", "", "");
                        string[] ids = quotedIds.ToString().Split(',');
                        using (var logTable = TableAdapter<MaliceLog>.Open())
                        {
                            logTable.CreateUpdate(new MaliceLog()
                            {
                                MonitorTime = DateTime.Now,
                                MonitorInfo = string.Format("上架{0}这几个关键词\r\n", reopenedWords),
                                Userid = UserInfo.userid

                            });
                        }
                        foreach (var item in ids)
                        {
                            // Ids were built with surrounding quotes, so the quotes are stripped
                            // before comparing with Keywordid.
                            Listsk.RemoveAll(x => x.Keywordid == item.Replace("\"", "").Trim());
                        }
                        // ids is never empty here, because it comes from splitting a non-empty
                        // string.
                        if (ids.Length > 0)
                        {
                            using (var addedTable = TableAdapter<AddedKeyword>.Open())
                            {
                                ids.ToList().ForEach(x => { addedTable.Delete(Where.Equal("Keywordid", x.Replace("\"", "").Trim())); });
                            }
                        }
                    }


                }
            }
            catch (Exception ex)
            {
                var exp = new JobExecutionException(ex)
                {
                    RefireImmediately = false
                };
                Logs.Error(ex);
                throw exp;
            }
        }
    }
}
