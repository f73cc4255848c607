/*
 * Fetches license sale items, license prices and license key info by posting, with no payload, to
 * named endpoints through the shared BaseHttpUtils instance. Each method accepts a response only
 * when Status is "1" and Content is non-null, then parses Content's string form as JSON into the
 * target type. A non-"1" status shows the server message through TopMessage, exceptions are
 * logged, and every other path returns null. The methods share no state and need no call order.
 */
using System;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using Newtonsoft.Json;
using ZalvaVel.Epc.Models.TopInfo;
using LicenseBase;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {

        /// <summary>
        ///获取授权列表
        /// </summary>
        /// <returns>成功返回对象，不成功返回空</returns>
        public SaleItemExtend[] GetLicenseSaleItem()
        {

            try
            {
                var httpResult = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getlicensesaleitem", null);
                // A null response, or status "1" with null Content, skips both branches and ends
                // in a silent null return.
                if (httpResult != null && httpResult.Status == "1" && httpResult.Content != null)
                {
                    // Content is turned into a string and parsed as JSON, and a parse failure
                    // throws into the catch below.
                    return JsonHelper.ConvertTo<SaleItemExtend[]>(httpResult.Content.ToString());
                }
                else if (httpResult != null && httpResult.Status != "1")
                {
                    TopMessage.Error(httpResult.Message);
                }
            }
            catch (Exception e)
            {
                // Exceptions are logged under the method name and not shown to the user, so the
                // caller sees only null.
                Logger.Error("GetLicenseSaleItem", e);
            }
            return null;
        }

        /// <summary>
        ///获取授权价格
        /// </summary>
        /// <returns>成功返回对象，不成功返回空</returns>
        public LicensePriceExtend GetLicensePrice()
        {

            try
            {
                var httpResult = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getlicenseprice", null);
                if (httpResult != null && httpResult.Status == "1" && httpResult.Content != null)
                {
                    // This uses the same flow as GetLicenseSaleItem but yields a single object
                    // instead of an array.
                    return JsonHelper.ConvertTo<LicensePriceExtend>(httpResult.Content.ToString());
                }
                else if (httpResult != null && httpResult.Status != "1")
                {
                    TopMessage.Error(httpResult.Message);
                }
            }
            catch (Exception e)
            {
                Logger.Error("GetLicensePrice", e);
            }
            return null;
        }

        /// <summary>
        /// 获取授权信息
        /// </summary>
        /// <returns>成功返回Key，失败返回null</returns>
        public LicenseKey GetLicenseInfo()
        {
            try
            {
                var httpResult = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getlicenseinfo", null);
                if (httpResult != null && httpResult.Status == "1" && httpResult.Content != null)
                {
                    return JsonHelper.ConvertTo<LicenseKey>(httpResult.Content.ToString());
                }
                else if (httpResult != null && httpResult.Status != "1")
                {
                    TopMessage.Error(httpResult.Message);
                }
            }
            catch (Exception e)
            {
                Logger.Error("GetLicenseInfo", e);
            }
            // Every failure path ends here, so callers must check for null before using the key.
            return null;
        }

    }
}
