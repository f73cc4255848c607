using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Epc.Events
{
    /// <summary>
    /// 中心导航按钮点击事件
    /// </summary>
    public class NavButtonClickEvent : CompositePresentationEvent<string>
    {
    }
}
