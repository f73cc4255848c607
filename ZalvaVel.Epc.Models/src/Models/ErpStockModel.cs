/*
 * Groups the stock rows listed under one part_number; stocks stays null unless assigned.
 */
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models.Models
{
    public class ErpStockModel
    {
        public string part_number { get; set; }

        public List<ErpStockDetailModel> stocks { get; set; }
    }
}
