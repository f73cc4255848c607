/*
 * Plain pair of strings, FirstChar and BrandId, with no check on FirstChar's length.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    /// <summary>
    /// 品牌汉字首字母搜索参数Model
    /// </summary>
    public class PinYinModel
    {
        public string FirstChar { get; set; }
        public string BrandId { get; set; }
    }
}
