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
        StringBuilder _sbword = new StringBuilder();

        private static readonly ILog Logs = LogManager.GetLogger(typeof(OpenKeywordImpl));
        private readonly BaiduSpider _bs = BaiduSpider.GetInstance();

        public static List<AddedKeyword> Listsk = null;

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                if (Listsk != null)
                {
                    _sbword.Clear();
                    StringBuilder sbstr = new StringBuilder();
                    var ssklistsk = Listsk.Where(x => x.StartDate < DateTime.Now).ToList();
                    if (ssklistsk.Count > 0)
                    {
                        foreach (var item in ssklistsk)
                        {
                            if (!string.IsNullOrEmpty(sbstr.ToString()))
                            {
                                sbstr.Append(",");
                            }
                            sbstr.Append("\"" + item.Keywordid + "\"");
                            if (!string.IsNullOrEmpty(_sbword.ToString()))
                            {
                                _sbword.Append(",");
                            }
                            _sbword.Append(item.ShowWord);
                        }
                    }
                    if (!string.IsNullOrEmpty(sbstr.ToString()))
                    {
                        _bs.MODKeywordSuccess(sbstr.ToString(), "0", "", "", "");
                        string[] strz = sbstr.ToString().Split(',');
                        using (var tableAdapte = TableAdapter<MaliceLog>.Open())
                        {
                            tableAdapte.CreateUpdate(new MaliceLog()
                            {
                                MonitorTime = DateTime.Now,
                                MonitorInfo = string.Format("上架{0}这几个关键词\r\n", _sbword),
                                Userid = UserInfo.userid

                            });
                        }
                        foreach (var item in strz)
                        {
                            Listsk.RemoveAll(x => x.Keywordid == item.Replace("\"", "").Trim());
                        }
                        if (strz.Length > 0)
                        {
                            using (var tableAdapt = TableAdapter<AddedKeyword>.Open())
                            {
                                List<string> ls = strz.ToList().ToList();
                                ls.ForEach(x => { tableAdapt.Delete(Where.Equal("Keywordid", x.Replace("\"", "").Trim())); }); ;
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
