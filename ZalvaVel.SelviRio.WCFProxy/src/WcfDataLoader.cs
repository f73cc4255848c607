/*
 * Wraps calls to one WCF service contract and three HTTP queries so that callers get a result or a
 * fallback value, with errors shown to the user rather than thrown. WcfInvoke runs a contract call
 * through the proxy, then turns any returned exception into a message. The three query methods
 * post a manufacturer id and a reduced condition to named endpoints and decode the status-wrapped
 * reply. Errors are shown through TopMessage.Error or written to the log, and the caller receives
 * null or 0.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.WCFProxy.SelviRio;
using System.Text.RegularExpressions;
using ZalvaVel.Util;

using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// WCF服务访问
    /// </summary>
    public partial class WcfDataLoader : ZalvaVel.Epc.Models.BaseWcfDataLoader
    {
        /// <summary>
        /// Created on first read of Instance; the check and the assignment are not under a lock.
        /// </summary>
        private static WcfDataLoader inStance;
        public static WcfDataLoader Instance
        {
            get
            {
                if (inStance == null)
                {
                    inStance = new WcfDataLoader();
                }
                return inStance;
            }

        }
        /// <summary>
        /// The event is static, so each new instance adds one more handler, and a code-1 message is
        /// shown once per handler added.
        /// </summary>
        public WcfDataLoader()
        {
            try
            {
                //注册错误显示信息处理
                // 弹出异常处理
                OnWcfException += (code, msg) =>
                {
                    // 显示异常信息到列表
                    if (code == 1)
                    {
                        // Only code 1 with a non-empty message reaches the user; every other code
                        // is ignored here.
                        if (!string.IsNullOrEmpty(msg))
                        {
                            ZalvaVel.Epc.Models.TopInfo.TopMessage.Error( msg);
                        }
                    }

                };
            }
            catch (Exception)
            {
            }
          
        }
        public T WcfInvoke<T>(Func<ZalvaVel.WCFProxy.SelviRio.ISelviRioContract, T> Func)
        {
            var ret = default(T);
            // A pending global error from the base class blocks the call entirely: the message is
            // shown and default(T) returned without touching the service.
            if (!string.IsNullOrEmpty(_GlobalError))
            {
                ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(_GlobalError);
                return ret;
            }
            System.Exception ex = null;
            // Failures come back through ex instead of being thrown, so ret may be default(T) or
            // partial when ex is set; it is returned either way.
            ret = WcfProxy.Invoke<ZalvaVel.WCFProxy.SelviRio.ISelviRioContract, T>(Func, ref ex);
            try
            {
                if (ex != null)
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(RaiseException(ex));
                }
            }
            catch (Exception)
            {
            }

            return ret;
        }
        // 事件
        public static event WcfException OnWcfException;
        /// <summary>
        /// 错误信息处理 判断是否调用 异常处理提示
        /// </summary>
        /// <param name="ex"></param>
        private string RaiseException(Exception ex)
        {
            // The pattern is matched against ex.ToString(), which includes the type, stack trace
            // and inner exceptions, so a service-side message deep in the chain can be picked out
            // by the errorMsg group.
            Match mc = Regex.Match(ex.ToString(), regMatch);
            if (mc.Success)
            {
                return mc.Groups["errorMsg"].Value;
            }
            else
            {
                // With no match, only the outer exception's Message is shown.
                return ex.Message;
            }
        }

        /// <summary>
        /// 查询条件 增加 四泥 类型 
        /// </summary>
        /// <param name="manufacturerId">厂商代码</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public DALDARACustomeFilterModel[] GetDALDARACustomeFilterList(string manufacturerId, DALDARACusCondition condition)
        {
     
            try
            {
                Dictionary<string, object> dicParams = new Dictionary<string, object>();
                // Only version and para are taken from the condition and sent; a null condition
                // throws here and ends in the catch, returning null.
                var data = new { condition.version, condition.para };
                dicParams.Add("manufacturerId", manufacturerId);

                dicParams.Add("data", data);
                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapccustomefilterlistbycompress", dicParams);
                string jsonString = "";
                // Status "1" with content means success, and the content is a compressed Base64
                // string of JSON; a failed decompression falls through to return null without a
                // message.
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out jsonString))
                    {
                        return JsonHelper.ConvertTo<DALDARACustomeFilterModel[]>(jsonString);
                    }
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error( retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARACustomeFilterList", ex);

            }
            return null;
        }

        /// <summary>
        /// 查询数据 增加 四泥 类型 
        /// </summary>
        /// <param name="manufacturerId">厂商代码</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public DALDARAModelExtend[] GetDALDARAModelExtend(string manufacturerId, DALDARACusCondition condition)
        {

   
            try
            {
                Dictionary<string, object> dicParams = new Dictionary<string, object>();

                // Same request shape as the filter query, posted to a different endpoint and
                // decoded into DALDARAModelExtend objects.
                var data = new { condition.version, condition.para };
                dicParams.Add("manufacturerId", manufacturerId);


                dicParams.Add("data", data);

                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcmodelextendbycompress", dicParams);
                string jsonString = "";
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(retModel.Content.ToString(), out jsonString))
                    {
                        return JsonHelper.ConvertTo<DALDARAModelExtend[]>(jsonString);
                    }
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAModelExtend", ex);

            }
            return null;
        }

        /// <summary>
        /// 查询数据 增加 四泥 类型 
        /// </summary>
        /// <param name="manufacturerId">厂商代码</param>
        /// <param name="condition">查询条件</param>
        /// <returns></returns>
        public int GetDALDARAModelCount(string manufacturerId,int pageSize, DALDARACusCondition condition)
        {

            try
            {
                Dictionary<string, object> dicParams = new Dictionary<string, object>();

                var data = new { condition.version, condition.para };
                dicParams.Add("manufacturerId", manufacturerId);
                // Unlike the two list queries, pageSize is also posted.
                dicParams.Add("pageSize", pageSize);

                dicParams.Add("data", data);

                var retModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcmodelcount", dicParams);
                string jsonString = "";
                if (retModel != null && retModel.Status == "1" && retModel.Content != null)
                {
                    int count = 0;
                    // Here the content is a plain number, not compressed JSON; for example content
                    // "42" returns 42, while "abc" fails to parse and falls through to 0.
                    if (int.TryParse(retModel.Content.ToString(), out count))
                    {
                        return count;
                    }
                 
                }
                else if (retModel != null && retModel.Status != "1")
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error( retModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAModelCount", ex);

            }
            // Failure and a real count of zero both return 0, so callers cannot tell them apart.
            return 0;
        }
    }
}
