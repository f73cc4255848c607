/*
 * Fetches part kit lists, real images and ad images from a remote service, each through
 * BaseHttpUtils.Instance.SEpcHttpPost with a parameter dictionary and an endpoint name, reading
 * back a ReturnStateModel. A Status of "1" with non-null Content is success; any other non-null
 * status shows its Message through TopMessage.Error. Exceptions are caught and logged, so every
 * failure ends in a null return that callers must check.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 基础wcf数据加载
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// Returns null if the call throws, the result is null, the status is not "1", Content is
        /// null or unpacking fails; only a non-"1" status shows a message to the user.
        /// </summary>
        public HorPartKitModel[] GetPartKitList(string authId, CusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                // Nested under the "data" key, with condition.version sent as nyear; a null
                // condition throws inside the try and is only logged.
                var data = new {nyear = condition.version, para = condition.para};
                parameters.Add("authId", authId);
                parameters.Add("data", data);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpartkitlist", parameters);
                // A null result skips both branches, so null is returned with nothing shown or
                // logged.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jsonStr;
                    // Content arrives as a base64 string that must be unpacked into JSON first; a
                    // false return falls through to null without any message.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jsonStr))
                    {
                        return JsonHelper.ConvertTo<HorPartKitModel[]>(jsonStr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch(Exception ex)
            {
                Logger.Error("GetPartKitList", ex);
            }
            return null;
        }
        /// <summary>
        /// Same request shape and error handling as GetPartKitList, differing only in endpoint and
        /// result type.
        /// </summary>
        public HorRealImageExtendModel[] GetHorRealImage(string authId, CusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                var data = new { nyear = condition.version, para = condition.para};
                parameters.Add("authId", authId);
                parameters.Add("data", data);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorrealimage", parameters);
                if (result !=null && result.Status == "1" && result.Content != null)
                {
                    string jsonStr;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jsonStr))
                    {
                        return JsonHelper.ConvertTo<HorRealImageExtendModel[]>(jsonStr);
                    }
                }
                else if(result !=null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch(Exception ex)
            {
                Logger.Error("GetHorRealImage", ex);
            }
            return null;
        }
        public DALDARAAdModel GetAdImage(string manufacturerId, string brandNum,string grpId, string mainCode, string subCode, string imageCode)
        {
            try
            {
                // No authId here: the six values go as flat top-level keys, not nested under
                // "data".
                var parameters = new Dictionary<string, object>();
                
                parameters.Add("manufacturerId", manufacturerId);
                parameters.Add("brandNum", brandNum);
                parameters.Add("grpId", grpId);
                parameters.Add("mainCode", mainCode);
                parameters.Add("subCode", subCode);
                parameters.Add("imageCode", imageCode);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getadimage", parameters);
                if (result!=null && result.Status == "1" && result.Content != null)
                {
                    // Content is parsed as JSON directly, with no base64 unpacking step.
                    return JsonHelper.ConvertTo<DALDARAAdModel>(result.Content.ToString());
                }
                else if(result !=null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch(Exception ex)
            {
                Logger.Error("GetAdImage", ex);
            }
            return null;
        }
    }
}
