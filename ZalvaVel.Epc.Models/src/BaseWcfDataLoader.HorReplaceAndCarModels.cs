/*
 * Fetches three lists from a remote service: replacement parts, original-factory car models and
 * car-series name explanations. Each method runs the same steps. It posts the auth id and the
 * condition's version and para to its own endpoint, then expects a status of "1" with content. It
 * decompresses that content from a base64 string and deserializes the JSON into a typed array. The
 * methods share no state, and on any failure each returns null.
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

    /// <summary>
    /// 通用数据管理
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        #region 替换件

        /// <summary>
        /// 获取替换件数据
        /// </summary>
        public HorReplacePartSvModel[] GetHorReplaceList(string authId, CusCondition condition)
        {
            try
            {

                var dic = new Dictionary<string, object>();
                // Only version and para are sent, wrapped in an anonymous object under "data". A
                // null condition throws here, is caught and logged, and the method returns null.
                var scondition = new { condition.version, condition.para };

                dic.Add("authId", authId);
                dic.Add("data",scondition);

                var retmodel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorreplacelistcompress",dic);

                // Success needs the status to be exactly the string "1" and the content to be
                // non-null. The content is turned into a string with ToString before it is
                // decompressed.
                if (retmodel != null && retmodel.Status == "1" && retmodel.Content != null)
                {
                    string content;
                    // If decompression fails, nothing is shown or logged, and control falls
                    // through to return null.
                    if (CommonUtil.DepressBase64ByteString(retmodel.Content.ToString(), out content))
                    {
                        return JsonHelper.ConvertTo<HorReplacePartSvModel[]>(content);
                    }
                }
                else if (retmodel != null && retmodel.Status != "1")
                {
                    // A status other than "1" shows the server's message to the user. A null
                    // response falls through silently.
                    TopMessage.Error(retmodel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorReplaceList", ex);
            }
            // Null covers a missing response, an error status, failed decompression and any
            // exception.
            return null;
        }
        #endregion


        #region 原厂车型

        /// <summary>
        /// 获取原厂车型数据
        /// </summary>
        public HorOriCarModel[] GetHorOriCarModelList(string authId, CusCondition condition)
        {
            try
            {

                var dic = new Dictionary<string, object>();
                var scondition = new { condition.version, condition.para };

                dic.Add("authId", authId);
                dic.Add("data", scondition);

                // The request is built the same way as in GetHorReplaceList; only the endpoint
                // name and the array type differ.
                var retmodel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethororicarmodellistcompress", dic);

                if (retmodel != null && retmodel.Status == "1" && retmodel.Content != null)
                {
                    string content;
                    if (CommonUtil.DepressBase64ByteString(retmodel.Content.ToString(), out content))
                    {
                        return JsonHelper.ConvertTo<HorOriCarModel[]>(content);
                    }
                }
                else if (retmodel != null && retmodel.Status != "1")
                {
                    TopMessage.Error(retmodel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorOriCarModelList", ex);
            }
            return null;
        }
        #endregion

        #region 车系组解释

        /// <summary>
        /// 获取车系组解释数据
        /// </summary>
        public HorNameExplainModel[] GetHorNameExplainList(string authId, CusCondition condition)
        {
            try
            {

                var dic = new Dictionary<string, object>();
                var scondition = new { condition.version, condition.para };

                dic.Add("authId", authId);
                dic.Add("data", scondition);

                // Same steps again, with the name-explanation endpoint and array type.
                var retmodel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethornameexplainlistcompress", dic);

                if (retmodel != null && retmodel.Status == "1" && retmodel.Content != null)
                {
                    string content;
                    if (CommonUtil.DepressBase64ByteString(retmodel.Content.ToString(), out content))
                    {
                        return JsonHelper.ConvertTo<HorNameExplainModel[]>(content);
                    }
                }
                else if (retmodel != null && retmodel.Status != "1")
                {
                    TopMessage.Error(retmodel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorNameExplainList", ex);
            }
            return null;
        }
        #endregion

    }
}
