/*
 * Wraps three remote operations on component-part data, sent through the shared HTTP helper: a
 * filtered list, its count and a batch update. Each method builds the same request from the
 * manufacturer id and a condition trimmed to version and para, then posts it under the operation
 * name. A status of "1" with content counts as success. Any other status shows the server message
 * as an error, and exceptions are logged. Each method then falls back to a default result.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 基本信息WCF接口调用类
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        #region 单子实例
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseWcfDataLoader()
        {

        }

        #endregion

        #region 计算明细新删除版本查询
        /// <summary>
        /// 计算明细新删除版本查询
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public List<DALDARAComPartExtendModel> GetComPartCond0806List(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> param = new Dictionary<string, object>();
                // Only version and para are copied into the anonymous object, so no other
                // CusCondition members are sent. A null condition throws here; the exception is
                // caught and logged, and the method returns null.
                var cusCondition = new { condition.version, condition.para };

                param.Add("manufacturerId", manufacturerId);
                param.Add("data", cusCondition);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetComPartCond0806List", param);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string resultView = string.Empty;
                    // The list arrives as a compressed Base64 string that this helper expands into
                    // JSON text. When the call returns false, the method falls through to return
                    // null.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out resultView))
                    {
                        return JsonHelper.ConvertTo<List<DALDARAComPartExtendModel>>(resultView);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    // A status of "1" with null content matches neither branch, so nothing is
                    // shown and the method returns null.
                    Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {                
                Logger.Error("GetComPartCond0806List", ex);
            }

            // Reached on every path that did not deserialize a list.
            return null;
        }
        #endregion

        #region 计算明细新删除版本计数
        /// <summary>
        /// 计算明细新删除版本计数
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public int GetComPartCond0806Count(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> param = new Dictionary<string, object>();
                var cusCondition = new { condition.version, condition.para };

                param.Add("manufacturerId", manufacturerId);
                param.Add("data", cusCondition);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetComPartCond0806Count", param);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // The content text is parsed as a number, so "25" gives 25. Text that is not
                    // numeric throws FormatException, which is caught below, and the method
                    // returns 0.
                    return Convert.ToInt32(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetComPartCond0806Count", ex);
            }

            // The failure result is 0, the same value as a real empty count.
            return 0;
        }

        #endregion

        #region 计算明细批量更新
        /// <summary>
        /// 计算明细批量更新
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public bool UpdateComPartBat0806(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> param = new Dictionary<string, object>();
                var cusCondition = new { condition.version, condition.para };

                param.Add("manufacturerId", manufacturerId);
                param.Add("data", cusCondition);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("UpdateComPartBat0806", param);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Convert.ToBoolean on a string accepts "True" or "false" in any letter case.
                    // Content such as "1" throws FormatException, which is logged, and the method
                    // returns false.
                    return Convert.ToBoolean(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    Epc.Models.TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateComPartBat0806", ex);
            }

            // False covers a server-side rejection, an error status and an exception alike.
            return false;
        }
        #endregion

    }
}
