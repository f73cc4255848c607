namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 供应商配件
    /// </summary>
    public class QuerySupplerPart_Model
    {
    }
}
