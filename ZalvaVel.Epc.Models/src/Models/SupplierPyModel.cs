namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 供应商联想
    /// </summary>
    public class SupplierPyModel
    {
        /// <summary>
        /// Pairs a supplier name with its supplier_name_py text for one suggestion entry.
        /// </summary>
        public string supplier_name { get; set; }
        public string supplier_name_py { get; set; }
    }
}
