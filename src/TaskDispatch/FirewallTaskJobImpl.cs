/*
 * Runs as a Quartz job that pauses keywords whose clicks in the current quarter-hour slot have
 * jumped compared with the same slot yesterday. GetKeywordPercentage picks the slot, sends a SQL
 * ratio query to ZGFirewallServiceClient and keeps the returned rows in slotRatios. GetSDValue and
 * SwitchSD read each keyword's ratio for that slot back out of those rows. Keywords whose ratio is
 * over UserInfo.ClickCount are expanded by FindWords into word rows, and CollectWordsToPause
 * queues each word in the static OpenKeywordImpl.Listsk with a reopen time and gathers its quoted
 * id and display word. The gathered ids go to MODKeywordSuccess with the "1" flag, a MaliceLog row
 * is written and the queue is saved to the AddedKeyword table.
 */
using BaiduHelperV2.BaiduFirewallService;
using BaiduHelperV2.Common;
using BaiduHelperV2.Spider;
using BdCore.Core;
using BdCore.Model;
using log4net;
using Newtonsoft.Json;
using Quartz;
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using ZGFirewallService.Models;

namespace BaiduHelperV2.TaskDispatch
{
    /// <summary>
    /// Each pass builds its results afresh: pausedWords is cleared and slotRatios reassigned at the
    /// start of GetKeywordPercentage.
    /// </summary>
    public class FirewallTaskJobImpl : IJob
    {
        /// <summary>
        /// Display words of the keywords paused in the current run, comma-separated.
        /// CollectWordsToPause fills it, and it is used only in the log message.
        /// </summary>
        StringBuilder pausedWords = new StringBuilder();
        private static readonly ILog Logs = LogManager.GetLogger(typeof(FirewallTaskJobImpl));
        private readonly BaiduSpider _bs = BaiduSpider.GetInstance();
        /// <summary>
        /// Rows of the last ratio query. GetSDValue scans them, so this field must be assigned
        /// before that method is called.
        /// </summary>
        List<StatisticalCollectDecimalsModel> slotRatios;

