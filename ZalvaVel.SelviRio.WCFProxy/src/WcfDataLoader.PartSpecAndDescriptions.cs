/*
 * Fetches a manufacturer's part specifications, description list and name-explanation list by
 * posting one request shape to three HTTP endpoints through BaseHttpUtils. Each method puts the
 * manufacturer id and an object holding only the condition's version and para into a dictionary,
 * posts it, and, when the reply's status is "1", decompresses the Base64 content. The spec method
 * returns that text as is, while the other two deserialize it as a JSON array. A status other than
 * "1" shows the server message through TopInfo.TopMessage, exceptions are logged, and every
 * failure path returns null.
 */
using System;
using System.Collections.Generic;

using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.SelviRio.WCFProxy
{
    using TopInfo = ZalvaVel.Epc.Models.TopInfo;
    /// <summary>
    /// WCF数据访问组件（目前只支持APC、EPC新框架项目使用）
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        #region public string GetDALDARAPartSpec(string manufacturerId, DALDARACusCondition condition) 以厂商主键查询APC配件规格（厂商ID别名）
        /// <summary>
        /// 以厂商主键查询APC配件规格（厂商ID别名）
        /// </summary>
        /// <param name="manufacturerId">厂商Id</param>
        /// <param name="condition">查询车型条件</param>
        /// <returns>组合ID别名</returns>
        public string GetDALDARAPartSpec(string manufacturerId, DALDARACusCondition condition)
        {
            // Everything runs inside the try, so a null condition (which throws when
            // condition.version is read) or a failing post is logged and ends in a null result
            // rather than reaching the caller.
            try
            {
                var requestParameter = new Dictionary<string, object>();
                // Only version and para are copied from the condition; no other member of it is
                // sent to the server.
                var newData = new { version = condition.version, para = condition.para };
                requestParameter.Add("manufacturerId", manufacturerId);
                requestParameter.Add("data", newData);

                // The reply is read as a ReturnStateModel whose Status is compared as the string
                // "1", not as a number.
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcpartspec", requestParameter);
                // A reply with Status "1" but null Content matches neither branch, so null comes
                // back with no message shown or logged.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string resultMd;
                    // If decompression reports false, control falls through to the final return
                    // null, again without a message.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out resultMd))
                        return resultMd;
                }
                else if (result != null && result.Status != "1")
                {
                    // Server-side failures are surfaced to the user via TopMessage rather than
                    // written to the log.
                    TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The method name is the log tag, which tells the three near-identical methods
                // apart in the log.
                Logger.Error("GetDALDARAPartSpec", ex);
            }
            // Null is the single failure value, so callers cannot tell a server refusal from a
            // decode or network error.
            return null;
        }
        #endregion

        #region public DaldaraDescModel[] GetDALDARADescList(string manufacturerId, DALDARACusCondition condition) 论述列表查询
        /// <summary>
        /// 论述列表查询
        /// </summary>
        /// <param name="manufacturerId">厂商Id</param>
        /// <param name="condition">查询车型条件</param>
        /// <returns>论述列表</returns>
        public DaldaraDescModel[] GetDALDARADescList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                var requestParameter = new Dictionary<string, object>();
                var newData = new { version = condition.version, para = condition.para };
                requestParameter.Add("manufacturerId", manufacturerId);
                requestParameter.Add("data", newData);

                // Unlike the spec endpoint, the compressed content here is JSON and is
                // deserialized below.
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcdesclistbycompress", requestParameter);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string resultMd;
                    // If ConvertTo throws on malformed JSON, the catch below logs it and null is
                    // returned.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out resultMd))
                        return JsonHelper.ConvertTo<DaldaraDescModel[]>(resultMd);
                }
                else if (result != null && result.Status != "1")
                {
                    TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARADescList", ex);
            }
            return null;
        }
        #endregion

        #region public DaldaraNameExplainModel[] GetDALDARANameExplainList(string manufacturerId, DALDARACusCondition condition) 根据查询条件取得通用的CodeId对应的标签和码表(包含Code)
        /// <summary>
        /// 根据查询条件取得通用的CodeId对应的标签和码表(包含Code)
        /// </summary>
        /// <param name="manufacturerId">厂商Id</param>
        /// <param name="condition">查询车型条件</param>
        /// <returns>名称解释列表</returns>
        public DaldaraNameExplainModel[] GetDALDARANameExplainList(string manufacturerId, DALDARACusCondition condition)
        {
            // Same request, status and null rules as GetDALDARADescList; only the endpoint name and
            // the element type differ.
            try
            {
                var requestParameter = new Dictionary<string, object>();
                var newData = new { version = condition.version, para = condition.para };
                requestParameter.Add("manufacturerId", manufacturerId);
                requestParameter.Add("data", newData);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcnameexplainlistbycompress", requestParameter);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string resultMd;
                    // The decompressed text is expected to be a JSON array of
                    // DaldaraNameExplainModel.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out resultMd))
                        return JsonHelper.ConvertTo<DaldaraNameExplainModel[]>(resultMd);
                }
                else if (result != null && result.Status != "1")
                {
                    TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARANameExplainList", ex);
            }
            // Reached on any non-success path.
            return null;
        }
        #endregion
    }
}
