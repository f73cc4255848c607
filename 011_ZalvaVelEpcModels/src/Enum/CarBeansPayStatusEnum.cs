using System;

namespace ZalvaVel.Epc.Models.Enum
{
    /// <summary>
    /// 金豆支付状态枚举
    /// </summary>
    public enum CarBeansPayStatusEnum
    {
        /// <summary>
        /// 未支付
        /// </summary>
        PIC00050001,
        /// <summary>
        /// 已支付
        /// </summary>
        PIC00050002,
        /// <summary>
        /// 支付已退款
        /// </summary>
        PIC00050003,

    }
}
