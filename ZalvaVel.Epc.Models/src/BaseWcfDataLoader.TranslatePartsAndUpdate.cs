/*
 * Three methods post named operations through BaseHttpUtils.Instance.SEpcHttpPost and turn the
 * returned ReturnStateModel into a typed result. Each builds a parameter dictionary and accepts a
 * result only when Status is "1" and Content is not null. On any other status it shows the server
 * message through TopMessage.Error, and it logs exceptions. In every failure case it falls back to
 * null or false. The list call decodes Content with CommonUtil.DepressBase64ByteString before
 * reading it as JSON, while the other two read Content directly.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Newtonsoft.Json;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {

        /// <summary>
        /// 翻译树数据
        /// </summary>
        public List<TranslatePartCondModel> GetTranslatePartCondList(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                // Only the condition's version and para are sent under "data"; its other fields
                // are left out.
                var translate = new { condition.version, condition.para };
                paramters.Add("manufacturerId", manufacturerId);
                paramters.Add("data", translate);
                ReturnStateModel retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetTranslatePartCondList", paramters);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    string jsonstr;
                    // If this call returns false, the method falls through to return null without
                    // showing any message.
                    if (CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out jsonstr))
                    {
                        return JsonHelper.ConvertTo<List<TranslatePartCondModel>>(jsonstr);
                    }
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    // A null response skips this branch, so it returns null with no message.
                    TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetTranslatePartCondList", ex);
            }
            // The caller gets null alike for exceptions, decode failures, error statuses and
            // status "1" with null Content.
            return null;
        }

        /// <summary>
        /// 更新翻译条件
        /// </summary>
        public bool TranslateUpdate(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                var translate = new { condition.version, condition.para };
                paramters.Add("manufacturerId", manufacturerId);
                paramters.Add("data", translate);
                ReturnStateModel retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("TranslateUpdate", paramters);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    // Convert.ToBoolean accepts "True" or "False" in any case; other text throws
                    // FormatException, which is caught below and yields false.
                    return Convert.ToBoolean(retModel.Content.ToString());
                }
                if (retModel != null && retModel.Status != "1")
                {
                    TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("TranslateUpdate", ex);
            }
            // A server answer of false and a failed call both return false, so callers cannot tell
            // them apart.
            return false;
        }

        /// <summary>
        /// 获取发布状态件信息
        /// </summary>
        public PublishPartModel GetPublishPartByOENumber(string oeNum)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add("oeNumber", oeNum);
                ReturnStateModel retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetPublishPartByOENumber", paramters);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    // Unlike the tree list, Content is parsed here as plain JSON with no Base64
                    // decoding step.
                    return JsonHelper.ConvertTo<PublishPartModel>(retModel.Content.ToString());
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetPublishPartByOENumber", ex);
            }
            return null;
        }        
    }
}
