namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// VIN解码出的候选车系
    /// </summary>
    public class VinSelSeriesModel
    {
    }
}
