/*
 * Three fetchers, for brand replacement parts, factory prices and 4S prices, each post the same
 * request shape to their own endpoint through the shared BaseHttpUtils instance: the caller's
 * authId plus an object holding condition.version and condition.para. A reply counts as success
 * only when its Status is the string "1" and its Content is non-null. Content's string form then
 * goes through CommonUtil.DepressBase64ByteString, and the JSON it outputs is deserialized into
 * the method's array type. Every other outcome returns null.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 返回品牌替代件列表
        /// </summary>
        public HorBrandReplaceModel[] GetBrandRepPartList(string authId, CusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                // Only version and para from condition are placed in the request's data object.
                var dataObj = new { condition.version, condition.para };
                parameters.Add("authId", authId);
                parameters.Add("data", dataObj);
                // The endpoint name selects the service, and the reply is parsed into
                // ReturnStateModel before any status check.
                var returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbrandreppartlist", parameters);
                // Status is compared as a string, so a reply with Status "1" but null Content
                // skips both branches and ends in null with no message.
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    string resultJson;
                    // When this call returns false, nothing is shown or logged and the method
                    // falls through to return null.
                    if (CommonUtil.DepressBase64ByteString(returnState.Content.ToString(), out resultJson))
                    {
                        return JsonHelper.ConvertTo<HorBrandReplaceModel[]>(resultJson);
                    }
                }
                else if (returnState != null && returnState.Status != "1")
                {
                    // A null reply reaches neither this branch nor the log, so it fails silently.
                    TopMessage.Error(returnState.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from posting, decoding or deserializing are logged under the method
                // name and swallowed.
                Logger.Error("GetBrandRepPartList", ex);
            }

            // Null stands for every failure path, so callers must check for it rather than expect
            // an empty array.
            return null;
        }

        /// <summary>
        /// 返回出厂价列表 for 4S
        /// </summary>
        public HorOriPriceFor4SSvModel[] GetOri4SPriceList(string authId, CusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                var dataObj = new { condition.version, condition.para };
                parameters.Add("authId", authId);
                parameters.Add("data", dataObj);
                // This uses the same request shape and success test as GetBrandRepPartList,
                // differing only in endpoint and result type.
                var returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getori4spricelist", parameters);
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    string resultJson;
                    if (CommonUtil.DepressBase64ByteString(returnState.Content.ToString(), out resultJson))
                    {
                        return JsonHelper.ConvertTo<HorOriPriceFor4SSvModel[]>(resultJson);
                    }
                }
                else if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }
            }
            catch (Exception ex)
            {
                // Failures are logged under this method's name, which keeps the three fetchers
                // apart in the log.
                Logger.Error("GetOri4SPriceList", ex);
            }

            return null;
        }

        /// <summary>
        /// 返回4S价格
        /// </summary>
        public HorBrandPriceFor4SSvModel[] GetBrand4SPriceList(string authId, CusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                var dataObj = new { condition.version, condition.para };
                parameters.Add("authId", authId);
                parameters.Add("data", dataObj);
                // The 4S price endpoint follows the same status and Content rules as the two
                // methods above.
                var returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbrand4spricelist", parameters);
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    string resultJson;
                    if (CommonUtil.DepressBase64ByteString(returnState.Content.ToString(), out resultJson))
                    {
                        return JsonHelper.ConvertTo<HorBrandPriceFor4SSvModel[]>(resultJson);
                    }
                }
                else if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetBrand4SPriceList", ex);
            }

            // As in the other fetchers, a null here can mean a failed status, an undecodable
            // payload or an exception.
            return null;
        }
    }
}
