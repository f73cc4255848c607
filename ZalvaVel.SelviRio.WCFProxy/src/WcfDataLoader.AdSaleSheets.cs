/*
 * Three remote calls for secondary-manufacturer sales each put their arguments in a dictionary,
 * post it to a named endpoint through BaseHttpUtils.Instance.SEpcHttpPost and read back a
 * ReturnStateModel. A Status of "1" with non-null Content counts as success, and the Content
 * string is turned into the typed result. Any other status shows the server's Message through
 * TopMessage.Error. Exceptions are logged under the method name. Any path that does not produce a
 * result falls through to return null. Only the Content decoding differs: base64 decompression,
 * plain JSON, or DepressString.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.WCFProxy.SelviRio;
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        #region 副厂销售单
        /// <summary>
        /// 获取历史销售信息
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="saleNo"></param>
        /// <returns></returns>
        public DALDARAAdSubGroupModel[] GetHisSaleList(string manufacturerId,string saleNo)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("manufacturerId", manufacturerId);
                dic.Add("saleNo", saleNo);
                ReturnStateModel data = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("gethissalelistbycompress", dic);
                // When Status is "1" but Content is null, neither branch runs, so the caller gets
                // null with no message shown.
                if (data!=null&&data.Status == "1" && data.Content != null)
                {
                    string result;
                    // If decompression reports failure, the out value is ignored and the method
                    // falls through to return null without any message.
                    if (CommonUtil.DepressBase64ByteString(data.Content.ToString(), out result))
                    {
                        return JsonHelper.ConvertTo<DALDARAAdSubGroupModel[]>(result);
                    }
                }
                else if (data != null && data.Status != "1")
                {
                    TopMessage.Error(data.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetHisSaleList", ex);
            }
            // Callers cannot tell a server error, a failed decompression or an exception apart,
            // since each ends here with null.
            return null;
        }

        /// <summary>
        /// 新增副厂销售
        /// </summary>
        /// <param name="model"></param>
        /// <param name="details"></param>
        /// <returns></returns>
        public SaleAndPayIdExtend CreateSaleAndPaySheet(AdSaleHeaderExtend model, AdSaleDetailsExtend[] details)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                // The header and its detail lines travel together as one anonymous object under
                // the single key "data", with member names data1 and data2.
                var arg = new { data1 = model, data2 = details };
                dic.Add("data", arg);
                ReturnStateModel data = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createsaleandpaysheet", dic);
                if (data != null && data.Status == "1" && data.Content != null)
                {
                    // Unlike the other two calls, this Content is parsed as JSON directly, with no
                    // decompression step.
                    return JsonHelper.ConvertTo<SaleAndPayIdExtend>(data.Content.ToString());
                }
                else if (data != null && data.Status != "1")
                {
                    TopMessage.Error(data.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CreateSaleAndPaySheet", ex);
            }
            return null;
        }

        /// <summary>
        /// 重新生成收款流水号
        /// </summary>
        /// <param name="saleNo"></param>
        /// <returns></returns>
        public SaleAndPayIdExtend ReCreateSalePayNo(string saleNo)
        {
            try
            {
                Dictionary<string, object> dic = new Dictionary<string, object>();
                dic.Add("saleNo", saleNo);
                ReturnStateModel data = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("recreatesalepayno", dic);
                if (data != null && data.Status == "1" && data.Content != null)
                {
                    // DepressString's result is cast to string, so a returned object of another
                    // type throws InvalidCastException, which the catch below logs before null is
                    // returned.
                    return JsonHelper.ConvertTo<SaleAndPayIdExtend>((string)DepressString(data.Content.ToString()));
                }
                else if (data != null && data.Status != "1")
                {
                    TopMessage.Error(data.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ReCreateSalePayNo", ex);
            }
            return null;
        }
        #endregion
    }
}
