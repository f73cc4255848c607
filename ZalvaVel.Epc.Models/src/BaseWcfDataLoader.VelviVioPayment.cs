/*
 * Each of the three methods posts one request to a named endpoint through
 * BaseHttpUtils.Instance.SEpcHttpPost and reads the reply as a ReturnStateModel. Only Status "1"
 * with non-null Content yields a typed result. Any other status shows result.Message through
 * TopMessage.Error, and exceptions are logged under the method's name. Every method returns null
 * when it has no result, so callers must check for null.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 抚顺厂区金额支付（网站跳转支付）
        /// </summary>
        /// <param name="condition"></param>
        public VelviVioPaymentRltJsonModel VelviVioAlipaymentWeb(VelviVioPaymentConditionJsonModel condition)
        {
            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                // The whole condition object is sent as one JSON string under the key "param", not
                // as separate fields.
                dict.Add("param", JsonConvert.SerializeObject(condition));
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("fosunalipaymentweb", dict);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string resolveData;
                    // Only this endpoint's content goes through CommonUtil.DepressBase64ByteString
                    // before parsing; if that returns false, control falls to return null with no
                    // message shown.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out resolveData))
                    {
                        return JsonHelper.ConvertTo<VelviVioPaymentRltJsonModel>(resolveData);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error("VelviVioAlipaymentWeb", ex);
            }
            // Null covers a null reply, a status "1" reply whose content is null or fails the
            // DepressBase64ByteString step, and any caught exception.
            return null;
        }

        /// <summary>
        /// 抚顺厂区一机通套餐预购(码上送修)
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public CarBeanBuyResult CreateCarBeanComboOrderByVelviVio(CarBeanBuyCondition condition)
        {
            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict.Add("param", JsonConvert.SerializeObject(condition));
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createcarbeancomboorderbyfosun", dict);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Here Content is parsed directly as JSON, with no DepressBase64ByteString
                    // step.
                    return JsonHelper.ConvertTo<CarBeanBuyResult>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error("CreateCarBeanComboOrderByVelviVio", ex);
            }
            return null;
        }

        /// <summary>
        /// 新车品牌搜索
        /// </summary>
        /// <param name="queryName">查询关键字</param>
        /// <returns></returns>
        public List<RepairBrandNameJsonModel> SearchBrand(string queryName)
        {
            try
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                // The keyword is sent as a raw value rather than JSON-serialized, so a null
                // queryName is added as a null entry.
                dict.Add("queryName", queryName);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("searchbrand", dict);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<RepairBrandNameJsonModel>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (System.Exception ex)
            {
                Logger.Error("SearchBrand", ex);
            }
            return null;
        }
    }
}
