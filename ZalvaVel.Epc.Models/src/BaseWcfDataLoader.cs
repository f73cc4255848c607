/*
 * Wraps each server call the client makes for licensing, SMS verification, login and logout, token
 * refresh, password recovery, user and role management, and usage statistics. Every public method
 * follows the same pattern: it builds a request body from its arguments, sends it through the
 * shared BaseHttpUtils singleton under an action name, and returns the reply or a value derived
 * from it. Exceptions never escape to the caller, except from LoginOut's background task, where
 * they are caught inside the task. Each is logged and turned into null or false instead. Callers
 * reach the methods through the lazily created Instance property, which holds no other state.
 */
using Microsoft.Practices.Prism.Regions;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using System.Threading.Tasks;
using Newtonsoft.Json;
using ZalvaVel.Epc.Models.TopInfo;
using System;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using Newtonsoft.Json.Linq;

namespace ZalvaVel.Epc.Models
{
    /// <summary>
    /// 加载维修版数据 基础类
    /// </summary>
    public partial class BaseWcfDataLoader
    {
        #region 单例实例
        /// <summary>
        /// Backing field for Instance; stays null until the first read of Instance.
        /// </summary>
        private static BaseWcfDataLoader instance;

        /// <summary>
        /// 单例实例
        /// </summary>
        public static BaseWcfDataLoader Instance
        {
            get
            {
                // The check and the assignment are not guarded by a lock, so the first-use
                // creation has no synchronization against concurrent readers.
                if (instance == null)
                {
                    instance = new BaseWcfDataLoader();
                }

                return instance;
            }
        }
        #endregion
        #region 公共数据
        /// <summary>
        /// 从EPC服务器获取License服务器地址
        /// </summary>
        /// <param name="companyCode"></param>
        /// <returns></returns>
        public string GetServerAddress(string companyCode, string projectCode, string areaCode)
        {
            // Asks the license endpoint StoreStatusCheck for the server address of a company,
            // project and area. The caller gets null both when the reply is null and when the call
            // throws, so the two cases look the same.
            try
            {
                var param = new JsonParameter();
                param.Add("companyCode", companyCode);
                param.Add("projectCode", projectCode);
                param.Add("areaCode", areaCode);

                // The reply is read as a WebCompany, and only its ServerUri is used.
                var conpanyModel = BaseHttpUtils.Instance.LicenseSvHttpPost<WebCompany>("StoreStatusCheck", param.GetString());

                if (conpanyModel != null)
                {
                    return conpanyModel.ServerUri;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("从License中获取服务地址失败", ex);
            }

            return null;
        }

        /// <summary>
        /// 发送短信
        /// </summary>
        /// <param name="companyCode">扩展点</param>
        /// <param name="projectCode">项目编码</param>
        /// <param name="areaCode">区域编码</param>
        /// <param name="operatorCode">操作员编码</param>
        /// <param name="flg">1.微店在线服务 2.商家入驻</param>
        /// <param name="sec">过期秒数</param>
        /// <returns></returns>
        public bool SendMSM(string companyCode, string projectCode, string areaCode, string operatorCode, int flg, int sec)
        {
            // Requests an SMS verification code. flg picks the scenario, following the parameter
            // docs above, and sec is the number of seconds before the code expires. Any exception
            // is logged and reported as false, so false covers both a refused send and a failed
            // call.
            try
            {
                var param = new JsonParameter();
                param.Add("companyCode", companyCode);
                param.Add("projectCode", projectCode);
                param.Add("areaCode", areaCode);
                param.Add("operatorCode", operatorCode);
                param.Add("flg", flg);
                param.Add("sec", sec);

                // Unlike the neighbouring license calls, this one goes through HttpPost rather
                // than LicenseSvHttpPost, and its result is handed back unchanged.
                var ret = BaseHttpUtils.Instance.HttpPost("SendSMSVerificationCode", param.GetString());

                return ret;
            }
            catch (Exception ex)
            {
                Logger.Error("发送短信失败", ex);
            }

            return false;
        }

        /// <summary>
        /// 验证短信
        /// </summary>
        /// <param name="companyCode">扩展点</param>
        /// <param name="projectCode">项目编码</param>
        /// <param name="areaCode">区域编码</param>
        /// <param name="operatorCode">操作员编码</param>
        /// <param name="validateCode">短信</param>
        /// <param name="flg">标识 1.微店在线服务 2.商家入驻</param>
        /// <returns></returns>
        public Model_GenerateMsg ValidateSMSCode(string companyCode, string projectCode, string areaCode, string operatorCode, string validateCode, int flg)
        {
            // Checks a code that SendMSM delivered. The flg value should match the one used when
            // sending, so the server can pair the two. Returns the server's Model_GenerateMsg as
            // is, or null if the call throws.
            try
            {
                var param = new JsonParameter();
                param.Add("companyCode", companyCode);
                param.Add("projectCode", projectCode);
                param.Add("areaCode", areaCode);
                param.Add("operatorCode", operatorCode);
                param.Add("validateCode", validateCode);
                param.Add("flg", flg);

                var ret = BaseHttpUtils.Instance.LicenseSvHttpPost<Model_GenerateMsg>("ValidateSMSCode", param.GetString());

                return ret;
            }
            catch (Exception ex)
            {
                Logger.Error("短信验证失败", ex);
            }

            return null;
        }

        /// <summary>
        /// 获取LicenseCopyRighFile文案
        /// </summary>
        /// <param name="areaCode">区域编码</param>
        /// <param name="projectCode">项目编码</param>
        /// <returns></returns>
        public byte[] GetLicenseCopyRightFile(string areaCode, string projectCode)
        {
            // Fetches a binary document as a base64 string held in the "d" property of the JSON
            // reply, then decodes it to bytes.
            string url = "GetLicenseCopyRightFile";
            // The JSON body is assembled by string concatenation, so the two values are inserted
            // exactly as given, without escaping.
            string param = "{\"areaCode\":\"" + areaCode + "\",\"projectCode\":\"" + projectCode + "\"}";

            try
            {
                // The reply must be a JSON object. If it is not, the cast throws. If it lacks "d",
                // the indexer yields null and ToString throws. Both cases land in the catch and
                // the method returns null.
                string content = ((JObject)JsonConvert.DeserializeObject(BaseHttpUtils.Instance.GetLicenseHttpResponse(url, param)))["d"].ToString();

                // An empty "d" value skips decoding, and the method returns null instead of an
                // empty array.
                if (content != null && content.Length > 0)
                {
                    // A string that is not valid base64 makes FromBase64String throw. That error
                    // is logged and the method returns null.
                    return Convert.FromBase64String(content);
                }
            }
            catch (Exception ex)
            {
                // The log entry records both the action name and the exact body that was sent.
                Logger.Error(string.Format("{0}:{1}", url, param), ex);
            }

            return null;
        }

        /// <summary>
        /// 从授权服务器获取访问地址
        /// </summary>
        /// <param name="code">服务器编码</param>
        /// <param name="version">客户端当前版本</param>
        public string GetAddFromLicense(string code, string version)
        {
            // Looks up the address of a server by its code and the client version. This method has
            // three outcomes: a null reply gives an empty string, a reply gives its ServerUri, and
            // an exception gives null. Callers can therefore tell "no server returned" apart from
            // "call failed".
            try
            {
                string serverUri = string.Empty;

                var param = new JsonParameter();
                param.Add("ServerCode", code);
                param.Add("ClientVersion", version);

                var server = BaseHttpUtils.Instance.LicenseSvHttpPost<ServerModel>("GetServerInfo", param.GetString());

                if (server != null)
                {
                    serverUri = server.ServerUri;
                }

                return serverUri;
            }
            catch (Exception ex)
            {
                Logger.Error("GetAddFromLicense", ex);
            }

            return null;
        }
        /// <summary>
        /// 扫码登录
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="pwd"></param>
        /// <param name="clientKey"></param>
        /// <param name="mchCode"></param>
        /// <param name="areaCode"></param>
        /// <returns></returns>
        public ReturnStateModel QPLogin(string userId, string pwd, string clientKey, string mchCode, string areaCode)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                var p = new { clientKey = clientKey, userId = userId, password = pwd, mchCode = mchCode, areaCode = areaCode };
                dic.Add("data", p);
                // The credentials travel wrapped under a single "data" key, the same shape that
                // Login, AddUesr and ChangeUserPassword use.
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("qplogin", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("qplogin", ex);
                return null;
            }
        }
        #endregion
        #region  登录

