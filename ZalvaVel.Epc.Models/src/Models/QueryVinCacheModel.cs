namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// VIN查询记录
    /// </summary>
    public class QueryVinCacheModel
    {
        public string VinCode { get; set; }
        public string CarInfo { get; set; }
        /// <summary>
        /// QueryTime is a string, so it sorts as text.
        /// </summary>
        public string QueryTime { get; set; }
    }
}
