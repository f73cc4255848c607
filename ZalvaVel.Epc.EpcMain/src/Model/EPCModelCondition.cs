namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 车型条件
    /// </summary>
    public class EPCModelCondition
    {
        /// <summary>
        /// 年式
        /// </summary>
        public int Year { get; set; }

        /// <summary>
        /// 排量
        /// </summary>
        public string Displacement { get; set; }

        /// <summary>
        /// 发动机
        /// </summary>
        public string Engine { get; set; }

        /// <summary>
        /// 变速箱类型
        /// </summary>
        public string TransmissionType { get; set; }

        /// <summary>
        /// LHD/RHD
        /// </summary>
        public string Transmission { get; set; }

        /// <summary>
        /// 车体型号
        /// </summary>
        public string Body { get; set; }

        /// <summary>
        /// 装车区域
        /// </summary>
        public string SaleArea { get; set; }

        /// <summary>
        /// 档次
        /// </summary>
        public string Grade { get; set; }
    }
}
