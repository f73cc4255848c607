/*
 * Wraps four server calls: part existence, saving and paging the VIN cache, and cart status. Each
 * call puts its arguments into an anonymous object under the single key "data", posts it by
 * endpoint name through the shared HTTP helper, and treats a reply whose Status is "1" as success.
 * For any other status, the reply's Message is shown through TopMessage.Error, and exceptions are
 * logged. In those cases, and when no reply arrives, the method returns null, so callers must read
 * null as failure rather than as an answer.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region 验证配件是否存在
        /// <summary>
        /// 验证配件是否存在
        /// </summary>
        public bool? IsExistsPart(string partId, string type)
        {
            // The result has three states: true or false from the server's Content, or null when
            // the call fails, the status is not "1", or Content is null.
            try
            {
                Dictionary<string, object> partParameter = new Dictionary<string, object>();
                var f = new
                {
                    partId,
                    type
                };
                partParameter.Add("data", f);
                var statementModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("isexistspart", partParameter);
                if (statementModel != null
                        && statementModel.Status == "1"
                        && statementModel.Content != null)
                {
                    // Convert.ToBoolean on a string accepts only "true" or "false", in any case
                    // and with surrounding whitespace ignored; any other text throws
                    // FormatException, which the catch below turns into null.
                    return Convert.ToBoolean(statementModel.Content.ToString());
                }

                if (statementModel != null && statementModel.Status != "1")
                {
                    TopMessage.Error(statementModel.Message);
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("IsExistsPart", ex);
            }

            return null;
        }
        #endregion

        #region 保存与查询VIN码缓存
        /// <summary>
        /// 保存VIN码缓存
        /// </summary>
        public bool? SaveVinCache(string vinCode, string carInfo)
        {
            try
            {
                Dictionary<string, object> partParameter = new Dictionary<string, object>();
                var f = new
                {
                    vinCode,
                    carInfo
                };
                partParameter.Add("data", f);
                var statementModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("savevincache", partParameter);
                // A successful status is enough here whatever Content holds, so this method
                // returns only true or null, never false.
                if (statementModel != null
                        && statementModel.Status == "1")
                {
                    return true;
                }

                if (statementModel != null && statementModel.Status != "1")
                {
                    TopMessage.Error(statementModel.Message);
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("SaveVinCache", ex);
            }

            return null;
        }

        /// <summary>
        /// 查询VIN码缓存
        /// </summary>
        public List<QueryVinCacheModel> QueryVinCache(int pageIndex, int pageSize)
        {
            try
            {
                // pageIndex and pageSize are sent to the server exactly as given; no range check
                // happens here.
                Dictionary<string, object> partParameter = new Dictionary<string, object>();
                var f = new
                {
                    pageIndex,
                    pageSize
                };
                partParameter.Add("data", f);
                var statementModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("queryvincache", partParameter);
                if (statementModel != null
                        && statementModel.Status == "1")
                {
                    // An empty list means success with no cached entries, which callers can tell
                    // apart from null for a failed call.
                    if (statementModel.Content == null)
                        return new List<QueryVinCacheModel>();

                    return JsonHelper.ConvertTo<List<QueryVinCacheModel>>(statementModel.Content.ToString());
                }

                if (statementModel != null && statementModel.Status != "1")
                {
                    TopMessage.Error(statementModel.Message);
                }

                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("SaveVinCache", ex);
            }

            return null;
        }
        #endregion

        #region 查询购物车状态
        /// <summary>
        /// 查询购物车状态
        /// </summary>
        public List<string> QueryBuyCartStatus()
        {
            try
            {
                // The dictionary is sent empty because no "data" key is added for this endpoint,
                // unlike the other three methods.
                Dictionary<string, object> partParameter = new Dictionary<string, object>();
                var statementModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuycartstatus", partParameter);
                if (statementModel != null
                        && statementModel.Status == "1"
                        && statementModel.Content != null)
                {
                    return JsonHelper.ConvertTo<List<string>>(statementModel.Content.ToString());
                }

                if (statementModel != null && statementModel.Status != "1")
                {
                    TopMessage.Error(statementModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryBuyCartStatus", ex);
            }

            // Reached on every path that did not return the list: a null reply, an error status, a
            // null Content, or an exception.
            return null;
        }
        #endregion
    }
}
