/*
 * Fetches and saves brand-related records and lookups through one HTTP helper, each method posting
 * a parameter dictionary to a named endpoint and reading back a ReturnStateModel. In every method
 * a Status of "1" counts as success, and any Content is turned into a typed list by serializing it
 * to text and converting that with JsonHelper. Any other status shows the returned Message through
 * TopMessage.Error. Exceptions are logged under the method's name and swallowed, so callers see
 * only null or false.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取认证品牌数据
        /// </summary>
        public List<TecBrand> GetTecBrands()
        {
            try
            {
                // The empty dictionary still goes with the request; this endpoint takes no
                // parameters.
                var param = new Dictionary<string, object>();
                var returnObj = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gettecbrands", param);
                // All three checks must hold; a status of "1" with null Content falls through and
                // returns null without showing any message.
                if (returnObj != null && returnObj.Status == "1" && returnObj.Content != null)
                {
                    return JsonHelper.ConvertTo<List<TecBrand>>(returnObj.Content.ToString());
                }
                // A null returnObj skips both branches, so the method returns null with no message
                // and no log entry.
                if (returnObj != null && returnObj.Status != "1")
                {
                    TopMessage.Error(returnObj.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetTecBrands", ex);
            }
            // Null therefore covers three cases: an error status, missing content and a thrown
            // exception.
            return null;
        }
        /// <summary>
        /// 设置认证品牌数据
        /// </summary>
        public bool SetTecBrands(List<TecBrand> tecBrands)
        {
            try
            {
                var param = new Dictionary<string, object>();
                // The list is sent under the key "tecBrands", and the helper serializes it.
                param.Add("tecBrands", tecBrands);
                var returnObj = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("settecbrands", param);
                // Success here needs no Content; only the status decides the result.
                if (returnObj != null && returnObj.Status == "1")
                {
                    return true;
                }
                if (returnObj != null && returnObj.Status != "1")
                {
                    TopMessage.Error(returnObj.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SetTecBrands", ex);
            }
            // False is returned after an error status, a null response or an exception.
            return false;
        }
        /// <summary>
        /// 获取认证厂家
        /// </summary>
        public List<TecBrandPart> GetTecBrandPart(TecBrandPartRequestModel requestModel)
        {
            try
            {
                var param = new Dictionary<string, object>();
                // The whole request model is passed as one parameter under "requestModel".
                param.Add("requestModel", requestModel);
                var returnObj = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gettecbrandpart", param);
                if (returnObj != null && returnObj.Status == "1" && returnObj.Content != null)
                {
                    return JsonHelper.ConvertTo<List<TecBrandPart>>(returnObj.Content.ToString());
                }
                if (returnObj != null && returnObj.Status != "1")
                {
                    TopMessage.Error(returnObj.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetTecBrandPart", ex);
            }
            return null;
        }
        /// <summary>
        /// 获取配件匹配的车型
        /// </summary>
        public List<string> GetTecFitCar(TecFitCarRequestModel requestModel)
        {
            try
            {
                var param = new Dictionary<string, object>();
                param.Add("requestModel", requestModel);
                var returnObj = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gettecfitcar", param);
                if (returnObj != null && returnObj.Status == "1" && returnObj.Content != null)
                {
                    // Content is read as a list of plain strings; a JSON array such as ["a","b"]
                    // gives a two-item list.
                    return JsonHelper.ConvertTo<List<string>>(returnObj.Content.ToString());
                }
                if (returnObj != null && returnObj.Status != "1")
                {
                    TopMessage.Error(returnObj.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetTecFitCar", ex);
            }
            return null;
        }
    }
}
