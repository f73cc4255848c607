/*
 * Three server calls share one pattern: build a key/value map, post it through the BaseHttpUtils
 * singleton to a named endpoint, and treat Status "1" with non-null Content as success. On success
 * the content's string form is either deserialized into a model or returned as it is. On any other
 * status the server message is shown or returned, and exceptions are logged and swallowed.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// Returns the deserialized login result on success. A failing status shows the server
        /// message through TopMessage.Error and then returns null, so callers see null for every
        /// kind of failure.
        /// </summary>
        public UserOperateResult ZalvavelBeanUserLogin(string mobile, string pwd)
        {
            try
            {
                Dictionary<string, object> dataMap = new Dictionary<string, object>();
                // Mobile and password go as separate top-level keys, "mobile" and "pwd".
                dataMap.Add("mobile", mobile);
                dataMap.Add("pwd", pwd);
                var result = Utils.BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("acarbeanuserlogin", dataMap);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<UserOperateResult>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ZalvavelBeanUserLogin", ex);
            }
            return null;
        }


        /// <summary>
        /// 检查服务器状态是否OK
        /// </summary>
        public ServerStutas CheckServerStatus(string clientGuid, string authCode, string horAuthCode, bool isLockVin)
        {
            try
            {
                var dataMap = new Dictionary<string, object>();
                // Unlike the other calls, the four values are wrapped in one anonymous object sent
                // under a single "data" key.
                var data = new { clientGuid = clientGuid, authCode = authCode, horAuthCode = horAuthCode, isLockVin = isLockVin };
                dataMap.Add("data", data);
                var result = Utils.BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("refreshepc", dataMap);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<ServerStutas>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    // A failing status comes back as a ServerStutas holding only ErrorMsg, not
                    // null, so a non-null result alone does not mean the server is OK.
                    return new ServerStutas() { ErrorMsg = result.Message };
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CheckServerStatus", ex);
            }
            return null;
        }


        public string GetBaseConfigValueById(string id)
        {
            try
            {
                var dataMap = new Dictionary<string, object>();
                dataMap.Add("id", id);
                var result = Utils.BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbaseconfigvaluebyid", dataMap);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // The content is handed back as its string form, with no deserialization.
                    return result.Content.ToString();
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetBaseConfigValueById", ex);
            }
            // Reached when there is no response, when the status is "1" but Content is null, or
            // after an exception has been logged.
            return null;
        }
    }


}
