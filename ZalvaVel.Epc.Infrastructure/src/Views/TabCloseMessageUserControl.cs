/*
 * Passes a fixed close-confirmation question to the information control's base constructor and
 * adds nothing else.
 */
using ZalvaVel.Common.Views.Views;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// 关闭页面的询问内容
    /// </summary>
    public class TabCloseMessageUserControl : InfomationUserControl
    {
        public TabCloseMessageUserControl()
            : base("确定要关闭当前页面吗？")
        {
        }
    }
}
