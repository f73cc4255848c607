/*
 * Holds a set of Global* identifier strings, a part count, a HorPartCheckLock flag and a logo
 * string as plain auto-properties. None of them raises change notices.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorMainVMModel
    {
        public string GlobalGrpId { get; set; }
        public string GlobalBrandId { get; set; }
        public string GlobalFacId { get; set; }
        public string GlobalCompanyId { get; set; }
        public string GlobalVinCode { get; set; }
        public string GlobalModelId { get; set; }
        public string GlobalYears { get; set; }
        /// <summary>
        /// Defaults to 0 until a caller assigns it.
        /// </summary>
        public int PartCount { get; set; }

        /// <summary>
        /// A stored flag only; nothing in this type acts on it.
        /// </summary>
        public bool HorPartCheckLock { get; set; }

        public string GlobalSeriesNum { get; set; }

        /// <summary>
        /// 配置规格
        /// </summary>
        public string GlobalConSpec { get; set; }
        /// <summary>
        /// 工厂ID
        /// </summary>
        public string GlobalManufacturerId { get; set; }


        public string FacLogo { get; set; }
    }
}
