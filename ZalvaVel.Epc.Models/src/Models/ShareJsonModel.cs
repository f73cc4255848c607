using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// One share record with its part list. TotalCount is an int count of lines, while TotalAmount
    /// is the decimal sum of quantities; for example, two lines of 1.5 and 2 give a count of 2 and
    /// an amount of 3.5. ShareTime is a string, so it is never parsed as a date here.
    /// </summary>
    public class ShareJsonModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int No { get; set; }
        /// <summary>
        /// 分享ID
        /// </summary>
        public long ShareId { get; set; }
        /// <summary>
        /// 客户联系人
        /// </summary>
        public string Contact { get; set; }
        /// <summary>
        /// 客户联系人电话
        /// </summary>
        public string ContactPhone { get; set; }
        /// <summary>
        /// 分享人
        /// </summary>
        public long ShareUserId { get; set; }
        /// <summary>
        /// 分享人姓名
        /// </summary>
        public string ShareUserName { get; set; }
        /// <summary>
        /// 分享时间
        /// </summary>
        public string ShareTime { get; set; }
        /// <summary>
        /// 供应商姓名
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
        /// <summary>
        /// 分享地址
        /// </summary>
        public string ShareUrl { get; set; }
        /// <summary>
        /// 配件总数
        /// </summary>
        public int TotalCount { get; set; }
        /// <summary>
        /// 配件总数量
        /// </summary>
        public decimal TotalAmount { get; set; }
        /// <summary>
        /// 配件总金额
        /// </summary>
        public decimal TotalMoney { get; set; }
        /// <summary>
        /// 配件清单
        /// </summary>
        public List<SharePartModel> ShareParts { get; set; }
    }
}
