// Stand-in for the maker's WCF services: hosts IBaiduHelperService and the firewall service
// on this machine with ServiceHost and BasicHttpBinding, at the addresses of the program's App.config.
using System;
using System.ServiceModel;
using System.Threading;
using BaiduHelperV2.BaiduFirewallService;
using BaiduHelperV2.BaiduHelperService;

namespace HelperService
{
    public static class Program
    {
        private static ServiceHost helperHost;
        private static ServiceHost firewallHost;

        /// <summary>
        /// HelperService [base address] [firewall seed file]; the base address defaults to
        /// http://127.0.0.1:18081/ and the seed file to firewall-seed.json beside the program.
        /// </summary>
        public static void Main(string[] args)
        {
            Start(args.Length > 0 ? args[0] : "http://127.0.0.1:18081/",
                args.Length > 1 ? args[1] : AppDomain.CurrentDomain.BaseDirectory + "firewall-seed.json");
            Console.WriteLine("HelperService is listening; Ctrl+C ends it.");
            Thread.Sleep(Timeout.Infinite);
        }

        public static void Start(string baseAddress, string seedFile)
        {
            FirewallService.Seed(seedFile);
            var binding = new BasicHttpBinding { MaxReceivedMessageSize = int.MaxValue, MaxBufferSize = int.MaxValue };
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            helperHost = new ServiceHost(typeof(HelperServiceImpl));
            helperHost.AddServiceEndpoint(typeof(IBaiduHelperService), binding, baseAddress + "BaiduHelperService.svc");
            helperHost.Open();
            firewallHost = new ServiceHost(typeof(FirewallService));
            firewallHost.AddServiceEndpoint(typeof(IZGFirewallService), binding, baseAddress + "ZGFirewallService.svc");
            firewallHost.Open();
        }

        public static void Stop()
        {
            helperHost.Close();
            firewallHost.Close();
        }
    }
}
