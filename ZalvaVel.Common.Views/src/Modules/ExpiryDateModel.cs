/*
 * Plain code and name pair for one expiry choice, with no change notification.
 */
namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 有效期选项(询价/报价设置)
    /// </summary>
    public class ExpiryDateModel
    {
        public string ExpiryDateCode { get; set; }

        public string ExpiryDateName { get; set; }
    }
}
