namespace ZalvaVel.Epc.Models.Models
{
   /// <summary>
   /// Account parameter for the instant-messaging SDK. identifier must respect the 32-byte and
   /// character limits in its doc.
   /// </summary>
   public class TIMSdkUser_Parameter
    {
        /// <summary>
        /// 用户账号
        /// 长度限制：32字节。
        /// 可使用大小写英文字母（a-z 和 A-Z）、数字（0-9）及下划线和连词符。
        /// 不可使用 @ 符号和 Emoji 表情
        /// 4.3.4 增加 使用中划线('-')，采用下划线('_')
        /// </summary>
        public string identifier { get; set; }
    }
}
