/*
 * Holds a code, a name and four memo strings, Memo0 through Memo3, as plain auto-properties.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class NameExplainModel
    {
        public string Code { get; set; }
        public string Name { get; set; }

        public string Memo0 { get; set; }
        public string Memo1 { get; set; }
        public string Memo2 { get; set; }
        public string Memo3 { get; set; }
    }
}