        /// <summary>
        /// 账户密码登录
        /// </summary>
        /// <param name="userId"></param>
        /// <param name="pwd"></param>
        /// <param name="clientKey"></param>
        /// <param name="mchCode"></param>
        /// <param name="areaCode"></param>
        /// <param name="oSInfo"></param>
        /// <param name="appVersion"></param>
        /// <param name="macAddress"></param>
        /// <param name="type"></param>
        /// <param name="openId"></param>
        /// <param name="thirdContent"></param>
        /// <returns></returns>
        public ReturnStateModel Login(string userId
            , string pwd
            , string clientKey
            , string mchCode
            , string areaCode
            , string oSInfo
            , string appVersion
            , string macAddress,
            int type = 0, string openId = "", string thirdContent = "")
        {
            // Password login. type, openId and thirdContent are optional and default to 0 and
            // empty strings, so a plain account login can omit them. The server's ReturnStateModel
            // comes back unchanged, and an exception gives null.
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                //登陆用户动态对象
                var loginuser = new
                {
                    ClientKey = clientKey,
                    UserId = userId,
                    Password = pwd,
                    MchCode = mchCode,
                    AreaCode = areaCode,
                    OSInfo = oSInfo,
                    AppVersion = appVersion,
                    MacAddress = macAddress,
                    Type = type,
                    OpenId = openId,
                    ThirdContent = thirdContent
                };

                // All the login fields are nested under "data" rather than sent as top-level keys.
                dic.Add("data", loginuser);
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("login", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("Login", ex);
                return null;
            }
        }

