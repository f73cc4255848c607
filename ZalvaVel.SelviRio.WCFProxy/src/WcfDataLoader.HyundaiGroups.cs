/*
 * Three methods fetch Hyundai catalogue data, each level taking one more key: main groups by VIN,
 * image groups by VIN and group ID, and part groups by VIN, group, image and page ID. Each method
 * puts its arguments in a dictionary and posts them to its own endpoint through the shared
 * BaseHttpUtils instance. A successful reply's content goes through DepressString and is converted
 * from JSON to a model array. Every failure returns null.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {

        /// <summary>
        /// 查询主组信息
        /// </summary>
        /// <param name="vinCode">车架号</param>
        /// <param name="svFlg">A-B接口标识</param>
        /// <returns></returns>
        public Models.HyundaiGroupModel[] QueryMainGP(string vinCode, int svFlg)
        {
            // Any exception from the post, DepressString or the JSON conversion is caught and
            // logged under the method's name, so callers get null instead of an exception.
            try
            {
                var parameters = new Dictionary<string, object>();
                parameters.Add("vinCode", vinCode);
                parameters.Add("svFlg", svFlg);
                // The dictionary is given to the post helper as the request parameters for the
                // "querymaingp" endpoint.
                var returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querymaingp", parameters);
                // Success needs a response, a Status equal to the exact string "1" and non-null
                // Content. Content is turned into a string before DepressString gets it.
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    return JsonHelper.ConvertTo<Models.HyundaiGroupModel[]>(DepressString(returnState.Content.ToString()));
                }

                // A Status of "1" with null Content skips this message and returns null. A null
                // response is also silent.
                if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }

            }
            catch (Exception ex)
            {
                Logger.Error("QueryMainGP", ex);
            }
            // Null stands for every failure path, so callers must check for it before using the
            // array.
            return null;
        }

        /// <summary>
        /// 查询图组信息
        /// </summary>
        /// <param name="vinCode">车架号</param>
        /// <param name="gpId">组ID</param>
        /// <param name="svFlg">A-B接口标识</param>
        /// <returns></returns>
        public Models.HyundaiImageModel[] QueryImageGP(string vinCode, string gpId,int svFlg)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                parameters.Add("vinCode", vinCode);
                parameters.Add("gpId", gpId);
                parameters.Add("svFlg", svFlg);
                // Same flow as QueryMainGP, with gpId added to narrow the result to one group.
                var returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("queryimagegp", parameters);
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    return JsonHelper.ConvertTo<Models.HyundaiImageModel[]>(DepressString(returnState.Content.ToString()));
                }

                if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }

            }
            catch (Exception ex)
            {
                Logger.Error("QueryImageGP", ex);
            }
            return null;
        }

        /// <summary>
        /// 查询部件信息
        /// </summary>
        /// <param name="vinCode">车架号</param>
        /// <param name="gpId">组ID</param>
        /// <param name="imageId">图组ID</param>
        /// <param name="pageId">当前页面ID</param>
        /// <param name="svFlg">A-B接口标识</param>
        /// <returns></returns>
        public Models.HyundaiPartGroupModel[] QueryPartGP(string vinCode, string gpId,string imageId,string pageId,int svFlg)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                parameters.Add("vinCode", vinCode);
                parameters.Add("gpId", gpId);
                parameters.Add("imageId", imageId);
                parameters.Add("pageId", pageId);
                parameters.Add("svFlg", svFlg);
                // All five arguments are sent, including pageId, with no check for null or empty
                // values.
                var returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypartgp", parameters);
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    return JsonHelper.ConvertTo<Models.HyundaiPartGroupModel[]>(DepressString(returnState.Content.ToString()));
                }

                if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }

            }
            catch (Exception ex)
            {
                Logger.Error("QueryPartGP", ex);
            }
            // The Error call above only shows the server's message, so the caller still gets null.
            return null;
        }

    }
}
