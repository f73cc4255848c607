/*
 * Three query methods each post a parameter dictionary to a named endpoint through
 * BaseHttpUtils.Instance.SEpcHttpPost and unwrap the ReturnStateModel reply. A Status of "1" with
 * non-null Content counts as success, and the content is deserialized with JsonHelper.ConvertTo.
 * The quality and enquiry queries first pass the content through
 * CommonUtil.DepressBase64ByteString before deserializing. A status other than "1" shows the
 * server message through TopMessage.Error; exceptions are logged, and the caller gets null for
 * every failure.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取分享码优惠金额
        /// </summary>
        public ShareCodeDiscountReModel QueryShareCodeDiscountMoney(ShareCodedDiscountCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The whole condition object goes under the key "condition"; SEpcHttpPost decides
                // how the dictionary is sent.
                dic.Add("condition", condition);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysharecodediscountmoney", dic);

                // A null reply, or Status "1" with null Content, matches neither branch and falls
                // through to return null without showing a message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<ShareCodeDiscountReModel>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    // The user sees the server's message, but the method still returns null.
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryShareCodeDiscountMoney", ex);
            }
            // Null covers a null reply, an error status, empty content and a caught exception, so
            // callers cannot tell these cases apart.
            return null;
        }

        /// <summary>
        /// 获取品质要求
        /// </summary>
        public List<QualityRequirementMaster_Model> QueryCommonQuality()
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // No parameters are needed, so an empty dictionary is posted.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycommonquality", dic);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string retJson;
                    // Deserialization happens only when DepressBase64ByteString returns true; on
                    // false, null is returned and nothing is shown or logged.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out retJson))
                    {
                        return JsonHelper.ConvertTo<List<QualityRequirementMaster_Model>>(retJson);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryCommonQuality", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取询价参数
        /// </summary>
        public XBJParameterSettingMaster_Model GetEnquiryClientParameter()
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // This call follows the same empty-dictionary and DepressBase64ByteString path as
                // QueryCommonQuality.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getenquiryclientparameter", dic);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string retJson;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out retJson))
                    {
                        return JsonHelper.ConvertTo<XBJParameterSettingMaster_Model>(retJson);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetEnquiryClientParameter", ex);
            }
            return null;
        }
    }
}
