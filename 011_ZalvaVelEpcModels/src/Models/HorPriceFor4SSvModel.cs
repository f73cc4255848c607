namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 4S价格
    /// </summary>
    public class HorPriceFor4SSvModel
    {
    }
}
