/*
 * Two static helpers report this machine's IPv4 addresses: getExternalIp downloads a public
 * IP-echo page and returns the first dotted four-number match, or null on any failure, while
 * GetLocalIPAddress resolves the host's own name through DNS and returns its first IPv4 entry.
 */
using System.Data.SqlClient;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using BririDor.CMS;
using System.Linq;
using System.Net.NetworkInformation;
namespace BririDor.EV
{
    public class MobileServices1
    {
        public static string getExternalIp()
        {
            try
            {
                string externalIP;
                externalIP = (new WebClient()).DownloadString("http://checkip.dyndns.org/");
                externalIP = (new Regex(@"\d{1,3}\.\d{1,3}\.\d{1,3}\.\d{1,3}")).Matches(externalIP)[0].ToString();
                return externalIP;
            }
            catch
            {
                return null;
            }
        }

        public static string GetLocalIPAddress()
        {
            var host = Dns.GetHostEntry(Dns.GetHostName());
            return host.AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
        }
    }
}
