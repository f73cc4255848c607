using ZalvaVel.Epc.Models.Enum;


namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Data sent when sharing a cart. ShareCartIds holds the selected cart ids in a single string
    /// rather than a list, so the sender and receiver must agree on how it is split.
    /// </summary>
    public class ShareCartCondition
    {
        /// <summary>
        /// 分享条件
        /// </summary>
        public string ShareCartIds { get; set; }

        /// <summary>
        /// 客户联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 客户联系人电话
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName { get; set; }
        /// <summary>
        /// 供应商联系人
        /// </summary>
        public string SupplierContact { get; set; }
        /// <summary>
        /// 供应商联系人电话
        /// </summary>
        public string SupplierContactPhone { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
    }
}
