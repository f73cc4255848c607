namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 消息类型, as ProMsg numbers the senders. A system message (9) is handled as a login request.
    /// </summary>
    public enum MessageType
    {
        EnquiryMessage = 0,
        QuoteMessage = 1,
        AppraiseMessage = 2,
        ProfitMessage = 3,
        UpgradeMessage = 4,
        NotifyMessage = 5,
        QuoteLookMessage = 6,
        TransMessageOrderUnReadAmount = 7,
        ChatMessage = 8,
        PopMessage = 9,
        TypeBagLoginRequest = 9,
        RepairOrderMessage = 10,
    }
}
