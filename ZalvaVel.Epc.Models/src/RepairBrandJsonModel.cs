/*
 * Takes one vehicle record from a reply, giving the manufacturer, brand and series each as an id
 * and name pair, all as strings.
 */
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZalvaVel.Epc.Models
{
    //用来接收服务器响应的数据 
    public class RepairBrandJsonModel
    {

        public string manufacturer_id { get; set; }

        public string manufacturer_name { get; set; }

        public string brand_id { get; set; }

        public string brand_name { get; set; }

        public string series_id { get; set; }

        public string series_name { get; set; }
    }
}
