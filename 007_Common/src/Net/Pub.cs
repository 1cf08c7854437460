/*
 * Network helpers. SetProxySetting and GetProxySetting read and write the per-user Internet
 * Settings proxy values in the registry through the shared key path. Set writes ProxyEnable as 1
 * or 0 and ProxyServer as host:port, and Get parses ProxyServer back into host and port. IPToLong
 * turns a dotted IPv4 string into a number, and GetLocalIpList lists the addresses resolved for
 * this host's name.
 */
namespace Common.Net 
{
	using System;
    using System.Windows.Forms;
    using Microsoft.Win32;
    using System.Net;
    using System.Globalization;

	public class Pub
	{
        private const string m_ProxyRegPath = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
        /// <summary>
        /// 更新IE的全局代理服务器设置
        /// </summary>
        /// <param name="isEnabled"></param>
        /// <param name="url"></param>
        /// <param name="port"></param>
        public static void SetProxySetting(
            bool isEnabled, 
            string url,
            string port)
        {
            RegistryKey key1 = Registry.CurrentUser;
            RegistryKey key2 = key1.OpenSubKey(m_ProxyRegPath, true);

            if (isEnabled)
            {
                key2.SetValue("ProxyEnable", 1);
                string proxyserver = url + ":" + port;
                key2.SetValue("ProxyServer", proxyserver);
            }
            else
                key2.SetValue("ProxyEnable", 0);

            key2.Close();
            key1.Close();
        }

        /// <summary>
        /// 得到IE代理设置
        /// </summary>
        /// <param name="url"></param>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool GetProxySetting(ref string url,ref int port)
        {
            url = string.Empty;
            // These defaults are what the caller gets when no server is stored or it fails to
            // parse.
            port = 80;

            RegistryKey key1 = Registry.CurrentUser;
            RegistryKey key2 = key1.OpenSubKey(m_ProxyRegPath);
            if (key2 == null)
                return false; // no Internet Settings (e.g. Linux): no proxy

            int isEnable = 0;
            bool IsEnable = false;
            // Defaults to 0 (disabled) when ProxyEnable is absent.
            isEnable = (int)key2.GetValue("ProxyEnable", 0);
            if (isEnable == 1)
                IsEnable = true;
            else
                IsEnable = false;

            string proxyserver = (string)key2.GetValue("ProxyServer", "");
            if(proxyserver !="")
            {
                proxyserver = "http://" + proxyserver;
                try
                {
                    Uri uri = new Uri(proxyserver);
                    url = uri.Host;
                    port = uri.Port;
                }
                catch
                {
                    url = string.Empty;
                    port = 80;
                }
            }

            key2.Close();
            key1.Close();
            return IsEnable;
        }

        /// <summary>
        /// IP地址转换为long类型
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public static long IPToLong(string ipAddress)
        {
            if(ipAddress == string.Empty)
                return 0;

            string ipString = ipAddress;

            string[] ip_128 = ipString.Split(".".ToCharArray());
            string strip ="";
            foreach( string strval in ip_128)
            {
                strip = strip + Convert.ToInt16(strval).ToString("x2");
            }

            return long.Parse(strip, NumberStyles.HexNumber);
        }

        /// <summary>
        /// 得到本地IP列表
        /// </summary>
        /// <returns></returns>
        public static string[] GetLocalIpList()
        {
            // The list may hold IPv6 as well as IPv4 entries, each in its ToString form; null is
            // returned when none resolve.
            IPAddress[] ips = Dns.GetHostAddresses(Dns.GetHostName());
            if (ips.Length > 0)
            {
                string[] ipList = new string[ips.Length];
                for (int i = 0; i < ips.Length; i++)
                {
                    ipList[i] = ips[i].ToString();
                }

                return ipList;

            }
            else
                return null;
        }

	}

}
