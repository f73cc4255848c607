namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 替换件
    /// </summary>
    public class HorReplacePartSvModel
    {
    }
}
