/*
 * Fetches advertisement image lists, the user's alliance platform record and part-group parameter
 * lists from a remote service, each with one POST through BaseHttpUtils.Instance.SEpcHttpPost that
 * yields a ReturnStateModel. All three methods follow the same path. A reply with Status "1" and
 * non-null Content is deserialized with JsonHelper. A reply with any other status has its Message
 * shown through TopMessage.Error, and any exception is logged. Every failure ends in a null
 * result, so callers must check for null.
 */
namespace ZalvaVel.Epc.Models
{
    using ZalvaVel.Epc.Models.Models;
    using ZalvaVel.Epc.Models.Utils;
    using ZalvaVel.Common.Log;
    using ZalvaVel.Util;
    using System;
    using System.Collections.Generic;
    using Epc.Models.TopInfo;

    /// <summary>
    /// wcf数据读取类。
    /// </summary>
    public partial class BaseWcfDataLoader
    {

        /// <summary>
        /// 获取广告列表
        /// </summary>
        /// <returns>获取广告列表</returns>
        public string[] GetAdImages()
        {
            // Exceptions from the request or from parsing are caught below, so this method does
            // not throw and returns null instead.
            try
            {
                ReturnStateModel returnModel
                    = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getadimages"
                        , null);
                // A reply with Status "1" but null Content is not treated as an error: no message
                // is shown and null is returned.
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    return JsonHelper.ConvertTo<String[]>(returnModel.Content.ToString());
                }
                else
                {
                    if (returnModel != null && returnModel.Status != "1")
                    {
                        TopMessage.Error(returnModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetAdImages", ex);
            }
            return null;
        }
        /// <summary>
        /// 获取我的联盟信息
        /// </summary>
        /// <returns>获取我的联盟信息</returns>
        public PlatformModel GetMyAlliance()
        {
            try
            {
                ReturnStateModel returnModel
                    = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getmyplatform"
                        , null);
                // Same success rule as GetAdImages, but Content is deserialized into a single
                // PlatformModel rather than an array.
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    return JsonHelper.ConvertTo<PlatformModel>(returnModel.Content.ToString());
                }
                else
                {
                    if (returnModel != null && returnModel.Status != "1")
                    {
                        TopMessage.Error(returnModel.Message);
                    }
                }
            }
            catch(Exception ex)
            {
                Logger.Error("GetAdImages", ex);
            }
            return null;
        }
        /// <summary>
        /// 零件组参构成
        /// </summary>
        /// <param name="manufacturerId">厂商Id</param>
        /// <param name="condition">品牌车型配置条件</param>
        /// <returns>返回零件组参构成</returns>
        public List<DALDARAComPartParamModel> GetComPartParamList(string manufacturerId
            , CusCondition condition)
        {
            // Receives the decompressed JSON from DepressBase64ByteString and stays null if that
            // step is never reached.
            string rejson = null;
            try
            {
                var data = new Dictionary<string, object>();
                // The anonymous object sends only version and para taken from condition; a null
                // condition throws here, and the catch turns that into a logged null result.
                var parass = new { condition.version, condition.para };
                data.Add("manufacturerId", manufacturerId);
                data.Add("data", parass);
                ReturnStateModel returnModel
                    = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetComPartParamList"
                        , data);
                if (returnModel != null && returnModel.Status == "1" && returnModel.Content != null)
                {
                    // Content arrives as a compressed Base64 string; if decompression reports
                    // false, no message is shown and the method falls through to return null.
                    if (CommonUtil.DepressBase64ByteString(returnModel.Content.ToString(), out rejson))
                    {
                        return JsonHelper.ConvertTo<List<DALDARAComPartParamModel>>(rejson);
                    }
                }
                else
                {
                    if (returnModel != null && returnModel.Status != "1")
                    {
                        TopMessage.Error(returnModel.Message);
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetComPartParamList", ex);
            }
            return null;
        }
    }
}
