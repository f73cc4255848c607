/*
 * Collects the inputs for creating one part enquiry: the part (number, name, group), its
 * manufacturer and brand, the vehicle (cartype, VIN), the wanted quality, the area and the expiry.
 * Every member is a string, enquiry_expiry_date included, so no date format is enforced here.
 */
namespace ZalvaVel.Epc.Models.Models
{
    public class CreateEnquiryOrderCondition
    {
        public string part_no { get; set; }

        public string part_name { get; set; }

        public string manufacturer_id { get; set; }

        public string manufacturer_name { get; set; }

        public string brand { get; set; }

        public string brand_code { get; set; }

        public string cartype { get; set; }

        public string vin_code { get; set; }

        public string grp_code { get; set; }

        public string grp_name { get; set; }

        public string quality_code { get; set; }

        public string quality_name { get; set; }

        public string area { get; set; }

        public string enquiry_expiry_date { get; set; }

        public string image_group_detail { get; set; }

        public string real_image_url { get; set; }

        public string remark { get; set; }
    }
}
