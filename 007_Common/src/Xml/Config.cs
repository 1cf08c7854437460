/*
 * Reads and writes key/value settings in .NET configuration files, either through the
 * ConfigurationManager APIs or by loading the file as XML and editing nodes directly. The web
 * variants work on the application's root web.config. The exe variants work on the running
 * program's own config file. The filename overloads work on any file with an appSettings section.
 * Writers save to disk and, where they use ConfigurationManager, refresh the cached appSettings
 * section so later reads see the new value.
 */
using System;
using System.Configuration;
using System.Xml;

namespace Common.Xml
{
    /// <summary>
    /// Config 操作类
    /// </summary>
    public class Config
    {
        /// <summary>
        /// 取得WEB程序Config配置文件中name对应的value值的方法
        /// </summary>
        /// <param name="name">配置文件中name的值</param>
        /// <returns>若成功则返回对应的值，失败则返回空字符串</returns>
		public static string GetWebUserConfig(string name)
        {
            // The AppSettings indexer returns null, not an empty string, when the key is absent.
            return ConfigurationManager.AppSettings[name];
        }
		/// <summary>
		/// 修改WEB程序Config文件中指定key的value值
		/// </summary>
		/// <param name="name">配置文件中name的值</param>
		/// <param name="value">配置文件中name的值value</param>
		/// <returns>若成功则返回TRUE，失败则返回FALSE</returns>
		public static bool SetWebUserConfig(string name,string value)
		{
			try
			{
				// The "~" path opens the root web.config of the hosting web application, and any
				// failure here falls to the catch below.
				Configuration configuration = System.Web.Configuration.WebConfigurationManager.OpenWebConfiguration("~");
				// Removing first means the entry ends up holding only the new value, and removing
				// an absent key does nothing, so this handles both new and existing keys.
				configuration.AppSettings.Settings.Remove(name);
				configuration.AppSettings.Settings.Add(name,value);
				configuration.Save(ConfigurationSaveMode.Modified);
				// Without this refresh, later AppSettings reads in this process would still return
				// the cached old value.
				ConfigurationManager.RefreshSection("appSettings");
				return true;
			}
			catch
			{
				return false;
			}
		}

        /// <summary>
        /// 取得应用程序(exe)的config文件中指定key对应的值
        /// </summary>
        /// <param name="name">配置文件中key的name值</param>
        /// <returns>若成功则返回对应的值，失败则返回空字符串</returns>
		public static string GetExeUserConfig(string name)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external resources referenced by the file are not fetched
                // while loading.
                xmldoc.XmlResolver = null;
                // The config path is the executable path plus ".config", so Tool.exe reads
                // Tool.exe.config.
                xmldoc.Load(System.Windows.Forms.Application.ExecutablePath + ".config");

                XmlNode xmlnode = xmldoc.SelectSingleNode("//applicationSettings");
                // The leading // makes this search the whole document, so the applicationSettings
                // node matters only in that a missing section leaves xmlnode null and the call
                // throws.
                XmlElement xe = (XmlElement)xmlnode.SelectSingleNode("//setting[@name='" + name + "']");

                // The value is the inner XML of the setting's first child element, and a missing
                // setting throws and yields the empty string.
                return xe.ChildNodes[0].InnerXml;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// 修改应用程序(exe)的config文件中指定key的value值
        /// </summary>
        /// <param name="name">key值</param>
        /// <param name="value">value值</param>
        /// <returns>若成功则返回TRUE，失败则返回FALSE</returns>
		public static bool SetExeUserConfig(string name,string value)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(System.Windows.Forms.Application.ExecutablePath + ".config");

