/*
 * Each of the three methods wraps its condition object under the key "condition", posts it with
 * BaseHttpUtils.Instance.SEpcHttpPost to its own endpoint name, and turns a successful reply into
 * a string. A reply counts as successful only when Status is "1" and Content is non-null. Its
 * Content text then goes through CommonUtil.DepressBase64ByteString, and that output through
 * JsonHelper.ConvertTo<string>. Every other outcome returns null, so a caller cannot tell the
 * failure causes apart from the return value alone.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using Microsoft.Practices.Prism.Commands;
using ZalvaVel.Epc.Models.Models;
using Newtonsoft.Json;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region 查询单证参数
        /// <summary>
        /// 查询单证参数
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public string EnquiryQuoteSettingParameter(EnquiryQuoteSettingCondition condition)
        {
            try
            {
                // The server reads the condition by the key "condition", so the key must match
                // what the endpoint expects.
                Dictionary<string, object> parameter = new Dictionary<string, object>();
                parameter.Add("condition", condition);

                // The string argument picks the server endpoint; the reply is deserialized into a
                // ReturnStateModel.
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("enquiryquotesettingparameter", parameter);
                // Status "1" alone is not enough: a null Content falls through to the final return
                // null without any message.
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    string resultJson;
                    // When this call returns false, the method returns null without showing or
                    // logging anything.
                    if (CommonUtil.DepressBase64ByteString(model.Content.ToString(), out resultJson))
                    {
                        return JsonHelper.ConvertTo<string>(resultJson);
                    }
                }
                else if (model != null && model.Status != "1")
                {
                    // Only a non-"1" status reaches the user; a null model is skipped silently.
                    TopMessage.Error(model.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the post, the content handling or the conversion are logged
                // under the method name and not rethrown.
                Logger.Error("EnquiryQuoteSettingParameter", ex);
            }
            // Reached on every failure path: null model, error status, missing content, a false
            // result from the content helper, or a caught exception.
            return null;
        }
        #endregion

        #region 根据询价信息生成订单
        /// <summary>
        /// 根据询价信息生成订单
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public string CreateEnquiryOrder(CreateEnquiryOrderCondition condition)
        {
            try
            {
                Dictionary<string, object> parameter = new Dictionary<string, object>();
                parameter.Add("condition", condition);

                // Follows the same success rule and null fallbacks as
                // EnquiryQuoteSettingParameter, but against "createenquiryorder".
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createenquiryorder", parameter);
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    string resultJson;
                    if (CommonUtil.DepressBase64ByteString(model.Content.ToString(), out resultJson))
                    {
                        return JsonHelper.ConvertTo<string>(resultJson);
                    }
                }
                else if (model != null && model.Status != "1")
                {
                    TopMessage.Error(model.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CreateEnquiryOrder", ex);
            }
            return null;
        }
        #endregion

        #region 发布询价
        /// <summary>
        /// 发布询价
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public string PublishPartQuote(PublishPartQuoteCondition condition)
        {
            try
            {
                Dictionary<string, object> parameter = new Dictionary<string, object>();
                parameter.Add("condition", condition);

                // Follows the same pattern again, posting to "publishpartquote".
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("publishpartquote", parameter);
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    string resultJson;
                    if (CommonUtil.DepressBase64ByteString(model.Content.ToString(), out resultJson))
                    {
                        return JsonHelper.ConvertTo<string>(resultJson);
                    }
                }
                else if (model != null && model.Status != "1")
                {
                    TopMessage.Error(model.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("PublishPartQuote", ex);
            }
            return null;
        }
        #endregion
    }
}
