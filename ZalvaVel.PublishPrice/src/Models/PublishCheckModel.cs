using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.PublishPrice.Models
{
    /// <summary>
    /// Plain row for the pre-publish check, without change notification; RowNo ties a result back
    /// to its input row.
    /// </summary>
    public class PublishCheckModel
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int RowNo { get; set; }       

        /// <summary>
        /// OE信息
        /// </summary>
        public string OeNum { get; set; }

        /// <summary>
        /// 零件品牌
        /// </summary>
        public string BrandTypeName { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }
    }
}
