namespace BaiduHelperV2.BaiduFirewallService {
    
    
    /// <summary>
    /// The firewall service: click statistics per keyword and 15-minute slot, and IP hits.
    /// Requests and replies are DES text or compressed JSON, as CommonString writes them.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="BaiduFirewallService.IZGFirewallService")]
    public interface IZGFirewallService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZGFirewallService/SelStatisticalCollectDecimals", ReplyAction="http://tempuri.org/IZGFirewallService/SelStatisticalCollectDecimalsResponse")]
        byte[] SelStatisticalCollectDecimals(byte[] sql);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IZGFirewallService/GetIPCollectLst", ReplyAction="http://tempuri.org/IZGFirewallService/GetIPCollectLstResponse")]
        byte[] GetIPCollectLst(string userid, string date, string where);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ZGFirewallServiceClient : System.ServiceModel.ClientBase<BaiduHelperV2.BaiduFirewallService.IZGFirewallService>, BaiduHelperV2.BaiduFirewallService.IZGFirewallService {
        
        public ZGFirewallServiceClient() {
        }
        
        public byte[] SelStatisticalCollectDecimals(byte[] sql) {
            return base.Channel.SelStatisticalCollectDecimals(sql);
        }
        
        public byte[] GetIPCollectLst(string userid, string date, string where) {
            return base.Channel.GetIPCollectLst(userid, date, where);
        }
    }
}
