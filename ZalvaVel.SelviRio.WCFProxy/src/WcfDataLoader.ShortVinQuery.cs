/*
 * Three lookup methods build a key/value request dictionary and post it to a named endpoint
 * through BaseHttpUtils.Instance.SEpcHttpPost. Each then turns the ReturnStateModel reply into a
 * typed array. A reply counts as success only when it is non-null, its Status equals the string
 * "1" and its Content is non-null; Content's string form then goes through DepressString and
 * JsonHelper.ConvertTo. Every failure path ends in null, so callers must check for null rather
 * than expect an empty array.
 */
#region

using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Log;

#endregion

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        #region IDataLoader methods

        /// <summary>
        ///     定义一个查询的方法
        /// </summary>
        public ListVinCodeResultModel[] ShortVinQuery(string vinCode, string queryText, int svFlg)
        {
            try
            {
                // The keys are the field names the endpoint reads; svFlg is boxed into the
                // object-typed dictionary as an int.
                var request = new Dictionary<string, object>();
                request.Add("vinCode", vinCode);
                request.Add("queryText", queryText);
                request.Add("svFlg", svFlg);

                var returnValue =
                    BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("shortvinquery", request);
                // All three conditions must hold; a reply with Status "1" but null Content falls
                // through and returns null without showing any message.
                if ((returnValue != null) && returnValue.Status == "1" && (returnValue.Content != null))
                {
                    return JsonHelper.ConvertTo<ListVinCodeResultModel[]>(DepressString(returnValue.Content.ToString()));
                }

                // A null reply shows nothing to the user; only a non-"1" status puts the server's
                // Message on screen.
                if (returnValue != null && returnValue.Status != "1")
                {
                    TopMessage.Error(returnValue.Message);
                }
            }
            catch (Exception ex)
            {
                // Failures in the post, in DepressString or in JSON conversion are all caught here
                // and logged under this method's name, so none reach the caller.
                Logger.Error("ShortVinQuery", ex);
            }

            return null;
        }

        /// <summary>
        ///     查询VIN描述信息api
        /// </summary>
        /// <param name="facNum">厂商编号</param>
        /// <param name="queryText">查询描述信息</param>
        /// <param name="svFlg">查询标识</param>
        /// <returns>
        ///     <see cref="ShortVinModel" />
        /// </returns>
        public ShortVinModel[] ShortVinQuery1(string facNum, string queryText, int svFlg)
        {
            try
            {
                var request = new Dictionary<string, object>();
                request.Add("facNum", facNum);
                request.Add("queryText", queryText);
                request.Add("svFlg", svFlg);

                // Same flow as ShortVinQuery, but against the "shortvinquery1" endpoint and keyed
                // by facNum instead of vinCode.
                var returnValue = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("shortvinquery1", request);
                if ((returnValue != null) && returnValue.Status == "1" && (returnValue.Content != null))
                {
                    return JsonHelper.ConvertTo<ShortVinModel[]>(DepressString(returnValue.Content.ToString()));
                }

                if (returnValue != null && returnValue.Status != "1")
                {
                    TopMessage.Error(returnValue.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ShortVinQuery1", ex);
            }

            return null;
        }

        /// <summary>
        ///     获取VIN描述信息
        /// </summary>
        public VinCodeContent[] GetVinDes(string vinCode, string clientName, string clientGuid, string horPreAuth,
            string manufacturerId, string authCode, VehicleNameplateResponseModel md = null)
        {
            try
            {
                var request = new Dictionary<string, object>();
                request.Add("vinCode", vinCode);
                request.Add("manufacturerId", manufacturerId);
                request.Add("authCode", authCode);
                // The model is added only when supplied, so the server gets no "model" key at all
                // rather than a null value.
                if (md != null)
                {
                    request.Add("model", md);
                }


                // The endpoint name differs from the method name, so search for "getvinlistbyapp"
                // when tracing server-side handling.
                var returnValue = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getvinlistbyapp", request);

                if ((returnValue != null) && returnValue.Status == "1" && (returnValue.Content != null))
                {
                    return JsonHelper.ConvertTo<VinCodeContent[]>(DepressString(returnValue.Content.ToString()));
                }

                if (returnValue != null && returnValue.Status != "1")
                {
                    TopMessage.Error(returnValue.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetVinDes", ex);
            }

            return null;
        }

        #endregion
    }
}
