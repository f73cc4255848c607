using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 车型配置Model
    /// </summary>
    public class CarSettingModel
    {
        /// <summary>
        /// 配置Code
        /// </summary>
        public string SettingCode { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

    }
}
