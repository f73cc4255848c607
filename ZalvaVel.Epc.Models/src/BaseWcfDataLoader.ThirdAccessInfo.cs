/*
 * Binds, unbinds and reads third-party access credentials by posting a parameter dictionary
 * through BaseHttpUtils.Instance.SEpcHttpPost to a named endpoint and reading a ReturnStateModel
 * reply. A reply counts as success only when Status is "1" and Content is non-null. A reply with
 * any other status shows its Message through TopMessage.Error. Exceptions are logged and not
 * thrown, and each failure path ends by returning false.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region  绑定第三方接入信息

        /// <summary>
        /// 绑定第三方接入信息
        /// </summary>
        /// <param name="ApiKey">APIKey</param>
        /// <param name="ApiSecret">APISecret</param>
        /// <returns></returns>
        public bool BindingThirdAccessInfo(string ApiKey, string ApiSecret)
        {
            try
            {
                var pam = new Dictionary<string, object>();
                // Key and secret travel together under the single "Data" entry, as an anonymous
                // object whose properties are named ApiKey and ApiSecret.
                pam.Add("Data", new { ApiKey, ApiSecret });

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("bindingthirdaccessinfo", pam);
                // Convert.ToBoolean parses only "True" or "False" text, in any case; other Content
                // throws FormatException, which the catch logs, and the method then returns false.
                if (result != null && result.Status == "1" && result.Content != null)
                    return Convert.ToBoolean(result.Content.ToString());
                else
                {
                    // A null reply shows no message and falls through to false without any notice.
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("BindingThirdAccessInfo", ex);
            }
            return false;
        }
        #endregion

        #region  解除绑定第三方接入信息

        /// <summary>
        /// 解除绑定第三方接入信息
        /// </summary>
        /// <param name="ApiKey">APIKey</param>
        /// <param name="ApiSecret">APISecret</param>
        /// <returns></returns>
        public bool UnBindingThirdAccessInfo(string ApiKey, string ApiSecret)
        {
            try
            {
                var pam = new Dictionary<string, object>();
                // Same payload shape as binding, sent to the unbinding endpoint.
                pam.Add("Data", new { ApiKey, ApiSecret });

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("unbindingthirdaccessinfo", pam);
                if (result != null && result.Status == "1" && result.Content != null)
                    return Convert.ToBoolean(result.Content.ToString());
                else
                {
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("UnBindingThirdAccessInfo", ex);
            }
            return false;
        }
        #endregion

        #region  获取绑定第三方接入信息

        /// <summary>
        /// 获取绑定第三方接入信息
        /// </summary>
        /// <returns></returns>
        public object GetThirdAccessInfo()
        {
            try
            {
                // Left empty, so the request carries no parameters.
                var pam = new Dictionary<string, object>();

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getthirdaccessinfo", pam);
                // Content is parsed as JSON into an untyped object, so callers must inspect its
                // shape themselves.
                if (result != null && result.Status == "1" && result.Content != null)
                    return JsonHelper.ConvertTo<object>(result.Content.ToString());
                else
                {
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("GetThirdAccessInfo", ex);
            }
            // Failure yields a boxed false rather than null, so callers must check the returned
            // type before using it as data.
            return false;
        }
        #endregion
    }
}
