using System;

namespace ZalvaVel.Epc.Models.Models
{ 
    /// <summary>
    /// Manufacturer settings. Type is a numeric code kept as text. ViewPart and ViewImage hold
    /// "true" or "false" as strings, not bools.
    /// </summary>
    public class BaseManufacturerExtend
    {
        /// <summary>
        /// ID
        /// </summary>
        public string Id { get; set; } 

        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; } 

        /// <summary>
        /// 
        /// </summary>
        public string PinYin { get; set; }

        /// <summary>
        /// Type    1:乘用车，2:商务车，3:载货车，4:工程机械，5:国机三包，6:道依茨-法119,7:现全系车型，8:底盘系统
        /// </summary>
        public string Type { get; set; }

        /// <summary>
        /// AuthCode    
        /// </summary>
        public string AuthCode { get; set; }      

        /// <summary>
        /// 图片放大比例
        /// </summary>
        public decimal ImageScale { get; set; }

        /// <summary>
        /// 平台内打折幅度
        /// </summary>
        public int Discount { get; set; }

        /// <summary>
        /// 学习辅助
        /// </summary>
        public string VinInfoVisible { get; set; }

        /// <summary>
        /// 平台内边框是否可见，true可见，false不可见
        /// <string name="visible_true">true</string>
        /// <string name="visible_false">false</string>
        /// </summary>
        public string ViewPart { get; set; }

        /// <summary>
        /// 平台图片边框是否可见，true可见，false不可见
        /// <string name="visible_true">true</string>
        /// <string name="visible_false">false</string>
        /// </summary>
        public string ViewImage { get; set; }
    } 
}
