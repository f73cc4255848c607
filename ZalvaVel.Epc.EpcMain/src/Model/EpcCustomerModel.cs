using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EpcCustomerModel
    /// </summary>
    public class EPCCustomerModel
    {
        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 名Name
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 品牌FilterCode
        /// </summary>
        public string FilterCode { get; set; }
        /// <summary>
        /// 车系
        /// </summary>
        public string Series_Numbers { get; set; }
        /// <summary>
        /// 车型图片名
        /// </summary>
        public string ImagePath { get; set; }
    }
}
