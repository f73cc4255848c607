/*
 * Three cases, implicitly numbered 0, 1 and 2 in declaration order.
 */
namespace ZalvaVel.Infrastructure.Enum
{
    public enum SMSEnum
    {
        SelfSaleEpc,
        Reg,
        Banding
    }
}
