using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// EPC切换手动自动UI
    /// </summary>
    public class ChangeChainEvent : CompositePresentationEvent<string>
    {
    }
}
