/*
 * Reads and writes the executable's .NET configuration through one shared instance. Reads go
 * through ConfigurationManager and fall back to the caller's default when a value is missing or
 * empty. UpdateConfigValue and SetConfigValue edit the exe's .config file as XML, while
 * SetEndpointAddress uses the Configuration API. Each of these writes ends by refreshing the
 * touched section, so later ConfigurationManager reads load the new contents from disk. The
 * remaining methods list section groups, sections, keys and key/value pairs of custom
 * NameValueCollection sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Configuration;
using System.Collections.Specialized;
using System.Reflection;
using System.Xml;
using ZalvaVel.Common;


namespace ZalvaVel.Common.Views.Configuration
{
    [Serializable]
    public class ConfigurationService
    {

        #region 单实例对象

        /// <summary>
        /// Lazily created singleton; GetInstance re-checks inside a lock on containLock, so
        /// concurrent first calls create only one instance.
        /// </summary>
        private static ConfigurationService xcontainer = null;
        private static readonly object containLock = new object();

        /// <summary>
        /// 获得实例唯一访问点
        /// </summary>
        public static ConfigurationService GetInstance
        {
            get
            {
                if (xcontainer == null)
                {
                    lock (containLock)
                    {
                        if (xcontainer == null)
                        {
                            xcontainer = new ConfigurationService();
                        }
                    }
                }

                return xcontainer;
            }
        }
        #endregion


        #region 获取配置信息
        /// <summary> 
        /// 获取配置项值
        /// </summary>
        /// <param name="section">配置项所在的节点</param>
        /// <param name="key">配置项的Key值</param>
        /// <returns>配置项中Key对应的Value值，没找到返回默认值</returns>
        public string GetConfigValue(string section, string key, string defaultValue)
        {
            string value = "";

            //处理多个常用配置
            switch (section.ToUpper())
            {
                 case "APPSETTINGS":
                    value = GetAppSettings(key, defaultValue);
                    break;
                case "CONNECTIONSTRINGS":
                    value = GetConnectionStrings(key, defaultValue);
                    break;
                default:
                    value = GetUserDefineSettings(section, key, defaultValue);
                    break;
            }

            return value;

        }

        public bool GetConfigValue(string section, string key, bool defaultValue)
        {
            // The string overload does not return null here, because every branch substitutes the
            // default for null or empty. Any text other than "true" in any case reads as false, so
            // "1" or "yes" give false.
            if (GetConfigValue(section, key, defaultValue.ToString()).ToUpper() == "TRUE")
                return true;
            else
                return false;

        }

        public int GetConfigValue(string section, string key, int defaultValue)
        {
            // Convert.ToInt32 throws FormatException for non-numeric text, such as a stored "abc",
            // instead of falling back to defaultValue; the default is used only when the value is
            // missing or empty.
            return Convert.ToInt32(GetConfigValue(section, key, defaultValue.ToString()));
        }


        #endregion

        #region 保存配置信息
        /// <summary>
        /// 更新配置项的值
        /// </summary>
        /// <param name="section">配置项所在的节点</param>
        /// <param name="key">配置项的Key值</param>
        /// <param name="value">新的Value值</param>
        public void UpdateConfigValue(string section, string key, string value)
        {
            XmlDocument xDoc = new XmlDocument();
            // With no resolver, the loaded document does not fetch external resources, such as
            // DTDs, that it refers to.
            xDoc.XmlResolver = null;

             // Entry assembly path plus ".config" is the running executable's config file, so
             // App.exe becomes App.exe.config.
             xDoc.Load(Assembly.GetEntryAssembly().Location + ".config");
            string xPath;
            // A section that already contains "/configuration/" is taken as an absolute path;
            // otherwise it is prefixed. Example: section "appSettings" and key "HotKeyEsc" give
            // /configuration/appSettings/add[@key='HotKeyEsc'].
            if (section.Contains("/configuration/"))
            {
                xPath = section + @"/add[@key='" + key + "']";
            }
            else
            {
                xPath = @"/configuration/" + section + @"/add[@key='" + key + "']";
            }

            // Precondition: the add element must already exist, or SelectSingleNode returns null
            // and SetAttribute throws NullReferenceException. SetConfigValue is the variant that
            // creates missing keys.
            XmlElement xElem = (XmlElement)xDoc.SelectSingleNode(xPath);
            xElem.SetAttribute("value", value);

             xDoc.Save(Assembly.GetEntryAssembly().Location + ".config");
             // The refresh after saving is needed because ConfigurationManager otherwise keeps
             // serving the values it read before the file changed.
             RefreshConfig(section);

        }

        public void SetConfigValue(string section, string key, string value)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.XmlResolver = null;
             xDoc.Load(Assembly.GetEntryAssembly().Location + ".config");
            string xPath;
            if (section.Contains("/configuration/"))
            {
                xPath = section + @"/add[@key='" + key + "']";
            }
            else
            {
                xPath = @"/configuration/" + section + @"/add[@key='" + key + "']";
            }


            XmlNode element = xDoc.SelectSingleNode(xPath);

            // For a missing key, a new add element carrying key and value is appended under the
            // section node. The section element itself must exist, or node is null and AppendChild
            // throws.
            if (element == null)
            {
                // The relative path "configuration/..." is evaluated from the document node, so it
                // reaches the same root element as the absolute form used for the key lookup.
                XmlNode node = xDoc.SelectSingleNode(section.Contains("/configuration/") ? section : "configuration/" + section);
                XmlElement ele = xDoc.CreateElement("add");
                ele.SetAttribute("key", key);
                ele.SetAttribute("value", value);
                node.AppendChild(ele);
            }
            else
            {
                XmlElement xElem = (XmlElement)element;
                xElem.SetAttribute("value", value);

            }
             xDoc.Save(Assembly.GetEntryAssembly().Location + ".config");
             RefreshConfig(section);
        }

        #endregion

        #region WCF Config

        /// <summary>
        /// 读取端点地址
        /// </summary>
        /// <param name="endpointName">端点名</param>
        public string GetEndpointAddress(string endpointName)
        {
            var scClientSection =
                        ConfigurationManager.GetSection("system.serviceModel/client")
                        as System.ServiceModel.Configuration.ClientSection;

            // Linear search by endpoint name: the first match wins, and an unknown name yields an
            // empty string. If the client section is absent, the as-cast yields null and the loop
            // throws.
            foreach (System.ServiceModel.Configuration.ChannelEndpointElement ep in scClientSection.Endpoints)
            {
                if (ep.Name == endpointName)
                {
                    return ep.Address.ToString();
                }
            }

            return string.Empty;
        }

        /// <summary>
        /// 更改端点地址
        /// </summary>
        /// <param name="endpointName">端点名称</param>
        /// <param name="address">端点地址</param>
        public void SetEndpointAddress(string endpointName, string address)
        {
            // Unlike the XML methods, this goes through the Configuration API, and Save below
            // writes only modified settings because of ConfigurationSaveMode.Modified.
            System.Configuration.Configuration config =
            ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            var scClientSection =
                config.GetSection("system.serviceModel/client")
                as System.ServiceModel.Configuration.ClientSection;

            foreach (System.ServiceModel.Configuration.ChannelEndpointElement ep in scClientSection.Endpoints)
            {
                if (ep.Name == endpointName)
                {
                    // new Uri throws UriFormatException for text that is not an absolute URI,
                    // before anything is saved.
                    ep.Address = new Uri(address);
                    break;
                }
            }

            // Saving still happens when no endpoint matched, in which case nothing changed. The
            // refresh below makes the next GetEndpointAddress read the new address.
            config.Save(ConfigurationSaveMode.Modified);
            ConfigurationManager.RefreshSection("system.serviceModel/client");
        }

        #endregion

        #region 普通配置信息

        private string GetAppSettings(string key, string defaultValue)
        {
            string value = ConfigurationManager.AppSettings[key];
            // Null and empty are both replaced by the default, so an entry deliberately set to an
            // empty value cannot be read as empty.
            if (string.IsNullOrEmpty(value))
            {
                value = defaultValue;
            }
            return value;
        }

        private string GetConnectionStrings(string key, string defaultValue)
        {
            ConnectionStringSettings setting = ConfigurationManager.ConnectionStrings[key];
            // A missing connection string entry gives a null setting, which is handled here before
            // ConnectionString is read.
            string result = setting == null ? null : setting.ConnectionString;
            if (string.IsNullOrEmpty(result))
            {
                result = defaultValue;
            }
            return result;
        }
        /// <summary>
        /// 用户自定义的配置，仅适用于单一节点的配置
        /// </summary>
        private string GetUserDefineSettings(string section, string key, string defaultValue)
        {
            string value = "";

            // GetSection returns null for an undeclared section, which passes the cast and leads
            // to the default. A section whose handler returns another type makes the cast throw
            // InvalidCastException.
            NameValueCollection nc = (NameValueCollection)ConfigurationManager.GetSection(section);

            if (nc != null)
            {
                string[] vales = nc.GetValues(key);
                if (vales != null)
                {
                    // Only the first value is used when the key holds several.
                    value = vales[0];
                }
            }

            if (string.IsNullOrEmpty(value))
            {
                value = defaultValue;
            }
            return value;
        }
        #endregion

        #region 用户定制的配置信息

        public List<string> GetSections(string SectionGroupName)
        {
            List<string> list = new List<string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSectionGroup sectionGroup = config.GetSectionGroup(SectionGroupName);
            if (sectionGroup != null)
            {
                foreach (System.Configuration.ConfigurationSection cs in sectionGroup.Sections)
                {
                    // SectionName is the full path including the group, so group "myGroup" and
                    // section "s1" give "myGroup/s1", whereas GetSectionList returns the short
                    // name "s1".
                    list.Add(cs.SectionInformation.SectionName);

                }
            }

            return list;
        }


        /// <summary>
        /// 根据配置组和配置节点获取key列表
        /// </summary>
        public List<string> GetKeys(string sectionGroup, string section)
        {
            List<string> list = new List<string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSectionGroup cg = config.GetSectionGroup(sectionGroup);
            if (cg != null)
            {
                System.Configuration.ConfigurationSection cs = cg.Sections.Get(section);
                if (cs != null)
                {
                    // The section is located through the opened Configuration object, but its data
                    // is read through ConfigurationManager, which returns the runtime object built
                    // by the section's handler. That object must be a NameValueCollection, or the
                    // cast throws.
                    NameValueCollection nc = (NameValueCollection)ConfigurationManager.GetSection(cs.SectionInformation.SectionName);
                    if (nc != null)
                    {
                        foreach (string s in nc.AllKeys)
                        {
                            list.Add(s);
                        }
                    }
                }
            }

            return list;
        }


        /// <summary>
        /// 根据配置路径获取key列表
        /// </summary>
        public List<string> GetKeys(string sectionPath)
        {
            List<string> list = new List<string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            // sectionPath is a full section path such as group/section; an unknown path gives null
            // and an empty list.
            System.Configuration.ConfigurationSection cs = config.GetSection(sectionPath);

            if (cs != null)
            {
                NameValueCollection nc = (NameValueCollection)ConfigurationManager.GetSection(cs.SectionInformation.SectionName);
                if (nc != null)
                {
                    foreach (string s in nc.AllKeys)
                    {
                        list.Add(s);
                    }
                }
            }


            return list;
        }

        /// <summary>
        ///  根据配置组和配置节点获取key、value值对
        /// </summary>
        public Dictionary<string, string> GetKeyValues(string sectionGroup, string section)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSectionGroup cg = config.GetSectionGroup(sectionGroup);
            if (cg != null)
            {
                System.Configuration.ConfigurationSection cs = cg.Sections.Get(section);
                if (cs != null)
                {
                    NameValueCollection nc = (NameValueCollection)ConfigurationManager.GetSection(cs.SectionInformation.SectionName);
                    if (nc != null)
                    {
                        foreach (string s in nc.AllKeys)
                        {
                            // AllKeys lists each key once, so no duplicate reaches Add, and nc[s]
                            // joins several values for one key with commas.
                            list.Add(s, nc[s]);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        ///  根据配置路径获取key、value值对
        /// </summary>
        public Dictionary<string, string> GetKeyValues(string sectionPath)
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSection cs = config.GetSection(sectionPath);

            if (cs != null)
            {
                NameValueCollection nc = (NameValueCollection)ConfigurationManager.GetSection(cs.SectionInformation.SectionName);
                if (nc != null)
                {
                    foreach (string s in nc.AllKeys)
                    {
                        list.Add(s, nc[s]);
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// 获取自定义ConfigurationSectionGroupName 列表
        /// </summary>
        public List<string> GetSectionGroupList(string sectionGroupPath)
        {
            List<string> list = new List<string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSectionGroup cg = config.GetSectionGroup(sectionGroupPath);
            if (cg != null)
            {
                // Only the direct child groups of the group at sectionGroupPath are listed, not
                // deeper ones.
                foreach (System.Configuration.ConfigurationSectionGroup sg in cg.SectionGroups)
                {
                    list.Add(sg.Name);
                }
            }

            return list;
        }

        /// <summary>
        /// 获取自定义ConfigurationSectionGroupName 列表
        /// </summary>
        public List<string> GetSectionGroupList(string sectionGroupPath, string section)
        {
            List<string> list = new List<string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSectionGroup cg = config.GetSectionGroup(sectionGroupPath);
            if (cg != null)
            {
                // This overload looks one level deeper, at the named child group's own child
                // groups; an unknown child name gives null and an empty list.
                System.Configuration.ConfigurationSectionGroup sectionGroup = cg.SectionGroups[section];

                if (sectionGroup != null)
                {
                    foreach (System.Configuration.ConfigurationSectionGroup sg in sectionGroup.SectionGroups)
                    {
                        list.Add(sg.Name);
                    }
                }
            }

            return list;
        }


        /// <summary>
        /// 获取自定义配置SectionName 列表
        /// </summary>
        public List<string> GetSectionList(string sectionGroupPath)
        {
            List<string> list = new List<string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSectionGroup cg = config.GetSectionGroup(sectionGroupPath);
            if (cg != null)
            {
                foreach (System.Configuration.ConfigurationSection s in cg.Sections)
                {
                    list.Add(s.SectionInformation.Name);
                }
            }

            return list;
        }


        /// <summary>
        /// 获取自定义配置SectionName 列表
        /// </summary>
        public List<string> GetSectionList(string sectionGroupPath, string section)
        {
            List<string> list = new List<string>();
            System.Configuration.Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);

            System.Configuration.ConfigurationSectionGroup cg = config.GetSectionGroup(sectionGroupPath);
            if (cg != null)
            {
                // Names returned here are short section names, without the group path.
                System.Configuration.ConfigurationSectionGroup sectionGroup = cg.SectionGroups[section];
                if (sectionGroup != null)
                {
                    foreach (System.Configuration.ConfigurationSection s in sectionGroup.Sections)
                    {
                        list.Add(s.SectionInformation.Name);
                    }
                }
            }

            return list;
        }


        #endregion

        #region 配置刷新方法


        /// <summary>
        /// 刷新配置，用于重新读取某配置组中的配置
        /// </summary>
        public void RefreshConfig(string SectionGroupName)
        {
            // RefreshSection marks the named section so that the next ConfigurationManager read
            // reloads it from the file.
            ConfigurationManager.RefreshSection(SectionGroupName);
        }

        #endregion

    }
}
