/*
 * Wraps three server calls. Each posts an endpoint name and a parameter dictionary through the
 * shared BaseHttpUtils instance and reads back a ReturnStateModel. A call succeeds only when the
 * model is non-null, its Status is "1" and its Content is non-null. The Content is then returned
 * decompressed (VIN lookup), deserialized into a list (authorities) or as plain text (image). A
 * non-"1" status sends the server's Message to TopMessage.Error, exceptions are logged under the
 * method's name, and every failure path returns null. DepressString is the decompression step the
 * VIN lookup uses.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using LicenseBase;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {

        #region 获取品牌
        /// <summary>
        /// 获取品牌
        /// </summary>
        /// <param name="vinCode">车架号</param>
        /// <returns>品牌名字串</returns>
        public String GetManuByVinCode(string vinCode)
        {
            // Exceptions from the request are caught below and logged, so callers get null instead
            // of an exception.
            try
            {
                var dParams = new Dictionary<string, object>();
                dParams.Add("vinCode", vinCode);

                var jsonModel =
                    BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getfacbyvin", dParams);

                if (jsonModel != null && jsonModel.Status == "1" && jsonModel.Content != null)
                {
                    return DepressString(jsonModel.Content.ToString());
                }
                else
                {
                    // A null model, or a "1" status with null Content, falls through silently to
                    // the null return; only a non-"1" status is reported through TopMessage.
                    if (jsonModel != null && jsonModel.Status != "1")
                    {
                        TopMessage.Error(jsonModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetManuByVinCode", ex);
            }
            return null;
        }
        #endregion

        #region 获取授权信息
        /// <summary>
        /// 获取授权信息
        /// </summary>
        /// <returns>授权信息列表</returns>
        public List<Authority> GetAuthList()
        {
            try
            {
                var jsonModel =
                    BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getdatalicenseauth", null);
                if (jsonModel != null && jsonModel.Status == "1" && jsonModel.Content != null)
                {
                    // The Content's string form goes straight to JsonHelper to build the Authority
                    // list; unlike the VIN lookup, it is not decompressed first.
                    return JsonHelper.ConvertTo<List<Authority>>(jsonModel.Content.ToString());
                }
                else
                {
                    if (jsonModel != null && jsonModel.Status != "1")
                    {
                        TopMessage.Error(jsonModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetAuthList", ex);
            }
            return null;
        }

        #endregion


        #region 解压字符串
        /// <summary>
        /// 解压字符串 
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string DepressString(string str)
        {
            try
            {
                string outVal = string.Empty;
                CommonUtil.DepressBase64ByteString(str, out outVal);
                // If decompression gives an empty or whitespace result, the input is returned
                // unchanged, so content that was not compressed passes through as is.
                if (String.IsNullOrWhiteSpace(outVal))
                {
                    return str;
                }
                return outVal;
            }
            catch (Exception)
            {
                // An exception during decompression also falls back to the raw input rather than
                // propagating to GetManuByVinCode.
                return str;
            }
        }
        #endregion

        #region 奇瑞捷豹路虎
        /// <summary>
        /// 获取路博威实物图
        /// </summary>
        /// <param name="manufacturerId">品牌</param>
        /// <param name="para">车辆参数</param>
        /// <param name="version">版本</param>
        /// <returns></returns>
        public String GetQCJAPCRealImage(string manufacturerId, String para, String version)
        {
            try
            {
                var dParams = new Dictionary<string, object>();
                // The version and vehicle parameters are nested in an anonymous object sent under
                // the "data" key, with version renamed to lversion; manufacturerId stays at the
                // top level.
                var lpara = new { lversion = version, para = para };
                dParams.Add("manufacturerId", manufacturerId);
                dParams.Add("data", lpara);
                ReturnStateModel jsonModel =
                    BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getqcjapcrealimage", dParams);
                if (jsonModel != null && jsonModel.Status == "1" && jsonModel.Content != null)
                {
                    // Unlike GetManuByVinCode, this content is returned as text without passing
                    // through DepressString.
                    return jsonModel.Content.ToString();
                }
                else
                {
                    if (jsonModel != null && jsonModel.Status != "1")
                    {
                        TopMessage.Error(jsonModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetQCJAPCRealImage", ex);
            }
            return null;
        }
        #endregion
    }
}
