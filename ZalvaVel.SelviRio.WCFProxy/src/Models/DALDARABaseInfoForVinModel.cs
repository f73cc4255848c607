/*
 * Holds one flat row tying a part to its group, subsystem, system and picture; every value is text
 * except image_size, and nothing is parsed or checked here.
 */
namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// APC车辆所有组件零件、图片是匹配的列表
    /// </summary>
    public class DALDARABaseInfoForVinModel
    {
        public string fac_number { get; set; }
		
        public string fac_name { get; set; }
		
        /// <summary>
        /// Kept as text, so leading zeros or letters in a part number stay unchanged.
        /// </summary>
        public string part_number { get; set; }
		
        public string part_name { get; set; }
		
        public string partgroup_id { get; set; }
		
        public string partgroup_name { get; set; }
		
        public string part_remark_1 { get; set; }
		
        public string detail_id { get; set; }
		
        public string subsys_id { get; set; }
		
        public string subsys_name { get; set; }
		
        public string sys_id { get; set; }
		
        public string sys_name { get; set; }
		
        public string image_id { get; set; }
		
        public string pots_number { get; set; }
		
        public string image_dispcode { get; set; }
		
        public string fac_type { get; set; }
		
        public string brand_number { get; set; }
		
        public string kit_flag { get; set; }
		
        public string image_name { get; set; }
		
        /// <summary>
        /// The only numeric field; as a long it cannot be null, so an unset size reads as 0.
        /// </summary>
        public long image_size { get; set; }
		
        public string image_number { get; set; }
		
        public string page_number { get; set; }
		
        public string main_number { get; set; }
		
        public string sub_number { get; set; }
		
        public string series_number { get; set; }
		
    }
}
