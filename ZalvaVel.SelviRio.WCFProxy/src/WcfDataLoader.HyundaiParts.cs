/*
 * Fetches part data, image bytes and quick-search results for a VIN from a remote service that the
 * shared BaseHttpUtils instance posts to. Each method puts its arguments into a dictionary keyed
 * by parameter name and posts it to a named action. A status of "1" with non-null Content is
 * treated as success, and the Content is decoded into the return type. Any other status is shown
 * to the user through TopMessage.Error. Exceptions are logged, and every failure path returns
 * null.
 */
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Log;

using System;

using ZalvaVel.Epc.Models;

using ZalvaVel.Util;

using System.Collections.Generic;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.SelviRio.WCFProxy
{

    /// <summary>
    /// 从WCF中读取视图数据
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {

        /// <summary>
        /// 查找构件
        /// </summary>
        /// <param name="vinCode">VIN码</param>
        /// <param name="gpId">构件/页id：取界面构件时，为构件id；取图例和文本时，为页id</param>
        /// <param name="imageId">图像id：取界面热点定义时使用</param>
        /// <param name="pageId">页ID：取构件说明文字时使用</param>
        /// <param name="partImgCode">零件图相应区域的编号</param>
        /// <param name="svFlg">新版标识：0：旧版，1：新版</param>
        /// <returns></returns>
        public HyundaiPartModel[] QueryPart(string vinCode, string gpId, string imageId, string pageId, string partImgCode, int svFlg)
        {
            try
            {
                // Every argument is sent whether or not it applies, so gpId, imageId and pageId go
                // out together and the service gets the full set each time.
                var param = new Dictionary<string, object>();
                param.Add("vinCode", vinCode);
                param.Add("gpId", gpId);
                param.Add("imageId", imageId);
                param.Add("pageId", pageId);
                param.Add("partImgCode", partImgCode);
                param.Add("svFlg", svFlg);
                var rtnModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypart", param);
                // A response with Status "1" but null Content falls through both branches without
                // any message and returns null, the same as a missing response.
                if (rtnModel != null && rtnModel.Status == "1" && rtnModel.Content != null)
                {
                    // Content is passed through DepressString and the result is cast to string
                    // before JSON conversion; if that cast or the conversion throws, the catch
                    // below logs it and null is returned.
                    return JsonHelper.ConvertTo<HyundaiPartModel[]>((string)DepressString(rtnModel.Content.ToString()));
                }
                else if (rtnModel != null && rtnModel.Status != "1")
                {
                    // Only a non-"1" status reaches here, so the user sees the service's own
                    // message rather than an exception.
                    TopMessage.Error(rtnModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPart", ex);
            }
            // Callers must check for null, because it covers a missing response, an error status,
            // empty content and exceptions alike.
            return null;
        }

        /// <summary>
        /// 查找图形文件
        /// </summary>
        /// <param name="vinCode">VIN码</param>
        /// <param name="imageUri">图形路径</param>
        /// <param name="svFlg">新版标识：0：旧版，1：新版</param>
        /// <returns>图形文件</returns>
        public byte[] QueryImageFile(string vinCode, string imageUri, int svFlg)
        {
            try
            {
                var param = new Dictionary<string, object>();
                param.Add("vinCode", vinCode);
                param.Add("imageUri", imageUri);
                param.Add("svFlg", svFlg);
                var rtnModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("queryimagefile", param);
                if (rtnModel != null && rtnModel.Status == "1" && rtnModel.Content != null)
                {
                    // Image bytes arrive as base64 text rather than through DepressString;
                    // malformed base64 throws a FormatException, which is logged and yields null.
                    return Convert.FromBase64String(rtnModel.Content.ToString());
                }
                else if (rtnModel != null && rtnModel.Status != "1")
                {
                    TopMessage.Error(rtnModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryImageFile", ex);
            }
            return null;
        }


        /// <summary>
        /// 查询构件相关名称
        /// </summary>
        /// <param name="vinCode">VIN码</param>
        /// <param name="queryText">查询条件</param>
        /// <param name="svFlg">新版标识：0：旧版，1：新版</param>
        /// <returns>查询结果</returns>
        public TextSearchResultModel[] QuickQuery(string vinCode, string queryText, int svFlg)
        {
            try
            {
                var param = new Dictionary<string, object>();
                param.Add("vinCode", vinCode);
                param.Add("queryText", queryText);
                param.Add("svFlg", svFlg);
                var rtnModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("quickquery", param);
                if (rtnModel != null && rtnModel.Status == "1" && rtnModel.Content != null)
                {
                    // Search results use the same DepressString and JSON path as QueryPart,
                    // deserialized into a TextSearchResultModel array.
                    return JsonHelper.ConvertTo<TextSearchResultModel[]>((string)DepressString(rtnModel.Content.ToString()));
                }
                else if (rtnModel != null && rtnModel.Status != "1")
                {
                    TopMessage.Error(rtnModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QuickQuery", ex);
            }
            // As with the other calls, null here means no usable result, and a failure message may
            // already have been shown.
            return null;
        }
    }

}
