namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// APC车型信息BL算法
    /// </summary>
    public class DALDARAVinDescModel
    {
        /// <summary>
        /// 车辆信息的唯一编号
        /// </summary>
        public string keyid { get; set; }
		
        /// <summary>
        /// VIN首位和过滤器的值（可能几个VIN号共享同一个车辆信息 keyid）
        /// </summary>
        public string keycode { get; set; }
		
        /// <summary>
        /// 属性名称
        /// </summary>
        public string keyname { get; set; }
		
        /// <summary>
        /// 属性值描述
        /// </summary>
        public string keyvalue { get; set; }
		
        /// <summary>
        /// 属性分类
        /// </summary>
        public string keygroup { get; set; }
		
        /// <summary>
        /// Undocumented. Unlike keyclass, it is read as text with no fixed set of values shown.
        /// </summary>
        public string keytype { get; set; }
		
        /// <summary>
        /// 属性分类代号
        /// </summary>
        public string keyclass { get; set; }
		
        /// <summary>
        /// 属性说明
        /// </summary>
        public string keydesc { get; set; }
		
        /// <summary>
        /// 属性可见性
        /// </summary>
        public string visible { get; set; }
		
    }
}
