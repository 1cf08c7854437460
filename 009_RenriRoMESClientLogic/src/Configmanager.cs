/*
 * Maps a web service settings structure to and from named keys in a shared XML key-value config,
 * covering the service URL, proxy credentials, update URL and socket endpoint, so that what the
 * setter saves is what the getter later reads back.
 */
using System;
using Common.Data;
using Common.File;
namespace RenriRo.MES.Client.Logic
{
    public class ConfigManager
    {
        public static Common.File.IniFile m_iniFile = new IniFile(Common.File.Pub.GetConfigPath());

        public static structWebserviceInfo GetWebServiceConfig()
        {
            return new structWebserviceInfo()
            {
                ServiceUrl = Common.Xml.Config.GetKeyValue("WebServiceURL"),
                IsUseProxy = (Common.Xml.Config.GetKeyValue("IsUseAgent") ?? "").ToLower() == "true",
                UserName = Common.Xml.Config.GetKeyValue("AgentUserName"),
                Password = Common.Xml.Config.GetKeyValue("AgentPassword"),
                UpdateUrl = Common.Xml.Config.GetKeyValue("UpdateUrl"),
                SocketIP = Common.Xml.Config.GetKeyValue("SocketIP"),
                SocketPort = Common.Xml.Config.GetKeyValue("SocketPort")
            };
        }
        public static bool SetWebServiceConfig(structWebserviceInfo webInfo)
        {
            // The keys are written one at a time, so an exception partway leaves earlier keys
            // saved and later ones unchanged, and false tells the caller so.
            try
            {
                Common.Xml.Config.SetKeyValue("WebServiceURL", webInfo.ServiceUrl);
                Common.Xml.Config.SetKeyValue("AgentUserName", webInfo.UserName);
                Common.Xml.Config.SetKeyValue("AgentPassword", webInfo.Password);
                // The flag is saved as "True" or "False", which the getter accepts because it
                // lowercases before comparing.
                Common.Xml.Config.SetKeyValue("IsUseAgent", webInfo.IsUseProxy.ToString());
                Common.Xml.Config.SetKeyValue("UpdateUrl", webInfo.UpdateUrl.ToString());
                // IP and port are trimmed before saving, and a null value throws here, so the
                // method returns false.
                Common.Xml.Config.SetKeyValue("SocketIP", webInfo.SocketIP.Trim());
                Common.Xml.Config.SetKeyValue("SocketPort", webInfo.SocketPort.Trim());
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

    }
}
