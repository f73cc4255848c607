namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Profit figures come as strings, so a caller must parse them before doing arithmetic.
    /// </summary>
    public class ProfitUserResult_Model
    {
        /// <summary>
        /// 询价利润值
        /// </summary>
        public string enquiry_profit_money { get; set; }

        /// <summary>
        /// 询价详情
        /// </summary>
        public string enquiry_content { get; set; }

        /// <summary>
        /// 报价利润值
        /// </summary>
        public string quote_profit_money { get; set; }

        /// <summary>
        /// 报价详情
        /// </summary>
        public string quote_content { get; set; }
    }
}
