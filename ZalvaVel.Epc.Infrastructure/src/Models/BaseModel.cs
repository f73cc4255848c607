/*
 * A plain code-and-name pair of strings with no behavior.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class BaseModel
    {
        public string Code { get; set; }
        public string Name { get; set; }
    }
}
