/*
 * Three methods each post a request to a named endpoint through
 * BaseHttpUtils.Instance.SEpcHttpPost and turn the ReturnStateModel reply into a result. Each
 * treats Status "1" with non-null Content as success, shows ret.Message through TopMessage.Error
 * for any other status, logs exceptions under the method's name, and otherwise returns null. They
 * share no state and need no call order.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using LicenseBase;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        public List<AdvModel> GetAdvInfo(string projectCode, string advSystem)
        {
            try
            {
                Dictionary<string, object> args = new Dictionary<string, object>();

                // Both values travel nested under the single "data" key, not as separate top-level
                // arguments.
                var data = new { projectCode = projectCode, advSystem = advSystem };
                args.Add("data", data);
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getadvinfo", args);

                // A null reply, or status "1" with null Content, skips both branches and returns
                // null with no message shown.
                if (ret != null &&
                    ret.Status == "1" &&
                     ret.Content != null)
                {
                    return JsonHelper.ConvertTo<List<AdvModel>>(ret.Content.ToString());
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch(Exception ex)
            {
                Logger.Error("GetAdvInfo", ex);
            }
            return null;

        }
        public List<TIM_User_Message_Model> QueryCurrentUserMessage()
        {
            try
            {
                Dictionary<string, object> args = new Dictionary<string, object>();
                // The args dictionary stays empty, so the request carries no parameters.
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycurrentusermessage", args);

                if (ret != null &&
                    ret.Status == "1" &&
                     ret.Content != null)
                {
                    string str = string.Empty;
                    // Only when DepressBase64ByteString returns true is the out string parsed as
                    // JSON; on false the method returns null without showing any message.
                    if (CommonUtil.DepressBase64ByteString(ret.Content.ToString(), out str))
                    {
                        return JsonHelper.ConvertTo<List<TIM_User_Message_Model>>(str);
                    }
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryCurrentUserMessage", ex);
            }
            return null;

        }
        public object GetCefFile()
        {
            try
            {
                Dictionary<string, object> args = new Dictionary<string, object>();
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("ceffile", args);

                if (ret != null &&
                    ret.Status == "1" &&
                     ret.Content != null)
                {
                    // Parsed as a plain object with no typed model, so callers get whatever shape
                    // JsonHelper produces.
                    return JsonHelper.ConvertTo<object>(ret.Content.ToString());
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetCefFile", ex);
            }
            return null;

        }
    }
}
