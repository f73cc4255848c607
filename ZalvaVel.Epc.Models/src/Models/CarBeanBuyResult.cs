namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// PayQRcodeUrl is the address of the QR code that is shown for payment.
    /// </summary>
    public  class CarBeanBuyResult
    {
        /// <summary>
        /// 付款码
        /// </summary>
        public string PayNo { get; set; }

        /// <summary>
        /// 支付二维码的URL
        /// </summary>
        public string PayQRcodeUrl { get; set; }


    }
}
