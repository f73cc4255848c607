using System.Runtime.CompilerServices;

namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// ToolsManufacturerModel
    /// </summary>
    public class ToolsManufacturerModel
    {
        /// <summary>
        /// ManuId
        /// </summary>
        public string ManuId { get; set; }

        /// <summary>
        /// AuthCode
        /// </summary>
        public string AuthCode { get; set; }
    }
}
