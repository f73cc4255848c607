using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 销售车分页: PageInfo describes the page and DataInfi holds its rows.
    /// </summary>
    public class SalePartCartJsonModel
    {
        public PageInfoModel PageInfo { get; set; }

        public List<SalePartCartExtend> DataInfi { get; set; }
    }
}
