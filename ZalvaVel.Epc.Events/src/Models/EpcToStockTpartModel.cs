namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// Epc to StockTpart passed by argument
    /// </summary>
    public class EpcToStockTpartModel
    {
        /// <summary>
        /// ManufacturerId 
        /// </summary>
        public string ManufacturerId { get; set; }

        /// <summary>
        /// PartId 
        /// </summary>
        public string PartId { get; set; }

        /// <summary>
        /// PartName 
        /// </summary>
        public string PartName { get; set; }

        /// <summary>
        /// Spec 
        /// </summary>
        public string Spec { get; set; }        
    }
}
