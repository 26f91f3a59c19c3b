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
        List<string> _listifr = new List<string>();
        StringBuilder sb = new StringBuilder();

        private static readonly ILog Logs = LogManager.GetLogger(typeof(IpFilterImpl));
        private readonly BaiduSpider _bs = BaiduSpider.GetInstance();

        public async Task Execute(IJobExecutionContext context)
        {
            try
            {
                if (UserInfo.IpFilter > 0)
                {
                    var client = new ZGFirewallServiceClient();
                    byte[] ddsResult = client.GetIPCollectLst(BdHelperEncrypt.EncryptDES(UserInfo.userid.ToString()),
                        BdHelperEncrypt.EncryptDES(DateTime.Now.ToString("yyyy-MM-dd")), BdHelperEncrypt.EncryptDES("counts>" + UserInfo.IpFilter));
                    client.Close();
                    var sResult = CommonString.ExtractString(ddsResult);
                    List<IPCollectModel> lstIPCollect = JsonConvert.DeserializeObject(sResult, typeof(List<IPCollectModel>)) as List<IPCollectModel>;

                    if (lstIPCollect != null && lstIPCollect.Count > 0)
                    {
                        _listifr.Clear();
                        List<string> liststr = new List<string>();
                        lstIPCollect.ForEach(x => {
                            liststr.Add(x.Ip);
                        });
                        //从数据库查找数据进行匹配
                        using (var tableAdapter = TableAdapter<IpFilterRecord>.Open())
                        {
                           var lsifr = tableAdapter.Select().Where(Where.Equal("userid", UserInfo.userid)).ToList();
                            if (lsifr!=null&& lsifr.Count > 0)
                            {
                                foreach ( var item in lsifr)
                                {
                                    foreach (string ls in liststr.Where(ls=>item.Ip==ls))
                                    {
                                        _listifr.Add(ls);
                                    }
                                }
                            }
                            //去掉重复的IP地址
                           _listifr = _listifr.Distinct().ToList<string>();
                            _listifr.ForEach(x => { liststr.Remove(x); });
                            if (liststr.Count>0)
                            {
                                sb.Clear();
                                foreach (var item in liststr)
                                {                                    
                                    lsifr.Insert(lsifr.Count,new IpFilterRecord { Userid=UserInfo.userid, Ip=item, CreateTime=DateTime.Now });
                                }

                                if (lsifr.Count>30)
                                {
                                    lsifr.RemoveRange(0, lsifr.Count-30);
                                }
                                tableAdapter.Delete(Where.Equal("userid", UserInfo.userid));
                                foreach (var item in lsifr)
                                {
                                    tableAdapter.CreateUpdate(new IpFilterRecord { Userid = UserInfo.userid, CreateTime =DateTime.Now,Ip=item.Ip });
                                    if (!string.IsNullOrEmpty(sb.ToString()))
                                    {
                                        sb.Append(',');
                                    }
                                    sb.Append(item.Ip);
                                }
                                _bs.SetIpFilter(sb.ToString());
                                using (TableAdapter<MaliceLog> tableAdapte = TableAdapter<MaliceLog>.Open())
                                {
                                    tableAdapte.CreateUpdate(new MaliceLog()
                                    {
                                        MonitorTime = DateTime.Now,
                                        MonitorInfo = string.Format("将{0}这些IP加入到IP过滤\r\n", sb),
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
