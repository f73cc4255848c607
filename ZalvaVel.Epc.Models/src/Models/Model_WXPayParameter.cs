/*
 * Every member, total_fee included, is a string, so any amount formatting must happen before
 * assignment.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 微信支付参数
    /// </summary>
    public class Model_WXPayParameter
    {
        public string product_id { get; set; }
        public string body { get; set; }
        public string detail { get; set; }
        public string attach { get; set; }
        public string total_fee { get; set; }
        public string PayType { get; set; }
    }
}
