/*
 * Flat row for an original-part replacement table with the same price and flag columns as
 * HorOriPriceExtendModel, but without brand_partnumber; every member except No is a string.
 */
namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class HorOriReplaceExtendModel
    {
        public int No { get; set; }
        public string fac_number { get; set; }
        public string facbrand { get; set; }
        public string part_number { get; set; }
        public string part_name { get; set; }
        public string part_memo { get; set; }
        public string purchase_price { get; set; }
        public string purchase_price2 { get; set; }
        public string sale_price { get; set; }
        public string sale_price2 { get; set; }
        public string image_flag { get; set; }
        public string real_flag { get; set; }
        public string label_number { get; set; }
        public string label_cn { get; set; }
    }
}
