/*
 * Wraps three purchase-related service calls that share one pattern: each sends a single "param"
 * entry through BaseHttpUtils.Instance.SEpcHttpPost and reads a ReturnStateModel back. A Status of
 * "1" means success. The first call returns the content as plain text. The other two unpack it
 * with CommonUtil.DepressBase64ByteString and deserialize the JSON into a model. Any other status
 * shows the server message through TopMessage.Error, exceptions are logged, and every failure path
 * returns null, so callers must check for null.
 */
#region 命名空间

using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Newtonsoft.Json;

#endregion

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region 确定支付包购买信息 (ConfirmPurchasePackageEpc)

        /// <summary>
        /// Serializes the condition to JSON and returns the success content as text without
        /// unpacking it.
        /// </summary>
        public string ConfirmPurchasePackageEpc(PurchasePackageConditionJsonModel condition)
        {
            try
            {
                Dictionary<string, object> sParam = new Dictionary<string, object>();
                // The service reads its input under the key "param", and the value sent is the
                // JSON string rather than the object.
                sParam.Add("param", JsonConvert.SerializeObject(condition));

                ReturnStateModel resultJson = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("confirmpurchasepackageepcnew", sParam);

                // Status is compared as a string, so only exactly "1" counts as success; a null
                // result skips both branches and returns null without any message.
                if (resultJson != null && resultJson.Status == "1")
                {
                    if (resultJson.Content != null)
                    {
                        // Success with null content also falls through to null, with no message or
                        // log entry.
                        return resultJson.Content.ToString();
                    }
                }
                else if (resultJson != null && resultJson.Status != "1")
                {
                    TopMessage.Error(resultJson.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ConfirmPurchasePackageEpc", ex);
            }

            return null;
        }

        #endregion

        #region 获取购买价格 (QueryPurchasePackageFirstorDefault)

        /// <summary>
        /// Takes no input, so the request still carries the "param" key but with an empty string.
        /// </summary>
        public NoPayOrderJsonModel QueryPurchasePackageFirstorDefault()
        {
            try
            {
                Dictionary<string, object> sParam = new Dictionary<string, object>();
                sParam.Add("param", "");

                ReturnStateModel resultJson = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypurchasepackagefirstordefault", sParam);

                if (resultJson != null && resultJson.Status == "1")
                {
                    if (resultJson.Content != null)
                    {
                        string jsonStr;
                        // If unpacking fails, the method returns null silently, showing no message
                        // and writing no log entry.
                        if (CommonUtil.DepressBase64ByteString(resultJson.Content.ToString(), out jsonStr))
                        {
                            return JsonHelper.ConvertTo<NoPayOrderJsonModel>(jsonStr);
                        }
                    }
                }
                else if (resultJson != null && resultJson.Status != "1")
                {
                    TopMessage.Error(resultJson.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPurchasePackageFirstorDefault", ex);
            }

            return null;
        }

        #endregion

        #region 福山微信支付申请 (VelviVioWechatPaymentWeb)

        /// <summary>
        /// 福山微信支付申请 (VelviVioWechatPaymentWeb)
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public VelviVioPaymentRltJsonModel VelviVioWechatPaymentWeb(VelviVioPaymentConditionJsonModel condition)
        {
            try
            {
                Dictionary<string, object> sParam = new Dictionary<string, object>();
                sParam.Add("param", JsonConvert.SerializeObject(condition));

                ReturnStateModel resultJson = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("fosunwechatpaymentweb", sParam);

                if (resultJson != null && resultJson.Status == "1")
                {
                    if (resultJson.Content != null)
                    {
                        string jsonStr;
                        // Uses the same unpacking as QueryPurchasePackageFirstorDefault, so a
                        // false result here also ends in a silent null.
                        if (CommonUtil.DepressBase64ByteString(resultJson.Content.ToString(), out jsonStr))
                        {
                            return JsonHelper.ConvertTo<VelviVioPaymentRltJsonModel>(jsonStr);
                        }
                    }
                }
                else if (resultJson != null && resultJson.Status != "1")
                {
                    TopMessage.Error(resultJson.Message);
                }
            }
            catch (Exception ex)
            {
                // The log tag matches the method name, so a logged failure can be traced to this
                // call.
                Logger.Error("VelviVioWechatPaymentWeb", ex);
            }

            return null;
        }

        #endregion
    }
}
