/*
 * Fetches three kinds of manufacturer data lists from a remote service, one public method per
 * list, all built the same way. Each method posts the manufacturer ID plus the condition's version
 * and para to its own endpoint and reads back a ReturnStateModel. When the status is "1" and
 * content is present, the content is Base64-decompressed into JSON and converted to a typed array.
 * A non-"1" status shows the server message through TopMessage. Exceptions are logged. Every other
 * outcome returns null.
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
using System.ServiceModel;
using System.ServiceModel.Description;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// WebApi代理类
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        #region DALDARAPartsExattrModel
        /// <summary>
        /// 查询APCPartsExattrModel列表
        /// <param name="manufacturerId">制造商ID</param>
        /// </summary>
        public DALDARAPartsExattrModel[] GetDALDARAPartsExattrList(string manufacturerId, DALDARACusCondition condition)
        {
            // Any exception in the body, including a null condition failing at the anonymous
            // object below, is caught and logged, so callers only ever see null on failure.
            try
            {
                #region 压缩传输

                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The anonymous type takes its property names from the members, so the request
                // carries only version and para from the condition.
                var data = new { condition.version, condition.para };
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", data);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcpartsexattrlistbycompress", dic);
                #endregion

                // Status is compared as the string "1". Success needs a non-null result, that
                // status and non-null content together.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string json = string.Empty;
                    // If decompression reports failure, no message is shown and the method falls
                    // through to return null.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out json))
                    {
                        return json.ConvertTo<DALDARAPartsExattrModel[]>();
                    }
                }
                else
                {
                    // This branch is also reached when status is "1" but content is null. The
                    // status check here keeps that case silent.
                    if (result != null && result.Status != "1")
                    {
                        TopMessage.Error(result.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAPartsExattrList", ex);
            }
            // Null stands for every failure path. A successful but empty list comes back as
            // whatever the JSON converts to.
            return null;
        }
        #endregion

        #region DALDARABrandPriceSvModel
        /// <summary>
        /// 分页查询APCBrandPriceSvModel列表
        /// <param name="manufacturerId">制造商ID</param>
        /// </summary>
        public DALDARABrandPriceSvModel[] GetDALDARABrandPriceList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                #region 压缩传输

                Dictionary<string, object> dic = new Dictionary<string, object>();
                var data = new { condition.version, condition.para };
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", data);
                // The request and response handling match the method above; only the endpoint name
                // and the target array type differ.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcbrandpricelistbycompress", dic);
                #endregion

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string json = string.Empty;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out json))
                    {
                        return json.ConvertTo<DALDARABrandPriceSvModel[]>();
                    }
                }
                else
                {
                    // A null result or a "1" status with null content shows no message here
                    // either.
                    if (result != null && result.Status != "1")
                    {
                        TopMessage.Error(result.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                // The method name is the log tag, which separates these failures from the other
                // two loaders.
                Logger.Error("GetDALDARABrandPriceList", ex);
            }
            return null;
        }
        #endregion

        #region DALDARAPriceFor4SSvModel
        /// <summary>
        /// 分页查询APCPriceFor4SSvModel列表
        /// <param name="manufacturerId">制造商ID</param>
        /// </summary>
        public DALDARAPriceFor4SSvModel[] GetDALDARA4SPriceList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                #region 压缩传输

                Dictionary<string, object> dic = new Dictionary<string, object>();
                var data = new { condition.version, condition.para };
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", data);
                // The same pattern again, aimed at the third endpoint.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapc4spricelistbycompress", dic);
                #endregion

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string json = string.Empty;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out json))
                    {
                        // The decoded JSON must describe an array of this model type for the
                        // conversion to succeed.
                        return json.ConvertTo<DALDARAPriceFor4SSvModel[]>();
                    }
                }
                else
                {
                    if (result != null && result.Status != "1")
                    {
                        TopMessage.Error(result.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARA4SPriceList", ex);
            }
            // As in the other two methods, null is returned for a missing result, a failed status,
            // failed decompression or a caught exception.
            return null;
        }
        #endregion
    }
}
