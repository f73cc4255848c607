/*
 * Where a part drawing was opened from; only SubClassSpec (3) is defined.
 */
namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 打开零件图的来源(AccessoriesGraphicViewModel.IsFrom)
    /// </summary>
    public enum ImgSpecFromModel
    {
        SubClassSpec = 3
    }
}
