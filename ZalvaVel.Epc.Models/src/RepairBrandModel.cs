/*
 * Wraps the repair_brand list of manufacturer, brand and series records.
 */
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public class RepairBrandModel
    {
        public List<RepairBrandJsonModel> repair_brand { get; set; }
    }
}
