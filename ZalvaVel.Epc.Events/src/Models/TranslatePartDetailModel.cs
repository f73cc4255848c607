namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// TranslatePartDetailModel
    /// </summary>
    public class TranslatePartDetailModel
    {
        /// <summary>
        /// ManuId
        /// </summary> 
        public string ManuId { get; set; }

        /// <summary>
        /// EnName
        /// </summary> 
        public string EnName { get; set; }
    }
}
