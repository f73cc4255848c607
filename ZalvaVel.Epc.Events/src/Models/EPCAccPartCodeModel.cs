/*
 * Plain data holder of twelve string properties describing an image and a part position; none
 * raise change notifications, and all start null.
 */
namespace ZalvaVel.Epc.Events.Models
{
    public class EPCAccPartCodeModel
    {
        public string ManufactuerId { get; set; }

        public string ImageName { get; set; }

        /// <summary>
        /// ImageId, like every id in this class, is text rather than a number.
        /// </summary>
        public string ImageId { get; set; }

        public string DispCode { get; set; }

        public string ImageNum { get; set; }

        public string ImageDesc { get; set; }

        public string PageNum { get; set; }

        public string SeriesNum { get; set; }

        public string PartId { get; set; }

        public string MainId { get; set; }

        public string SubId { get; set; }

        public string Pots { get; set; }
    }
}
