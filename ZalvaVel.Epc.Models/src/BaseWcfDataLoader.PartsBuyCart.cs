/*
 * Sends purchase-cart and sales-quotation requests to a remote service through
 * BaseHttpUtils.Instance.SEpcHttpPost. Each request wraps its payload in a dictionary under a key
 * the server reads and names an action string. All four methods handle the ReturnStateModel reply
 * the same way: it counts as success only when it is not null, Status is "1" and Content is not
 * null, and Content is then converted to an int or a bool. A non-"1" status shows the server's
 * message through TopMessage.Error, and exceptions are logged. Every failure returns 0 or false,
 * which looks the same as a zero or false the server itself reports.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.TopInfo;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 维修类WCF调用（ZalvaVel.EPC.Service）
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 添加采购购物车
        /// </summary>
        /// <param name="md"></param>
        /// <returns></returns>
        public int AddPartsBuyCart(TPartBuyCart md)
        {
            try
            {
                var d = new Dictionary<string, object>();
                // The anonymous object's property names come from the TPartBuyCart members, so
                // they become the field names sent under "data"; Id is left out here, unlike in
                // UpdatePartsBuyCart.
                d.Add("data", new { md.SupplierName, md.PartId, md.PartName, md.BrandName, md.Spec, md.Amount, md.PurchasePrice,md.Status,md.VinCode, md.ReferencePrice});
                var re = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("addbuycart", d);
                if (re != null && re.Status =="1" && re.Content != null)
                {
                        // Content goes through ToString first, so a string "42" or a number 42
                        // both give 42; a non-numeric value throws FormatException, which the
                        // catch logs before returning 0.
                        return Convert.ToInt32(re.Content.ToString());
                }
                else
                {
                    // A null reply shows no message, and Status "1" with null Content also reaches
                    // the 0 return without any message.
                    if(re!=null && re.Status!="1") { TopMessage.Error(re.Message); }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("AddPartsBuyCart", ex);
            }
            return 0;

        }

        /// <summary>
        /// 添加配件报价单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int AddPartsSaleQuotation(PartsSaleQuotation model)
        {
            try
            {
                var d = new Dictionary<string, object>();
                // Only these eight fields are sent to the server, under the same "data" key the
                // cart methods use.
                d.Add("data", new { model.Amount, model.BrandPartId, model.ClientName, model.CreateUser, model.ModelName, model.Price, model.SupplierId, model.VinCode });
                var re = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("addsalequotation", d);
                if (re != null && re.Status == "1" && re.Content != null)
                {
                    // Content is the number of quotation rows written.
                    return Convert.ToInt32(re.Content.ToString());
                }
                else
                {
                    if (re != null && re.Status != "1") { TopMessage.Error(re.Message); }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("AddPartsSaleQuotation", ex);
            }
            return 0;
        }
        /// <summary>
        /// 删除购物车
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool DeletePartsBuyCart(int id)
        {
            try
            {
                 var d = new Dictionary<string, object>();
                // The id is sent as its own top-level "buyCartId" key rather than wrapped in
                // "data".
                d.Add("buyCartId", id);
                var re = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("deletebuycart", d);
                if (re != null && re.Status == "1" && re.Content != null)
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False", in any case; a
                    // value such as "1" throws, and the catch turns that into false.
                    return Convert.ToBoolean(re.Content.ToString());
                }
                else
                {
                    if (re != null && re.Status != "1") { TopMessage.Error(re.Message); }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("AddPartsBuyCart", ex);
            }
            return false;
        }
        /// <summary>
        /// 更新购物车单个物资数量
        /// </summary>
        /// <param name="md"></param>
        /// <returns></returns>

        public bool UpdatePartsBuyCart(TPartBuyCart md)
        {
            try
            {
                var d = new Dictionary<string, object>();
                // These are the same fields as in AddPartsBuyCart plus Id, which picks the cart
                // row to change.
                d.Add("data", new { md.Id, md.SupplierName, md.PartId, md.PartName, md.BrandName, md.Spec, md.Amount, md.PurchasePrice, md.Status, md.VinCode, md.ReferencePrice });
                var re = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("updatebuycart", d);
                if (re != null && re.Status == "1" && re.Content != null)
                {
                    return Convert.ToBoolean(re.Content.ToString());
                }
                else
                {
                    if (re != null && re.Status != "1") { TopMessage.Error(re.Message); }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("AddPartsBuyCart", ex);
            }
            return false;
        }
       
    }
}
