using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// 销售预约新增配件事件
    /// </summary>
    public class PreviewAddSalePartEvent : CompositePresentationEvent<PreviewAddSalePartArgs>
    {
    }
}
