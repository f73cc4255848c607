/*
 * Sends part group operations for one manufacturer to a remote service: fetching the group list,
 * adding a group and updating one. Each method builds a parameter dictionary and posts it under an
 * operation name through BaseHttpUtils.Instance.SEpcHttpPost. A reply counts as success only when
 * Status is "1" and Content is present. Any other non-null status shows the server's message
 * through TopMessage.Error, and exceptions are logged. Failures return null or false.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 配件基础资料项目动态表加载辅助类
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取用品类别
        /// </summary>
        /// <returns></returns>
        public List<ZalvaVel.Epc.Models.Models.DALDARAComPartPartGpModel> GetPartGroupList(string manufacturerId)
        {
            // Any exception, including one from the post, the Content conversion or JSON parsing,
            // is logged below, and the method then falls through to return null.
            try
            {
                var para = new Dictionary<string, object>();
                para.Add("manufacturerId", manufacturerId);
                var state=ZalvaVel.Epc.Models.Utils.BaseHttpUtils.Instance.SEpcHttpPost<ZalvaVel.Epc.Models.Models.ReturnStateModel>("GetPartGroupList", para);
                // A null reply matches neither branch, so it yields null without any message being
                // shown.
                if (state != null && state.Status == "1" && state.Content != null)
                {
                    string resule = String.Empty;
                    // Content is passed through CommonUtil.DepressBase64ByteString. When that
                    // reports false, nothing is shown or logged and null is returned.
                    if (CommonUtil.DepressBase64ByteString(state.Content.ToString(), out resule))
                    {
                        return JsonHelper.ConvertTo<List<Models.DALDARAComPartPartGpModel>>(resule);
                    }
                }
                else if(state!=null && state.Status!="1")
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(state.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("GetPartGroupList", ex);
            }
            // Null stands for a rejected status, a null reply, a failed conversion and an
            // exception alike, so callers cannot tell these cases apart.
            return null;
        }

        /// <summary>
        /// 添加用品类别
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool AddComPartGp(string manufacturerId,ZalvaVel.Epc.Models.Models.CusCondition condition)
        {
            try
            {
                var para = new Dictionary<string, object>();
                // The condition's version and para are wrapped into the object sent as "data". A
                // null condition throws here, and that is logged as a failure.
                SEpcHttpUtils<string, string> condition2 = new SEpcHttpUtils<string, string>(condition.version, condition.para);
                para.Add("manufacturerId", manufacturerId);
                para.Add("data", condition2);
                var result = ZalvaVel.Epc.Models.Utils.BaseHttpUtils.Instance.SEpcHttpPost<Models.ReturnStateModel>("AddComPartGp", para);
                if (result!=null && result.Status=="1" && result.Content != null)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any letter case. Any other
                    // text throws a FormatException, which is caught below and gives false.
                    return Convert.ToBoolean(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("AddComPartGp", ex);
            }
            // False covers both a server rejection and a caught error.
            return false;
        }

        /// <summary>
        /// 更新用品类别
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool UpdateComPartGp(string manufacturerId, ZalvaVel.Epc.Models.Models.CusCondition condition)
        {
            try
            {
                var para = new Dictionary<string, object>();
                // The payload has the same shape as in AddComPartGp; only the operation name
                // posted differs.
                SEpcHttpUtils<string, string> condition2 = new SEpcHttpUtils<string, string>(condition.version, condition.para);
                para.Add("manufacturerId", manufacturerId);
                para.Add("data", condition2);
                var result = ZalvaVel.Epc.Models.Utils.BaseHttpUtils.Instance.SEpcHttpPost<Models.ReturnStateModel>("UpdateComPartGp", para);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Parsed the same way as in AddComPartGp, so unexpected text ends in false
                    // through the catch.
                    return Convert.ToBoolean(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateComPartGp", ex);
            }
            return false;
        }
    }
}
