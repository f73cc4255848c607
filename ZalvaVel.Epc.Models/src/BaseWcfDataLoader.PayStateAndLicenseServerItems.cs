/*
 * Wraps three server calls that post named parameters to a string-keyed endpoint through the
 * shared HTTP helper and read back a status envelope. A Status of "1" with non-null Content counts
 * as success, and the Content text is converted to the result type. Any other Status shows the
 * server message to the user, and exceptions are logged. Every failure path, including Status "1"
 * with null Content, returns a default result instead of throwing.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;
namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {

        #region Http接口
        /// <summary>
        /// 获取当前支付渠道地址，获取支付二维码
        /// </summary>
        /// <param name="items"></param>
        /// <returns></returns>
        public Model_GenerateMsg GetCurrentPayAddress(Model_WXPayParameter items)
        {
            try
            {
                var mothodParames = new Dictionary<string, object>();
                // Only these six fields are sent, nested under the single key "items", and
                // total_fee goes out under the name totalFee.
                var item = new { product_id = items.product_id, body = items.body, detail = items.detail, attach = items.attach, totalFee = items.total_fee, PayType = items.PayType };
                mothodParames.Add("items", item);
                var model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getcurrentpayaddress", mothodParames);
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    return JsonHelper.ConvertTo<Model_GenerateMsg>(model.Content.ToString());
                }
                if (model != null && model.Status != "1")
                {
                    TopMessage.Error(model.Message);
                }
            }
            catch(Exception ex)
            {
                Logger.Error("GetCurrentPayAddress", ex);
            }
            // Reached on an exception, a non-success status, or a success with null Content, so
            // callers must handle null.
            return null;
        }

        /// <summary>
        /// 设置支付状态
        /// </summary>
        /// <param name="payNo"></param>
        /// <param name="state"></param>
        /// <returns></returns>
        public int SetPayState(string payNo, string state)
        {
            try
            {
                var mothodParames = new Dictionary<string, object>();
                mothodParames.Add("payNo", payNo);
                mothodParames.Add("state", state);
                var model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("setpaystate", mothodParames);
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    int result = 0;
                    // Content that is not integer text, such as "ok", fails the parse and falls
                    // through to return 0.
                    if (int.TryParse(model.Content.ToString(), out result))
                    {
                        return result;
                    }
                }
                else if (model != null && model.Status != "1")
                {
                    TopMessage.Error(model.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SetPayState", ex);
            }
            // 0 doubles as the failure value, so a server result of 0 looks the same to callers as
            // an error.
            return 0;
        }

        /// <summary>
        /// 获取授权明细
        /// </summary>
        /// <returns></returns>
        public LicenseDetailExtend[] GetLicenseServerItem()
        {
            try
            {
                // The endpoint takes no parameters, so null is passed in place of a dictionary.
                var model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getlicenseserveritem", null);
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    return JsonHelper.ConvertTo<LicenseDetailExtend[]>(model.Content.ToString());
                }
                if (model != null && model.Status != "1")
                {
                    TopMessage.Error(model.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetLicenseServerItem", ex);
            }
            return null;
        }
        #endregion Http接口
    }
}
