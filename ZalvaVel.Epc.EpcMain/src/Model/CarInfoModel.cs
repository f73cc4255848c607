using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 车型详细Model
    /// </summary>
    public class CarInfoModel
    {
        /// <summary>
        /// 车型详细
        /// </summary>
        public string MainInfo { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

    }
}
