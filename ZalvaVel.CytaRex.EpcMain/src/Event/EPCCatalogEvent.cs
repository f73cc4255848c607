using Microsoft.Practices.Prism.Events;
using ZalvaVel.CytaRex.EpcMain.Model;

namespace ZalvaVel.CytaRex.EpcMain.Event
{
    /// <summary>
    /// 目录筛选条件选择事件
    /// </summary>
    public class EPCCatalogEvent : CompositePresentationEvent<EPCNavEventModel>
    {
    }

    /// <summary>
    /// 车系选择事件
    /// </summary>
    public class BrandSeriesEvent : CompositePresentationEvent<SeriesExtend>
    {
    }
}
