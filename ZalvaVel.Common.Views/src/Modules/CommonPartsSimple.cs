using System.Xml.Serialization;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Lightweight part record for lookups; PinYin holds the name's letter spelling so a user can
    /// match a part by typing letters instead of characters.
    /// </summary>
    public class CommonPartsSimple
    {
        /// <summary>
        /// Id
        /// </summary>
        /// <value>The part id.</value>
        public string PartId { get; set; }

        /// <summary>
        /// 配件别名
        /// </summary>
        /// <value>The part alias.</value>
        public string PartAlias { get; set; }

        /// <summary>
        /// 配件名称
        /// </summary>
        /// <value>The name of the part.</value>
        public string PartName { get; set; }

        /// <summary>
        /// 名称拼音字母
        /// </summary>
        /// <value>The pin yin.</value>
        public string PinYin { get; set; }
    }
}
