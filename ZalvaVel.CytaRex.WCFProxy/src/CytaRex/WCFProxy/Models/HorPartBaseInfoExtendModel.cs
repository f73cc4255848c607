/*
 * Plain data holder for an extended part record that puts fac, brand, part and part-group numbers
 * and names side by side with two remarks and several flag strings. The string properties may be
 * left null; detail_id is a long and reads 0 when never set.
 */
using System.Xml.Serialization;

namespace ZalvaVel.CytaRex.WCFProxy.Models
{
    public class HorPartBaseInfoExtendModel
    {
        public string fac_type { get; set; }
        public string fac_number { get; set; }
        public string fac_name { get; set; }
        public string brand_number { get; set; }
        public string brand_name { get; set; }
        public string part_number { get; set; }
        public string part_name { get; set; }
        public string partgroup_id { get; set; }
        public string partgroup_name { get; set; }
        public string part_remark_1 { get; set; }
        public string part_remark_2 { get; set; }
        public string image_flag { get; set; }
        public string real_flag { get; set; }
        public string desc_flag { get; set; }
        public string flag { get; set; }
        public string kit_flag { get; set; }
        public long detail_id { get; set; }
    }
}
