/*
 * Sends a request to a remote service for sale part specs, sale cart statuses or a share record,
 * and turns the reply into typed models. Each method posts named parameters to an endpoint through
 * the shared HTTP helper and reads the reply as a status model. It converts the content from JSON
 * only when the status is "1" and content is present. A different status is shown to the user as
 * an error message, and exceptions are logged. Every failure path returns null.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        public List<SpecPyModel> GetSalePartSpec(string spec)
        {
            try
            {
                Dictionary<string, object> parms = new Dictionary<string, object>();
                parms.Add("spec", spec);
                // Any exception here or during JSON conversion goes to the catch below, so callers
                // get null instead of an exception.
                ReturnStateModel stateMode = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysalepartspec", parms);
                // A status of "1" with null content falls through to return null and shows no
                // message.
                if (stateMode != null && stateMode.Status == "1" && stateMode.Content != null)      
                {
                     return JsonHelper.ConvertTo<List<SpecPyModel>>(stateMode.Content.ToString());
                }
                else if(stateMode != null && stateMode.Status != "1")
                {
                    // The server's message is shown as an error only when a status model came
                    // back; a null reply fails with no message.
                    TopInfo.TopMessage.Error(stateMode.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetSalePartSpec", ex);
            }
            return null;
        }

        public List<string> GetSaleCartStatus()
        {
            try
            {
                // This endpoint is called with no parameter dictionary.
                ReturnStateModel stateMode = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysalecartstatus", null);
                if (stateMode != null && stateMode.Status == "1" && stateMode.Content != null)
                {
                    return JsonHelper.ConvertTo<List<string>>(stateMode.Content.ToString());
                }
                else if (stateMode != null && stateMode.Status != "1")
                {
                    TopInfo.TopMessage.Error(stateMode.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetSaleCartStatus", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取分享
        /// </summary>
        /// <param name="shareId">分享ID</param>
        /// <returns>返回分享信息</returns>
        public ShareJsonModel GetShare(long shareId, int type)
        {
            try
            {
                Dictionary<string, object> parms = new Dictionary<string, object>();
                parms.Add("shareId", shareId);
                // Both values go into the request body under these key names.
                parms.Add("type", type);
                ReturnStateModel stateMode = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getshare", parms);
                if (stateMode != null && stateMode.Status == "1" && stateMode.Content != null)
                {
                    return JsonHelper.ConvertTo<ShareJsonModel>(stateMode.Content.ToString());
                }
                else if (stateMode != null && stateMode.Status != "1")
                {
                    TopInfo.TopMessage.Error(stateMode.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetShare", ex);
            }
            // Success with empty content, an error status and an exception all end here, so null
            // alone does not tell them apart.
            return null;
        }
    }
}
