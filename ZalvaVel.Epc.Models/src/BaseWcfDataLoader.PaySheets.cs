/*
 * Wraps three pay-sheet calls to a remote service. Each builds an optional parameter dictionary,
 * posts it through the shared BaseHttpUtils.Instance under an endpoint name, and unwraps a
 * ReturnStateModel reply. A Status of "1" with non-null Content counts as success. Any other
 * Status shows the reply's Message through TopMessage, and thrown exceptions are logged. Every
 * failure path ends in a null return, so callers must check for null rather than catch exceptions.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// epc WCF 数据德载类
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 绑定收银员数据
        /// </summary>
        /// <returns></returns>
        public PayMasterExtend GetPayMaster()
        {
            try
            {
                // No parameters are sent, so the endpoint name alone selects the call.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpaymaster", null);
                // A Status of "1" with null Content matches neither branch, so the method returns
                // null without showing any message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Content is turned into its string form and parsed as JSON into
                    // PayMasterExtend.
                    return JsonHelper.ConvertTo<PayMasterExtend>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including a failed JSON conversion, are logged here and not
                // rethrown.
                Logger.Error("GetPayMaster", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取未支付成功信息
        /// </summary>
        /// <returns></returns>
        public string GetPayState(string payNo)
        {
            try
            {
                Dictionary<string, object> parms = new Dictionary<string, object>();
                parms.Add("payNo", payNo);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpaystate", parms);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Unlike the other two calls, Content is returned as its plain string form and
                    // is not parsed.
                    return result.Content.ToString();
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetPayState", ex);
            }
            return null;
        }

        /// <summary>
        /// 创建结算单
        /// </summary>
        /// <param name="payMaster"></param>
        /// <returns></returns>
        public PayMasterExtend CreatePaySheet(PayMasterExtend payMaster)
        {
            try
            {
                Dictionary<string, object> parms = new Dictionary<string, object>();
                // Only these ten fields are sent, and other PayMasterExtend members are left out
                // of the request. A null payMaster throws here and is caught below, giving null.
                var payM = new
                {
                    PayNo = payMaster.PayNo,
                    Status = payMaster.Status,
                    PaymentType = payMaster.PaymentType,
                    PayedNo = payMaster.PayedNo,
                    TotalMoney = payMaster.TotalMoney,
                    ClientCode = payMaster.ClientCode,
                    ProjectCode = payMaster.ProjectCode,
                    AreaCode = payMaster.AreaCode,
                    CreateUser = payMaster.CreateUser,
                    DisscountBusinessNo = payMaster.DisscountBusinessNo
                };
                parms.Add("payMaster", payM);

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createpaysheet", parms);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // The returned sheet is a new object parsed from the reply, not the payMaster
                    // passed in.
                    return JsonHelper.ConvertTo<PayMasterExtend>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CreatePaySheet", ex);
            }
            return null;
        }
    }
}
