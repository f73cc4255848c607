namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 扫码付返回结果
    /// </summary>
    public class VelviVioPaymentRltJsonModel
    {
        /// <summary>
        /// 返回码
        /// 0000 成功
        /// 其它失败
        /// </summary>
        public string resp_code { get; set; }

        /// <summary>
        /// 富友返回信息 json 格式
        /// 包含：
        /// mer_no 富友分配的商户号
        /// order_no  订单号
        /// order_date  yyyyMMdd
        /// order_time HHmmss
        /// code_url 二维码地址
        /// </summary>
        public string sumpay_qrcode_pay_response { get; set; }

        /// <summary>
        /// 描述信息
        /// </summary>
        public string resp_msg { get; set; }
         
    }
}
