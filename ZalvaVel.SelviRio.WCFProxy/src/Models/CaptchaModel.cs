namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 验证码模型
    /// </summary>
    public class CaptchaModel
    {
        /// <summary>
        /// 验证码Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// Base64 text of the captcha image, which must be decoded before display. Id pairs it with
        /// the user's answer.
        /// </summary>
        public string ImageBase64 { get; set; }

    }
}
