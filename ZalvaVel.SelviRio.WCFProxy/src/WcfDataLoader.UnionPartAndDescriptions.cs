/*
 * Fetches part data for a manufacturer from a remote service. Each method posts a parameter
 * dictionary to a named endpoint through BaseHttpUtils and accepts the reply only when Status is
 * "1" and Content is present. The accepted content is then decompressed into JSON and
 * deserialized. A non-"1" status shows the server message via TopMessage.Error, and exceptions are
 * logged under the method name. Every failure path returns null, so callers must null-check. The
 * first two methods decompress with DepressString; the third uses
 * CommonUtil.DepressBase64ByteString, whose boolean result decides whether anything is
 * deserialized.
 */
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.SelviRio;
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// 获取APCUnionPart
        /// </summary>
        /// <param name="manufacturerId">制造商ID</param>
        /// <returns>DALDARAUnionPart</returns>
        public List<DALDARAUnionPartModel> GetDALDARAUnionPartModelList(string manufacturerId)
        {
            try
            {
                Dictionary<string, object> messageParameters = new Dictionary<string, object>();
                messageParameters.Add("manufacturerId", manufacturerId);
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetDALDARAUnionPartModelList", messageParameters);
                // A null model makes the Status comparison false, so a missing reply falls through
                // to return null without any message; Status "1" with null Content also returns
                // null silently.
                if (model?.Status == "1" && model?.Content != null)
                    return JsonHelper.ConvertTo<List<DALDARAUnionPartModel>>((string)DepressString(model.Content.ToString()));
                if (model != null && model.Status != "1")
                    TopMessage.Error(model.Message);
                return null;
            }
            catch (Exception ex)
            {
                // Any failure in the post, decompression or deserialization lands here, so the
                // caller sees null just as it does for an error status.
                Logger.Error("GetDALDARAUnionPartModelList", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据条件获取零件描述
        /// </summary>
        /// <param name="manufacturerId">制造商ID</param>
        /// <param name="condition">条件，Para、Version必须赋值</param>
        /// <returns>DALDARAPartDescModel</returns>
        public List<DALDARAPartDescModel> GetDALDARAPartDescModelList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                Dictionary<string, object> messageParameters = new Dictionary<string, object>();
                // Only version and para are sent, serialized under those member names; a null
                // condition throws here and is caught below, yielding null.
                var data = new { condition.version, condition.para };
                messageParameters.Add("manufacturerId", manufacturerId);                
                messageParameters.Add("data", data);                
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetDALDARAPartDescList", messageParameters);
                if (model?.Status == "1" && model?.Content != null)
                    return JsonHelper.ConvertTo<List<DALDARAPartDescModel>>((string)DepressString(model.Content.ToString()));
                if (model != null && model.Status != "1")
                    TopMessage.Error(model.Message);
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAPartDescModelList", ex);
                return null;
            }
        }

        /// <summary>
        /// 根据条件获取零件名称
        /// </summary>
        /// <param name="manufacturerId">制造商ID</param>
        /// <param name="condition">条件，Para、Version必须赋值</param>
        /// <returns>DALDARANameDescPrModel</returns>
        public DALDARANameDescPrModel[] GetDALDARANameDescPrList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                Dictionary<string, object> messageParameters = new Dictionary<string, object>();
                var data = new { condition.version, condition.para };
                messageParameters.Add("manufacturerId", manufacturerId);
                messageParameters.Add("data", data);                
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetDALDARANameDescPrList", messageParameters);
                if (model?.Status == "1" && model?.Content != null)
                {
                    string jsonString = null;
                    // When decompression reports failure, nothing is deserialized and control
                    // reaches the final return null without showing an error.
                    if (CommonUtil.DepressBase64ByteString(model.Content.ToString(), out jsonString))
                        return JsonHelper.ConvertTo<DALDARANameDescPrModel[]>(jsonString);
                }
                else if (model != null && model.Status != "1")
                {
                    TopMessage.Error(model.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARANameDescPrList", ex);
            }
            // Reached from an unaccepted reply, a failed decompression or a caught exception.
            return null;
        }
    }
}