                XmlNode xmlnode = xmldoc.SelectSingleNode("//applicationSettings");
                XmlElement xe = (XmlElement)xmlnode.SelectSingleNode("//setting[@name='" + name + "']");
                // When no setting matches, the file is still saved unchanged and true is returned.
                if (xe != null)
                    xe.ChildNodes[0].InnerXml = value;
                xmldoc.Save(System.Windows.Forms.Application.ExecutablePath + ".config");
                return true;
            }
            catch 
            {
                return false;
            }
        }

		#region 读取或者写入XML文件内容
		/// <summary>
		/// 根据对应的key获取value
		/// </summary>
		/// <param name="KeyName">Key</param>
		/// <returns></returns>
		public static string GetKeyValue(string KeyName)
		{
			return ConfigurationManager.AppSettings[KeyName];
		}
        /// <summary>
        /// 设置对应Key的内容
        /// </summary>
        /// <param name="KeyName">key名称</param>
        /// <param name="KeyValue">key新的值</param>
        /// <returns>成功返回TRUE,失败返回FALSE</returns>
		public static bool SetKeyValue(string KeyName,string KeyValue)
		{
			// This opens the running executable's own config file rather than a web.config.
			Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
			int _configCount = ConfigurationManager.AppSettings.Count;
			string _newSetting = "AppSetting"+_configCount.ToString();
			// Adds the key if absent, otherwise overwrites its value in place.
			if (configuration.AppSettings.Settings[KeyName] == null)
				configuration.AppSettings.Settings.Add(KeyName,KeyValue);
			else
				configuration.AppSettings.Settings[KeyName].Value=KeyValue;//Edit Old value sample 
			// There is no try here, so load or save errors reach the caller instead of returning
			// false.
			configuration.Save(ConfigurationSaveMode.Modified);
			ConfigurationManager.RefreshSection("appSettings");
			return true;
		}
        #endregion
        #region 读取或者写入其他任意名称xml文件内容
        /// <summary>
        /// 根据指定的XML文件名称,及指定的配置段，获取里面的指定的键key对应的xml值
        /// </summary>
        /// <param name="filename">完整的文件名.如:Web.Config</param>
        /// <param name="name">appSettings中实体key的name的属性值</param>
        /// <returns>若成功则返回对应的值，失败则返回空字符串</returns>
		public static string GetExeUserConfig(string filename,string name)
        {
            try
            {
                // Matches entries shaped like <add key="name" value="..."/> and returns their
                // value attribute.
                ConfigXmlDocument xmldoc = new ConfigXmlDocument();
                xmldoc.XmlResolver = null;
                xmldoc.Load(filename);
                //获取应用程序(exe)的根结点
                XmlNode xmlnode = xmldoc.SelectSingleNode("//appSettings");
                //定位到指定的元素
                XmlElement xe = (XmlElement)xmlnode.SelectSingleNode("//add[@key='"+name+"']");
                return xe.GetAttribute("value");
            }
            catch(Exception ex)
            {
                // The error message goes to the console before the empty string is returned.
                Console.WriteLine(ex.Message);
                return string.Empty;
            }
        }

        /// <summary>
        /// 根据指定的XML文件名称,更改指定的节中key对应的xml值
        /// </summary>
        /// <param name="filename">完整的文件名.如:Web.Config</param>
        /// <param name="name">appSettings中实体key的name的属性值</param>
        /// <param name="value">修改的新值</param>
        /// <returns>若成功则返回TRUE，失败则返回FALSE</returns>
		public static bool SetConfig(string filename,string name,string value)
        {
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.XmlResolver = null;
                // A missing appSettings section makes the lookup throw and return false, while a
                // missing key still rewrites the file and returns true.
                xmldoc.Load(filename);

                //获取应用程序(exe)的根结点
                XmlNode xmlnode = xmldoc.SelectSingleNode("//appSettings");
                //定位到指定的元素
                XmlElement xe = (XmlElement)xmlnode.SelectSingleNode("//add[@key='" + name + "']");
                //修改元素的属性值
                if (xe != null)
                    xe.SetAttribute("value", value);
                //保存对键值的修改
                xmldoc.Save(filename);
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion
    }
}
