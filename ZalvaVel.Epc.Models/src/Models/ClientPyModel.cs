/*
 * Holds client_name with its client_name_py text as plain settable strings, nothing more.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 客户联想
    /// </summary>
    public class ClientPyModel
    {
        public string client_name { get; set; }
        public string client_name_py { get; set; }
    }
}
