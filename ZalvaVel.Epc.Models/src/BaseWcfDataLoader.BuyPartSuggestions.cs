/*
 * Fetches suggestion lists for purchased parts by part name, supplier or spec, using one shared
 * pattern. The search text goes into a single-key dictionary, is posted to a named endpoint, and
 * the ReturnStateModel reply is checked before its Content is deserialized into a list. Any
 * outcome other than status "1" with content yields null, so callers must null-check rather than
 * expect an empty list.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Util;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using System;
using System.Collections.Generic;
namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        /// <summary>
        /// 零件名称
        /// </summary>
        /// <param name="partName"></param>
        /// <returns></returns>
        public List<PartNamePyModel> GetBuyPartName(string partName)
        {
            try
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("partName", partName);
                // The dictionary key must match what the endpoint expects; the reply's Status
                // string "1" means success.
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuypartname", data);
                // A null result, or status "1" with null Content, falls through to return null
                // without showing any message.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Content is turned back into text via ToString and deserialized, so its
                    // string form must be JSON for a list of PartNamePyModel.
                    return JsonHelper.ConvertTo<List<PartNamePyModel>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    // A non-"1" status shows the server's Message to the user, then still returns
                    // null.
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // Request and deserialization exceptions are logged under the method name and
                // swallowed, so the caller only sees null.
                Logger.Error("GetBuyPartName", ex);
            }
            return null;
        }

        /// <summary>
        /// 供应商
        /// </summary>
        /// <param name="supplierName"></param>
        /// <returns></returns>
        public List<SupplierPyModel> GetBuyPartSupplier(string supplierName)
        {
            try
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("supplierName", supplierName);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuypartsupplier", data);
                // This is the same success check as GetBuyPartName: only status "1" with content
                // produces a list.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<SupplierPyModel>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("GetBuyPartSupplier", ex);
            }
            return null;
        }

        /// <summary>
        /// 零件规格
        /// </summary>
        /// <param name="spec"></param>
        /// <returns></returns>
        public List<SpecPyModel> GetBuyPartSpec(string spec)
        {
            try
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("spec", spec);
                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuypartspec", data);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<SpecPyModel>>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
                // Returning null here inside the try has the same effect as the trailing return
                // null.
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error("GetBuyPartSpec", ex);
            }
            return null;
        }
    }
}
