/*
 * Three lookups each post a named query through the shared HTTP helper and turn the content into a
 * list only when the status is "1" and content is present. Any other status shows the server's
 * message through TopMessage. Exceptions are logged under the method name and swallowed. Every
 * other outcome returns null, so callers must check for null.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Net.NetworkInformation;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 各种数据加载 在此添加方法
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取询价车辆状态
        /// </summary>
        public List<string> GetBuyCartStatus()
        {
            // Null comes back in three cases: no result, status "1" with empty content, or an
            // error status.
            try
            {
                // The query is posted with no parameters, unlike the other two lookups.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuycartstatus");

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Content is turned into text and parsed as a JSON list, so a content object
                    // whose text is not a JSON array throws and ends up in the catch.
                    return JsonHelper.ConvertTo<List<string>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    // Only the message is shown; the null result below tells the caller the lookup
                    // failed.
                    TopMessage.Error(result.Message);
                }
                return null;
            }
            catch (Exception ex)
            {

                // Parse errors are caught here as well as network errors, so both look the same to
                // the caller.
                Logger.Error("GetBuyCartStatus", ex);
            }
            return null;
        }
        /// <summary>
        /// 根据配件名称获取配件
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        public List<PartNamePyModel> GetSalePartName(string partName)
        {
            try
            {
                Dictionary<string, object> paras = new Dictionary<string, object>();
                // The name is sent as given, with no trimming or empty check.
                paras.Add("partName", partName);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysalepartname", paras);
                // A status of "1" with null content returns null without any message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<PartNamePyModel>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetSalePartName", ex);
            }
            return null;
        }
        /// <summary>
        /// 可销售配件中根据供应商名称获取供应商
        /// </summary>
        /// <param name="supplierName"></param>
        /// <returns></returns>
        public List<ClientPyModel> GetSalePartSupplier(string supplierName)
        {
            try
            {
                Dictionary<string, object> paras = new Dictionary<string, object>();
                // The supplier name is sent unchanged, including when it is null or empty.
                paras.Add("supplierName", supplierName);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysalepartsupplier", paras);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<ClientPyModel>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, and the method falls through to return
                // null.
                Logger.Error("GetSalePartSupplier", ex);
            }
            return null;
        }
    }
}
