/*
 * Posts requests to named endpoints through the shared BaseHttpUtils instance and turns each
 * ReturnStateModel reply into a result. Every method follows one pattern: a status of "1" with
 * non-null content yields parsed data, any other status shows the server message through
 * TopMessage, and exceptions are logged and swallowed. All non-success paths return null, so
 * callers must check for null. The two query methods decompress a Base64 payload before JSON
 * parsing, while order creation parses the content directly.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        #region BuyPackageParametersEpc 购买时收集参数 Epc
        /// <summary>
        /// 预览时订单签名并生成订单
        /// </summary>
        /// <param name="saleNo">订单编号</param>
        /// <param name="paymentType">支付类型</param>
        /// <param name="remark">备注</param>
        /// <returns>应付款</returns>
        public object CreatePurchaseOrder(string saleNo, string paymentType, string remark)
        {
            try
            {
                var paramDic = new Dictionary<string, object>();
                paramDic.Add("Data", new { SaleNo = saleNo, PaymentType = paymentType, Remark = remark });
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createpurchaseorder", paramDic);
                // A status of "1" with null content matches neither branch, so the method returns
                // null without showing any message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // The content is converted to an untyped object, so callers must interpret its
                    // shape themselves.
                    return JsonHelper.ConvertTo<object>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    // A null reply from the post shows nothing; only a non-"1" status reaches the
                    // user.
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The exception is logged under the method name and not shown to the user, then
                // control falls through to return null.
                Logger.Error(@"CreatePurchaseOrder", ex);
            }
            return null;
        }

        /// <summary>
        /// 查询订单的信息
        /// </summary>
        /// <param name="saleNo">订单编号</param>
        /// <returns>订单信息</returns>
        public QuerySaleInfo_Model QuerySaleOrderInfo(string saleNo)
        {
            try
            {
                var paramDic = new Dictionary<string, object>();
                paramDic.Add("Data", new { SaleNo = saleNo });
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysaleorderinfo", paramDic);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jsonStr;
                    // The content arrives as a compressed Base64 string; if decompression returns
                    // false, the method returns null with no message or log entry.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jsonStr))
                        return JsonHelper.ConvertTo<QuerySaleInfo_Model>(jsonStr);
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(@"QuerySaleOrderInfo", ex);
            }
            return null;
        }
        #endregion

        #region 购买初始化信息
        /// <summary>
        /// 查询购买初始化信息
        /// </summary>
        /// <returns></returns>
        public BuyPackageInitaialModel QueryPackageInitialInfoEpc()
        {
            try
            {
                var paramDic = new Dictionary<string, object>();
                // The request takes no arguments, so it sends a single space under the "param" key
                // instead of a "Data" object.
                paramDic.Add("param", " ");
                var result = BaseHttpUtils.Instance.
                    SEpcHttpPost<ReturnStateModel>("querypackageinitialinforepcnew", paramDic);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jsonStr;
                    // Same decompression step as QuerySaleOrderInfo, failing silently to null.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jsonStr))
                        return JsonHelper.ConvertTo<BuyPackageInitaialModel>(jsonStr);
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(@"QueryPackageInitialInfoEpc", ex);
            }
            return null;
        }

        #endregion
    }
}
