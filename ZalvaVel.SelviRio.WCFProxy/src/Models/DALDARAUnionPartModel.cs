/*
 * Pairs a numeric system id with its name; sysid reads 0 when unset.
 */
namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// APC零件对应通过的机组类型
    /// </summary>
    public class DALDARAUnionPartModel
    {
        public long sysid { get; set; }
		
        public string sysname { get; set; }
		
    }
}
