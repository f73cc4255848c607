using System;

namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 请求登入队列的返回信息bag
    /// </summary>
    public class BagloginDestinationMessage
    {
        /// <summary>
        /// 请求时间
        /// </summary>
        public string LoginTime { get; set; }

        /// <summary>
        /// 唯一码，每一用户进入队列都是不同的
        /// </summary>
        public string BagLoginKey { get; set; }

        /// <summary>
        /// 等待时间
        /// </summary>
        public int WaittingDuration { get; set; }

        /// <summary>
        /// 登入正常与否
        /// </summary>
        public Boolean OutOfTimeLogin { get; set; }
    }
}
