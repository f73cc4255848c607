/*
 * Request parameters for a scan-to-pay order: the user, the order number and amount, the goods
 * name and count, a remark, the notify and return URLs, and a business type, all as text.
 */
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 扫码付请求参数
    /// </summary>
    public class VelviVioPaymentConditionJsonModel
    {
        public string user_id { get; set; }

        public string order_no { get; set; } 

        public string order_amount { get; set; }

        public string goods_name { get; set; }

        public string goods_num { get; set; }

        public string remark { get; set; }

        public string notify_url { get; set; }

        public string return_url { get; set; }

        public string bs_type { get; set; }
    }


}
