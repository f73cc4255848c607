/*
 * Plain text holder pairing a part number and position number with its Chinese name and
 * description.
 */
namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// DALDARAGetEpcPartDesc
    /// </summary>
    public class DALDARAPartDescModel
    {
        public string part_number { get; set; }
		
        public string pots_number { get; set; }
		
        public string part_name_cn { get; set; }
		
        public string part_description { get; set; }
		
    }
}
