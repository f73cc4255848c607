/*
 * Fetches three reference lists from the server: parameters, ad templates and sale records for a
 * given company, project, area and manufacturer. Each method posts to its own endpoint through the
 * shared BaseHttpUtils instance and expects a ReturnStateModel back. A status of "1" with content
 * means success: the content string goes through DepressBase64ByteString, and the resulting JSON
 * becomes a typed array. Every other outcome returns null.
 */
namespace ZalvaVel.SelviRio.WCFProxy
{
    using ZalvaVel.Epc.Models;
    using ZalvaVel.Epc.Models.Models;
    using ZalvaVel.Epc.Models.TopInfo;
    using ZalvaVel.Epc.Models.Utils;
    using ZalvaVel.Common.Log;
    using ZalvaVel.Util;
    using ZalvaVel.WCFProxy.SelviRio;
    using System;
    using System.Collections.Generic;

    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        public BaseParameterModel[] GetParameters()
        {
            try
            {
                var info = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getparametersbycompress");

                if (info != null && info.Status == "1" && info.Content != null)
                {
                    string data;

                    // When DepressBase64ByteString returns false, no message is shown or logged,
                    // and control falls through to the final return null.
                    if (CommonUtil.DepressBase64ByteString(info.Content.ToString(), out data))
                    {
                        return JsonHelper.ConvertTo<BaseParameterModel[]>(data);
                    }
                }
                else if (info != null && info.Status != "1")
                {
                    // A status of "1" with null Content matches neither branch and returns null
                    // silently. Only a status other than "1" shows the server's message.
                    TopMessage.Error(info.Message);
                }
            }
            catch (Exception ex)
            {
                // Exceptions from the post, DepressBase64ByteString or ConvertTo are logged under
                // the method's name and end in null rather than propagating.
                Logger.Error("GetParameters", ex);
            }
            // Null stands for every kind of failure here, whether it was shown to the user, logged
            // or silent, so callers must check for it.
            return null;
        }

        public AdTempModel[] GetAdTempList()
        {
            try
            {
                var info = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getadtemplistbycompress");

                if (info != null && info.Status == "1" && info.Content != null)
                {
                    string data;

                    if (CommonUtil.DepressBase64ByteString(info.Content.ToString(), out data))
                    {
                        return JsonHelper.ConvertTo<AdTempModel[]>(data);
                    }
                }
                else if (info != null && info.Status != "1")
                {
                    TopMessage.Error(info.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetAdTempList", ex);
            }
            return null;
        }

        /// <summary>
        /// This is the only method here that sends a body. Its four arguments are posted as named
        /// values, and the response handling is the same as in the two methods above.
        /// </summary>
        public AdSaleNoModel[] GetSaleList(int companyCode, string projectCode, string areaCode, string manufacturerId)
        {
            try
            {
                // The keys must keep these exact spellings because they are posted as-is.
                // companyCode stays an int and is boxed into the object value.
                var dic = new Dictionary<string, object>()
                {
                    { "companyCode", companyCode },
                    { "projectCode", projectCode },
                    { "areaCode", areaCode },
                    { "manufacturerId", manufacturerId }
                };

                var info = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getsalelistbycompress", dic);

                if (info != null && info.Status == "1" && info.Content != null)
                {
                    string data;

                    if (CommonUtil.DepressBase64ByteString(info.Content.ToString(), out data))
                    {
                        return JsonHelper.ConvertTo<AdSaleNoModel[]>(data);
                    }
                }
                else if (info != null && info.Status != "1")
                {
                    TopMessage.Error(info.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetSaleList", ex);
            }
            return null;
        }
    }
}
