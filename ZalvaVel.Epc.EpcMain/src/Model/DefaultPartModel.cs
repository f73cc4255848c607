using System.Collections.ObjectModel;
using System.Xml.Serialization;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 默认显示分组Model
    /// </summary>
    public class DefaultPartModel
    {
        /// <summary>
        /// 大分类Code
        /// </summary>
        [XmlElement]
        public long MainClsId { get; set; }

        /// <summary>
        /// 小分类Code
        /// </summary>
        [XmlElement]
        public string SysSubId { get; set; }

        /// <summary>
        /// 组Code
        /// </summary>
        [XmlElement]
        public string PartGpId { get; set; }

        /// <summary>
        /// 组名
        /// </summary>
        [XmlElement]
        public string PartGpName { get; set; }

        /// <summary>
        /// 配件数量
        /// </summary>
        [XmlElement]
        public int Count { get; set; }
    }

    /// <summary>
    /// 根节点
    /// </summary>
    [XmlRoot]
    public class DefaultPartRoot
    {

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public DefaultPartRoot()
        {
            // Created in the constructor so a root with no list elements still has an empty,
            // non-null list.
            DefPartList = new ObservableCollection<DefaultPartModel>();
        }
        /// <summary>
        /// 默认分组配件
        /// </summary>
        public ObservableCollection<DefaultPartModel> DefPartList { get; set; }


    }

}
