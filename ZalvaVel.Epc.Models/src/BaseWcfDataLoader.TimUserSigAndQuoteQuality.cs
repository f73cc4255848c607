/*
 * Three server calls that share one pattern: each builds a keyed parameter dictionary, posts it
 * under a request name through BaseHttpUtils, and expects a ReturnStateModel reply. When Status is
 * "1" and Content is present, the content goes through DepressBase64ByteString and the resulting
 * text is converted from JSON to the return type. Any other status shows the server's Message to
 * the user through TopMessage, and an exception is logged under the method's name. Every path that
 * does not convert successfully ends in a default result: null for the string and list methods, 0
 * for the count.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.TopInfo;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using System.Runtime.Serialization.Json;
using ZalvaVel.Epc.Models.Utils;
using Microsoft.Practices.Prism.Events;
using Newtonsoft.Json;
namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        public string TimCreateUserSig(TIMSdkUser_Parameter identifier)
        {
            string content = default(string);
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                para.Add("identifier", identifier);

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("timcreateusersig", para);
                // Only status "1" counts as success. A successful reply with null Content, or
                // content that DepressBase64ByteString rejects, matches neither branch and falls
                // through to the null return at the end.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out content))
                    {
                        return JsonHelper.ConvertTo<string>(content);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    // The message is shown, not thrown, so the caller still receives null.
                    TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("TimCreateUserSig", ex);
            }

            return null;
        }

        public int UserEnquiryHistoryAmount(string partNo)
        {
            string content = default(string);
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                para.Add("partNo", partNo);

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("userenquiryhistoryamount", para);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out content))
                    {
                        // Failures also return 0, so a caller cannot tell a real zero count from a
                        // failed call.
                        return JsonHelper.ConvertTo<int>(content);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UserEnquiryHistoryAmount", ex);
            }

            return 0;
        }

        public List<EveryOnequalityBaseinfo_Model> QueryPublishQuoteQualityBaseInfo(string partNo, string brandCode, string grpId)
        {
            string content = default(string);
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                para.Add("partNo", partNo);
                para.Add("brandCode", brandCode);
                // The dictionary keys, not the C# parameter names, are what get passed to the post
                // helper, so this key stays "GrpCode" even though the argument is grpId.
                para.Add("GrpCode", grpId);

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypublishquotequalitybaseinfo", para);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out content))
                    {
                        return JsonHelper.ConvertTo<List<EveryOnequalityBaseinfo_Model>>(content);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopInfo.TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPublishQuoteQualityBaseInfo", ex);
            }

            // This null stands for server errors, missing content, failed decoding and caught
            // exceptions alike.
            return null;
        }
    }
}
