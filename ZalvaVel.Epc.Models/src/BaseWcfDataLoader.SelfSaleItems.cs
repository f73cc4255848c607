/*
 * Fetches self-sale items, price regions and operators from a remote service for the partial
 * loader class. Each method posts a named action through the shared HTTP helper singleton. When
 * the reply has status "1" and non-null content, the method converts that content's string form
 * from JSON into a typed array. A reply with any other status shows its message through
 * TopMessage.Error, and exceptions are logged. Every failure path returns null, so callers must
 * check for it.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        public SelfSaleItemExtend[] GetSelfSaleItems(string queryValue, int pageIndex, int pageSize, string epcType, string companyId)
        {
            try
            {
                // Request body for "getselfsaleitems", keyed by the parameter names, with paging
                // passed through unchanged.
                var jpdata = new Dictionary<string, object>();
                jpdata.Add("queryValue", queryValue);
                jpdata.Add("pageIndex", pageIndex);
                jpdata.Add("pageSize", pageSize);
                jpdata.Add("epcType", epcType);
                jpdata.Add("companyId", companyId);
                var jm = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getselfsaleitems", jpdata);
                // A null reply, or status "1" with null content, skips both branches and returns
                // null without any user message.
                if (jm?.Status == "1" && jm.Content != null)
                {
                    var epcItems = JsonHelper.ConvertTo<SelfSaleItemExtend[]>(jm.Content.ToString());
                    return epcItems;
                }
                else if (jm != null && jm.Status != "1")
                {
                    TopMessage.Error(jm.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("GetSelfSaleItems", ex);
            }
            return null;
        }

        public SelfSalePriceRegionExtend[] GetSelfPriceRegions()
        {
            try
            {
                // Passes a null body because this action takes no parameters.
                var jm = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getselfpriceregions", null);
                if (jm?.Status == "1" && jm.Content != null)
                {
                    var regionItems = JsonHelper.ConvertTo<SelfSalePriceRegionExtend[]>(jm.Content.ToString());
                    return regionItems;
                }
                else if (jm != null && jm.Status != "1")
                {
                    TopMessage.Error(jm.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("GetSelfPriceRegions", ex);
            }
            return null;
        }

        public OperatorExtend[] GetAllOperators()
        {
            try
            {
                var jm = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("getalloperators", null);
                if (jm?.Status == "1" && jm.Content != null)
                {
                    var operators = JsonHelper.ConvertTo<OperatorExtend[]>(jm.Content.ToString());
                    return operators;
                }
                else if (jm != null && jm.Status != "1")
                {
                    TopMessage.Error(jm.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("GetAllOperators", ex);
            }
            // Null covers error status, empty content and exceptions alike, so callers cannot tell
            // the causes apart from the return value.
            return null;
        }
    }
}
