namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// Epc to addsalepart passed by argument
    /// </summary>
    public class PreviewAddSalePartArgs
    {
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

        /// <summary>
        /// BrandPartId 
        /// </summary>
        public string BrandPartId { get; set; }

        /// <summary>
        /// VinCode 
        /// </summary>
        public string VinCode { get; set; }

        /// <summary>
        /// BrandId 
        /// </summary>
        public string BrandId { get; set; }

        /// <summary>
        /// Price 
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// ConsultPrice 
        /// </summary>
        public decimal ConsultPrice { get; set; }

        /// <summary>
        /// OPartId 
        /// </summary>
        public string OPartId { get; set; }
    }
}
