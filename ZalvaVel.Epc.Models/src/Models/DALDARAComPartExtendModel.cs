namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Extended part row with group, position and function names. part_vid marks the data version.
    /// The comment on part_number says brand, but the field name says part number.
    /// </summary>
    public class DALDARAComPartExtendModel
    {
        public string detail_id { get; set; }

        /// <summary>
        /// 配件品牌
        /// </summary>
        public string part_number  { get; set; }

        /// <summary>
        /// 配件中文名称
        /// </summary>
        public string part_name_cn { get; set; }

        /// <summary>
        /// 配件备注
        /// </summary>
        public string part_memo { get; set; }

        /// <summary>
        /// 平台配件组id
        /// </summary>
        public string partgroupid { get; set; }

        /// <summary>
        /// 配件组名称
        /// </summary>
        public string partgroup_name { get; set; }

        /// <summary>
        /// 装车位置名称
        /// </summary>
        public string func_position_name { get; set; }

        /// <summary>
        /// 功能名称
        /// </summary>
        public string func_name { get; set; }

        /// <summary>
        /// 版本标识
        /// </summary>
        public string part_vid { get; set; }
    }
}
