/*
 * Paged request for the cars that fit one brand part, chosen by its uid.
 */
namespace ZalvaVel.Epc.Models
{
    public class TecFitCarRequestModel
    {
        public string BrandPartUid { get; set; }

        public int PageIndex { get; set; }
    }
}
