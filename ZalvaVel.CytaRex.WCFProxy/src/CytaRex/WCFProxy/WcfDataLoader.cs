/*
 * Wraps a set of remote requests. Each one builds a small parameter dictionary, posts it to a
 * named endpoint through BaseHttpUtils.Instance.SEpcHttpPost, and maps the ReturnStateModel reply
 * onto model objects. A reply counts as success only when its Status is "1" and its Content is
 * present. Most methods then pass Content through CommonUtil.DepressBase64ByteString before
 * parsing the resulting JSON, while a few parse or return Content as it arrives. A non-"1" status
 * shows the server's Message through TopMessage.Error, and any exception is logged under the
 * method's name; either way the method returns null, or 0 for the count, instead of throwing.
 * Callers reach the methods through the lazily created Instance, whose constructor attaches a
 * handler to the static OnWcfException event.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.CytaRex.WCFProxy.Models;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.CytaRex;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace ZalvaVel.CytaRex.WCFProxy
{
    /// <summary>
    /// The request methods read and write no instance fields; each call builds its own parameter
    /// dictionary and result from its arguments alone.
    /// </summary>
    public class WcfDataLoader : BaseWcfDataLoader
    {
        private static string _GlobalError = ""; //非运行时异常

        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read.
        /// </summary>
        private static WcfDataLoader inStance;

        /// <summary>
        /// 实例
        /// </summary>
        public static WcfDataLoader Instance
        {
            // Creates the loader on the first read and hands back that same object on every later
            // read, so reaching the loader through Instance runs the constructor, and its event
            // subscription, once.
            get
            {
                if (inStance == null)
                {
                    inStance = new WcfDataLoader();
                }
                return inStance;
            }
        }




        /// <summary>
        /// Pulls a message out of an exception's full text. The pattern looks for a five-digit code
        /// in braces, a hyphen, the message, then another five-digit code in braces. For example,
        /// text containing "{10001}-Part not found{10001}" yields "Part not found". Because ".*" is
        /// greedy and does not cross a line break, the capture runs to the last closing code on
        /// that same line. Searching ex.ToString() rather than Message also covers inner exceptions
        /// and the stack trace text. With no match, ex.Message is returned as is.
        /// </summary>
        private string RaiseException(Exception ex)
        {
            string regMatch = @"\{\d{5}\}-(?<errorMsg>.*)\{\d{5}\}";
            Match m = Regex.Match(ex.ToString(), regMatch);
            if (m.Success)
            {
                return m.Groups["errorMsg"].Value;
            }
            return ex.Message;
        }


        /// <summary>
        /// Fetches the filter list. The payload holds authId plus a "data" object carrying only
        /// version and para from condition. A null condition throws inside the try block, so it is
        /// logged and null is returned.
        /// </summary>
        public HorCustomeFilterModel[] GetHorCustomeFilterList(string authId, HorCusCondition condition)
        {
            // Receives the decoded text from DepressBase64ByteString; it is only read when that
            // call reports success.
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };
                dictionary.Add("authId", authId);
                dictionary.Add("data", content);
                // A null reply skips both branches below and falls through to return null without
                // any message.
                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorcustomefilterlistcompress", dictionary);
                // A success status with null Content matches neither branch, so the method returns
                // null silently. Only a non-"1" status reaches the user.
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    // When decoding reports failure, the method returns null and reports nothing.
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorCustomeFilterModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    // Shows the server's own error text to the user; the method still returns null
                    // afterwards.
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                // Network, decoding and JSON conversion failures all end here, so the caller only
                // ever sees null and cannot tell which step failed.
                Logger.Error("GetHorCustomeFilterList", ex);
            }
            return null;
        }




        /// <summary>
        /// Same request shape and decode-then-parse steps as GetHorCustomeFilterList, sent to the
        /// "gethormodelextendcompress" endpoint and parsed as HorModelExtend records.
        /// </summary>
        public HorModelExtend[] GetHorModelExtend(string authId, HorCusCondition condition)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };

                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethormodelextendcompress", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorModelExtend[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorModelExtend", ex);
            }
            return null;
        }



        /// <summary>
        /// Asks the server for a count using the same authId/data payload. Content here is plain
        /// text, not encoded, and is read with Int32.TryParse: Content "125" returns 125, while
        /// "12.5" or a number beyond the Int32 range fails to parse. Every failure path, including
        /// an unparsable reply, also returns 0, so a result of 0 alone does not show whether the
        /// call worked.
        /// </summary>
        public Int32 GetHorModelCount(string authId, int pageSize, HorCusCondition condition)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };


                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethormodelcount", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    int model = 0;
                    // TryParse leaves model at 0 on failure, and control then falls through to the
                    // final return 0.
                    if (Int32.TryParse(rModel.Content.ToString(), out model))
                    {
                        return model;
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorModelCount", ex);
            }
            return 0;
        }



        /// <summary>
        /// Same pattern as the filter list, against "gethorseriesorderlistcompress", returning
        /// HorSeriesOrderModel records.
        /// </summary>
        public HorSeriesOrderModel[] GetHorSeriesOrderList(string authId, HorCusCondition condition)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };

                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorseriesorderlistcompress", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorSeriesOrderModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorSeriesOrderList", ex);
            }
            return null;
        }


        /// <summary>
        /// Same pattern again; the catalog reply is decoded and parsed into HorSelSeriesModel
        /// records.
        /// </summary>
        public HorSelSeriesModel[] GetHorCatalog(string authId, HorCusCondition condition)
        {
            string resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();

                var content = new { version = condition.version, para = condition.para };

                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorcatalogcompress", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorSelSeriesModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }

            }
            catch (Exception ex)
            {
                Logger.Error("GetHorCatalog", ex);
            }
            return null;
        }


        /// <summary>
        /// Returns the reply Content converted to a string, with no decoding or JSON parsing. Null
        /// means the call failed, was rejected or carried no content.
        /// </summary>
        public string GetHorModelIdConcat(string authId, HorCusCondition condition)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                // Two statements share this line: the anonymous payload is built, then authId is
                // added ahead of "data", in the same order as the other methods.
                var content = new { version = condition.version, para = condition.para }; dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethormodelidconcat", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    return rModel.Content.ToString();
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorModelIdConcat", ex);
            }
            return null;
        }



        /// <summary>
        /// Unlike the condition-based methods, the payload is a single "sysId" entry with no authId
        /// or "data" wrapper. The reply is still decoded and parsed like the others.
        /// </summary>
        public HorPartGroupFilterExtend[] GetHorPartGroupFilterList(string sysId)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("sysId", sysId);
                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorpartgroupfilterlistcompress", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorPartGroupFilterExtend[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorPartGroupFilterList", ex);
            }
            return null;
        }

        /// <summary>
        /// Same request shape as the other authId/condition methods, against
        /// "gethorbrandserieslistcompress", parsed into HorBrandSeriesModel records.
        /// </summary>
        public HorBrandSeriesModel[] GetHorBrandSeriesList(string authId, HorCusCondition condition)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };

                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorbrandserieslistcompress", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorBrandSeriesModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorBrandSeriesList", ex);
            }
            return null;
        }





        /// <summary>
        /// This request carries only the "data" entry and no authId. A null condition is caught and
        /// logged like any other exception.
        /// </summary>
        public HorSearchBrandModel[] GetSearchBrandModelList(HorCusCondition condition)
        {
            string resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getsearchbrandmodellistcompress", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorSearchBrandModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetSearchBrandModelList", ex);
            }
            return null;
        }



        /// <summary>
        /// Parses Content directly as a single HorSearchBrandModel, with no decode step, so this
        /// endpoint's reply must already be plain JSON.
        /// </summary>
        public HorSearchBrandModel GetDefaultSearchBrandModel(string authId, HorCusCondition condition)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };

                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getdefaultsearchbrandmodel", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    // Content.ToString() supplies the JSON text; a malformed body throws inside
                    // ConvertTo and is logged below.
                    return JsonHelper.ConvertTo<HorSearchBrandModel>(rModel.Content.ToString());
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDefaultSearchBrandModel", ex);
            }
            return null;
        }





        /// <summary>
        /// The endpoint name has no "compress" suffix, but the reply still goes through
        /// DepressBase64ByteString before it is parsed.
        /// </summary>
        public HorBrandModel[] GetHorBrandList(string authId, HorCusCondition condition)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };

                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethorbrandlist", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorBrandModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorBrandList", ex);
            }
            return null;
        }






        /// <summary>
        /// Same authId/data payload. As with GetHorBrandList, the endpoint name lacks the suffix,
        /// yet the reply is decoded before parsing into HorPartBaseInfoExtendModel records.
        /// </summary>
        public HorPartBaseInfoExtendModel[] GetPartBaseInfoListByPart(string authId, HorCusCondition condition)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para };


                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getpartbaseinfolistbypart", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorPartBaseInfoExtendModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetPartBaseInfoListByPart", ex);
            }
            return null;
        }


        /// <summary>
        /// Sends only a "type" value and parses Content directly into one HorAdvertModel, without
        /// decoding.
        /// </summary>
        public HorAdvertModel GetHorAdvertImageModel(string type)
        {
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("type", type);
                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethoradvertimagemodel", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    return JsonHelper.ConvertTo<HorAdvertModel>(rModel.Content.ToString());
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorAdvertImageModel", ex);
            }
            return null;
        }


        /// <summary>
        /// Sends only "facNum"; the reply is decoded and then parsed into HorFacMapModel records.
        /// </summary>
        public HorFacMapModel[] GetFacMapList(string facNum)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                dictionary.Add("facNum", facNum);
                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getfacmaplist", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<HorFacMapModel[]>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetFacMapList", ex);
            }
            return null;
        }

        /// <summary>
        /// Posts with a null dictionary, so no authId, data or other parameter is supplied. Content
        /// is parsed directly as JSON into a list of Authority.
        /// </summary>
        public List<Authority> GetDataServerAuthorityList()
        {
            try
            {
                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getdatalicenseauth", null);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    return JsonHelper.ConvertTo<List<Authority>>(rModel.Content.ToString());
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetDataServerAuthorityList", ex);
            }
            return null;
        }



        /// <summary>
        /// Takes a CusCondition rather than a HorCusCondition, but builds the same version/para
        /// payload. The endpoint name is passed in mixed case, unlike the lower-case names
        /// elsewhere, and the result is a List rather than an array.
        /// </summary>
        public List<HorImageGpModel> GetHorImageGpList(string authId, CusCondition condition)
        {
            String resJson = null;
            try
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                var content = new { version = condition.version, para = condition.para    };

                dictionary.Add("authId", authId);
                dictionary.Add("data", content);

                var rModel = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("GetHorImageGpList", dictionary);
                if (rModel != null && rModel.Status == "1" && rModel.Content != null)
                {
                    // Decoding applies here as in the array-returning methods; on failure, null is
                    // returned with nothing shown.
                    if (Util.CommonUtil.DepressBase64ByteString(rModel.Content.ToString(), out resJson))
                    {
                        return JsonHelper.ConvertTo<List<HorImageGpModel>>(resJson);
                    }
                }
                else if (rModel != null && rModel.Status != "1")
                {
                    TopMessage.Error(rModel.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHorImageGpList", ex);
            }
            return null;
        }

        /// <summary>
        /// Handler signature for error notifications: an integer code and a message.
        /// </summary>
        public delegate void WcfException(int id, string error);
        /// <summary>
        /// Static, so handlers are shared by every loader object and stay attached for the life of
        /// the process.
        /// </summary>
        public static event WcfException OnWcfException;

        #region WCF

        /// <summary>
        /// Each construction adds its own handler to the static event. When the loader is reached
        /// only through Instance, that happens once.
        /// </summary>
        public WcfDataLoader()
        {
            // The try/catch guards only the subscription itself; exceptions raised later inside
            // the handler are not caught here.
            try
            {
                OnWcfException += (code, msg) =>
                {
                    // Only code 1 with a non-empty message reaches the user. For example, (1,
                    // "Timeout") shows "Timeout", while (2, "Timeout") or (1, "") shows nothing.
                    if (code == 1 && !String.IsNullOrEmpty(msg))
                    {
                        TopMessage.Error(msg);
                    }
                };
            }
            catch (Exception)
            { }
        }


        #endregion
    }




}
