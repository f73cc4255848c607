namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// Part id and name pair; plain data, so bound views are not notified of changes.
    /// </summary>
    public class ComPartPartDetailModel
    {
        /// <summary>
        /// 配件Id
        /// </summary>
        public string PartId { get; set; }

        /// <summary>
        /// 配件名称
        /// </summary>
        public string PartName { get; set; }
    }
}
