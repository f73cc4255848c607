/*
 * Vehicle model entry: its id and name, plus the makeId that links it to a make.
 */
namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 储存车型model
    /// </summary>
    public class RepairVehicleNameJsonModel
    {
        public string id { get; set; }

        public string name { get; set; }

        public string makeId { get; set; }
    }
}
