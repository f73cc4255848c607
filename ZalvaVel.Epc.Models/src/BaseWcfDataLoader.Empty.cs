using System.Web;
using System.Runtime.Serialization.Json;
using Newtonsoft.Json;
using System.Data.Common;
using System.Data.SqlClient;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Empty type with no members; it only groups loader code under this namespace.
    /// </summary>
    public partial class BaseWcfDataLoader
    {
    }
}
