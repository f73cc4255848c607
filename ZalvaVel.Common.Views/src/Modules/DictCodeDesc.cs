using System;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Generic dictionary entry; IsSubType and ReladictId are kept as strings, so callers must
    /// compare text rather than numbers or booleans.
    /// </summary>
    public class DictCodeDesc
    {
        public string Id { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string CodeId { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// 汉字
        /// </summary>
        public string Description { get; set; }
        
        /// <summary>
        /// 判断相应品牌是否相关子类别  2015年11月13日09:25:42
        /// </summary>
        public string IsSubType { get; set; }

        /// <summary>
        /// 相应字典id对应到父表中Id 判断用
        /// </summary>
        public string ReladictId { get; set; }
        
        /// <summary>
        /// 创建人
        /// </summary>
        public string CreateUser { get; set; }

        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime? CreateTime { get; set; }
    }
}
