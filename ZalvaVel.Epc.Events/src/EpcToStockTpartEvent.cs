using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// EPC查询Tpart
    /// </summary>
    public class EpcToStockTpartEvent : CompositePresentationEvent<EpcToStockTpartModel>
    {
    }
}
