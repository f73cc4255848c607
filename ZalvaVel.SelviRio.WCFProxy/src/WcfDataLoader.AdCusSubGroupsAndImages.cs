/*
 * Wraps three calls to a remote service, each posted through the shared BaseHttpUtils singleton
 * and answered with a ReturnStateModel. The two list methods send flat string parameters and, on
 * status "1", unpack the content through CommonUtil.DepressBase64ByteString into JSON, which is
 * then deserialized into an array. The log method sends its fields nested under one key and parses
 * the reply as an integer id. A status other than "1" shows the server message through TopMessage,
 * exceptions are logged and swallowed, and every failure ends in null or -1, so callers must check
 * the result.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models;

using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;

using WCF = ZalvaVel.WCFProxy;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// Returns null when the call throws, when the status is not "1", or when the content is
        /// missing or cannot be unpacked. A status of "1" with null content returns null without
        /// showing any message.
        /// </summary>
        public WCF.SelviRio.DALDARAAdSubGroupModel[] GetCusSubList(string manufacturerId, string brandNum, string grpId, string mainCode)
        {
            try
            {
                var req = new Dictionary<string, object>();
                req.Add("manufacturerId", manufacturerId);
                req.Add("brandNum", brandNum);
                req.Add("grpId", grpId);
                req.Add("mainCode", mainCode);


                var reqRes = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getcussublistbycompress",req);
                if (reqRes != null && reqRes.Status == "1" && reqRes.Content != null)
                {
                    string strJson;
                    // If the helper returns false, control falls through to the final null and
                    // nothing is logged or shown.
                    if (CommonUtil.DepressBase64ByteString(reqRes.Content.ToString(), out strJson))
                    {
                        return JsonHelper.ConvertTo<WCF.SelviRio.DALDARAAdSubGroupModel[]>(strJson);
                    }
                }
                else if (reqRes != null && reqRes.Status != "1")
                {
                    TopMessage.Error(reqRes.Message);
                }
            }
            catch (Exception e)
            {
                // Errors from the HTTP call or from JSON conversion both end here and are not
                // rethrown.
                Logger.Error("GetCusSubList", e);
            }

            return null;
        }

        /// <summary>
        /// Returns the id the server sends back, or -1 on any failure. A server reply of "-1" looks
        /// the same as a failure.
        /// </summary>
        public int AddAdItemCtrLog(WCF.SelviRio.AdItemCtrlogModel model)
        {
            try
            {
                var mReq = new Dictionary<string, object>();
                // Copies just these nine model fields into an anonymous object, sent under the
                // single key "data" rather than as flat keys.
                var data = new{
                            CompanyCode = model.CompanyCode,
                            ProjectCode = model.ProjectCode,
                            AreaCode = model.AreaCode,
                            ManufacturerId = model.ManufacturerId,
                            BrandNumber = model.BrandNumber,
                            GrpId = model.GrpId,
                            MainNumber = model.MainNumber,
                            SubNumber = model.SubNumber,
                            ImageDispcode = model.ImageDispcode };
                mReq.Add("data", data);

                var reqRes = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("addAditemctrlog", mReq);
                if (reqRes != null && reqRes.Status == "1" && reqRes.Content!=null)
                {
                    int tmp_id = -1;
                    // Content "42" gives 42, while non-integer content such as "abc" falls through
                    // to -1.
                    if (int.TryParse(reqRes.Content.ToString(), out tmp_id))
                    {
                        return tmp_id;
                    }
                }
                else if (reqRes != null && reqRes.Status != "1")
                {
                    TopMessage.Error(reqRes.Message);
                }
            }
            catch (Exception e)
            {
                Logger.Error("AddAdItemCtrLog", e);
            }

            return -1;
        }

        /// <summary>
        /// Follows the same path as GetCusSubList, with subCode as one more request parameter and a
        /// different endpoint and result type.
        /// </summary>
        public WCF.SelviRio.DALDARAAdCusModel[] GetCusImageList(string  manufacturerId, string brandNum, string grpId, string mainCode, string subCode)
        {
            try
            {
                var req = new Dictionary<string, object>();
                req.Add("manufacturerId", manufacturerId);
                req.Add("brandNum", brandNum);
                req.Add("grpId", grpId);
                req.Add("mainCode", mainCode);
                req.Add("subCode", subCode);


                var reqRes = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getcusimagelistbycompress", req);
                if (reqRes != null && reqRes.Status == "1" && reqRes.Content != null)
                {
                    string strJson;
                    if (CommonUtil.DepressBase64ByteString(reqRes.Content.ToString(), out strJson))
                    {
                        return JsonHelper.ConvertTo<WCF.SelviRio.DALDARAAdCusModel[]>(strJson);
                    }
                }
                else if (reqRes != null && reqRes.Status != "1")
                {
                    TopMessage.Error(reqRes.Message);
                }
            }
            catch (Exception e)
            {
                Logger.Error("GetCusImageList", e);
            }

            // This is also reached after a status-error message, so null alone does not tell the
            // caller which failure occurred.
            return null;
        }
    }
}
