/*
 * Four server calls share one pattern: each puts its argument into a dictionary under the
 * server-side parameter name, posts it to a named endpoint through the shared BaseHttpUtils
 * instance, and reads back a ReturnStateModel. A status of "1" with a non-null Content yields a
 * result. Any other status shows the server's message through TopMessage, and exceptions are
 * logged. Every failure path returns null, so callers must check for it.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 发送分享请求
        /// </summary>
        public ShareJsonExtendModel QueryShare(QueryShareCondition condition)
        {
            // Exceptions from the post or the JSON conversion are caught and logged here, so the
            // caller only ever sees null.
            try
            {
                var param = new Dictionary<string, object>();
                param.Add("condition", condition);
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("queryshare", param);
                
                // Success needs both status "1" and a non-null Content; status "1" with a null
                // Content falls through with no message and returns null.
                if (ret != null && ret.Status == "1" && ret.Content != null)
                {
                    return JsonHelper.ConvertTo<ShareJsonExtendModel>(ret.Content.ToString());
                }
                else if (ret != null && ret.Status != "1")
                {
                    // Only a non-"1" status is shown to the user; a null response skips both
                    // branches and produces no message.
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryShare", ex);
            }

            return null;
        }


        /// <summary>
        /// 获取最近一次的分享信息(在领取之前)
        /// </summary>
        public ShareJsonModel GetLatestShare(string type)
        {
            try
            {
                var param = new Dictionary<string, object>();
                param.Add("type", type);
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getlatestshare",param);
                
                if (ret != null && ret.Status == "1" && ret.Content != null)
                {
                    // Content is turned back into text with ToString before it is converted to the
                    // model type.
                    var json = ret.Content.ToString();
                    return JsonHelper.ConvertTo<ShareJsonModel>(json);
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetLatestShare", ex);
            }

            return null;
        }

        public VinCodeContent[] VinQuery(string vinCode)
        {
            try
            {
                var param = new Dictionary<string, object>();
                param.Add("vinCode", vinCode);
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("vinquery", param);

                if (ret != null && ret.Status == "1" && ret.Content != null)
                {
                    var json = ret.Content.ToString();
                    // Unlike the share calls, the VIN payload goes through DepressString before it
                    // is parsed as an array of VinCodeContent.
                    return JsonHelper.ConvertTo<VinCodeContent[]>(DepressString(json));
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetVinDes", ex);
            }

            return null;
        }

        /// <summary>
        /// 检测版本更新
        /// </summary>
        public object CheckVersion(string version)
        {
            try
            {
                var param = new Dictionary<string, object>();
                param.Add("clientVersion", version);
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("checkversion", param);

                if (ret != null && ret.Status == "1" && ret.Content != null)
                {
                    // Content is returned as-is, with no conversion, so the caller must decide how
                    // to interpret the version result.
                    return ret.Content;
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CheckVersion", ex);
            }

            // The caller cannot tell these cases apart from the null alone: a null response, a
            // failed status already shown to the user, and a logged exception.
            return null;
        }
    }
}
