/*
 * Sends three requests to a remote HTTP service through the shared BaseHttpUtils instance: one
 * fetches DALDARAFacMapModel records, one generates an AD sale order and one creates an AD pay
 * order. Each method builds a parameter dictionary, posts it, and maps the reply's Content to a
 * model only when Status is "1". Every other outcome returns null; a non-"1" status also shows the
 * server's message, and exceptions are logged.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.SelviRio.WCFProxy.Models;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        public DALDARAFacMapModel[] GetFacMapList(string facNum)
        {
            try
            {
                var reqParam = new Dictionary<string, object>();
                reqParam.Add("facNum", facNum);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getfacmaplist", reqParam);
                if (result is not null && result.Status == "1" && result.Content != null)
                {
                    string decodeString;
                    // Content here is compressed Base64 text, and if decoding fails the method
                    // falls through to return null with no message shown, because the else branch
                    // only covers the outer status check.
                    if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out decodeString))
                    {
                        return JsonHelper.ConvertTo<DALDARAFacMapModel[]>(decodeString);
                    }
                }
                else
                {
                    // A null result, or Status "1" with null Content, reaches here and returns
                    // null silently.
                    if (result is not null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetFacMapList", ex);
            }
            return null;
        }


        public Model_GenerateMsg GenerateADSaleOrder(string SaleNo, GenerateLincensCompayModel CompanyItem, ADDetailModel[] AdDetialModel)
        {
            try
            {
                var reqParam = new Dictionary<string, object>();
                // The anonymous object's property names (SaleNo, CompanyItem, AdDetialModel)
                // become the field names sent, all nested under the single "item" key.
                var item = new { SaleNo, CompanyItem, AdDetialModel };
                reqParam.Add("item", item);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("generateadsaleorder", reqParam);
                if (result is not null && result.Status == "1" && result.Content != null)
                {
                    // Unlike GetFacMapList, this Content is read as plain JSON with no
                    // decompression step.
                    return JsonHelper.ConvertTo<Model_GenerateMsg>(result.Content.ToString());
                }
                else
                {
                    if (result is not null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GenerateADSaleOrder", ex);
            }
            return null;
        }

        public Model_GenerateMsg CreateADPayOrder(ADPayItemModel[] item, ADPayMasterModel PayMaster)
        {
            try
            {
                var reqParam = new Dictionary<string, object>();
                // The payload carries PayMaster and the item array together under the one "item"
                // key.
                var reqparam = new { PayMaster, item };
                reqParam.Add("item", reqparam);
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createadpayorder", reqParam);
                if (result is not null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<Model_GenerateMsg>(result.Content.ToString());
                }
                else
                {
                    if (result is not null && result.Status != "1")
                        TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CreateADPayOrder", ex);
            }
            return null;
        }
    }
}
