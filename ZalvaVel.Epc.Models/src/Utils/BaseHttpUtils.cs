/*
 * Sends JSON POST requests to two HTTP back ends, a license server and an EPC server, through one
 * shared instance created on first use. The license address comes from the LicenseServAddress
 * setting or the built-in default. Callers set the EPC address and the token as properties before
 * making EPC calls. Low-level failures are logged and come back as an empty string, which the
 * typed helpers turn into default(T) or false instead of throwing.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using Newtonsoft.Json;

namespace ZalvaVel.Epc.Models.Utils
{
    public class BaseHttpUtils
    {
        /// <summary>
        /// Fallback used when the LicenseServAddress setting is missing or empty.
        /// </summary>
        public const string DefaultLicenseAddress = "http://license.example:60001";//授权服务端地址

        /// <summary>
        /// <appSettings>配置项:LicenseServAddress
        /// 
        /// 或从License服务获取配置地址
        /// </summary>
        private static BaseHttpUtils instance;

        /// <summary>
        /// Built from configuration on first access and reused afterwards, so a later change to the
        /// setting does not change LicServAddress.
        /// </summary>
        public static BaseHttpUtils Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new BaseHttpUtils(AppSettingsHelper.GetString(AppSettingsHelper.C_LicenseServAddress, DefaultLicenseAddress));
                }

                return instance;
            }
        }

        /// <summary>
        /// Base address of the EPC server. GetEpcSingleServerAddress appends /api/v1/, so a base of
        /// X becomes X/api/v1/.
        /// </summary>
        public string SvAddress { get; set; }

        /// <summary>
        /// Sent with every SEpcHttpPost call; the license paths and HttpPost&lt;T&gt; do not use
        /// it.
        /// </summary>
        public string Token { get; set; }

        public string LicServAddress { get; set; }

        private BaseHttpUtils(string licServAddress)
        {
            this.LicServAddress = licServAddress;
        }


        /// <summary>
        /// Writes the parameter string as UTF-8 into the POST body and returns the full response
        /// text. Only a WebException is caught; it is logged and an empty string is returned, so
        /// any other exception still reaches the caller.
        /// </summary>
        private static string HttpWebRequestPost(string vURL, string AParame)
        {
            try
            {
                WebClient cache_MyWebClient = new WebClient();
                string cache_Parame = AParame;
                HttpWebRequest cache_HWReq = WebRequest.Create(vURL) as HttpWebRequest;
                cache_HWReq.Headers["Accept-Language"] = "zh-CN";
                cache_HWReq.KeepAlive = true;
                cache_HWReq.ProtocolVersion = HttpVersion.Version10;
                //在Win764位系统的IIS6下使用webclient.DownloadData可以抓取网页
                //不排除Windows的某些版本需要指定useragent以上方法才能实现
                cache_HWReq.UserAgent = "Mozilla/5.0 (Windows NT 10.0; WOW64; Trident/7.0; rv:11.0) like Gecko";
                cache_HWReq.ContentType = "application/json; charset=utf-8";
                cache_HWReq.Method = "POST";
                cache_HWReq.Credentials = CredentialCache.DefaultCredentials;
                // The body has to be written in full before GetResponse sends the request.
                using (Stream cache_reqStream = cache_HWReq.GetRequestStream())
                {
                    byte[] requestData = Encoding.UTF8.GetBytes(cache_Parame);
                    cache_reqStream.Write(requestData, 0, requestData.Length);
                    cache_reqStream.Close();
                }
                using (HttpWebResponse cache_Response = cache_HWReq.GetResponse() as HttpWebResponse)
                {
                    using (StreamReader sReader = new StreamReader(cache_Response.GetResponseStream()))
                    {
                        return sReader.ReadToEnd();
                    }
                }
            }
            catch (WebException e)
            {
                Logger.Error(string.Format("HttpWebRequestPost:{0}:{1}", vURL ?? "", AParame ?? ""), e);
            }
            return string.Empty;
        }

        private string GetEpcSingleServerAddress()
        {
            return string.Format("{0}/api/v1/", SvAddress);
        }

        /// <summary>
        /// function is appended right after the trailing slash, so function x posts to
        /// SvAddress/api/v1/x.
        /// </summary>
        public string GetSvHttpResponse(string function, string parameters)
        {
            return HttpWebRequestPost(string.Format("{0}{1}", GetEpcSingleServerAddress(), function), parameters);
        }

        private string GetLicenseServerAddress()
        {
            return string.Format("{0}/LicenseServer.svc/", LicServAddress);
        }


        /// <summary>
        /// Posts to LicServAddress/LicenseServer.svc/ followed by function.
        /// </summary>
        public string GetLicenseHttpResponse(string function, string parameters)
        {
            return HttpWebRequestPost(string.Format("{0}{1}", GetLicenseServerAddress(), function), parameters);
        }


        /// <summary>
        /// Expects a JSON object whose d member holds true or false as text. Any failure gives
        /// false: an empty response, a body that is not an object, or a d that is not a boolean.
        /// </summary>
        public bool HttpPost(string function, string parameter)
        {
            try
            {
                dynamic _jarray = (JObject)JsonConvert.DeserializeObject(GetLicenseHttpResponse(function, parameter));
                return Convert.ToBoolean((_jarray["d"]).ToString());
            }
            catch (Exception)
            {

            }

            return false;
        }

        /// <summary>
        /// Unlike HttpPost&lt;T&gt;, this one goes to the license server and parses with
        /// WebJsonToModel. An empty response returns default(T) without parsing.
        /// </summary>
        public T LicenseSvHttpPost<T>(string function, string parameter)
        {
            string result = GetLicenseHttpResponse(function, parameter);
            if (!string.IsNullOrEmpty(result))
            {
                return JsonHelper.WebJsonToModel<T>(result);
            }
            return default(T);
        }
         
        /// <summary>
        /// Returns the d member as text. Any failure gives an empty string, so a caller cannot tell
        /// an error apart from an empty d.
        /// </summary>
        public string HttpPostStr(string function, string parameter)
        {
            try
            {
                dynamic _jarray = (JObject)JsonConvert.DeserializeObject(GetLicenseHttpResponse(function, parameter));
                return (_jarray["d"]).ToString();
            }
            catch (Exception)
            {

            }

            return string.Empty;
        }

        /// <summary>
        /// It shares its name with the boolean HttpPost, but this overload goes to the EPC server
        /// at SvAddress and does not send Token.
        /// </summary>
        public T HttpPost<T>(string function, string parameter)
        {
            string result = GetSvHttpResponse(function, parameter);
            if (!string.IsNullOrEmpty(result))
            {
                return Util.JsonHelper.ConvertTo<T>(result);
            }
            return default(T);
        }

        /// <summary>
        /// Goes through WebClientHelper, sending Token and the optional named arguments. An empty
        /// result becomes default(T).
        /// </summary>
        public T SEpcHttpPost<T>(string function, Dictionary<string, object> objs = null)
        {
            string result = WebClientHelper.HttpWebRequestPost(GetEpcSingleServerAddress(), Token, function, objs);

            if (!string.IsNullOrEmpty(result))
            {
                return JsonHelper.ConvertTo<T>(result);
            }
            return default(T);
        }

        /// <summary>
        /// Makes the same request as the generic overload and discards the response.
        /// </summary>
        public void SEpcHttpPost(string function, Dictionary<string, object> objs)
        {
            WebClientHelper.HttpWebRequestPost(GetEpcSingleServerAddress(), Token, function, objs);
        }
    }
}
