/*
 * Three brand lookups that send their arguments in a dictionary to a named endpoint through the
 * shared BaseHttpUtils.Instance POST helper and read back a ReturnStateModel. Only a status of "1"
 * with non-null content yields a list deserialized from JSON. A different status shows the
 * server's message to the user, and every other outcome, including exceptions, returns null.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取品牌列表
        /// </summary>
        public List<PartBrandMaster_Model> QueryCommonPartBrand(string quality, string query_key)
        {
            // Exceptions from the request, decoding or deserialization are logged and fall through
            // to return null, so callers see null rather than an exception.
            try
            {
                Dictionary<string, Object> dic = new Dictionary<string, object>();
                dic.Add("quality", quality);
                dic.Add("query_key", query_key);
                ReturnStateModel back = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycommonpartbrand", dic);
                // A null response matches neither branch and returns null without any message to
                // the user.
                if (back != null && back.Status == "1" && back.Content != null)
                {
                    string val;
                    // The content must first pass through this helper, which reports success by
                    // its bool result and gives the string in val. On failure control falls to the
                    // final return null, and no message is shown.
                    if (CommonUtil.DepressBase64ByteString(back.Content.ToString(), out val))
                    {
                        return JsonHelper.ConvertTo<List<PartBrandMaster_Model>>(val);
                    }
                }
                else if (back != null && back.Status != "1")
                {
                    // The server's message is shown to the user before null is returned.
                    TopInfo.TopMessage.Error(back.Message);
                    return null;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryCommonPartBrand", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取品牌名称集合（版本-采购端）
        /// </summary>
        /// <param name="brandName">查询的品牌</param>
        public List<BrandPyModel> QueryBuyBrandName(string brandName)
        {
            try
            {
                Dictionary<string, Object> dic = new Dictionary<string, object>();
                dic.Add("brandName", brandName);
                ReturnStateModel back = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuybrandname", dic);
                // Unlike QueryCommonPartBrand, the content here is parsed as JSON directly, with
                // no decoding step.
                if (back != null && back.Status == "1" && back.Content != null)
                {
                    return JsonHelper.ConvertTo<List<BrandPyModel>>(back.Content.ToString());
                }
                else if (back != null && back.Status != "1")
                {
                    // After the message is shown, control reaches the final return null.
                    TopInfo.TopMessage.Error(back.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryBuyBrandName", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取品牌名称集合（版本-销售端）
        /// </summary>
        /// <param name="brandName">查询的品牌</param>
        public List<BrandPyModel> QuerySaleBrandName(string brandName)
        {
            try
            {
                Dictionary<string, Object> dic = new Dictionary<string, object>();
                dic.Add("brandName", brandName);
                ReturnStateModel back = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysalebrandname", dic);
                // This follows the same flow as QueryBuyBrandName and differs only in the endpoint
                // name.
                if (back != null && back.Status == "1" && back.Content != null)
                {
                    return JsonHelper.ConvertTo<List<BrandPyModel>>(back.Content.ToString());
                }
                else if (back != null && back.Status != "1")
                {
                    TopInfo.TopMessage.Error(back.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QuerySaleBrandName", ex);
            }
            return null;
        }
    }
}
