using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 采购车分页: PageInfo describes the page and DataInfi holds its rows.
    /// </summary>
    public class PurchasePartCartJsonModel
    {
        public PageInfoModel PageInfo { get; set; }

        public List<PurchasePartCartExtend> DataInfi { get; set; }
    }
}
