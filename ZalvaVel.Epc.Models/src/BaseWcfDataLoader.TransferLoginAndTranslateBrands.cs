/*
 * Each method here posts a parameter dictionary to a named remote action through
 * BaseHttpUtils.Instance.SEpcHttpPost and reads the ReturnStateModel it gets back. A Status of "1"
 * with non-null Content counts as success. TransferLogin turns that content into an int, while the
 * two list queries decompress a base64 string and deserialize it from JSON. Any other status shows
 * the server's Message through TopMessage.Error, and exceptions are logged, so callers only ever
 * see 0 or null on failure.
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
        /// Returns the Content as an int on success and 0 otherwise, so 0 can't be told apart from
        /// a failed call.
        /// </summary>
        public int TransferLogin(string id, string pwd)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("id", id);
                dic.Add("pwd", pwd);
                Models.ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("TransferLogin", dic);
                // For example, Status "1" with Content "42" returns 42. Non-numeric content makes
                // Convert.ToInt32 throw, which is caught, so the result is 0.
                if (result != null && result.Status == "1" && result.Content != null)
                    return Convert.ToInt32(result.Content.ToString());
                else
                {
                    // A Status of "1" with null Content lands here and shows no message.
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetTranslateCondCount", ex);
            }
            return 0;
        }

        /// <summary>
        /// 查询用户配置品牌
        /// </summary>
        public List<TranslateBrandModel> GetTranslateBrandList(string manufacturerId)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("manufacturerId", manufacturerId);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetTranslateBrandList", dic);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string val;
                    // If decompression fails, nothing is shown and control falls through to return
                    // null.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out val))
                        return JsonHelper.ConvertTo<List<TranslateBrandModel>>(val);
                }
                else
                {
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetTranslateBrandList", ex);
            }
            // Null stands for a missing result, a bad status, failed decompression or an
            // exception, so callers must check for it.
            return null;
        }

        /// <summary>
        /// 查询用户配置车系
        /// </summary>
        public List<TranslateCategoryModel> GetTranslateCategoryList(string manufacturerId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // A null condition throws here, and the catch block turns that into a logged error
                // and a null result.
                var data = new Tuple<string, string>(condition.version, condition.para);
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", data);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetTranslateCategoryList", dic);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string val;
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out val))
                        return JsonHelper.ConvertTo<List<TranslateCategoryModel>>(val);
                }
                else
                {
                    if (result != null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetTranslateCategoryList", ex);
            }
            return null;
        }
    }
}
