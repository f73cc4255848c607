/*
 * Holds dictionary codes as string constants, each equal to its own name.
 */
namespace ZalvaVel.Epc.Infrastructure.Base {
    public class DictConst {
        public const string DIC001010 = "DIC001010"; //贷款期数
         public const string DIC001015 = "DIC001015";//工厂厂牌
         public const string DIC009005 = "DIC009005";//公司名称
         public const string DIC004005 = "DIC004005";//微信
    }
}
