/*
 * Flat row for a brand price table: No is an int and every other column, prices included, is a
 * string, so sorting or arithmetic on prices needs a conversion first.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
     public class HorBrandPriceExtendModel 
    {
        public int No { get; set; }
        public string part_number { get; set; }
        public string part_name { get; set; }
        public string part_memo { get; set; }
        public string agency_price { get; set; }
        public string purchase_price2 { get; set; }
        public string sale_price2 { get; set; }
        public string real_flag { get; set; }
        public string label_number { get; set; }
        public string label_cn { get; set; }
        public string fac_number { get; set; }

    }
}
