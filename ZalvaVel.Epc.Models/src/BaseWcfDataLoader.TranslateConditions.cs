/*
 * Fetches translation condition data from a remote service over HTTP and turns the replies into
 * models or a count. Each of the three methods posts the manufacturer id and the condition's
 * version and para to a named endpoint through the shared BaseHttpUtils instance. A reply counts
 * as good only when Status is "1" and Content is not null. The list methods then unpack Content
 * with CommonUtil.DepressBase64ByteString and parse the JSON, while the count method reads Content
 * as an integer. Other statuses show the server message through TopMessage.Error, exceptions are
 * logged and swallowed, and callers get null or 0 instead.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获得翻译数据外观模型列表
        /// </summary>
        /// <param name="manufacturerId">厂商标识</param>
        /// <param name="condition">车型条件</param>
        /// <returns>翻译数据外观模型列表</returns>
        public List<TranslateCondModel> GetTranslateCondList(string manufacturerId, CusCondition condition)
        {
            // A null condition throws a NullReferenceException when the payload is built; it is
            // caught below, so the method returns null.
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                // Only version and para from the condition go into the payload; its other members
                // are not sent.
                var data = new { condition.version, condition.para };
                para.Add("manufacturerId", manufacturerId);
                para.Add("data", data);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetTranslateCondList", para);
                string resultString;

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // When this returns false, no message is shown and control falls through to
                    // return null.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out resultString))
                    {
                        return JsonHelper.ConvertTo<List<TranslateCondModel>>(resultString);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception exception)
            {
                Logger.Error("GetTranslateCondList", exception);
            }
            // Null stands for every failure alike: server error, unreadable content or an
            // exception.
            return null;
        }

        /// <summary>
        /// 获得翻译数据车型条件统计数目
        /// </summary>
        /// <param name="manufacturerId">厂商标识</param>
        /// <param name="condition">车型条件</param>
        /// <returns>翻译数据车型条件统计数目</returns>
        public int GetTranslateCondCount(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                var data = new { condition.version, condition.para };
                para.Add("manufacturerId", manufacturerId);
                para.Add("data", data);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetTranslateCondCount", para);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Content such as "42" gives 42. Text that is not a number raises
                    // FormatException, and values beyond the int range raise OverflowException;
                    // both are caught below.
                    return Convert.ToInt32(result.Content.ToString());
                }
                if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception exception)
            {
                Logger.Error("GetTranslateCondCount", exception);
            }
            // A failure returns 0 here, which callers cannot tell apart from a real count of zero.
            return 0;
        }

        /// <summary>
        /// 获得翻译数据图片条件外观模型列表
        /// </summary>
        /// <param name="manufacturerId">厂商标识</param>
        /// <param name="condition">车型条件</param>
        /// <returns>翻译数据图片条件外观模型列表</returns>
        public List<TranslateImageCondModel> GetTranslateImageCondList(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                var data = new { condition.version, condition.para };
                para.Add("manufacturerId", manufacturerId);
                para.Add("data", data);
                // Same request shape and reply checks as GetTranslateCondList, but sent to the
                // image condition endpoint.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetTranslateImageCondList", para);
                string resultString;

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out resultString))
                    {
                        return JsonHelper.ConvertTo<List<TranslateImageCondModel>>(resultString);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception exception)
            {
                Logger.Error("GetTranslateImageCondList", exception);
            }
            // Null here covers server error, unreadable content and exceptions alike.
            return null;
        }
    }
}
