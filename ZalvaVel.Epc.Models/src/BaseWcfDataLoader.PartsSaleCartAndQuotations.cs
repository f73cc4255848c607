/*
 * Every method here follows one pattern: it builds a parameter dictionary and posts it with
 * BaseHttpUtils.Instance.SEpcHttpPost to a named endpoint. It then unwraps the ReturnStateModel
 * that comes back. A Status of "1" with non-null Content is converted to the method's return type.
 * Any other Status shows the server's Message through TopMessage.Error. Exceptions are logged
 * under the method's name and swallowed, so callers only ever see the default value (null, 0 or
 * false) on failure.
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
        public PurchasePartCartJsonModel GetPartsBuyCartListByCompress(string chainId, string flg, string supplierId,
    string partId, string partName, string spec, int pageIndex, int pageSize, string createUser,
    int day, string status)
        {
            try
            {
                // The filters travel as one anonymous object under the "data" key, so renaming a
                // property here changes the request posted to querybuycart.
                Dictionary<string, object> dataParam = new Dictionary<string, object>();
                dataParam.Add("data", new
                {
                    CreateUser = createUser,
                    SupplierId = supplierId,
                    PartId = partId,
                    PartName = partName,
                    Spec = spec,
                    Flg = flg,
                    PageIndex = pageIndex,
                    Day = day,
                    Status = status

                });

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuycart", dataParam);

                // There are three outcomes: success returns the parsed content, and Status other
                // than "1" shows the message and falls through to null. A null result, or Status
                // "1" with null Content, returns null with no message at all.
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Content is turned into a string and parsed as JSON; if that conversion
                    // throws, the catch below logs it and null is returned.
                    return JsonHelper.ConvertTo<PurchasePartCartJsonModel>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                // The exception is not rethrown, so the caller cannot tell a failed call from an
                // empty or rejected one.
                ZalvaVel.Common.Log.Logger.Error("GetPartsBuyCartListByCompress", ex);
            }

            return null;
        }

        public PartsSaleQuotationExtend[] GetPartsSaleQuotationList(string chainId)
        {
            try
            {
                Dictionary<string, object> dataParam = new Dictionary<string, object>();
                // The shorthand initializer makes the property name "chainId" exactly as the
                // variable is spelled.
                dataParam.Add("data", new { chainId });

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querysalequotation", dataParam);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // The content is expected to be a JSON array of quotations.
                    return JsonHelper.ConvertTo<PartsSaleQuotationExtend[]>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("GetPartsSaleQuotationList", ex);
            }

            return null;
        }

        public int AddPartsSaleCart(TPartSaleCart md)
        {
            try
            {
                Dictionary<string, object> dataParam = new Dictionary<string, object>();
                // No Id is sent because this creates a new cart row; the update below adds Id to
                // identify the row it changes.
                dataParam.Add("data", new
                {
                    ClientName = md.ClientName,
                    PartId = md.PartId,
                    PartName = md.PartName,
                    BrandName = md.BrandName,
                    Spec = md.Spec,
                    Amount = md.Amount,
                    PurchasePrice = md.PurchasePrice,
                    Status = md.Status,
                    VinCode = md.VinCode,
                    ReferencePrice = md.ReferencePrice
                });

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("addsalecart", dataParam);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // The content's string form is parsed as an integer, e.g. "42" gives 42; a
                    // non-numeric string throws, is logged, and gives 0.
                    return Convert.ToInt32(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("AddPartsSaleCart", ex);
            }

            return 0;
        }

        public bool UpdatePartsSaleCart(TPartSaleCart md)
        {
            try
            {
                Dictionary<string, object> dataParam = new Dictionary<string, object>();
                // Same fields as the add call plus Id, which selects the row to update.
                dataParam.Add("data", new
                {
                    Id = md.Id,
                    ClientName = md.ClientName,
                    PartId = md.PartId,
                    PartName = md.PartName,
                    BrandName = md.BrandName,
                    Spec = md.Spec,
                    Amount = md.Amount,
                    PurchasePrice = md.PurchasePrice,
                    Status = md.Status,
                    VinCode = md.VinCode,
                    ReferencePrice = md.ReferencePrice
                });

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("updatesalecart", dataParam);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False" in any case. A
                    // value like "1" throws FormatException, which is logged, and the method
                    // returns false.
                    return Convert.ToBoolean(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("UpdatePartsSaleCart", ex);
            }

            return false;
        }

        /// <summary>
        /// Returns the number of quotation rows the service deleted, or 0 when the call fails.
        /// </summary>
        public int DeletePartsSaleQuotation(int id)
        {
            try
            {
                Dictionary<string, object> dataParam = new Dictionary<string, object>();
                // Unlike the other calls, the id is sent as its own top-level "saleQuotationId"
                // key rather than wrapped under "data".
                dataParam.Add("saleQuotationId", id);

                ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("deletesalequotation", dataParam);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return Convert.ToInt32(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                ZalvaVel.Common.Log.Logger.Error("DeletePartsSaleQuotation", ex);
            }

            // Zero is returned on every failure path, so a service reply of 0 looks the same to
            // callers as a failed call.
            return 0;
        }
    }
}
