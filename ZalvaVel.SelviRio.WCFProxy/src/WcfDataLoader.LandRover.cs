/*
 * Sends a Land Rover vehicle query to a remote HTTP endpoint and returns the response, replacing
 * its content with the unpacked text when the base64 payload can be unpacked; every failure path
 * returns null.
 */
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System.Collections.Generic;

namespace ZalvaVel.SelviRio.WCFProxy
{
    /// <summary>
    /// WCF 服务数据加载器类
    /// </summary>
    public partial  class WcfDataLoader : ZalvaVel.Epc.Models.BaseWcfDataLoader
    {
        #region 静态变量
        /// <summary>
        /// 用于显示WCF提供方抛上来的报错。
        /// </summary>
        private static string _GlobalError = "";
        /// <summary>
        /// Captures the text between two five-digit brace tags, e.g. "{12345}-Bad VIN{67890}"
        /// yields errorMsg "Bad VIN".
        /// </summary>
        private static string regMatch = @"\{\d{5}\}-(?<errorMsg>.*)\{\d{5}\}";
        #endregion 静态变量

        #region public methods
        /// <summary>
        /// Land Rover车型查询
        /// </summary>
        /// <param name="vinInfo">车辆标识代码模型</param>
        /// <param name="isShowError">是否显示错误</param>
        /// <returns>返回ReturnModel</returns>
        public ReturnStateModel LandRoverQuery(LandRoverQueryInfoModel vinInfo, bool isShowError = true)
        {
            try
            {
                // The request body carries the query model under the key "vinInfo".
                var dict = new Dictionary<string, object>();
                dict.Add("vinInfo", vinInfo);
                var res = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("landroverquery", dict);
                if (res != null && res.Status == "1" && res.Content != null)
                {
                    if (!string.IsNullOrWhiteSpace(res.Content.ToString()))
                    {
                        var strContent = res.Content.ToString();
                        string unpackedContent;
                        // If unpacking fails, Content is left as the original string rather than
                        // cleared.
                        if (CommonUtil.DepressBase64ByteString(strContent, out unpackedContent))
                        {
                            res.Content = unpackedContent;
                        }
                    }
                    return res;
                }
                else
                {
                    // A null response, or status "1" with null content, falls through silently to
                    // return null.
                    if (isShowError && res != null && res.Status != "1")
                    {
                        TopMessage.Error(res.Message);
                    }
                } 
            }
            catch (System.Exception ex)
            {
                // Exceptions are only logged, so callers see null rather than a thrown error.
                Logger.Error("LandRoverQuery", ex);
            }
            return null;
        }
        #endregion
    }
}
