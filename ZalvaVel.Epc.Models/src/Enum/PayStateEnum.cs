using System;

namespace ZalvaVel.Epc.Models.Enum
{
    /// <summary>
    /// 付款状态枚举(源自AuditStatus)
    /// </summary>
    public enum PayStateEnum
    {
        /// <summary>
        /// 未付款
        /// </summary>
        DIC009001,
        /// <summary>
        /// 已付款(坏账)
        /// </summary>
        DIC009005,
        /// <summary>
        /// 全部付款
        /// </summary>
        DIC009010,
        /// <summary>
        /// 已付定金(需要轧帐)
        /// </summary>
        DIC009015,
        // 支付单状态 (getpaystate/setpaystate, getpaymaster Status)
        已上传,
        已支付,
        支付取消,
        已删除,
        BEGIN,
        WAIT,
        PAYED,
        SUCCESS,
    }
}
