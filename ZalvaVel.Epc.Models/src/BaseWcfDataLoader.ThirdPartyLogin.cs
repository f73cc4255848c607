/*
 * Runs three login-related requests against a remote service, each built the same way: the
 * arguments go into an anonymous object under the key "Data" and are posted through the shared
 * BaseHttpUtils instance with an action name. A reply counts as successful only when Status is the
 * string "1" and Content is not null. Bag login status content is converted straight to its model.
 * The two third-party calls first pass Content through CommonUtil.DepressBase64ByteString and
 * convert its output only if that call reports success. A non-"1" status shows the reply's message
 * through TopMessage.Error, exceptions are logged, and every failure ends in returning null.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        public BagLoginStatusReModel QueryBagLoginStatus(string bagLoginKey)
        {
            try
            {
                Dictionary<string, object> par = new Dictionary<string, object>();
                par.Add("Data", new { A = bagLoginKey });
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybagloginstatus", par);
                // A reply with status "1" but null Content falls through to return null without
                // showing any message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<BagLoginStatusReModel>(result.Content.ToString());
                }
                else
                {
                    // A null reply also returns null silently; only a reply that arrives with a
                    // non-"1" status is shown to the user.
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from posting or converting are logged and not rethrown, so callers
                // see only null.
                ZalvaVel.Common.Log.Logger.Error("QueryBagLoginStatus", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取第三方授权地址
        /// </summary>
        /// <param name="ThirdLoginType">第三方登录编号</param>
        /// <returns></returns>
        public object ThirdLoginUrl(int ThirdLoginType)
        {
            try
            {
                Dictionary<string, object> par = new Dictionary<string, object>();
                par.Add("Data", new { A = ThirdLoginType });
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("thirdloginurl", par);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string back = string.Empty;
                    // If decoding fails, the method returns null with no message and no log entry.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out back))
                    {
                        // The result is an untyped object, so callers must know the shape of the
                        // decoded content.
                        return JsonHelper.ConvertTo<object>(back);
                    }
                }
                else
                {
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                 ZalvaVel.Common.Log.Logger.Error("ThirdLoginUrl", ex);
            }
            return null;
        }

        /// <summary>
        /// 根据第三方AuthCode获取第三方登录信息
        /// </summary>
        /// <param name="ThirdLoginType">第三方登录编号</param>
        /// <param name="AuthCode">第三方AuthCode</param>
        /// <returns></returns>
        public object ThirdLoginAuthInfo(int ThirdLoginType, string AuthCode)
        {
            try
            {
                Dictionary<string, object> par = new Dictionary<string, object>();
                // A carries the login type number and B the authorization code, in the same "Data"
                // shape the other calls use.
                par.Add("Data", new { A = ThirdLoginType, B = AuthCode });
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("thirdloginauthinfo", par);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string back = string.Empty;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(),out back))
                    {
                        return JsonHelper.ConvertTo<object>(back);
                    }
                }
                else
                {
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                 // As in the other calls, failures are logged here and reach the caller only as
                 // null.
                 ZalvaVel.Common.Log.Logger.Error("ThirdLoginAuthInfo", ex);
            }
            return null;
        }
    }
}
