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
            // Any exception, including a failure to parse the response, is logged rather than
            // thrown, so callers see only null and cannot tell a failure from an empty result.
            try
            {
                Dictionary<string, object> data = new Dictionary<string, object>();
                data.Add("partName", partName);
                ReturnStateModel service = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuypartname", data);
                // A status of "1" with null content falls through both branches and returns null
                // without showing a message.
                if (service != null && service.Status == "1" && service.Content != null)
                {
                    return JsonHelper.ConvertTo<List<PartNamePyModel>>(service.Content.ToString());
                }
                else if (service != null && service.Status != "1")
                {
                    // The server's message is shown to the user only when a response arrived with
                    // a status other than "1"; a null response stays silent.
                    TopMessage.Error(service.Message);
                }
            }
            catch (Exception ex)
            {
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
                // The key "supplierName" and the endpoint name must match what the service
                // expects; changing either one alone breaks the lookup.
                ReturnStateModel service = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuypartsupplier", data);
                if (service != null && service.Status == "1" && service.Content != null)
                {
                    return JsonHelper.ConvertTo<List<SupplierPyModel>>(service.Content.ToString());
                }
                else if (service != null && service.Status != "1")
                {
                    TopMessage.Error(service.Message);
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
                ReturnStateModel service = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybuypartspec", data);
                if (service != null && service.Status == "1" && service.Content != null)
                {
                    // Content is converted to text and parsed again, so it must serialise to a
                    // JSON array of the model.
                    return JsonHelper.ConvertTo<List<SpecPyModel>>(service.Content.ToString());
                }
                else if (service != null && service.Status != "1")
                {
                    TopMessage.Error(service.Message);
                }
                // This return gives the same null result as the one after the catch block.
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
