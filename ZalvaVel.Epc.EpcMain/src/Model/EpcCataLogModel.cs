using Microsoft.Practices.Prism.ViewModel;
using System;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EpcCataLogModel
    /// </summary>
    public class EPCCataLogModel
    {
        /// <summary>
        /// 系列Code
        /// </summary>
        public string SeriesCode { get; set; }
        /// <summary>
        /// 厂商Id
        /// </summary>
        public string ManufacturerId { get; set; }
        /// <summary>
        /// 年款Code
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 年款名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string BrandCode { get; set; }
        /// <summary>
        /// 开始年
        /// </summary>
        public int StartYear { get; set; }
        /// <summary>
        /// 结束年
        /// </summary>
        public int EndYear { get; set; }
        /// <summary>
        /// 年款Type
        /// </summary>
        public string Type { get; set; }
    }
}
