using Microsoft.Practices.Prism.Events;
using ZalvaVel.Epc.Events.Models;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// EPC导航事件
    /// </summary>
    public class EpcNavEvent : CompositePresentationEvent<ManufacturerNavModel>
    {
    }
}
