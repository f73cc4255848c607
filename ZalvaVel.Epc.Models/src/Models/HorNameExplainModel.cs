/*
 * Six plain string members. memo0 through memo3 are separate properties, not a collection, so
 * adding another means adding a new property.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 零件名称说明
    /// </summary>
    public class HorNameExplainModel
    {
        public string code { get; set; }
        public string name { get; set; }
        public string memo0 { get; set; }
        public string memo1 { get; set; }
        public string memo2 { get; set; }
        public string memo3 { get; set; }
    }
}
