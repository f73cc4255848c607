/*
 * Plain row of car data returned by a brand replacement part query: row number, part code, brand,
 * series, year and group name.
 */
namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 品牌替换查询车型信息Model
    /// </summary>
    public class BrandPartCarModel
    {
        public int No { get; set; }

        public string PartCode { get; set; }

        public string BrandName { get; set; }

        public string SeriesName { get; set; }

        public string SeriesYear { get; set; }

        public string GroupName { get; set; }

    }
}
