/*
 * Each method posts a request to a remote endpoint, gets back a status envelope, and turns its
 * compressed content into an array of models. The request is a dictionary whose "data" entry holds
 * the condition's version and para, and the two later methods also send an authId. On status "1"
 * with content present, the content string is unpacked by CommonUtil and converted to the target
 * array. Any other status shows the server message, exceptions are logged, and every failure path
 * ends by returning null.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using Newtonsoft.Json;
using System;
using Log = ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {

        #region 1.2、得到零件组列表

        /// <summary>
        /// 得到零件组列表
        /// </summary>
        public HorPartGroupExtend[] GetPartGroupList(CusCondition condition)
        {
            try
            {
                var dic = new System.Collections.Generic.Dictionary<string, object>();
                // Only version and para are taken from the condition, so no other fields of
                // CusCondition reach the request.
                var para = new { version = condition.version, para = condition.para };

                dic.Add("data", para);
                var commonResult = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpartgrouplistcompress", dic);

                string inputStr = "";

                // Status is compared as the string "1". A null envelope matches neither branch and
                // falls through to return null with no message shown.
                if (commonResult != null && commonResult.Status == "1" && commonResult.Content != null)
                {
                    // When the unpacking helper returns false, nothing is shown or logged and the
                    // method returns null.
                    if (CommonUtil.DepressBase64ByteString(commonResult.Content.ToString(), out inputStr))
                    {
                        //需要解压
                        return inputStr.ConvertTo<HorPartGroupExtend[]>();
                    }

                }
                else if (commonResult != null && commonResult.Status != "1")
                {
                    // A status other than "1" shows the server's message to the user instead of
                    // throwing.
                    TopMessage.Error(commonResult.Message);
                }

            }
            catch (Exception ex)
            {
                // Exceptions from posting, unpacking or conversion are logged under the method
                // name and swallowed, so callers only see null.
                Log.Logger.Error("GetPartGroupList", ex);
            }
            // Null stands for every kind of failure, so callers must check for it before using the
            // array.
            return null;
        }

        #endregion

        #region 1.3、得到原车配置零件结果列表

        /// <summary>
        /// 得到原车配置零件结果列表
        /// </summary>
        public HorOriCarExtendModel[] GetOriCarExtendModelList(string authId, CusCondition condition)
        {
            try
            {
                var dic = new System.Collections.Generic.Dictionary<string, object>();
                var para = new { version = condition.version, para = condition.para };
                // Unlike GetPartGroupList, this request carries authId as its own entry beside
                // "data".
                dic.Add("authId", authId);
                dic.Add("data", para);
                var commonResult = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getoricarextendmodellist", dic);

                string inputStr = "";

                if (commonResult != null && commonResult.Status == "1" && commonResult.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(commonResult.Content.ToString(), out inputStr))
                    {
                        //需要解压
                        return inputStr.ConvertTo<HorOriCarExtendModel[]>();
                    }

                }
                else if (commonResult != null && commonResult.Status != "1")
                {
                    TopMessage.Error(commonResult.Message);
                }

            }
            catch (Exception ex)
            {
                Log.Logger.Error("GetOriCarExtendModelList", ex);
            }
            return null;
        }

        #endregion

        #region 1.17原车拆换件结果列表

        /// <summary>
        /// 原车拆换件结果列表
        /// </summary>
        public HorOriReplaceModel[] GetOriRepPartList(string authId, CusCondition condition)
        {
            try
            {
                var dic = new System.Collections.Generic.Dictionary<string, object>();
                var para = new { version = condition.version, para = condition.para };
                dic.Add("authId", authId);
                dic.Add("data", para);
                // Envelope handling matches the methods above; only the endpoint name and the
                // result type differ.
                var commonResult = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getorireppartlist", dic);

                string inputStr = "";

                if (commonResult != null && commonResult.Status == "1" && commonResult.Content != null)
                {
                    if (CommonUtil.DepressBase64ByteString(commonResult.Content.ToString(), out inputStr))
                    {
                        //需要解压
                        return inputStr.ConvertTo<HorOriReplaceModel[]>();
                    }

                }
                else if (commonResult != null && commonResult.Status != "1")
                {
                    TopMessage.Error(commonResult.Message);
                }

            }
            catch (Exception ex)
            {
                Log.Logger.Error("GetOriRepPartList", ex);
            }
            return null;
        }

        #endregion
    }
}
