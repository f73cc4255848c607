using Newtonsoft.Json.Linq;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Util
{
    /// <summary>
    /// The licence-server calls of the login screens (StoreRegistration, GetWebCompany,
    /// GetStoreArea, GetAllOperators), made through BaseHttpUtils' licence-server transport.
    /// </summary>
    public class HttpUtils
    {
        public static HttpUtils Instance { get; } = new HttpUtils();

        public T HttpPost<T>(string function, string parameter)
        {
            return BaseHttpUtils.Instance.LicenseSvHttpPost<T>(function, parameter);
        }

        public JArray HttpPostJArray(string function, string parameter)
        {
            return BaseHttpUtils.Instance.LicenseSvHttpPost<JArray>(function, parameter);
        }
    }
}
