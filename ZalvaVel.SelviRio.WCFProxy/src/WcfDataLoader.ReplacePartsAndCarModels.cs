/*
 * Three queries against a remote service that share one pattern: each builds a parameter
 * dictionary of the manufacturer id and an anonymous Version/Para object taken from the condition,
 * then posts it through the shared BaseHttpUtils.Instance. A Status of "1" with content counts as
 * success. Two methods pass that content through CommonUtil.DepressBase64ByteString and convert
 * the output string to a model array, while the model-id method returns the content text as is.
 * Every failure path ends in null.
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

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// 获得指定条件的apc替换零件列表
        /// </summary>
        public DALDARAReplacePartSvModel[] GetDALDARAReplaceList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                // Only version and para are sent. A null condition throws here, the catch below
                // logs it, and the method returns null.
                var reqCondition = new { Version = condition.version, Para = condition.para };
                parameters.Add("manufacturerId", manufacturerId);
                parameters.Add("data", reqCondition);
                var resultData = BaseHttpUtils.Instance
                                                  .SEpcHttpPost<ReturnStateModel>("GetDALDARAReplaceListByCompress", parameters);

                // A Status of "1" with null Content matches neither branch, so the method falls
                // through to return null without showing any message.
                if (resultData != null && resultData.Status == "1" && resultData.Content != null)
                {
                    string str = null;
                    // When the helper reports false, the method also falls through to null without
                    // showing a message.
                    if (CommonUtil.DepressBase64ByteString(resultData.Content.ToString(), out str))
                    {
                        return str.ConvertTo<DALDARAReplacePartSvModel[]>();
                    }
                }
                else if (resultData != null && resultData.Status != "1")
                {
                    // Only a non-"1" status shows the server's message to the user. A null
                    // response returns null silently.
                    TopMessage.Error(resultData.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAReplaceList", ex);
            }
            // Null means both "no data" and "failed", so callers must check for null before using
            // the array.
            return null;
        }

        public string GetDALDARAModelIdConcat(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                var reqCondition = new { Version = condition.version, Para = condition.para };
                parameters.Add("manufacturerId", manufacturerId);
                parameters.Add("data", reqCondition);
                var resultData = BaseHttpUtils.Instance
                                                  .SEpcHttpPost<ReturnStateModel>("getapcmodelidconcat", parameters);

                if (resultData != null && resultData.Status == "1" && resultData.Content != null)
                {
                    // Unlike the other two queries, the content string is returned without passing
                    // through DepressBase64ByteString or ConvertTo.
                    return resultData.Content.ToString();
                }
                else if (resultData != null && resultData.Status != "1")
                {
                    TopMessage.Error(resultData.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAModelIdConcat", ex);
            }
            return null;
        }

        public DALDARAOriCarModel[] GetDALDARAOriCarModelList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                var reqCondition = new { Version = condition.version, Para = condition.para };
                parameters.Add("manufacturerId", manufacturerId);
                parameters.Add("data", reqCondition);
                var resultData = BaseHttpUtils.Instance
                                                  .SEpcHttpPost<ReturnStateModel>("getapcoricarmodellistbycompress", parameters);

                if (resultData != null && resultData.Status == "1" && resultData.Content != null)
                {
                    string str = null;
                    // The steps match GetDALDARAReplaceList, so either helper failing yields null.
                    if (CommonUtil.DepressBase64ByteString(resultData.Content.ToString(), out str))
                    {
                        return str.ConvertTo<DALDARAOriCarModel[]>();
                    }
                }
                else if (resultData != null && resultData.Status != "1")
                {
                    TopMessage.Error(resultData.Message);
                }
            }
            catch (Exception ex)
            {
                // Any exception from building the request, posting or conversion is logged under
                // this method's name and not rethrown.
                Logger.Error("GetDALDARAOriCarModelList", ex);
            }
            return null;
        }
    }
}
