namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 来源车型
    /// </summary>
    public class HorOriCarModel
    {
    }
}
