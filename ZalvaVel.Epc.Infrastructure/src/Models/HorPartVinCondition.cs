/*
 * Bundles fifteen string fields, starting with pvincode, pseries and pfac, into one object. Every
 * field is a plain auto-property with no default or check, so any field left unset stays null.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorPartVinCondition
    {
        public string pvincode { get; set; }
        public string pseries { get; set; }
        public string pfac { get; set; }
        public string psubsys { get; set; }
        public string pimageid { get; set; }
        public string pmodels { get; set; }
        public string pmyear { get; set; }
        public string pmain { get; set; }
        public string psub { get; set; }
        public string pflag { get; set; }
        public string pcompanycode { get; set; }
        public string pprojectcode { get; set; }
        public string pareacode { get; set; }
        public string pbrandnumber { get; set; }
        public string pgrpid { get; set; }
    }
}
