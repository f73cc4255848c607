/*
 * Three remote calls for original-factory parts: check, save a publication, and query
 * publications. Each one wraps its input in a dictionary, posts it with SEpcHttpPost to a named
 * endpoint and reads back a ReturnStateModel. A Status of "1" with non-null Content counts as
 * success, and Content is then converted to the result. Any other outcome returns null or -1.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 判断原厂件是否发布或在组合件
        /// </summary>
        public SyncDataOrigPartCheckModel CheckOrigPart(CusCondition condition)
        {
            try
            {
                // Only version and para from the condition are sent, under the "data" key.
                Dictionary<string, object> par = new Dictionary<string, object>();
                var data =
                    new { version = condition.version, para = condition.para };
                par.Add("data", data);
                var resMod = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(
                     "checkorigpart", par);
                // When Status is "1" but Content is null, the call falls through and returns null
                // with no message shown.
                if(resMod !=null && resMod.Status == "1" &&
                    resMod.Content != null)
                {
                    return JsonHelper.ConvertTo<SyncDataOrigPartCheckModel>(
                        resMod.Content.ToString());
                }
                if (resMod != null && resMod.Status != "1")
                {
                    // A non-success status shows the server's message to the user, while a null
                    // response produces neither a message nor a log entry.
                    TopMessage.Error(resMod.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including deserialization failures, are logged and swallowed, so the
                // caller only sees null.
                Logger.Error("CheckOrigPart", ex);
            }
            return null;
        }

        /// <summary>
        /// 保存原厂件发布
        /// </summary>
        public long SavePublishPart(long publishId, string oeNum, string partNum, string partName,
            string partSpec, string status, long pubUser, long contactUser, List<EpcOeBrandModel> lstOeBrand,OeOrigInfoModel oeModel)
        {
            try
            {
                Dictionary<string, object> par = new Dictionary<string, object>();
                // The anonymous property names are the wire field names, so partNum is sent as
                // originalNum, partSpec as partDesc, oeModel as oeMark and contactUser as
                // sourceContact.
                var data = new
                {
                    id = publishId,
                    oeNum = oeNum,
                    originalNum = partNum,
                    partName = partName,
                    partDesc = partSpec,
                    partStatus = status,
                    oeMark = oeModel,
                    brandList = lstOeBrand,
                    pubUser = pubUser,
                    sourceContact = contactUser,
                };
                // The payload key here is "model", not "data" as in CheckOrigPart.
                par.Add("model", data);
                var resMod = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(
                     "addpublishpart", par);
                if (resMod != null && resMod.Status == "1" &&
                    resMod.Content != null)
                {
                    // Content carries the saved id as text, and non-numeric text makes
                    // Convert.ToInt64 throw, which ends in -1.
                    return Convert.ToInt64(
                        resMod.Content.ToString());
                }
                if (resMod != null && resMod.Status != "1")
                {
                    TopMessage.Error(resMod.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SavePublishPart", ex);
            }

            // -1 means failure, covering a null response, an error status, null content and any
            // exception.
            return -1;
        }

        /// <summary>
        /// 查询发布原厂件
        /// </summary>
        /// <param name="condition"></param>

        public PublishPartModel[] QueryPublishPart(PublishPartQueryCondition condition)
        {
            try
            {
                Dictionary<string, object> par = new Dictionary<string, object>();
                // The whole condition object is sent as-is under "model".
                par.Add("model", condition);
                var resMod = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>(
                     "querypublishpart", par);
                if (resMod != null && resMod.Status == "1" &&
                    resMod.Content != null)
                {
                    return JsonHelper.ConvertTo<PublishPartModel[]>(
                        resMod.Content.ToString());
                }
                if (resMod != null && resMod.Status != "1")
                {
                    TopMessage.Error(resMod.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPublishPart", ex);
            }
            // Null means failure, so callers must check it before iterating.
            return null;
        }
    }
}
