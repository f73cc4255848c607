/*
 * Three car bean calls (creating a combo order, querying a payment's status and listing the
 * company's car bean usage for the month) share one request pattern. Each posts a parameter
 * dictionary to a named endpoint through the shared HTTP helper and receives a status envelope.
 * Only status "1" with non-null content is deserialized into the result type. A non-"1" status
 * shows the server message. Every other outcome, including exceptions, returns null.
 */
#region
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;

#endregion

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region 车豆相关        
        /// <summary>
        /// 获取车豆下单信息
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public CarBeanBuyResult CreateCarBeanComboOrder(CarBeanBuyCondition condition)
        {
            try
            {
                // The whole condition object is sent under the single key "condition".
                var param = new Dictionary<string, object> {{"condition", condition}};
                var returnModel =
                    BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createcarbeancomboorder",
                        param);
                // Content is turned back into its JSON text before deserializing. Status "1" with
                // null content falls through and returns null without any message.
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    return JsonHelper.ConvertTo<CarBeanBuyResult>(returnModel.Content.ToString());
                }
                // A null envelope gives no message, so the caller sees only the null result.
                if (returnModel != null && returnModel.Status != "1")
                    TopMessage.Error(returnModel.Message);

            }
            catch (Exception ex)
            {
                // Deserialization errors are also caught here, so they are logged and never reach
                // the caller.
                Logger.Error("CreateCarBeanComboOrder",ex);
            }
            // Null means failure of any kind, so callers must check for it before use.
            return null;
        }

        /// <summary>
        /// 获取车豆支付状态
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public CarBeanPayStatusResult QueryPayOrderStatus(CarBeanPayStatusCondition condition)
        {
            try
            {
                var param = new Dictionary<string, object> {{"condition", condition}};
                var returnModel =
                    BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypayorderstatus",
                        param);
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    // The same status and content rules as order creation apply here.
                    return JsonHelper.ConvertTo<CarBeanPayStatusResult>(returnModel.Content.ToString());
                }
                if (returnModel != null && returnModel.Status != "1")
                    TopMessage.Error(returnModel.Message);

            }
            catch (Exception ex)
            {
                Logger.Error("QueryPayOrderStatus", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取本月企业使用车豆
        /// </summary>
        /// <returns></returns>
        public List<CompanyCarBeanModel> QueryCompanyCarBean()
        {
            try
            {
                // An empty dictionary means the request carries no parameters.
                var param = new Dictionary<string, object>();
                var returnModel =
                    BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycompanycarbean",
                        param);
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    // The content is read as a JSON array, and an empty array gives an empty list
                    // rather than null.
                    return JsonHelper.ConvertTo<List<CompanyCarBeanModel>>(returnModel.Content.ToString());
                }
                if (returnModel != null && returnModel.Status != "1")
                    TopMessage.Error(returnModel.Message);
            }
            catch (Exception ex)
            {
                Logger.Error("QueryCompanyCarBean", ex);
            }
            return null;
        }
        #endregion
    }
}