        /// <summary>
        /// Any failure is logged and rethrown as a JobExecutionException with RefireImmediately
        /// false, so Quartz does not refire the job at once.
        /// </summary>
        public async Task Execute(IJobExecutionContext context)
        {
            try
            {     
                GetKeywordPercentage();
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

        void GetKeywordPercentage()
        {
            pausedWords.Clear();
            StringBuilder sql = new StringBuilder();
            StringBuilder idsToPause = new StringBuilder();
            sql.Append("select A.Sid,A.KeyName");
            int sd = 0;
            // The slot just ended; at midnight, the day's first slot (columns run SD1 to SD96).
            if ((DateTime.Now.Hour * 60 + DateTime.Now.Minute) % 15 == 0 && DateTime.Now.Hour * 60 + DateTime.Now.Minute > 0)
            {
                // A quarter hour has just ended. At 10:30 the minute count is 630, so sd = 42.
                sd = (DateTime.Now.Hour * 60 + DateTime.Now.Minute) / 15;
                
            }
            else
            {
                // Inside a slot, 10:31 gives 631 / 15 = 42, plus 1 = 43. At 00:00 this gives 0 + 1
                // = 1, and 23:59 gives 95 + 1 = 96, so sd stays within 1 to 96.
                sd = (DateTime.Now.Hour * 60 + DateTime.Now.Minute) / 15 + 1;
            }
            // sql already holds the Sid and KeyName columns, so this check always passes and a
            // comma separates them from the ratio column.
            if (!string.IsNullOrEmpty(sql.ToString()))
            {
                sql.Append(",");
            }
            // This is the ratio column, aliased SDn: today's count divided by yesterday's, with a
            // divisor of 1 when yesterday is missing or zero. For sd 42 with today 30 and
            // yesterday 10 the ratio is 3.0; with yesterday 0 or no row it is 30.0.
            sql.Append("cast(A.SD" + sd + " as float)/case when B.SD" + sd + " IS NULL then cast(1 as float) when B.SD" + sd + "=0 then cast(1 as float) else B.SD" + sd + " end  SD" + sd + "");
            // A holds today's rows of the per-user table StatisticalCollect_<userid> and B holds
            // yesterday's, joined on KeyName. The left join keeps keywords that have no row
            // yesterday. CONVERT style 120 followed by SUBSTRING(...,0,11) gives the date as
            // yyyy-mm-dd for comparison with Dates.
            sql.Append("  from(select * from StatisticalCollect_" + UserInfo.userid + " where Dates=SUBSTRING(CONVERT(varchar,GETDATE(),120),0,11))A left join (select * from StatisticalCollect_" + UserInfo.userid + " where Dates=SUBSTRING(CONVERT(varchar,DATEADD(DAY,-1,GETDATE()),120),0,11))B on A.KeyName=B.KeyName");
            // The query text goes through EncryptDES and then CompressString before it is sent,
            // and the reply is read back with ExtractString.
            byte[] zipresult = CommonString.CompressString(BdHelperEncrypt.EncryptDES(sql.ToString()));
            var client = new ZGFirewallServiceClient();
            byte[] result = client.SelStatisticalCollectDecimals(zipresult);
            string str = CommonString.ExtractString(result);
            // If the reply does not deserialize to this list type, the as-cast leaves slotRatios
            // null and nothing is paused this run.
            slotRatios = JsonConvert.DeserializeObject(str, typeof(List<StatisticalCollectDecimalsModel>)) as List<StatisticalCollectDecimalsModel>;
            client.Close();
            if (slotRatios!=null)
            {
                // CollectWordsToPause adds to this shared static list without a null check, so the
                // list is created here first if it does not exist yet.
                if (OpenKeywordImpl.Listsk==null)
                {
                    OpenKeywordImpl.Listsk = new List<AddedKeyword>();
                }
                foreach (var item in slotRatios)
                {
                    // GetSDValue searches slotRatios by name rather than using item directly. When
                    // several rows share a KeyName, the last row's ratio is used for each of them.
                    float sdvalue = GetSDValue(item.KeyName, sd);
                   
                    // Only a ratio strictly above UserInfo.ClickCount triggers a pause; a ratio
                    // equal to it does not.
                    if (sdvalue > UserInfo.ClickCount)
                    {
                        if (!string.IsNullOrEmpty(idsToPause.ToString()))
                        {
                            idsToPause.Append(",");
                        }
                        // Adds the quoted ids of this keyword's matching words that are not
                        // already queued. Words already in Listsk add nothing.
                        idsToPause.Append(CollectWordsToPause(item.KeyName));
                    }

                }
                
            }
            // Nothing is sent or logged when no keyword crossed the threshold.
            if (!string.IsNullOrEmpty(idsToPause.ToString()))
            {
                // Sends the ids with the "1" flag, which the log message below records as taking
                // the keywords down. OpenKeywordImpl sends the same call with "0" to put them
                // back.
                _bs.MODKeywordSuccess(idsToPause.ToString(), "1", "", "", "");
                using (var tableAdapte = TableAdapter<MaliceLog>.Open())
                {
                    // The log text says these keywords showed abnormal clicks and are being taken
                    // down, and it lists the display words gathered in pausedWords.
                    tableAdapte.CreateUpdate(new MaliceLog()
                    {
                        MonitorTime = DateTime.Now,
                        MonitorInfo = string.Format("{0}这几个关键词点击出现异常，此次我们将为您下架此关键词\r\n", pausedWords),
                        Userid=UserInfo.userid
                    });
                }
                // Saves the whole in-memory Listsk, including entries queued in earlier runs and
                // not yet reopened, not just this run's additions.
                if (OpenKeywordImpl.Listsk != null && OpenKeywordImpl.Listsk.Count > 0)
                {
                    using (var tableAdapt = TableAdapter<AddedKeyword>.Open())
                    {
                        tableAdapt.InsertBatch(OpenKeywordImpl.Listsk);
                    }
                }
               
            }
           

        }

        /// <summary>
        /// Returns a comma-separated list of quoted ids, e.g. "11","12", for the words matching
        /// keyName that are not yet queued. It returns an empty builder when nothing new matches.
        /// Each such word is also queued in Listsk and its display word appended to pausedWords.
        /// Listsk must be non-null before the call.
        /// </summary>
        StringBuilder CollectWordsToPause(string keyName)
        {
            StringBuilder quotedIds = new StringBuilder();
            List<WordInfo> words = FindWords(keyName);
            if (words != null && words.Count > 0)
            {
                foreach (var item in words)
                {
                    // The Keywordid check keeps a word from being queued, paused and logged twice
                    // while it waits to be reopened.
                    if (OpenKeywordImpl.Listsk.FirstOrDefault(x => x.Keywordid == item.winfoid) == null)
                    {
                        // StartDate is the reopen time: now plus UserInfo.Startdate minutes.
                        // OpenKeywordImpl reopens the word once that time has passed.
                        OpenKeywordImpl.Listsk.Add(new AddedKeyword()
                        {
                            Keywordid = item.winfoid,
                            StartDate = DateTime.Now.AddMinutes(UserInfo.Startdate),
                            ShowWord = item.showword
                        });
                        if (!string.IsNullOrEmpty(quotedIds.ToString()))
                        {
                            quotedIds.Append(",");
                        }
                        // Ids are wrapped in double quotes; OpenKeywordImpl strips the quotes
                        // again when it removes reopened entries.
                        quotedIds.Append("\"" + item.winfoid + "\"");
                        if (!string.IsNullOrEmpty(pausedWords.ToString()))
                        {
                            pausedWords.Append(",");
                        }
                        pausedWords.Append(item.showword);
                    }
                }
            }
            return quotedIds;
        }

        /// <summary>
        /// A UserInfo.Pattern of "精确" selects exact matching on showword. Any other value uses a
        /// LIKE '%keyName%' match, so one KeyName can map to several words; for example, "shoes"
        /// also matches "red shoes".
        /// </summary>
        List<WordInfo> FindWords(string keyName)
        {
            using (var tableAdapt = TableAdapter<WordInfo>.Open())
            {
                if (UserInfo.Pattern == "精确")
                {
                    return tableAdapt.Select().Where(Where.Equal("showword", keyName)).ToList();
                }
                else
                {
                    return tableAdapt.Select().Where(Where.Like("showword", "%" + keyName + "%")).ToList();
                }
            }
        }


        /// <summary>
        /// Returns the slot-sd ratio of the slotRatios row named keyname, or 0 when the list is
        /// null, empty or has no such row.
        /// </summary>
        float GetSDValue(string keyname,int sd)
        {
            float value = 0;
            if (slotRatios!=null && slotRatios.Count > 0)
            {
                // ForEach visits every row without stopping, so a later row with the same name
                // overwrites an earlier match.
                slotRatios.ForEach(x => { if (x.KeyName == keyname) { value = SwitchSD(x,sd); } });
            }
            return value;
        }

        /// <summary>
        /// Maps slot number sd to the matching property of the row, SD1 through SD96.
        /// </summary>
        float SwitchSD(StatisticalCollectDecimalsModel scmd,int sd)
        {
            float result = 0;
            switch (sd)
            {
                case 1:
                    result = scmd.SD1;
                    break;
                case 2:
                    result = scmd.SD2;
                    break;
                case 3:
                    result = scmd.SD3;
                    break;
                case 4:
                    result = scmd.SD4;
                    break;
                case 5:
                    result = scmd.SD5;
                    break;
                case 6:
                    result = scmd.SD6;
                    break;
                case 7:
                    result = scmd.SD7;
                    break;
                case 8:
                    result = scmd.SD8;
                    break;
                case 9:
                    result = scmd.SD9;
                    break;
                case 10:
                    result = scmd.SD10;
                    break;
                case 11:
                    result = scmd.SD11;
                    break;
                case 12:
                    result = scmd.SD12;
                    break;
                case 13:
                    result = scmd.SD13;
                    break;
                case 14:
                    result = scmd.SD14;
                    break;
                case 15:
                    result = scmd.SD15;
                    break;
                case 16:
                    result = scmd.SD16;
                    break;
                case 17:
                    result = scmd.SD17;
                    break;
                case 18:
                    result = scmd.SD18;
                    break;
                case 19:
                    result = scmd.SD19;
                    break;
                case 20:
                    result = scmd.SD20;
                    break;
                case 21:
                    result = scmd.SD21;
                    break;
                case 22:
                    result = scmd.SD22;
                    break;
                case 23:
                    result = scmd.SD23;
                    break;
                case 24:
                    result = scmd.SD24;
                    break;
                case 25:
                    result = scmd.SD25;
                    break;
                case 26:
                    result = scmd.SD26;
                    break;
                case 27:
                    result = scmd.SD27;
                    break;
                case 28:
                    result = scmd.SD28;
                    break;
                case 29:
                    result = scmd.SD29;
                    break;
                case 30:
                    result = scmd.SD30;
                    break;
                case 31:
                    result = scmd.SD31;
                    break;
                case 32:
                    result = scmd.SD32;
                    break;
                case 33:
                    result = scmd.SD33;
                    break;
                case 34:
                    result = scmd.SD34;
                    break;
                case 35:
                    result = scmd.SD35;
                    break;
                case 36:
                    result = scmd.SD36;
                    break;
                case 37:
                    result = scmd.SD37;
                    break;
                case 38:
                    result = scmd.SD38;
                    break;
                case 39:
                    result = scmd.SD39;
                    break;
                case 40:
                    result = scmd.SD40;
                    break;
                case 41:
                    result = scmd.SD41;
                    break;
                case 42:
                    result = scmd.SD42;
                    break;
                case 43:
                    result = scmd.SD43;
                    break;
                case 44:
                    result = scmd.SD44;
                    break;
                case 45:
                    result = scmd.SD45;
                    break;
                case 46:
                    result = scmd.SD46;
                    break;
                case 47:
                    result = scmd.SD47;
                    break;
                case 48:
                    result = scmd.SD48;
                    break;
                case 49:
                    result = scmd.SD49;
                    break;
                case 50:
                    result = scmd.SD50;
                    break;
                case 51:
                    result = scmd.SD51;
                    break;
                case 52:
                    result = scmd.SD52;
                    break;
                case 53:
                    result = scmd.SD53;
                    break;
                case 54:
                    result = scmd.SD54;
                    break;
                case 55:
                    result = scmd.SD55;
                    break;
                case 56:
                    result = scmd.SD56;
                    break;
                case 57:
                    result = scmd.SD57;
                    break;
                case 58:
                    result = scmd.SD58;
                    break;
                case 59:
                    result = scmd.SD59;
                    break;
                case 60:
                    result = scmd.SD60;
                    break;
                case 61:
                    result = scmd.SD61;
                    break;
                case 62:
                    result = scmd.SD62;
                    break;
                case 63:
                    result = scmd.SD63;
                    break;
                case 64:
                    result = scmd.SD64;
                    break;
                case 65:
                    result = scmd.SD65;
                    break;
                case 66:
                    result = scmd.SD66;
                    break;
                case 67:
                    result = scmd.SD67;
                    break;
                case 68:
                    result = scmd.SD68;
                    break;
                case 69:
                    result = scmd.SD69;
                    break;
                case 70:
                    result = scmd.SD70;
                    break;
                case 71:
                    result = scmd.SD71;
                    break;
                case 72:
                    result = scmd.SD72;
                    break;
                case 73:
                    result = scmd.SD73;
                    break;
                case 74:
                    result = scmd.SD74;
                    break;
                case 75:
                    result = scmd.SD75;
                    break;
                case 76:
                    result = scmd.SD76;
                    break;
                case 77:
                    result = scmd.SD77;
                    break;
                case 78:
                    result = scmd.SD78;
                    break;
                case 79:
                    result = scmd.SD79;
                    break;
                case 80:
                    result = scmd.SD80;
                    break;
                case 81:
                    result = scmd.SD81;
                    break;
                case 82:
                    result = scmd.SD82;
                    break;
                case 83:
                    result = scmd.SD83;
                    break;
                case 84:
                    result = scmd.SD84;
                    break;
                case 85:
                    result = scmd.SD85;
                    break;
                case 86:
                    result = scmd.SD86;
                    break;
                case 87:
                    result = scmd.SD87;
                    break;
                case 88:
                    result = scmd.SD88;
                    break;
                case 89:
                    result = scmd.SD89;
                    break;
                case 90:
                    result = scmd.SD90;
                    break;
                case 91:
                    result = scmd.SD91;
                    break;
                case 92:
                    result = scmd.SD92;
                    break;
                case 93:
                    result = scmd.SD93;
                    break;
                case 94:
                    result = scmd.SD94;
                    break;
                case 95:
                    result = scmd.SD95;
                    break;
                case 96:
                    result = scmd.SD96;
                    break;


            }
            // Any sd outside 1 to 96 matches no case and returns 0.
            return result;
        }
    }
}