        /// <summary>
        /// 退出登录
        /// </summary>
        /// <returns></returns>
        public void LoginOut()
        {
            // Logout runs on a background task and the method returns at once. The caller cannot
            // wait for it or learn whether it succeeded. Failures are only logged from inside the
            // task.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The cast on null picks the Dictionary-typed overload of SEpcHttpPost, so the
                    // request is sent with no body dictionary.
                    BaseHttpUtils.Instance.SEpcHttpPost("loginout", (Dictionary<string, object>)null);
                }
                catch (Exception ex)
                {
                    Logger.Error("LoginOut", ex);
                }
            });
        }
        /// <summary>
        /// 刷新token，如果token过期了，那么刷新authToken
        /// </summary>
        /// <returns></returns>
        public ReturnStateModel RefreshToken()
        {
            // Sends an empty dictionary rather than null, unlike the other parameterless calls in
            // this class. Whatever is refreshed is up to SEpcHttpPost and the server; this method
            // only returns the reply or null.
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();

                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("refreshtoken", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("RefreshToken", ex);
                return null;
            }
        }
        #endregion

        #region 用户基础数据
        /// <summary>
        /// 获取找回密码验证码
        /// </summary>
        /// <param name="areaCode"></param>
        /// <param name="mchCode"></param>
        /// <param name="phone"></param>
        /// <returns></returns>
        public ReturnStateModel GetBackPasswordVerificationCode(string areaCode, string mchCode, string phone)
        {
            try
            {
                // The recovery fields are sent as top-level keys, not wrapped under "data". The
                // same holds for GetBackPassword below.
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("areaCode", areaCode);
                dic.Add("mchCode", mchCode);
                dic.Add("phone", phone);

                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbackpasswordverificationcode", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("GetBackPasswordVerificationCode", ex);
            }
            return null;
        }

        /// <summary>
        ///找回密码
        /// </summary>
        /// <param name="areaCode"></param>
        /// <param name="mchCode"></param>
        /// <param name="phone"></param>
        /// <param name="code"></param>
        /// <param name="newPassword"></param>
        /// <returns></returns>
        public ReturnStateModel GetBackPassword(string areaCode, string mchCode, string phone, string code, string newPassword)
        {
            // Completes password recovery using the code requested by
            // GetBackPasswordVerificationCode, together with the same area, merchant and phone
            // values.
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("areaCode", areaCode);
                dic.Add("mchCode", mchCode);
                dic.Add("phone", phone);
                dic.Add("code", code);
                dic.Add("newPassword", newPassword);

                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getbackpassword", dic);
            }
            catch (Exception ex)
            {
                // The log label here reads GetBackPasswordVerificationCode, so log entries from
                // both recovery steps carry the same text.
                Logger.Error("GetBackPasswordVerificationCode", ex);

            }
            return null;
        }


        #endregion

        #region 权限

        /// <summary>
        /// 获取所有用户信息
        /// </summary>
        /// <returns>用户信息集合</returns>
        public List<UserSimpleModel> GetAllUesr()
        {
            try
            {
                // A status reply wraps the user list. Status "1" marks success, and Content holds
                // the JSON of the list.
                var res = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getalluser", (Dictionary<string, object>)null);

                // Content is turned into its string form and parsed again into typed models. A
                // null Content therefore returns null even when the status is "1".
                if (res != null && res.Status == "1" && res.Content != null)
                {
                    return JsonHelper.ConvertTo<List<UserSimpleModel>>(res.Content.ToString());
                }
                else if (res != null)
                {
                    // A message is shown for any non-null reply that failed the check above. That
                    // includes a reply with status "1" but null Content, where Message may be
                    // empty.
                    TopMessage.Error(res.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetAllUesr", ex);
            }
            return null;
        }

        /// <summary>
        /// 增加用户
        /// </summary>
        /// <param name="uModel">用户信息</param>
        /// <returns></returns>
        public ReturnStateModel AddUesr(UserSimpleModel uModel)
        {
            // Sends the whole user model under "data". The server's reply is returned without
            // checking its status.
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("data", uModel);
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("adduser", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("AddUesr", ex);
            }
            return null;
        }

        /// <summary>
        ///修改用户 
        /// </summary>
        /// <param name="uModel">用户信息</param>
        /// <returns></returns>
        public ReturnStateModel UpdateUesr(UserSimpleModel uModel)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("data", uModel);
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("updateuser", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("UpdateUesr", ex);
            }
            return null;
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public ReturnStateModel DeleteUesr(long userId)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The user id is a top-level key named "userId", in lower camel case.
                dic.Add("userId", userId);
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("deleteuser", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("DeleteUesr", ex);
            }
            return null;
        }

        /// <summary>
        /// 修改自身密码
        /// </summary>
        /// <param name="oldPwd">旧密码</param>
        /// <param name="newPwd">新密码</param>
        /// <returns></returns>
        public ReturnStateModel ChangeUserPassword(string oldPwd, string newPwd)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                var pwd = new { oldPassword = oldPwd, newPassword = newPwd };
                dic.Add("data", pwd);
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("changeuserpassword", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("ChangeUserPassword", ex);
            }
            return null;
        }

        /// <summary>
        /// 重置用户密码
        /// </summary>
        /// <param name="userId">用户Id</param>
        /// <returns></returns>
        public ReturnStateModel ResetUserPassword(long userId)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The same kind of id is sent here as "UserId", with a capital U, unlike in
                // DeleteUesr. The two keys are not interchangeable if the server matches names
                // exactly.
                dic.Add("UserId", userId);
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("resetuserpassword", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("ResetUserPassword", ex);
            }
            return null;
        }

        /// <summary>
        /// 获取所有角色信息
        /// </summary>
        /// <returns>角色信息集合</returns>
        public List<RoleSimpleModel> GetRoles()
        {
            try
            {
                var res = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getalluserrole", (Dictionary<string, object>)null);

                // Same success rule as GetAllUesr: status "1" with non-null Content is parsed into
                // role models.
                if (res != null && res.Status == "1" && res.Content != null)
                {
                    return JsonHelper.ConvertTo<List<RoleSimpleModel>>(res.Content.ToString());
                }
                else if (res != null && res.Status != "1")
                {
                    // This branch only runs when the status is not "1". A status of "1" with null
                    // Content returns null without showing any message, which differs from
                    // GetAllUesr.
                    TopMessage.Error(res.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetRoles", ex);
            }
            return null;
        }

        #endregion

        #region 统计相关接口
        /// <summary>
        /// 关闭EPC统计
        /// </summary>
        /// <param name="clientGuid">客户端的编号Guid</param>
        public void CloseEpc(string clientGuid,bool isHor = false)
        {
            // Reports that the client is closing. clientGuid identifies the client, and isHor
            // defaults to false. The reply is discarded, and failures are only logged, so the
            // caller cannot tell whether the report arrived.
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                var p = new { clientGuid = clientGuid,isHor=isHor};
                dic.Add("data", p);
                BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("closeepc", dic);
            }
            catch (Exception ex)
            {
                Logger.Error("CloseEpc", ex);
            }
        }
        #endregion  


        /// <summary>
        /// 商家联盟中检查当前绑定机构是否有店帮主权限
        /// </summary>
        /// <returns></returns>
        public ReturnStateModel AllianceUseIsShopAdmin() 
        {
            try
            {
                // No request body is sent. The server's reply, which carries the permission
                // result, is returned as is, or null if the call throws.
                return BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("allianceuseisshopadmin", (Dictionary<string, object>)null);
            }
            catch (Exception ex)
            {
                Logger.Error("AllianceUseIsShopAdmin", ex);
            }
            return null;
        }
     
    }
}
