/*
 * Pairs a free-form para string with a version string, without validating either.
 */
namespace ZalvaVel.Epc.Models.Models
{
    public class CusCondition
    {
        public string para { get; set; }
        public string version
        {
            get;
            set;
        }
    }
}
