namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Translation query. flag selects the translation level from the codes listed on it, and some
    /// levels return both name_en and name_cn.
    /// </summary>
    public class TranslateCondModel
    {
        /// <summary>
        /// 8005    4003转译等级翻译成对应的搜索平台简历(暂时爬小吧平台)
        /// 8008    4005转译等级翻译成对应的搜索平台简历(暂时爬小吧平台)  同时返回英文和日文和判断类型标志
        /// 8011    4008转译等级翻译成对应的搜索平台简历(暂时爬小吧平台) 同时返回英文和日文
        /// </summary>
        public int flag { get; set; }
        /// <summary>
        /// 英文名
        /// </summary>
        public string name_en { get; set; }
        /// <summary>
        /// 日文名
        /// </summary>
        public string name_cn { get; set; }
    }
}
