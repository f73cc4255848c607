namespace ZalvaVel.Epc.Models.Models
{
   /// <summary>
   /// One line of a shared part list. Amount and Price are decimal, so fractional quantities are
   /// allowed; No is only a display sequence number, while ShareDetailId identifies the record.
   /// </summary>
   public  class SharePartModel
    {
        /// <summary>
        /// 序号
        /// </summary>
       public int No { get; set; }
        /// <summary>
        /// 分享明细ID
        /// </summary>
       public long ShareDetailId { get; set; }
        /// <summary>
        /// 配件编号
        /// </summary>
       public string PartId { get; set; }
        /// <summary>
        /// 配件名称
        /// </summary>
       public string PartName { get; set; }
        /// <summary>
        /// 配件规格
        /// </summary>
       public string Spec { get; set; }
        /// <summary>
        /// 配件品牌
        /// </summary>
       public string BrandName { get; set; }
        /// <summary>
        /// 配件数量
        /// </summary>
       public decimal Amount { get; set; }
        /// <summary>
        /// 配件价格
        /// </summary>
       public decimal  Price { get; set; }
    }
}
