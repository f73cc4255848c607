/*
 * Loads three lists of DALDARAAdCusModel records from a remote HTTP service, with each method
 * adding one more filter: manufacturer, then brand, then group. Each method puts its arguments
 * into a name-value dictionary and posts it to its endpoint through the shared BaseHttpUtils
 * instance. The reply is a ReturnStateModel whose Content holds a compressed Base64 string. That
 * string is decompressed and its JSON turned into an array. Every failure path returns null, so
 * callers must check the result.
 */
namespace ZalvaVel.SelviRio.WCFProxy
{
    using ZalvaVel.Common.Log;
    using ZalvaVel.Epc.Models.Models;
    using ZalvaVel.Epc.Models.TopInfo;
    using ZalvaVel.Epc.Models.Utils;
    using ZalvaVel.Util;
    using System;
    using System.Collections.Generic;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    public partial class WcfDataLoader : ZalvaVel.Epc.Models.BaseWcfDataLoader
    {
        /// <summary>
        /// 通过压缩传输的方式获取客户端的广告-客户品牌
        /// </summary>
        public ZalvaVel.WCFProxy.SelviRio.DALDARAAdCusModel[] GetCusBrandList(string manufacturerId)
        {
            // Errors from the post, decompression or JSON conversion are caught below, so this
            // method never throws.
            try
            {
                var paras = new Dictionary<string, object>();
                paras.Add("manufacturerId", manufacturerId);
                // The endpoint name and the parameter key names must match what the server
                // expects.
                var returnModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getcusbrandlistbycompress", paras);
                // Status is compared as the string "1". A "1" reply with null Content reaches
                // neither branch and quietly returns null.
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    string str;
                    // If decompression reports failure, str is not used and the method falls
                    // through to return null with no message.
                    if (CommonUtil.DepressBase64ByteString(returnModel.Content.ToString(), out str))
                    {
                        return JsonHelper.ConvertTo<ZalvaVel.WCFProxy.SelviRio.DALDARAAdCusModel[]>(str);
                    }
                }
                else if (returnModel != null && returnModel.Status != "1")
                {
                    // The server's message is shown only for a non-"1" status. A null response
                    // shows nothing.
                    TopMessage.Error(returnModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetCusBrandList", ex);
            }
            // Null covers a failed call, a decompression failure and an exception alike.
            return null;
        }

        /// <summary>
        /// 通过压缩传输的方式获取客户端的广告-客户车系
        /// </summary>
        public ZalvaVel.WCFProxy.SelviRio.DALDARAAdCusModel[] GetCusSeriesList(string manufacturerId, string brandNum)
        {
            try
            {
                var paras = new Dictionary<string, object>();
                paras.Add("manufacturerId", manufacturerId);
                // brandNum is the second filter; otherwise this follows the same flow as
                // GetCusBrandList.
                paras.Add("brandNum", brandNum);
                var returnModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getcusserieslistbycompress", paras);
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    string str;
                    if (CommonUtil.DepressBase64ByteString(returnModel.Content.ToString(), out str))
                    {
                        return JsonHelper.ConvertTo<ZalvaVel.WCFProxy.SelviRio.DALDARAAdCusModel[]>(str);
                    }
                }
                else if (returnModel != null && returnModel.Status != "1")
                {
                    TopMessage.Error(returnModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetCusSeriesList", ex);
            }
            return null;
        }

        /// <summary>
        /// 通过压缩传输的方式获取客户端的广告
        /// </summary>
        public ZalvaVel.WCFProxy.SelviRio.DALDARAAdCusModel[] GetCusMainList(string manufacturerId, string brandNum, string grpId)
        {
            try
            {
                var paras = new Dictionary<string, object>();
                paras.Add("manufacturerId", manufacturerId);
                paras.Add("brandNum", brandNum);
                // grpId is the third filter on top of the manufacturer and brand.
                paras.Add("grpId", grpId);
                var returnModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getcusmainlistbycompress", paras);
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    string str;
                    if (CommonUtil.DepressBase64ByteString(returnModel.Content.ToString(), out str))
                    {
                        return JsonHelper.ConvertTo<ZalvaVel.WCFProxy.SelviRio.DALDARAAdCusModel[]>(str);
                    }
                }
                else if (returnModel != null && returnModel.Status != "1")
                {
                    TopMessage.Error(returnModel.Message);
                }
            }
            catch (Exception ex)
            {
                // The method name is logged with the exception, and then null is returned.
                Logger.Error("GetCusMainList", ex);
            }
            return null;
        }
    }
}
