/*
 * Fetches two manufacturer-specific lookup tables through the shared BaseHttpUtils post helper.
 * Each method builds a request from the manufacturer id and a version/para condition and posts it
 * to an endpoint of the same name. A Status of "1" with content is passed to
 * CommonUtil.DepressBase64ByteString, and its output string is deserialized as JSON into a model
 * array. Any other status shows the server message through TopMessage, and exceptions are logged.
 * Every failure path returns null.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.WCFProxy.SelviRio;
using ZalvaVel.Util;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// Wcf数据下载
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// 获取APC-NameDesc-Engine词条对应表数据
        /// </summary>
        /// <param name="manufacturerId">厂家</param>
        /// <param name="condition">版本与语法</param>
        /// <returns>返回结果</returns>
        public DALDARANameDescEngineModel[] GetDALDARANameDescEngineList(string manufacturerId, ZalvaVel.WCFProxy.SelviRio.DALDARACusCondition condition)
        {
            try
            {
                var dict = new Dictionary<string, object>();
                // Only version and para are copied into the anonymous object sent under "data". A
                // null condition throws here, and the catch below turns that into a null result.
                var custCondition = new { version = condition.version, para = condition.para };

                dict.Add("manufacturerId", manufacturerId);
                dict.Add("data", custCondition);

                //调用wcf
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(
                    "GetDALDARANameDescEngineList", dict
                    );

                // Success needs Status to be exactly "1" and Content to be present. A null result,
                // or status "1" with null Content, skips both branches and returns null with no
                // message shown.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string returnStr = null;
                    // When the conversion reports false, nothing is shown or logged and the method
                    // returns null.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out returnStr))
                    {
                        return JsonHelper.ConvertTo<DALDARANameDescEngineModel[]>(returnStr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception e)
            {
                // The exception is logged under the endpoint name and the caller receives null.
                Logger.Error("GetDALDARANameDescEngineList", e);
            }
            return null;
        }


        /// <summary>
        /// 获取APC-NameDesc-Trans词条对应表数据
        /// </summary>
        /// <param name="manufacturerId">厂家</param>
        /// <param name="condition">版本与语法</param>
        /// <returns>返回结果</returns>
        public DALDARANameDescTransModel[] GetDALDARANameDescTransList(string manufacturerId, ZalvaVel.WCFProxy.SelviRio.DALDARACusCondition condition)
        {
            try
            {
                var dict = new Dictionary<string, object>();
                // The request has the same shape as in the Engine method. Only the endpoint name
                // and the target model type differ.
                var custCondition = new { version = condition.version, para = condition.para };

                dict.Add("manufacturerId", manufacturerId);
                dict.Add("data", custCondition);

                //调用wcf
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(
                    "GetDALDARANameDescTransList", dict
                    );

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string returnStr = null;
                    // A false result here returns null silently, as in the Engine method.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out returnStr))
                    {
                        return JsonHelper.ConvertTo<DALDARANameDescTransModel[]>(returnStr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception e)
            {
                Logger.Error("GetDALDARANameDescTransList", e);
            }
            return null;
        }
    }
}
