/*
 * Wraps four server calls made through BaseHttpUtils.Instance.SEpcHttpPost, each answered with a
 * ReturnStateModel whose Status "1" means success. The two common-parameter methods pass Content
 * through CommonUtil.DepressBase64ByteString and parse the string it yields as JSON. The bag-login
 * methods send a "Data" object and either return the model unchanged or read Content as a boolean.
 * Every method catches exceptions, logs them under its own name and returns null or false. Three
 * of them also show the server message through TopMessage.Error when Status is not "1".
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Newtonsoft.Json;
namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        public List<CommonParameterModel> QueryCommonParameter()
        {
            try
            {
                // The query sends an empty parameter set.
                var paramStr = new Dictionary<string, object>();
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycommonparameter", paramStr);
                // Null comes back when the result is null, when it succeeds without Content, or
                // when unpacking fails; only a status other than "1" shows an error to the user.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    var content = "";
                    // If unpacking reports false, control falls through to the null return below.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out content))
                        return JsonHelper.ConvertTo<List<CommonParameterModel>>(content);
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("QueryCommonParameter", ex);
                return null;
            }
        }

        public object UpdateCommonParameter(string parameter_type, string content)
        {
            try
            {
                // Both values go into one JSON string sent under the single key "jsonParam", e.g.
                // {"parameter_type":"x","content":"y"}.
                var cParam = JsonConvert.SerializeObject(new { parameter_type = parameter_type, content = content });
                var paramStr = new Dictionary<string, object>() { { "jsonParam", cParam } };
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("updatecommonparameter", paramStr);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    var contentJson = "";
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out contentJson))
                        return JsonHelper.ConvertTo<object>(contentJson);
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateCommonParameter", ex);
                return null;
            }
        }

        /// <summary>
        /// The server model is returned as is, without checking Status or showing its message, so
        /// callers must inspect Status themselves; a caught exception yields null.
        /// </summary>
        public ReturnStateModel BagLoginStatus(string bagLoginKey)
        {
            try
            {
                // The "Data" entry holds an anonymous object rather than an already serialized
                // string as UpdateCommonParameter sends.
                var paramStr = new Dictionary<string, object>() {
                { "Data", new {BagLoginKey=bagLoginKey} }  
                };
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("bagloginstatus", paramStr);
            }
            catch (Exception ex)
            {
                Logger.Error("BagLoginStatus", ex);
                return null;
            }
        }

        public bool ConfirmBagLogin(bool isConfirm,string bagLoginKey)
        {
            try
            {
                var paramStr = new Dictionary<string, object>() {
                { "Data", new {IsConfirm=isConfirm,BagLoginKey=bagLoginKey}}   
                };
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("confirmbaglogin", paramStr);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Content's text must parse as a boolean, such as "True" or "false"; otherwise
                    // Convert.ToBoolean throws FormatException, which the catch logs and turns
                    // into false.
                    return Convert.ToBoolean(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                    return false;
                }
                // Reached for a null result or a success without Content, so false cannot tell a
                // declined confirmation from no answer.
                return false;
            }
            catch (Exception ex)
            {
                Logger.Error("ConfirmBagLogin", ex);
                return false;
            }
        }
    }
}
