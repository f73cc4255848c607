/*
 * Fetches execution conditions, large part groups and sub-systems from a remote service through
 * the shared HTTP client, each method posting one named parameter to its own endpoint. All three
 * take the same path: a reply with status "1" and non-null content has that content passed to
 * CommonUtil.DepressBase64ByteString, and the resulting JSON string is converted to the typed
 * result. A status other than "1" shows the server message to the user, and exceptions are logged
 * under the method name. Every failure path returns null, so callers must check for it.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取执行条件
        /// </summary>
        /// <returns></returns>
        public List<DALDARAComPartExecuteCondModel> GetExcuteCondList(string manufacturerId)
        {
            try
            {
                Dictionary<string, object> parDic = new Dictionary<string, object>();
                parDic.Add("manufacturerId", manufacturerId);

                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetExcuteCondList", parDic);
                // A null reply, or status "1" with null content, skips both branches without any
                // message and falls through to return null.
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    string jsonStr;
                    // If DepressBase64ByteString returns false, no JSON is converted and the
                    // method returns null with neither a message nor a log entry.
                    if (Util.CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out jsonStr))
                    {
                        return Util.JsonHelper.ConvertTo<List<DALDARAComPartExecuteCondModel>>(jsonStr);
                    }
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    // Only non-success statuses reach here, and the server's Message text is shown
                    // as it is.
                    TopInfo.TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the post, decoding or conversion are caught here, with the
                // method name as the log tag.
                Common.Log.Logger.Error("GetExcuteCondList", ex);
            }
            // Callers cannot tell a server error, a decode failure or an exception apart, since
            // all of them end with null.
            return null;
        }

        /// <summary>
        /// 大分组
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public DALDARAPartGroupFilterExtend[] GetDaldaraPartGroupFilterList(string sysId)
        {
            try
            {
                Dictionary<string, object> parDic = new Dictionary<string, object>();
                parDic.Add("sysId", sysId);
                //大分组使用压缩
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcpartgroupfilterlistcompress", parDic);
                // Unlike the other two methods, this one returns an array rather than a list.
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    string jsonStr;
                    if (Util.CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out jsonStr))
                    {
                        return Util.JsonHelper.ConvertTo<DALDARAPartGroupFilterExtend[]>(jsonStr);
                    }
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    TopInfo.TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("GetDaldaraPartGroupFilterList", ex);
            }
            return null;

        }

        /// <summary>
        /// 小分组
        /// </summary>
        /// <param name="sysId"></param>
        /// <returns></returns>
        public List<BaseSubSysModel> GetBaseSubSysList(string sysId)
        {
            try
            {
                Dictionary<string, object> parDic = new Dictionary<string, object>();
                // This uses the same sysId key as the large-group call, but posts to the
                // GetSubSysList endpoint.
                parDic.Add("sysId", sysId);

                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetSubSysList", parDic);
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    string jsonStr;
                    if (Util.CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out jsonStr))
                    {
                        return Util.JsonHelper.ConvertTo<List<BaseSubSysModel>>(jsonStr);
                    }
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    TopInfo.TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("GetBaseSubSysList", ex);
            }
            return null;
        }
    }
}
