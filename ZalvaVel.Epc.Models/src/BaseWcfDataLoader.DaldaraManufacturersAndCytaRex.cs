/*
 * Fetches manufacturer records, a manufacturer image and a base record list from the server by
 * posting named requests through BaseHttpUtils.Instance.SEpcHttpPost. Each method checks the
 * returned ReturnStateModel the same way: Status "1" with non-null Content is decoded, either as
 * JSON into an array or as Base64 into bytes. A non-"1" status shows the server's Message through
 * TopMessage.Error. Exceptions are logged, and every failure path returns null, so callers must
 * null-check.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;


namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 获取品牌LIST
        /// </summary>
        public BaseManufacturerExtend[] GetDALDARAManufacturerList()
        {
            try
            {
                ReturnStateModel data = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcmanufacturerlist", null);
                // Content is converted with ToString before parsing, so it must hold the JSON text
                // of the array.
                if (data != null && data.Status == "1" && data.Content != null)
                {
                    return JsonHelper.ConvertTo<BaseManufacturerExtend[]>(data.Content.ToString());
                }
                else if (data != null && data.Status != "1")
                {
                    // A null response, or status "1" with null Content, skips this branch and
                    // returns null with no message shown.
                    TopMessage.Error(data.Message);
                }
            }
            catch (Exception ex)
            {
                // Errors from the post or the JSON conversion are logged and not rethrown.
                Logger.Error("GetDALDARAManufacturerList", ex);
            }
            return null;
        }

        /// <summary>
        /// 獲取ECP服務端品牌图片
        /// </summary>
        /// <param name="imgFlg">0:小图片 1:原始图 2:黑白图 </param>
        public byte[] GetDALDARAImage(int imgFlg, string manufacturerId, string imgName, string imgAdd)
        {
            try
            {
                // The four arguments are posted unchanged under these keys.
                Dictionary<string, object> temPara = new Dictionary<string, object>();
                temPara.Add("imgFlg", imgFlg);
                temPara.Add("manufacturerId", manufacturerId);
                temPara.Add("imgName", imgName);
                temPara.Add("imgAdd", imgAdd);
                ReturnStateModel data = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbaseimage", temPara);
                if (data != null && data.Status == "1" && data.Content != null)
                {
                    // Malformed Base64 makes FromBase64String throw a FormatException, which the
                    // catch logs before returning null.
                    return Convert.FromBase64String(data.Content.ToString());
                }
                else if (data != null && data.Status != "1")
                {
                    TopMessage.Error(data.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDALDARAImage", ex);
            }
            return null;
        }


        /// <summary>
        /// 获取EPC基础表LIST
        /// </summary>
        public BaseCytaRexModel[] GetBaseAllCytaRexList()
        {
            try
            {
                // This request follows the manufacturer-list pattern and also posts no parameters.
                ReturnStateModel data = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbaseallhorepclist", null);
                if (data != null && data.Status == "1" && data.Content != null)
                {
                    return JsonHelper.ConvertTo<BaseCytaRexModel[]>(data.Content.ToString());
                }
                else if (data != null && data.Status != "1")
                {
                    TopMessage.Error(data.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetBaseAllCytaRexList", ex);
            }
            return null;
        }

    }
}
