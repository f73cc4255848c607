/*
 * Repair helper record holding an id, a name, a brand name and the vehicle factory number, all as
 * plain strings with no checks.
 */
using Newtonsoft.Json.Linq;
using System.Runtime.Serialization.Json;
using System.Runtime.Serialization.Formatters.Binary;


namespace ZalvaVel.Epc.Models
{
    //报修用的辅助类
    public class RepairBrandNameJsonModel
    {
        public string id { get; set; }

        public string name { get; set; }

        public string brandName { get; set; }

        /// <summary>
        /// 车辆识别码（VIN）
        /// </summary>
        public string factory_no { get; set; }
    }
     
}
