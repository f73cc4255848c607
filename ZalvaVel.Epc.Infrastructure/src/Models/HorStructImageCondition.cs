/*
 * Groups nine string fields, from vincode to part_number, into one object. None has a default
 * value, so any field left unset is null.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorStructImageCondition
    {
        public string vincode { get; set; }
        public string fac_type { get; set; }
        public string fac_number { get; set; }
        public string grp_id { get; set; }
        public string brand_number { get; set; }
        public string series_number { get; set; }
        public string models { get; set; }
        public string modelyear { get; set; }
        public string part_number { get; set; }
    }
}
