/*
 * Groups stock records under one part id; ListResult starts null.
 */
using System.Collections.Generic;

namespace ZalvaVel.Epc.Events.Models
{
    public class EpcStockPartModel
    {
        public string PartId { get; set; }
        public List<EpcStockModel> ListResult { get; set; }
    }
}
