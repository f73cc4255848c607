/*
 * Carries two plain string settings, one for enquiries and one for quotes, with no logic or change
 * notification.
 */
namespace ZalvaVel.Common.Views.Modules
{
    public class ClientSettingValueModel
    {
        /// <summary>
        /// 询价币种
        /// </summary>
        public string ClientSettingEnquiry { get; set; }

        /// <summary>
        /// 报价币种
        /// </summary>
        public string ClientSettingQuote { get; set; }
    }
}
