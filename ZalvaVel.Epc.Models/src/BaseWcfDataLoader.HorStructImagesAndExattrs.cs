/*
 * Fetches three lists from the remote service and turns each reply into model objects. Each method
 * posts a "data" payload, plus an auth id for two of them, to a named endpoint through
 * BaseHttpUtils. It then checks for Status "1" with content, decodes the content and converts it
 * from JSON. Every failure ends in a null return: a status other than "1" also shows the server
 * message through TopMessage, and an exception is logged under the method's name.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// Unlike the other two calls this one sends no auth id, and its content goes through
        /// DepressString rather than CommonUtil before JSON conversion.
        /// </summary>
        public List<AllManuModel> GetAllManuModelList()
        {
            try 
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var para = new { version = "", para = "" };
                dictionary.Add("data", para);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetAllManuModelList", dictionary);
                // Status "1" with null content matches neither branch, so the method reaches the
                // null return without showing or logging anything.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<AllManuModel>>(DepressString(result.Content.ToString()));
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetAllManuModelList", ex);
            }
            return null;
        }

        /// <summary>
        /// Both fields of condition are read before the post, so a null condition throws, the catch
        /// logs it, and the method returns null.
        /// </summary>
        public HorStructImageModel[] GetStructImageFromPartId(string authId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var para = new { version = condition.version, para = condition.para };
                dictionary.Add("authId", authId);
                dictionary.Add("data", para);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getstructimagefrompartidcompress", dictionary);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jsonstr = "";
                    // When DepressBase64ByteString reports failure, the method returns null with
                    // no message or log entry.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jsonstr))
                    {
                        return JsonHelper.ConvertTo<HorStructImageModel[]>(jsonstr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetStructImageFromPartId", ex);
            }
            return null;
        }

        public HorExattrModel[] GetHorExattrList(string authId, CusCondition condition)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var para = new { version = condition.version, para = condition.para };
                dictionary.Add("authId", authId);
                dictionary.Add("data", para);

                // Matches GetStructImageFromPartId step for step; only the endpoint name and the
                // result type differ.
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorexattrlistcompress", dictionary);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    string jsonstr = "";
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out jsonstr))
                    {
                        return JsonHelper.ConvertTo<HorExattrModel[]>(jsonstr);
                    }
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorExattrList", ex);
            }
            return null;
        }
    }
}
