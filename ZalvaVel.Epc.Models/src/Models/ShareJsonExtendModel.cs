/*
 * Pairs paging details (PageInfo) with the list of ShareJsonModel share records (DataInfi)
 * returned for that page.
 */
using ZalvaVel.Epc.Models.Enum;
using System.Collections.Generic;


namespace ZalvaVel.Epc.Models.Models
{
    public class ShareJsonExtendModel
    {
        /// <summary>
        /// 分页信息
        /// </summary>
        public PageInfoModel PageInfo { get; set; }
        /// <summary>
        /// 分享记录
        /// </summary>
        public List<ShareJsonModel> DataInfi { get; set; }
    }
}
