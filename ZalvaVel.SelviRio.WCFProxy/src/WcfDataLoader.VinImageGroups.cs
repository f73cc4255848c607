/*
 * Fetches VIN-specific parts illustration data from a remote service. Each method builds the same
 * request from the manufacturer id and the condition's version and para, then posts it to a
 * compressed endpoint. It unpacks the Base64 content into JSON and deserializes that into an
 * array. Every failure path returns null: a non-"1" status shows the server message, an exception
 * is logged under the method name, and a null result, empty content or failed decompression
 * returns null with no message.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// 获取配件配置图解 图组 配置清单
        /// </summary>
        public DALDARAImageGroupModel[] GetDALDARAImageGroupVinList(string manufacturerId, DALDARACusCondition condition)
        {
            // Only the out parameter of DepressBase64ByteString assigns this, and it is read only
            // when that call returns true.
            string json;
            try
            {
                var param = new Dictionary<string, object>();
                // Only version and para are sent. A null condition throws here, and the catch
                // below turns that into a logged error and a null return.
                var data = new { version = condition.version, para = condition.para };
                param.Add("manufacturerId", manufacturerId);
                param.Add("data", data);
                // The reply is a ReturnStateModel envelope. Status "1" marks success, and Content
                // carries the compressed payload, which is read through ToString.
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcimagegroupvinlistbycompress", param);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // When decompression fails, control falls through to the final return null,
                    // and the user sees no message.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out json))
                    {
                        return JsonHelper.ConvertTo<DALDARAImageGroupModel[]>(json);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    // A null result matches neither branch, so it returns null silently; only a
                    // non-"1" status reaches the user through TopMessage.
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // Failures in posting, decompressing or deserializing all end here, so none of
                // them reach the caller.
                Logger.Error("GetDALDARAImageGroupVinList", ex);
            }

            // Callers get null for every kind of failure and cannot tell the causes apart.
            return null;
        }


        /// <summary>
        /// 获取配件配置图解 图组 披露件
        /// </summary>
        public DALDARAImagePartModel[] GetDALDARAImagePartVinList(string manufacturerId, DALDARACusCondition condition)
        {
            string json;
            try
            {
                var param = new Dictionary<string, object>();
                var data = new { version = condition.version, para = condition.para };
                param.Add("manufacturerId", manufacturerId);
                param.Add("data", data);
                // Same request shape and result handling as GetDALDARAImageGroupVinList; only the
                // endpoint and the element type differ.
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcimagepartvinlistbycompress", param);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Same rule as the group list: a failed unpack returns null silently.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out json))
                    {
                        return JsonHelper.ConvertTo<DALDARAImagePartModel[]>(json);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The log tag is the method name, which tells this call apart from its two
                // siblings.
                Logger.Error("GetDALDARAImagePartVinList", ex);
            }

            return null;
        }

        /// <summary>
        /// 获取配件配置图解 图组 相关条件
        /// </summary>
        public DALDARAImageGroupModel[] GetDALDARACondVinList(string manufacturerId, DALDARACusCondition condition)
        {
            string json;
            try
            {
                var param = new Dictionary<string, object>();
                var data = new { version = condition.version, para = condition.para };
                param.Add("manufacturerId", manufacturerId);
                param.Add("data", data);
                // Conditions are read into the same DALDARAImageGroupModel type that the group list
                // uses.
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapccondvinlistbycompress", param);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // The condition payload is decompressed and parsed exactly like the other two
                    // payloads.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out json))
                    {
                        return JsonHelper.ConvertTo<DALDARAImageGroupModel[]>(json);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARACondVinList", ex);
            }

            // A null here can also mean the server had no conditions, since a successful empty
            // reply parses to an empty array, not null.
            return null;
        }
    }
}
