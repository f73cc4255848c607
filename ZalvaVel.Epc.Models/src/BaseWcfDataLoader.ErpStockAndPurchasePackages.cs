/*
 * Three methods post a request to a remote service, each wrapping its arguments in an anonymous
 * object under the "Data" key. They share one pattern: a reply counts only when Status is "1" and
 * Content is non-null; Content is then turned into a string, decoded by
 * CommonUtil.DepressBase64ByteString, and the result is parsed as JSON into the return type. A
 * non-"1" status shows the server's message, exceptions are logged, and every failure path returns
 * null.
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
        /// <summary>
        /// 配品查询零件库存详情
        /// </summary>
        public ErpStockModel ErpQueryPartStockDetail(string part_number)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("Data", new
                {
                    part_number = part_number
                });
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("erpquerypartstockdetail", dic);
                // A null reply skips both branches, and so does status "1" with null Content, so
                // these cases return null without any message.
                if (ret != null && ret.Status == "1" && ret.Content != null)
                {
                    string s = "";
                    // If decoding reports failure, control falls through to the final return null
                    // with nothing shown or logged.
                    if (CommonUtil.DepressBase64ByteString(ret.Content.ToString(), out s))
                    {
                        return JsonHelper.ConvertTo<ErpStockModel>(s);
                    }
                }
                else if (ret != null && ret.Status != "1")
                {
                    // Only a reply that arrived with a status other than "1" reaches this line, so
                    // Message comes from the server.
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                // Callers never see the exception; the method name is the log tag and null is
                // returned.
                Logger.Error("ErpQueryPartStockDetail", ex);
            }
            return null;
        }

        /// <summary>
        /// 根据供应商和零件模糊查询获取零件配货价格清单
        /// </summary>
        /// <param name="part_no">零件或者供应商内容</param>
        /// <returns></returns>
        public List<QuerySupplerPart_Model> QuerySuppilerPartList(string part_no)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("Data", new
                {
                    p_or_a_in = part_no
                });
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysuppilerpartlist", dic);
                if (ret != null && ret.Status == "1" && ret.Content != null)
                {
                    string s = "";
                    if (CommonUtil.DepressBase64ByteString(ret.Content.ToString(), out s))
                    {
                        // On failure the caller gets null, not an empty list, so an empty list
                        // means the server returned no matches.
                        return JsonHelper.ConvertTo<List<QuerySupplerPart_Model>>(s);
                    }
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QuerySuppilerPartList", ex);
            }
            return null;
        }

        /// <summary>
        /// 查询采购包装规格列表
        /// </summary>
        /// <param name="pageIndex">页码</param>
        /// <param name="pageSize">每页记录数</param>
        /// <returns></returns>
        public List<PurchasePackageModel> QueryPurchasePackageList(int pageIndex, int pageSize)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // pageIndex goes out unchanged as page_start; no offset is computed from it and
                // pageSize here.
                dic.Add("Data", new
                {
                    page_start = pageIndex,
                    page_size = pageSize
                });
                var ret = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypurchasepackagelist", dic);
                if (ret != null && ret.Status == "1" && ret.Content != null)
                {
                    string s = "";
                    if (CommonUtil.DepressBase64ByteString(ret.Content.ToString(), out s))
                    {
                        return JsonHelper.ConvertTo<List<PurchasePackageModel>>(s);
                    }
                }
                else if (ret != null && ret.Status != "1")
                {
                    TopMessage.Error(ret.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPurchasePackageList", ex);
            }
            // Null here covers server errors, decode failures and exceptions alike.
            return null;
        }
    }
}
