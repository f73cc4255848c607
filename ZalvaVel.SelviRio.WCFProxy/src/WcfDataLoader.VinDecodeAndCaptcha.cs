/*
 * Three methods call remote endpoints through the shared BaseHttpUtils post helper and unwrap the
 * same status-and-content reply. A status of "1" with content is parsed from JSON into the result
 * type. Any other status shows the server message, apart from the VIN method's "1040" case, and
 * exceptions are logged; every path without a result returns null. The VIN description method adds
 * the manufacturer id and two captcha values at the top level beside "data". Its content must pass
 * through CommonUtil.DepressBase64ByteString before it is parsed.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.SelviRio;
using ZalvaVel.SelviRio.WCFProxy.Models;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// WCFProxy APC数据加载
    /// </summary>
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// 获取厂商车系车型参数更新版本号
        /// </summary>
        /// <param name="condition">请求参数</param>
        /// <returns>厂商车系车型参数更新版本数组</returns>
        public VersionModel[] GetManuVersion(BaseCondition condition)
        {
            try
            {
                var dic = new Dictionary<string, object>();
                // The anonymous object is stored under the "data" key, so version and para travel
                // one level below the top-level dictionary rather than beside it.
                var para = new { version = condition.version, para = condition.para };
                dic.Add("data", para);
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getmanuversion", dic);
                // A reply with status "1" but null Content skips both branches and returns null
                // without any message.
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    return JsonHelper.ConvertTo<VersionModel[]>(model.Content.ToString());
                }
                if (model != null && model.Status != "1")
                    TopMessage.Error(model.Message);
            }
            catch (Exception e)
            {
                // Errors from the post or the JSON conversion end here and the method returns
                // null, the same value as a failed status, so callers cannot tell the two apart.
                Logger.Error("GetManuVersion", e);
            }
            return null;
        }


        /// <summary>
        /// 获取车辆解码信息压缩版。
        /// </summary>
        /// <param name="manufacturerId">厂商品牌ID</param>
        /// <param name="condition">请求参数</param>
        /// <returns>解码模型</returns>
        public DALDARAVinDescModel[] GetGetDALDARAVinDescListCompress(string manufacturerId, DALDARACusCondition condition, string CaptchaId, string CaptchaCode)
        {
            try
            {
                var dic = new Dictionary<string, object>();
                // Compared with GetManuVersion, vin is the only extra field inside "data".
                var para = new { version = condition.version, para = condition.para, vin = condition.vin };
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("data", para);
                // The captcha values are forwarded exactly as given, with no check here for null
                // or empty values.
                dic.Add("CaptchaId", CaptchaId);
                dic.Add("CaptchaCode", CaptchaCode);
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getapcvindesclistcompress", dic);
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    string value;
                    // If the helper reports failure, no message is shown and the method returns
                    // null, even though the status was "1".
                    if (CommonUtil.DepressBase64ByteString(model.Content.ToString(), out value))
                    {
                        return JsonHelper.ConvertTo<DALDARAVinDescModel[]>(value);
                    }
                }
                else if (model != null && model.Status == "1040")
                {
                    // Status "1040" is answered with a one-element array holding a default
                    // DALDARAVinDescModel rather than null, so the caller can tell this case apart
                    // from a failure. No error message is shown for it.
                    return new DALDARAVinDescModel[] { new DALDARAVinDescModel() };
                }
                else if (model != null && model.Status != "1")
                    TopMessage.Error(model.Message);
            }
            catch (Exception e)
            {
                Logger.Error("GetGetDALDARAVinDescListCompress", e);
            }
            return null;
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        /// <returns>验证码</returns>
        public CaptchaModel GetCaptcha()
        {
            try
            {
                var dic = new Dictionary<string, object>();
                // The dictionary stays empty because the captcha request sends no parameters.
                ReturnStateModel model = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("captcha", dic);
                if (model != null && model.Status == "1" && model.Content != null)
                {
                    return JsonHelper.ConvertTo<CaptchaModel>(model.Content.ToString());
                }
                if (model != null && model.Status != "1")
                    TopMessage.Error(model.Message);
            }
            catch (Exception e)
            {
                Logger.Error("GetCaptcha", e);
            }
            return null;
        }

    }
}
