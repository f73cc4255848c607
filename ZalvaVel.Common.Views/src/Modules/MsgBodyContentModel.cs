namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 消息内容: TIMTextElem 填 Text, 自定义消息填 Desc 和 Data
    /// </summary>
    public class MsgBodyContentModel
    {
        public string Text { get; set; }

        public string Desc { get; set; }

        public string Data { get; set; }
    }
}
