/*
 * Three methods post the same request to a named server action through
 * BaseHttpUtils.Instance.SEpcHttpPost and read the reply as a ReturnStateModel. The body holds
 * manufacturerId plus version and para from the condition. A reply counts as success only when
 * Status is "1" and Content is non-null. A non-"1" status shows rsp.Message through
 * TopMessage.Error, and exceptions are logged and swallowed. On any failure the callers get null,
 * 0 or false, so a real zero count or false update looks the same as a failure.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region 公用件
        public List<DALDARAComPartExtendModel> GetComPartCondList(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // A null condition throws here; the catch below turns that into the default
                // return.
                var conditionDic = new { condition.version, condition.para };
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", conditionDic);
                var rsp = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetComPartCondList", dic);
                if (rsp != null && rsp.Status == "1" && rsp.Content != null)
                {
                    string original;
                    // When the decode returns false, control falls through to the final return
                    // null.
                    if (CommonUtil.DepressBase64ByteString(rsp.Content.ToString(), out original))
                    {

                        return JsonHelper.ConvertTo<List<DALDARAComPartExtendModel>>(original);
                    }

                }
                else if (rsp !=null && rsp.Status != "1")
                {
                    TopMessage.Error(rsp.Message);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged but not rethrown.
                Logger.Error("GetComPartCondList", ex);

            }
            return null;
         }

        public int GetComPartCondCount(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                var conditionDic = new { condition.version, condition.para };
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", conditionDic);
                var rsp = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetComPartCondCount", dic);
                if (rsp != null && rsp.Status == "1" && rsp.Content != null)
                {
                    // Content text that is not an integer (for example "abc") throws
                    // FormatException, which the catch turns into 0.
                    return Convert.ToInt32(rsp.Content.ToString());
                }
                else if (rsp !=null && rsp.Status != "1")
                {
                    TopMessage.Error(rsp.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetComPartCondCount", ex);

            }
            return 0;
        }

        public bool UpdateComPartBat(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                var conditionDic = new { condition.version, condition.para };
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", conditionDic);
                var rsp = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("UpdateComPartBat", dic);
                if (rsp != null && rsp.Status == "1" && rsp.Content != null)
                {
                    // Convert.ToBoolean accepts "True" or "false" in any letter case; any other
                    // text throws, and the catch returns false.
                    return Convert.ToBoolean(rsp.Content.ToString());
                }
                else if (rsp != null && rsp.Status != "1")
                {
                    TopMessage.Error(rsp.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateComPartBat", ex);

            }
            return false;
        }

        #endregion
    }
}
