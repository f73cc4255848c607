using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// 弹出遮罩事件
    /// </summary>
    public class MaskVisibleEvent : CompositePresentationEvent<int>
    {
    }
}
