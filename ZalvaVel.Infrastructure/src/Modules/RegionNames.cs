/*
 * Region name strings as constants. The string value, not the constant's own name, is what gets
 * matched. Several differ from their names: TemplateRegion holds "TemplateLeftRegion" and
 * CytaRexRegion holds a dotted name. Being const, the values are copied into referencing
 * assemblies when they compile, so after a change those assemblies must be rebuilt to see it.
 */
namespace ZalvaVel.Infrastructure.Modules
{
    public static class RegionNames
    {
        public const string TopNavagationRegion = "TopNavagationRegion";
        public const string MainWorkRegion = "MainWorkRegion";
        public const string EpcRegion = "EpcRegion";
        /// <summary>
        /// Keep the dotted form exactly, since any registration using this name has to use the same
        /// full string.
        /// </summary>
        public const string CytaRexRegion = "ZalvaVel.CytaRex.Main.LeftRegion";
        public const string PublishPriceRegion = "PublishPriceLeftRegion";
        public const string AccountRegion = "AccountRegion";
        public const string ToolsListRegion = "ToolsListRegion";
        public const string TemplateRegion = "TemplateLeftRegion";
        public const string PurchaseCartRegion = "PurchaseCartLeftRegion";
        public const string SaleCartRegion = "SaleCartLeftRegion";
        public const string InquiryRegion = "InquiryLeftRegion";
        public const string QuotedRegion = "QuotedLeftRegion";
        public const string PublishTabRegion = "PublishTabLeftRegion";
        public const string SysMsgRegion = "SysMsgLeftRegion";
        public const string SupplierCertificationRegion = "SupplierCertificationLeftRegion";
        public const string BatchImportRegion = "BatchImportLeftRegion";
        public const string RepairInfoLeftRegion = "RepairInfoLeftRegion";
    }
}
