namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Counters for pending enquiries, pending quotes and read-but-unanswered messages, used to
    /// show unread badges.
    /// </summary>
    public class TransMessageOrderUnRead_Model
    {
        /// <summary>
        /// 询价待回复的个数
        /// </summary>
        public int EnquiryUnRead_Amount { get; set; }

        /// <summary>
        /// 报价待回复的个数
        /// </summary>
        public int QuoteUnRead_Amount { get; set; }


        /// <summary>
        /// 已读未回复的个数
        /// </summary>
        public int MessageRead_Amount { get; set; }

    }
}
