/*
 * Declares an error callback type inside the partial loader, with WcfProxy.WcfException's
 * signature but a distinct type.
 */
using ZalvaVel.Epc.Models;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// DALDARA WCF数据加载器
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        public delegate void WcfException(int id, string error);
    }
}
