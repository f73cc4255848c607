namespace ZalvaVel.PublishPrice.ViewModel
{
    /// <summary>
    /// Flat row shape with plain auto-properties and no change notification; Price stays decimal
    /// while PubTime and Status are already strings, so export code must format them before
    /// filling.
    /// </summary>
    class PubExportcalss
    {
        /// <summary>
        /// Row sequence number, separate from any database key; nothing here keeps it unique.
        /// </summary>
        public int No { get; set; }

        /// <summary>
        /// oe码
        /// </summary>
        public string OeCode { get; set; }
        
        /// <summary>
        /// 产品代码
        /// </summary>
        public string PartId { get; set; }
        
        /// <summary>
        /// 零件名称
        /// </summary>
        public string PartName { get; set; }
        
        /// <summary>
        /// 规格
        /// </summary>
        public string Spec { get; set; }
        
        /// <summary>
        /// 品牌类别
        /// </summary>
        public string BrandTypeName { get; set; }
        
        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }

        
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price { get; set; }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }
                
        /// <summary>
        /// 发布时间
        /// </summary>
        public string PubTime { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status { get; set; }

    }
}
