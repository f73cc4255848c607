/*
 * Calls three server endpoints through the shared BaseHttpUtils.Instance.SEpcHttpPost, each with a
 * dictionary of named parameters. The reply is read as a ReturnStateModel. A status of "1" with
 * non-null content is turned into the method's result. Any other status shows the server message
 * through TopMessage.Error, and exceptions are logged by method name. Every path that does not
 * succeed returns null.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Newtonsoft.Json;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// Http 数据加载类
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 查询能否开单
        /// </summary>
        /// <returns></returns>
        public List<string> QuerySaleCartStatus()
        {
            try
            {
                // The dictionary stays empty, so this endpoint gets no parameters.
                Dictionary<string, object> objs = new Dictionary<string, object>();
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>
                    ("querysalecartstatus", objs);
                // Success needs the status to be exactly "1" and the content to be non-null; the
                // content is turned into a string and parsed as a JSON list.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                  return  JsonHelper.ConvertTo<List<string>>(result.Content.ToString());
                }
                else if (result!=null && result.Status != "1")
                {
                    // A null result skips both branches, so only a non-null reply with a status
                    // other than "1" shows a message.
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QuerySaleCartStatus", ex);
            }
            // Null is returned on a failed status, on status "1" with null content and on an
            // exception, so callers must check for it.
            return null;
           
        }

        /// <summary>
        /// 识别VIN码
        /// </summary>
        /// <returns></returns>
        public string OcrVin(OcrVinRequestModel ocr)
        {
            try
            {
                Dictionary<string, object> objs = new Dictionary<string, object>();
                // The whole request model is sent under the single key "ocr".
                objs.Add("ocr", ocr);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("ocrvin", objs);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // This content goes through DepressString instead of JSON parsing.
                    return DepressString(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("OcrVin", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取车辆配制组合下拉列表
        /// </summary>
        /// <returns></returns>
        public List<CarBeanSaleSetModel> GetSaleCarBeanCombo()
        {
            try
            {
                Dictionary<string, object> objs = new Dictionary<string, object>();
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>
                    ("salecarbeancombo", objs);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<CarBeanSaleSetModel>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetSaleCarBeanCombo", ex);
            }
            // Null is returned here on the same failure paths as in QuerySaleCartStatus.
            return null;

        }
    }
}
