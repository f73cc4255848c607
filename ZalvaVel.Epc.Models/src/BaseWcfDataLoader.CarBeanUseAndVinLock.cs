/*
 * Three server calls share one pattern: each puts named parameters in a dictionary, posts them to
 * a named endpoint through BaseHttpUtils.Instance.SEpcHttpPost, and turns the reply's Content into
 * a typed model with JsonHelper. A status of "1" with content yields the model, and any other
 * status shows the server's message through TopMessage.Error. Exceptions are logged and not
 * rethrown. Callers get null whenever no model was built, so they must check for it. The methods
 * share no state and need no call order.
 */
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using System;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Common.Log;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 基础界面查询
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 操作金豆
        /// </summary>
        public UserOperateResult OperateCarBeansUseAmount(string RuleId, string manufacture_id, string vinCode)
        {
            // Stays null unless the call succeeds, and null is the only failure signal the caller
            // gets.
            UserOperateResult model = null;
            try
            {
                Dictionary<string, object> paras = new Dictionary<string, object>();
                paras.Add("ruleId", RuleId);
                paras.Add("manufacture_id", manufacture_id);
                paras.Add("vincode", vinCode);
                // The dictionary keys, such as the lowercase "vincode", are the parameter names
                // the endpoint receives.
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("operatecarbeansuseamount", paras);
                // A status of "1" with null Content matches neither branch, so null comes back
                // with no message shown.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    //操作成功
                    model = JsonHelper.ConvertTo<UserOperateResult>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    // A null result also skips this branch, so a reply that never arrives returns
                    // null silently.
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception e)
            {
                Logger.Error("OperateCarBeansUseAmount", e);
            }
            return model;
        }


        public ResultContentModel VinlockCarPC(string vincode, string manufactureId)
        {
            ResultContentModel model = null;
            try
            {
                Dictionary<string, object> paras = new Dictionary<string, object>();
                paras.Add("vincode", vincode);
                // This endpoint takes "manufactureId", while OperateCarBeansUseAmount sends
                // "manufacture_id".
                paras.Add("manufactureId", manufactureId);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("vinlockcarpc", paras);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    //操作成功
                    model = JsonHelper.ConvertTo<ResultContentModel>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception e)
            {
                Logger.Error("VinlockCarPC", e);
            }
            return model;
        }

        /// <summary>
        /// 获取平台对应车型的金豆规则
        /// </summary>
        public Model_ReturnResult PlatformCarBeanRule(string type)
        {
            Model_ReturnResult model = null;
            try
            {
                Dictionary<string, object> paras = new Dictionary<string, object>();
                // Unlike the other two calls, the type is wrapped in Model_NetParameter and sent
                // under the single key "data".
                Model_NetParameter<string> temp = new Model_NetParameter<string>(type);
                paras.Add("data", temp);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("platformcarbeanrulenew", paras);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    //操作成功
                    model = JsonHelper.ConvertTo<Model_ReturnResult>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception e)
            {
                // The exception is logged under the method name and swallowed, so the caller only
                // sees null.
                Logger.Error("PlatformCarBeanRule", e);
            }
            return model;
        }
    }
}
