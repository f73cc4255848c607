namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class PurchaseMonthModel
    {
        /// <summary>
        /// 月份代码
        /// </summary>
        public int Code { get; set; }

        /// <summary>
        /// 月份名称
        /// </summary>
        public string Name { get; set; }
    }
}
