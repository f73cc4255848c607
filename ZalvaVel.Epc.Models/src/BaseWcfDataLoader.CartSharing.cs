/*
 * Sends one named action and its parameters through BaseHttpUtils.Instance.SEpcHttpPost, then
 * reads the ReturnStateModel envelope it returns. Status "1" with content yields the parsed
 * result. Any other status shows the server message through TopMessage.Error, and exceptions are
 * logged. Every other path falls through to null or false, so callers cannot tell a rejection, a
 * transport error and empty content apart.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// EPC通用wcf数据加载
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        public ShareJsonModel ShareSaleCart(ShareCartCondition condition)
        {
            try
            {
                var dic = new Dictionary<string, object>();
                dic.Add("condition", condition);

                ReturnStateModel returnInfo = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("sharesalecart", dic);
                // When status is "1" but Content is null, no message is shown and the method
                // silently returns null.
                if (returnInfo != null && returnInfo.Status == "1" && returnInfo.Content != null)
                {
                    // Content is turned back into text and deserialized, so a parse failure throws
                    // into the catch and also ends in null.
                    return Util.JsonHelper.ConvertTo<ShareJsonModel>(returnInfo.Content.ToString());
                }
                else if (returnInfo != null && returnInfo.Status != "1")
                {
                    TopMessage.Error(returnInfo.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ShareSaleCart", ex);
            }
            return null;
        }

        public ShareJsonModel ShareBuyCart(ShareCartCondition condition)
        {
            try
            {
                var dic = new Dictionary<string, object>();
                dic.Add("condition", condition);

                // This follows the same flow as ShareSaleCart, only with the action
                // "sharebuycart".
                ReturnStateModel returnInfo = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("sharebuycart", dic);
                if (returnInfo != null && returnInfo.Status == "1" && returnInfo.Content != null)
                {
                    return Util.JsonHelper.ConvertTo<ShareJsonModel>(returnInfo.Content.ToString());
                }
                else if (returnInfo != null && returnInfo.Status != "1")
                {
                    TopMessage.Error(returnInfo.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ShareBuyCart", ex);
            }
            return null;
        }

        public bool DeleteShare(string shareId, string type)
        {
            try
            {
                var dic = new Dictionary<string, object>();
                dic.Add("shareId", shareId);
                dic.Add("type", type);

                ReturnStateModel returnInfo = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("deleteshare", dic);
                if (returnInfo != null && returnInfo.Status == "1" && returnInfo.Content != null)
                {
                    // Convert.ToBoolean accepts only "True" or "False" in any case. Other text
                    // throws FormatException, which the catch logs before the method returns
                    // false.
                    return Convert.ToBoolean(returnInfo.Content.ToString());
                }
                else if (returnInfo != null && returnInfo.Status != "1")
                {
                    TopMessage.Error(returnInfo.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("DeleteShare", ex);
            }
            // A false here covers both an actual false reply and every failure path.
            return false;
        }
    }
}
