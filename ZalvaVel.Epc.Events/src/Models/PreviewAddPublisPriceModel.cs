using System;

namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// Epc to addpublishprice passed by argument
    /// </summary>
    public class PreviewAddPublisPriceModel
    {
        /// <summary>
        /// PartId 
        /// </summary>
        public string PartId { get; set; }

        /// <summary>
        /// FacId 
        /// </summary>
        public string FacId { get; set; }

        /// <summary>
        /// BrandNum 
        /// </summary>
        public string BrandNum { get; set; }

        /// <summary>
        /// GoupId 
        /// </summary>
        public string GoupId { get; set; }

        /// <summary>
        /// SeriesNum
        /// </summary>
        public string SeriesNum { get; set; }

        /// <summary>
        /// ModelId
        /// </summary>
        public string ModelId { get; set; }

        /// <summary>
        /// MainGpCode
        /// </summary>
        public string MainGpCode { get; set; }

        /// <summary>
        /// SubGpCode
        /// </summary>
        public string SubGpCode { get; set; }

        /// <summary>
        /// PageNum 
        /// </summary>
        public string PageNum { get; set; }
        
        /// <summary>
        /// Years 
        /// </summary>
        public string Years { get; set; }

        /// <summary>
        /// ImageId 
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// ImageDispCode 
        /// </summary>
        public string ImageDispCode { get; set; }

        /// <summary>
        /// ImageName 
        /// </summary>
        public string ImageName { get; set; }

        /// <summary>
        /// ImageSize 
        /// </summary>
        public Int64 ImageSize{ get; set; }

        /// <summary>
        /// Pots 
        /// </summary>
        public string Pots { get; set; }
    }
}
