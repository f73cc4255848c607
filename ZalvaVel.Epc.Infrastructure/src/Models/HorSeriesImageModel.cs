/*
 * Holds only an image_description string, with no other state or behavior.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorSeriesImageModel
    {
        public string image_description { get; set; }
    }
}
