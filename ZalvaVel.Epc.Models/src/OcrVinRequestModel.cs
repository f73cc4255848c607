/*
 * Single-field request body for reading a VIN from an image.
 */
namespace ZalvaVel.Epc.Models
{
    public class OcrVinRequestModel
    {
        /// <summary>
        /// VIN罔图片地址
        /// </summary>
        public string VinImage{ get; set; }
    }
}
