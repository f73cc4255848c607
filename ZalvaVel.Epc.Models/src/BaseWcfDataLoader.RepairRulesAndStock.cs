/*
 * Sends three requests to the backend through the shared HTTP helper, each under a single "param"
 * entry, and turns the reply into a result or null. A reply counts as usable only when its Status
 * is "1" and its Content is not null. The stock and repair-rule queries then decompress Content as
 * a base64 string and deserialize the JSON, while the order-detail query returns Content as text.
 * A non-"1" status shows the server's Message to the user, and any exception is logged under the
 * method's name; every failure path returns null.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 与后台交互数据
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        #region 服务类
        /// <summary>
        /// 查询库存配件
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public JQRStockMasterModel JQRQueryStockList(JQRStockQueryParameter condition)
        {
            // Stays null unless the reply passes every check and decompression succeeds, so
            // callers must handle null for a missing reply, a failed status, empty content or
            // unreadable data.
            JQRStockMasterModel ret = null;
            try
            {
                var Parameters = new Dictionary<string, object>();
                // The condition goes out as a JSON string directly under "param", unlike the other
                // two methods, which wrap their value in an object with a p member.
                Parameters.Add("param", JsonConvert.SerializeObject(condition));
                var model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("jqrquerystocklist", Parameters);
                if (model != null && model.Status=="1" && model.Content!=null)
                {
                    string StrRet = "";
                    // When decompression reports failure, ret stays null and no message is shown
                    // to the user.
                    if (CommonUtil.DepressBase64ByteString(model.Content.ToString(), out StrRet))
                    {
                        ret = JsonHelper.ConvertTo<JQRStockMasterModel>(StrRet);
                    }
                }
                else
                {
                    // A null reply, or status "1" with null Content, also reaches this branch but
                    // shows nothing and returns null.
                    if (model != null && model.Status != "1")
                    {
                        TopMessage.Error(model.Message);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("JQRQueryStockList", ex);
            }
            return ret;
        }
        /// <summary>
        /// 获取维修规则配置
        /// </summary>
        /// <returns></returns>
        public List<RepairRuleJsonModel> QueryRepairRuleInfo()
        {
            List<RepairRuleJsonModel> ret = null;
            try
            {
                var Parameters = new Dictionary<string, object>();
                // This query takes no filter, so p is sent as an empty string.
                Parameters.Add("param", new { p = "" });
                var model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("queryrepairruleinfo", Parameters);
                if (model != null && model.Status=="1" && model.Content!=null)
                {
                    string StrRet = "";
                    if (CommonUtil.DepressBase64ByteString(model.Content.ToString(), out StrRet))
                    {
                        ret = JsonHelper.ConvertTo<List<RepairRuleJsonModel>>(StrRet);
                    }
                }
                else
                {
                    if (model != null && model.Status != "1")
                    {
                        TopMessage.Error(model.Message);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("QueryRepairRuleInfo", ex);
            }
            return ret;
        }
        /// <summary>
        /// 查询维修工单详情
        /// </summary>
        /// <returns></returns>
        public string LookRepairDetail(LookRepairOrderDetailParameter condition)
        {
            try
            {
                var Parameters = new Dictionary<string, object>();
                Parameters.Add("param", new { p = JsonConvert.SerializeObject(condition) });
                var model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("lookrepairdetail", Parameters);
                if (model != null && model.Status=="1" && model.Content!=null)
                {
                    // Content is returned as its string form without the base64 decompression that
                    // the other two queries apply.
                    return model.Content.ToString();
                }
                else
                {
                    if (model != null && model.Status != "1")
                    {
                        TopMessage.Error(model.Message);
                    }
                }
            }
            catch (System.Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("LookRepairDetail", ex);
            }
            return null;
        }
        #endregion
    }
}
