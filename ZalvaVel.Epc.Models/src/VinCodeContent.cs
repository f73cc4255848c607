/*
 * Key entry from VIN decoding: a numeric id and group, with a code, a name and a value.
 */
namespace ZalvaVel.Epc.Models
{
    public class VinCodeContent
    {
        public int KeyId { get; set; }
        public string KeyCode { get; set; }
        public string KeyName { get; set; }
        public string KeyValue { get; set; }
        public int KeyGroup { get; set; }
    }
}
