/*
 * Wraps three remote calls that each build a key/value dictionary, post it with
 * BaseHttpUtils.Instance.SEpcHttpPost to a named endpoint and read back a ReturnStateModel. A
 * reply counts as successful only when Status is "1" and Content is present; the content is then
 * decoded into the method's result type. Any other status shows its Message through
 * TopMessage.Error. Exceptions are logged under the method's name. Every failure path ends in a
 * fixed fallback (null or -1), and the methods share no state.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy;
using ZalvaVel.WCFProxy.SelviRio;
using System;
using System.Collections.Generic;

using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.SelviRio.WCFProxy.Models;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// WCF数据加载类  单例类
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
#region epc接口

        #region CancelAdSaleOrder 作废销售单
        /// <summary>
        /// 作废销售单
        /// </summary>
        /// <param name="saleNo">单据号</param>
        /// <returns>经过UI提示则会返回为空 正常成功则返回当前单据信息</returns>
        public SaleAndPayIdExtend CancelAdSaleOrder(string saleNo)
        {
            // Exceptions from the post or from decoding are logged below and fall through to the
            // null return.
            try
            {
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                keyValues.Add("saleNo", saleNo);

                ReturnStateModel returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("canceladsaleorder", keyValues);
                // A status of "1" with null Content matches neither branch, so it returns null
                // without showing a message.
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    // The content is passed through DepressString before JSON conversion into the
                    // sale result.
                    return JsonHelper.ConvertTo<SaleAndPayIdExtend>((string)DepressString(returnState.Content.ToString()));
                }
                // A null reply also skips this branch, so it returns null silently.
                if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CancelAdSaleOrder", ex);
            }
            // Null here covers an error status, a null reply and a caught exception alike.
            return null;
        }
        #endregion

        #region ChangeAdPayState 修改广告支付状态
        /// <summary>
        /// 修改广告支付状态
        /// </summary>
        /// <param name="payId">广告支付Id</param>
        /// <param name="status">要设置的状态值，W表示等待付款，S表示付款成功，N付款失败，R已退款</param>
        /// <returns>返回小于0 则表示异常</returns>
        public int ChangeAdPayState(string payId, string status, string payedNo)
        {
            try
            {
                Dictionary<string, object> keyValues = new Dictionary<string, object>();
                keyValues.Add("payId", payId);
                keyValues.Add("status", status);
                keyValues.Add("payedNo", payedNo);
                ReturnStateModel returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("changeadpaystate", keyValues);
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    // A successful reply whose content is not an integer returns -1, just like an
                    // error. For example, content "3" returns 3, while content "OK" fails TryParse
                    // and returns -1.
                    int returnVal = -1;
                    if (int.TryParse(returnState.Content.ToString(), out returnVal))
                    {
                        return returnVal;
                    }
                }
                else if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ChangeAdPayState", ex);
            }
            // This is the shared fallback for an error status, a null reply, unparsable content
            // and exceptions.
            return -1;
        }
        #endregion

        #region 获取筛选及最小包装画面明细的长度
        /// <summary>
        /// 获取筛选及最小包装画面明细的长度
        /// </summary>
        /// <returns></returns>
        public DALDARAFilterLenModel[] GetFilterLenList(DALDARACusCondition condition)
        {
            try
            {
                var keyValues = new Dictionary<string, object>();
                // Only version and para are sent, wrapped as one object under the key "data". A
                // null condition throws here and ends as a logged null.
                var data = new { version = condition.version, para = condition.para };
                keyValues.Add("data", data);
                var returnState = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getfilterlenlistcompress", keyValues);
                if (returnState != null && returnState.Status == "1" && returnState.Content != null)
                {
                    string json = null;
                    // The content is read as a compressed base64 string. If decompression reports
                    // failure, the method returns null without showing a message.
                    if (CommonUtil.DepressBase64ByteString(returnState.Content.ToString(), out json))
                    {
                        return JsonHelper.ConvertTo<DALDARAFilterLenModel[]>(json);
                    }
                }
                //有报错则提示
                else if (returnState != null && returnState.Status != "1")
                {
                    TopMessage.Error(returnState.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetFilterLenList", ex);
            }
            return null;
        }
        #endregion

        #endregion

    }
}
