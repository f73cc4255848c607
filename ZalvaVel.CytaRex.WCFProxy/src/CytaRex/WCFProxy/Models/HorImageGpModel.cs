/*
 * Plain data holder for one image entry, located by fac, series, main, sub, image and page
 * numbers, with display code, id, text fields, flag and name.
 */
namespace ZalvaVel.CytaRex.WCFProxy.Models
{
    public class HorImageGpModel
    {
        public string fac_number { get; set; }
        public string series_number { get; set; }
        public string main_number { get; set; }
        public string sub_number { get; set; }
        public string image_number { get; set; }
        public string page_number { get; set; }
        public string image_dispcode { get; set; }
        public string image_id { get; set; }
        public string image_description { get; set; }
        public string image_remark { get; set; }
        public string image_memo { get; set; }
        public string flag { get; set; }
        public string image_name { get; set; }
        public string image_abbr { get; set; }
        /// <summary>
        /// The only non-string member, so it reads 0 rather than null when never assigned.
        /// </summary>
        public long image_size { get; set; }
    }
}
