/*
 * Holds one unpaid package order as text fields: ids for the order, user, manufacturer and
 * package, the price and remaining times, a status code with its display name, the validity dates,
 * the creation time and the sale number.
 */
namespace ZalvaVel.Epc.Models
{
    public class NoPayOrderJsonModel
    {
        public string id { get; set; }

        public string user_id { get; set; }

        public string manufacture_id { get; set; }

        public string fac_brand_name { get; set; }

        public string package_id { get; set; }

        public string package_name { get; set; }

        public string frequency { get; set; }

        public string prices { get; set; }

        public string surplus_times { get; set; }

        public string status { get; set; }

        public string status_name { get; set; }

        public string start_date { get; set; }

        public string end_date { get; set; }

        public string create_times { get; set; }

        public string sale_no { get; set; }

    }
}
