using System;

namespace ZalvaVel.Epc.Models.Enum
{
    /// <summary>
    /// 支付方式枚举
    /// </summary>
    public enum PaymentTypeEnum
    {
        /// <summary>
        /// 微信
        /// </summary>
        PIC00020001,
        /// <summary>
        /// 支付宝
        /// </summary>
        PIC00020002,
        /// <summary>
        /// 消费车豆
        /// </summary>
        PIC00020003,
        // 车豆购买 (CarBeanSaleViewModel) 与套餐购买 (PurchasePackagePayChooiseViewModel) 的支付方式
        WXZFDSM,
        ZFBZFDSM,
        微支付,
        支付宝,

    }
}
