namespace ZalvaVel.Epc.Main.Modules
{
    /// <summary>
    /// 消息类型, as ProMsg numbers the senders (9 is iepc_system_msg, a pop message). No sender
    /// numbers the login request; it has a value of its own.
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
        RepairOrderMessage = 10,
        TypeBagLoginRequest = 11,
    }
}
