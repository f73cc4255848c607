/*
 * An XML-serializable root holding a list of key/value setting pairs. XmlSerializer writes each
 * SettingsModel as a SubLocalSetting element with AKey and AValue children.
 */
using System.Xml.Serialization;
using System.Collections.ObjectModel;

namespace ZalvaVel.Common.Views.Modules
{
    [XmlRoot]
    public class LocalSettingRoot
    {
        public LocalSettingRoot()
        {
            // Created here so that a root with no entries still has an empty, non-null list to add
            // to.
            SubLocalSetting = new ObservableCollection<SettingsModel>();
        }
        /// <summary>
        /// 子节点
        /// </summary>
        [XmlElement]
        public ObservableCollection<SettingsModel> SubLocalSetting { get; set; }

    }

    public class SettingsModel
    {
        /// <summary>
        /// 设置Key值
        /// </summary>
        [XmlElement]
        public string AKey { get; set; }

        /// <summary>
        /// 设置取值
        /// </summary>
        [XmlElement]
        public string AValue { get; set; }
    }
}
