namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 经营车系
    /// </summary>
    public class OpeSeriesModel
    {
    }
}
