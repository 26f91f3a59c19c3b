/*
 * Runs as a Quartz job that, when UserInfo.IpFilter is above zero, adds today's frequently seen
 * IPs to the account's IP filter. It fetches from ZGFirewallServiceClient the IPs whose count
 * exceeds that threshold and drops those already stored in IpFilterRecord for the user. If any IPs
 * remain, it appends them to the stored list, keeps the newest 30, rewrites the table and passes
 * the whole list to SetIpFilter. Each change is recorded in MaliceLog.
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
using System.Linq;
using System.Text;
using ZGFirewallService.Models;

namespace BaiduHelperV2.TaskDispatch
{
    public class IpFilterImpl : IJob
    {
        /// <summary>
        /// IPs from the service that are already stored for the user. The list is rebuilt on each
        /// run that gets a non-empty list from the service.
        /// </summary>
        List<string> knownIps = new List<string>();
        StringBuilder ipList = new StringBuilder();

        private static readonly ILog Logs = LogManager.GetLogger(typeof(IpFilterImpl));
        private readonly BaiduSpider _bs = BaiduSpider.GetInstance();

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                if (UserInfo.IpFilter > 0)
                {
                    var client = new ZGFirewallServiceClient();
                    // The arguments are the user id, today's date as yyyy-MM-dd and the condition
                    // text "counts>" plus the threshold, e.g. counts>5 for an IpFilter of 5. Each
                    // one is passed through EncryptDES.
                    byte[] response = client.GetIPCollectLst(BdHelperEncrypt.EncryptDES(UserInfo.userid.ToString()),
                        BdHelperEncrypt.EncryptDES(DateTime.Now.ToString("yyyy-MM-dd")), BdHelperEncrypt.EncryptDES("counts>" + UserInfo.IpFilter));
                    client.Close();
                    var json = CommonString.ExtractString(response);
                    List<IPCollectModel> lstIPCollect = JsonConvert.DeserializeObject(json, typeof(List<IPCollectModel>)) as List<IPCollectModel>;

                    if (lstIPCollect != null && lstIPCollect.Count > 0)
                    {
                        knownIps.Clear();
                        List<string> newIps = new List<string>();
                        lstIPCollect.ForEach(x => {
                            newIps.Add(x.Ip);
                        });
                        //从数据库查找数据进行匹配
                        using (var tableAdapter = TableAdapter<IpFilterRecord>.Open())
                        {
                           var records = tableAdapter.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                            if (records!=null&& records.Count > 0)
                            {
                                foreach ( var item in records)
                                {
                                    foreach (string ip in newIps.Where(ip=>item.Ip==ip))
                                    {
                                        knownIps.Add(ip);
                                    }
                                }
                            }
                            //去掉重复的IP地址
                           knownIps = knownIps.Distinct().ToList();
                            // After Distinct, each known IP is removed from newIps once, leaving
                            // only IPs not yet stored.
                            knownIps.ForEach(x => { newIps.Remove(x); });
                            if (newIps.Count>0)
                            {
                                ipList.Clear();
                                foreach (var item in newIps)
                                {                                    
                                    // New IPs go to the end of records, so the trim below drops
                                    // the earliest stored entries first.
                                    records.Insert(records.Count,new IpFilterRecord { Userid=UserInfo.userid, Ip=item, CreateTime=DateTime.Now });
                                }

                                if (records.Count>30)
                                {
                                    // Keeps the last 30 entries. With 28 stored and 5 new there
                                    // are 33 entries, and the first 3 are removed.
                                    records.RemoveRange(0, records.Count-30);
                                }
                                // All of the user's rows are deleted and the kept list is written
                                // back, each row with CreateTime set to now, so earlier creation
                                // times are not kept.
                                tableAdapter.Delete(Where.Equal("userid", UserInfo.userid));
                                foreach (var item in records)
                                {
                                    tableAdapter.CreateUpdate(new IpFilterRecord { Userid = UserInfo.userid, CreateTime =DateTime.Now,Ip=item.Ip });
                                    if (!string.IsNullOrEmpty(ipList.ToString()))
                                    {
                                        ipList.Append(',');
                                    }
                                    ipList.Append(item.Ip);
                                }
                                // ipList holds every kept IP, not only the new ones, and the log
                                // message below lists the same set as added to the IP filter.
                                _bs.SetIpFilter(ipList.ToString());
                                using (TableAdapter<MaliceLog> logTable = TableAdapter<MaliceLog>.Open())
                                {
                                    logTable.CreateUpdate(new MaliceLog()
                                    {
                                        MonitorTime = DateTime.Now,
                                        MonitorInfo = string.Format("将{0}这些IP加入到IP过滤\r\n", ipList),
                                        Userid = UserInfo.userid
                                    });
                                }
                            }
                        }           
                        
                    }
                }

            }
            catch (Exception ex)
            {
                // Failures are logged and rethrown with RefireImmediately false, so Quartz does
                // not refire the job at once.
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
