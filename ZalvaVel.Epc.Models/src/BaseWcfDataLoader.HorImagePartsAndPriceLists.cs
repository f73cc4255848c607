/*
 * Three loaders fetch arrays of records from a remote service by posting an auth id plus a
 * version/parameter pair to a named endpoint. Each one builds the same two-entry request and sends
 * it through the shared BaseHttpUtils instance. It then converts the returned content string and
 * deserializes it from JSON into the requested array type. Every failure path ends in null: a
 * missing response, a failed conversion, or a status other than "1", which also reports the server
 * message. Exceptions are logged under the method's name.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// Also returns null when the status is "1" but Content is null, so callers cannot tell an
        /// empty answer from a failure by the result alone.
        /// </summary>
        public HorImagePartModel[] GetHorImagePartVinList(string authId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The condition's version and para travel together in one object under the "data"
                // key; a null condition throws here, is caught below and yields null.
                CompressData<string, string> compress = new CompressData<string, string>(condition.version, condition.para);
                dic.Add("authId", authId);
                dic.Add("data", compress);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorimagepartvinlistcompress", dic);
                // Only a status of exactly "1" counts as success; any other value, including null,
                // goes to the message branch instead.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string rStr;
                    // When the helper returns false, rStr is ignored and control falls through to
                    // return null without any message.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out rStr))
                    {
                        return JsonHelper.ConvertTo<HorImagePartModel[]>(rStr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    // The server's own message is reported through TopMessage; a null response
                    // skips both branches silently.
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorImagePartVinList", ex);
            }
            return null;
        }

        /// <summary>
        /// Same request and failure handling as GetHorImagePartVinList, differing only in endpoint
        /// name and deserialized element type.
        /// </summary>
        public HorPriceFor4SSvModel[] GetHor4SPriceList(string authId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                CompressData<string, string> compress = new CompressData<string, string>(condition.version, condition.para);
                dic.Add("authId", authId);
                dic.Add("data", compress);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethor4spricelistcompress", dic);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string rStr;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out rStr))
                    {
                        return JsonHelper.ConvertTo<HorPriceFor4SSvModel[]>(rStr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHor4SPriceList", ex);
            }
            return null;
        }

        /// <summary>
        /// Same pattern again, posting to the brand price list endpoint.
        /// </summary>
        public HorBrandPriceSvModel[] GetHorBrandPriceList(string authId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                CompressData<string, string> compress = new CompressData<string, string>(condition.version, condition.para);
                dic.Add("authId", authId);
                dic.Add("data", compress);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorbrandpricelistcompress", dic);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string rStr;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out rStr))
                    {
                        return JsonHelper.ConvertTo<HorBrandPriceSvModel[]>(rStr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorBrandPriceList", ex);
            }
            return null;
        }
    }
    
}
