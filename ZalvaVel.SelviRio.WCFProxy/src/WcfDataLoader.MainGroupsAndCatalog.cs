/*
 * Fetches three kinds of DALDARA data for a manufacturer over HTTP: main and sub group filters,
 * extra-attribute lists and the series catalog. Each method puts the manufacturer id and the
 * condition's version and para into a two-entry parameter dictionary, posts it to its own endpoint
 * through the shared BaseHttpUtils instance and reads back a ReturnStateModel. Status "1" with
 * non-null Content counts as success: the content string goes through
 * CommonUtil.DepressBase64ByteString, and the JSON it yields is converted to the model array.
 * Every other path, thrown exceptions included, returns null.
 */
using System;
using System.Collections.Generic;

using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.WCFProxy.SelviRio;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// Wcf数据访问类
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// 获取主子组列表(http模式)
        /// </summary>
        public DALDARACustomeFilterModel[] GetDALDARAMainSubGroupList(string manufacturerId, DALDARACusCondition condition)
        {
            // A null condition throws when its version is read; the catch below logs it and the
            // method returns null.
            try
            {
                var dicParas = new Dictionary<string, object>();
                // The anonymous object carries only version and para from the condition and is
                // sent under the "data" key.
                var para = new { version = condition.version, para = condition.para };
                dicParas.Add("manufacturerId", manufacturerId);
                dicParas.Add("data", para);

                var result = ZalvaVel.Epc.Models.Utils.BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(@"getapcmainsubgrouplistbycompress", dicParas);
                // Status is compared as the string "1"; a success status with null Content falls
                // through to return null without any message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jstr;
                    // When DepressBase64ByteString returns false, nothing is shown or logged and
                    // the method returns null.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jstr))
                    {
                        return JsonHelper.ConvertTo<ZalvaVel.WCFProxy.SelviRio.DALDARACustomeFilterModel[]>(jstr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The method name is the log tag, so log entries show which of the three requests
                // failed.
                Logger.Error("GetDALDARAMainSubGroupList", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取附加属性列表(http模式)
        /// </summary>
        public DALDARAExattrModel[] GetDALDARAExattrList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                var dicParas = new Dictionary<string, object>();
                // Same request shape as GetDALDARAMainSubGroupList; only the endpoint name and the
                // result type differ.
                var para = new { version = condition.version, para = condition.para };
                dicParas.Add("manufacturerId", manufacturerId);
                dicParas.Add("data", para);

                // Only the endpoint name differs from the group request; the success test and
                // failure handling are the same.
                var result = ZalvaVel.Epc.Models.Utils.BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(@"getapcexattrlistbycompress", dicParas);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jstr;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jstr))
                    {
                        return JsonHelper.ConvertTo<ZalvaVel.WCFProxy.SelviRio.DALDARAExattrModel[]>(jstr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // Logged under this method's name, then execution falls through to the shared null
                // return.
                Logger.Error("GetDALDARAExattrList", ex);
            }
            return null;
        }

        /// <summary>
        /// (http)
        /// </summary>
        public DALDARASelSeriesModel[] GetDALDARACatalog(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                var dicParas = new Dictionary<string, object>();
                var para = new { version = condition.version, para = condition.para };
                dicParas.Add("manufacturerId", manufacturerId);
                dicParas.Add("data", para);

                // The catalog request returns series models, but its parameters are built exactly
                // as in the other two methods.
                var result = ZalvaVel.Epc.Models.Utils.BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(@"getapccatalogbycompress", dicParas);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jstr;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jstr))
                    {
                        // The JSON is converted to the series model array only after
                        // DepressBase64ByteString reports success.
                        return JsonHelper.ConvertTo<ZalvaVel.WCFProxy.SelviRio.DALDARASelSeriesModel[]>(jstr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // As in the other methods, the exception is logged rather than rethrown, so
                // callers see only a null result.
                Logger.Error("GetDALDARACatalog", ex);
            }
            return null;
        }
    }
}
