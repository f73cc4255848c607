/*
 * Fetches an advert image, server details, or a list of jump-detail models from the remote
 * service. Each method sends a parameter dictionary through BaseHttpUtils.Instance.SEpcHttpPost to
 * a named endpoint and reads back a ReturnStateModel. Only Status "1" with non-null Content counts
 * as success, and the Content text is then converted to the result type. A non-"1" status shows
 * the server's Message through TopMessage.Error, and any exception is logged under the method's
 * name. Every failure path returns null, so callers check for null instead of catching.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {

        public byte[] GetAdImageData(string imagePath)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("imgPath", imagePath);
                var returnStateModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getadvertimage", dictionary);
                if (returnStateModel != null && returnStateModel.Status == "1" && returnStateModel.Content != null)
                {
                    // Content is expected to be Base64 text. Malformed text throws
                    // FormatException, which the catch below logs, and the method then returns
                    // null.
                    return Convert.FromBase64String(returnStateModel.Content.ToString());
                }
                else
                {
                    // A null response, or Status "1" with null Content, shows no message and falls
                    // through to return null.
                    if (returnStateModel != null && returnStateModel.Status != "1")
                    {
                        TopMessage.Error(returnStateModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetAdImageData", ex);
            }
            // Reached by the error branch, the silent cases and the catch alike.
            return null;
        }

        public ServerModel GetServerInfo(string ServerCode)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("serverCode", ServerCode);
                var returnStateModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getserverinfo", dictionary);
                if (returnStateModel != null && returnStateModel.Status == "1" && returnStateModel.Content != null)
                {
                    // A JSON conversion failure is also caught and logged, giving null.
                    return JsonHelper.ConvertTo<ServerModel>(returnStateModel.Content.ToString());
                }
                else
                {
                    if (returnStateModel != null && returnStateModel.Status != "1")
                    {
                        TopMessage.Error(returnStateModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetServerInfo", ex);
            }
            return null;
        }

        public List<DALDARAJumpDetailModel> GetDALDARAJumpDetailModels(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // The anonymous object carries only the version and para members of condition,
                // under those same names. A null condition throws here, and the catch turns that
                // into a null result.
                var data = new { condition.version, condition.para };

                dictionary.Add("manufacturerId", manufacturerId);
                dictionary.Add("data", data);
                var returnStateModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetDALDARAJumpDetailModels", dictionary);
                if (returnStateModel != null && returnStateModel.Status == "1" && returnStateModel.Content != null)
                {
                    // Content is passed through DepressString before JSON parsing, so this
                    // endpoint's payload is expected in a different form from the other two; a
                    // conversion failure here is caught and logged.
                    return JsonHelper.ConvertTo<List<DALDARAJumpDetailModel>>(DepressString(returnStateModel.Content.ToString()));
                }
                else
                {
                    if (returnStateModel != null && returnStateModel.Status != "1")
                    {
                        TopMessage.Error(returnStateModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAJumpDetailModels", ex);
            }
            // A null result does not tell callers whether the server returned no data or the call
            // failed.
            return null;
        }

    }
}
