/*
 * Groups a catalogue, component, section and part selection plus VinCode as plain settable
 * properties with no logic; an unset int reads as 0 and an unset string as null.
 */
namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    public class LandRoverSearchComponentModel
    {
        /// <summary>
        /// 车款Id
        /// </summary>
        public int CatalogueId { get; set; }

        /// <summary>
        /// 车款代码
        /// </summary>
        public string CatalogueCode { get; set; }

        public int ComponentId { get; set; }

        /// <summary>
        /// One string, not a collection, so several part IDs must share this single value.
        /// </summary>
        public string PartIds { get; set; }

        public int FilterMathTypeId { get; set; }

        public string Description { get; set; }

        /// <summary>
        /// 选中部件组标题
        /// </summary>
        public string SectionDescription { get; set; }

        /// <summary>
        /// 选中部件组代码
        /// </summary>
        public string SectionCode { get; set; }

        public string VinCode { get; set; }
    }
}
