/*
 * Fetches three kinds of parts and series data for a manufacturer from the remote service and
 * turns each reply into a typed model array. Each method posts named arguments to its own endpoint
 * through the shared BaseHttpUtils.Instance, then treats a reply as usable only when Status is "1"
 * and Content is present. It unpacks that content with CommonUtil.DepressBase64ByteString and
 * deserializes the resulting JSON. An error status is shown to the user through TopMessage, and
 * exceptions are logged. Every other failure ends in a null return.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.SelviRio;
using System;
using System.Collections.Generic;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// Returns the technical-part array for the manufacturer filtered by the condition's
        /// version and para values, or null when any step fails.
        /// </summary>
        public DALDARATecPartModel[] GetDALDARATecpartList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                Dictionary<string, object> args = new Dictionary<string, object>();
                // The version and para values travel together as one tuple under the "data" key. A
                // null condition throws here, and the catch below turns that into a logged error
                // and a null return.
                Tuple<string, string> tuple = new Tuple<string, string>(condition.version, condition.para);
                args.Add("manufacturerId", manufacturerId);
                args.Add("data", tuple);
                var resultData = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapctecpartlistbycompress", args);
                // "1" is the only success status. A successful reply with null Content matches
                // neither branch, so it returns null without showing a message.
                if (resultData != null && resultData.Status == "1" && resultData.Content != null)
                {
                    string s;
                    // When unpacking fails, s is not used and the method returns null without
                    // logging or showing a message.
                    if (CommonUtil.DepressBase64ByteString(resultData.Content.ToString(), out s))
                    {
                        return JsonHelper.ConvertTo<DALDARATecPartModel[]>(s);
                    }
                }
                else if (resultData != null && resultData.Status != "1")
                    TopMessage.Error(resultData.Message);

            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARATecpartList", ex);
            }
            // Callers get null for a missing reply, an error status, missing content, a failed
            // unpack or an exception, and cannot tell these apart.
            return null;
        }
        /// <summary>
        /// Follows the same request, unpack and null-on-failure rules as GetDALDARATecpartList, but
        /// uses the brand-part endpoint.
        /// </summary>
        public DALDARACarBrandPartModel[] GetDALDARACarBrandPartList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                Dictionary<string, object> args = new Dictionary<string, object>();
                Tuple<string, string> tuple = new Tuple<string, string>(condition.version, condition.para);
                args.Add("manufacturerId", manufacturerId);
                args.Add("data", tuple);
                // Apart from this endpoint name and the result type, this method works the same as
                // GetDALDARATecpartList.
                var resultData = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapccarbrandpartlistbycompress", args);
                if (resultData != null && resultData.Status == "1" && resultData.Content != null)
                {
                    string s;
                    if (CommonUtil.DepressBase64ByteString(resultData.Content.ToString(), out s))
                    {
                        return JsonHelper.ConvertTo<DALDARACarBrandPartModel[]>(s);
                    }
                }
                else if (resultData != null && resultData.Status != "1")
                    TopMessage.Error(resultData.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARACarBrandPartList", ex);
            }
            return null;
        }
        /// <summary>
        /// Sends only the manufacturer id with no condition tuple. It applies the same success
        /// check, unpacking and null-on-failure handling as the two methods above.
        /// </summary>
        public BaseSeriesOrderModel[] GetDALDARASeriesOrderList(string manufacturerId)
        {
            try
            {
                Dictionary<string, object> args = new Dictionary<string, object>();
                args.Add("manufacturerId", manufacturerId);
                var resultData = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcseriesorderlistbycompress", args);
                if (resultData != null && resultData.Status == "1" && resultData.Content != null)
                {
                    string s;
                    if (CommonUtil.DepressBase64ByteString(resultData.Content.ToString(), out s))
                    {
                        return JsonHelper.ConvertTo<BaseSeriesOrderModel[]>(s);
                    }
                }
                else if (resultData != null && resultData.Status != "1")
                    TopMessage.Error(resultData.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARASeriesOrderList", ex);
            }
            return null;
        }
    }
}
