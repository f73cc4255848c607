
namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 选择客户EventModel
    /// </summary>
    public class CustomerEventModel
    {
        /// <summary>
        /// 是否EPC_VIN查询
        /// </summary>
        public bool IsEpcVin { get; set; }

        /// <summary>
        /// 客户Model
        /// </summary>
        public EPCCustomerModel CustomerModel { get; set; }

    }
}
