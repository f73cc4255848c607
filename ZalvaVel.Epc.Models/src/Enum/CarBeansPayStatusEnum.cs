using System;

namespace ZalvaVel.Epc.Models.Enum
{
    /// <summary>
    /// 金豆支付状态枚举: querypayorderstatus 的 Status 是其数值, 0 支付完成, -1 未支付, 其他为失败(交易关闭)
    /// </summary>
    public enum CarBeansPayStatusEnum
    {
        /// <summary>
        /// 未支付
        /// </summary>
        未支付 = -1,
        /// <summary>
        /// 支付完成
        /// </summary>
        支付完成 = 0,

    }
}
