/*
 * Plain data record tying a filter code and vin id to a fac number, with an integer seq and a
 * remark.
 */
namespace ZalvaVel.CytaRex.WCFProxy.Models
{
    public class HorFacMapModel
    {
        public string filter_code { get; set; }
        public string vin_id { get; set; }
        public int seq { get; set; }
        public string remark { get; set; }
        public string fac_number { get; set; }
    }
}
