using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 条件查询Model
    /// </summary>
    public class ConditionModel
    {
        /// <summary>
        /// 厂商编码
        /// </summary>
        public string ManufacturerId { get; set; }
        /// <summary>
        ///品牌
        /// </summary>
        public string Brand { get; set; }
        /// <summary>
        ///系列
        /// </summary>
        public string Series { get; set; }
        /// <summary>
        ///系列Id
        /// </summary>
        public string ModelId { get; set; }
        /// <summary>
        /// 车型条件
        /// </summary>
        public string ModelCondition { get; set; }
        /// <summary>
        /// 主机能力
        /// </summary>
        public string MainCode { get; set; }
        /// <summary>
        /// 副机能力
        /// </summary>
        public string SubCode { get; set; }
        /// <summary>
        ///年表
        /// </summary>
        public string Years { get; set; }
    }
}
