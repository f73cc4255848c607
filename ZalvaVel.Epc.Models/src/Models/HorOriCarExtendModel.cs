using ZalvaVel.Epc.Models.Enum;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 原厂件车系扩展类
    /// </summary>
    public class HorOriCarExtendModel
    {
        /// <summary>
        /// 车系编号
        /// 3WIO72264229
        /// </summary>
        public string series_number { get; set; }
        /// <summary>
        /// 车系名
        /// SCLD
        /// </summary>
        public string series_name { get; set; }
        /// <summary>
        /// 年款
        /// 2012
        /// </summary>
        public string series_year { get; set; }
        /// <summary>
        /// 车种名
        /// セダン
        /// </summary>
        public string group_cn { get; set; }
        /// <summary>
        /// 车种编号
        /// 2
        /// </summary>
        public string grpid { get; set; }
        /// <summary>
        /// 车辆品牌名
        /// スバル     
        /// </summary>
        public string brand_name { get; set; }
        /// <summary>
        /// 车辆品牌代码
        /// 00082 0
        /// </summary>
        public string brand_number { get; set; }
        /// <summary>
        /// 车系描述
        /// (2009.2~2013.7 台灣)
        /// </summary>
        public string series_desc { get; set; }
        /// <summary>
        /// Label代号
        /// IO-DD-ISET
        /// </summary>
        public string label_number { get; set; }
        /// <summary>
        /// Label日文
        /// ディーゼル車 日東代号
        /// </summary>
        public string label_cn { get; set; }
    }
}
