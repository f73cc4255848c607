/*
 * A plain row with a number and manufacturer, brand, model and years strings; none of its
 * properties notifies.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class OriModel
    {
        public int No { get; set; }
        public string ManuName { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }
        public string Years { get; set; }

    }
}
