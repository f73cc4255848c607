namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 报修信息查询返回model
    /// </summary>
    public class TIM_RepairMessage_Model
    {
        /// <summary>
        /// 报修单类型：1=评估；2=报修；3=维修；4=拒修；5=取消
        /// </summary>
        public string message_type { get; set; }

        /// <summary>
        /// 报修单编码
        /// </summary>
        public string business_no { get; set; }

        /// <summary>
        /// 客户信息
        /// </summary>
        public string client_info { get; set; }

        /// <summary>
        /// 车辆信息
        /// </summary>
        public string car_info { get; set; }

        /// <summary>
        /// 故障描述
        /// </summary>
        public string car_fault { get; set; }

        /// <summary>
        /// 报修单提交时间
        /// </summary>
        public string message_date { get; set; }

        /// <summary>
        /// 报修单id
        /// </summary>
        public string report_id { get; set; }
    }
}
