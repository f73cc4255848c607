namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 详情调用接口传参model
    /// </summary>
    public class LookRepairOrderDetailParameter
    {
        /// <summary>
        /// 易众订单号
        /// </summary>
        public string yz_order_id { get; set; }

        /// <summary>
        /// e配云站报修单ID
        /// </summary>
        public string message_id { get; set; }

        /// <summary>
        /// 工时费+辅料费+保险
        /// </summary>
        public string expend_amount { get; set; }

        /// <summary>
        /// 报修单号
        /// </summary>
        public string business_no { get; set; }

    }
}
