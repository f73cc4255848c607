/*
 * Plain data holder for one brand record: number, Chinese and English names, owning fac number and
 * type, logo path and quick-search character.
 */
namespace ZalvaVel.CytaRex.WCFProxy.Models
{
    public class HorBrandModel
    {
        public string QuickSearchChar { get; set; }
        public string brand_number { get; set; }
        public string brand_name_cn { get; set; }
        public string brand_name_en { get; set; }
        public string fac_number { get; set; }
        public string fac_type { get; set; }
        public string logo_path { get; set; }
    }
}
