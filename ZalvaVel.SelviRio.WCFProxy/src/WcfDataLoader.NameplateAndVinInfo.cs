/*
 * Wraps three remote lookups: nameplate OCR, VIN-to-model matching and VIN reference data. Each
 * method builds a string-keyed parameter dictionary and posts it to a named endpoint through the
 * shared BaseHttpUtils.Instance. A reply with status "1" and non-null Content has its Content
 * turned into a string, passed through DepressString and then deserialized with JsonHelper into
 * the return type. Every other outcome returns null, after showing the server message, logging an
 * exception, or doing nothing.
 */
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        #region 表格对象

        /// <summary>
        /// 获取车牌识别车辆型号信息
        /// </summary>
        /// <param name="md"></param>
        /// <returns></returns>
        public VehicleNameplateResponseModel OcrNamePlate(VehicleNameplateRequestModel md)
        {
            // The try also covers DepressString and JSON conversion, so a malformed payload is
            // logged and gives null instead of throwing to the caller.
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                // A null request is not an error here; the post goes out with an empty dictionary
                // that has no "model" key.
                if (md != null)
                {
                    para.Add("model", md);
                }
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("ocrnameplate", para);
                // Status "1" with non-null Content is the only success path; any other status with
                // a reply shows result.Message to the user, and a null reply falls through silently.
                if (result != null && result.Content != null && result.Status == "1")
                {
                    // Content is typed as object, so its ToString form is what reaches
                    // DepressString and the converter.
                    return JsonHelper.ConvertTo<VehicleNameplateResponseModel>(DepressString(result.Content.ToString()));
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("OcrNamePlate", ex);
            }
            // Callers must treat null as covering failure, server rejection and a missing reply
            // alike.
            return null;
        }
        #endregion

        /// <summary>
        /// 根据VIN码获取车辆型号
        /// </summary>
        /// <param name="vinCode"></param>
        /// <param name="clientName"></param>
        /// <param name="clientGuid"></param>
        /// <param name="horPreAuth">Pre-Auth认证码</param>
        /// <param name="manufacturerId"></param>
        /// <returns></returns>
        public VinCodeContent[] GetHorVinDes(string vinCode, string clientName, string clientGuid, string horPreAuth, string manufacturerId)
        {
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                // The body carries only vinCode and manufacturerId under these exact keys.
                para.Add("vinCode", vinCode);
                para.Add("manufacturerId", manufacturerId);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorvinlist", para);
                if (result != null && result.Content != null && result.Status == "1")
                {
                    // Success yields an array, which may be empty if the server sends one; null
                    // means the lookup did not succeed.
                    return JsonHelper.ConvertTo<VinCodeContent[]>(DepressString(result.Content.ToString()));
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorVinDes", ex);
            }
            return null;
        }

        #region Daldara3.0 获取VIN基准数据
        //获取VIN基准数据
        public List<DALDARABaseInfoForVinModel> GetDALDARABaseInfoForVinList(string manufacturerId, DALDARACusCondition condition)
        {
            try
            {
                Dictionary<string, object> para = new Dictionary<string, object>();
                #region 赋值
                // condition is dereferenced without a check, so a null condition throws here and
                // ends in the catch with a logged error and null.
                var requestPara = new
                {
                    version = condition.version,
                    para = condition.para
                };
                para.Add("manufacturerId", manufacturerId);
                // The server receives version and para nested under "data", beside manufacturerId
                // at the top level.
                para.Add("data", requestPara);
                #endregion
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetDALDARABaseInfoForVinList", para);
                if (result != null && result.Content != null && result.Status == "1")
                {
                    // Same DepressString-then-JSON step as the other lookups, here into a list.
                    return JsonHelper.ConvertTo<List<DALDARABaseInfoForVinModel>>(DepressString(result.Content.ToString()));
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARABaseInfoForVinList", ex);
            }
            return null;
        }
        #endregion
    }
}
