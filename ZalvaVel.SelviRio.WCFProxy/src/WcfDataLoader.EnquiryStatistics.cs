/*
 * Wraps three remote service calls that each post a parameter dictionary through
 * BaseHttpUtils.Instance.SEpcHttpPost and read back a ReturnStateModel. A Status of "1" with
 * non-null Content counts as success and Content is converted to the return type. Any other Status
 * shows the server's Message through TopMessage.Error, and exceptions are logged rather than
 * rethrown. Each method then falls back to a fixed value: true for the captcha check, null for
 * statistics and false for the save.
 */
using System;
using System.Collections.Generic;

using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.SelviRio.WCFProxy.Models;

using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.SelviRio.WCFProxy
{
    public partial class WcfDataLoader : BaseWcfDataLoader
    {
        /// <summary>
        /// When the answer cannot be read, whether from a null result, a failed status, null
        /// content or an exception, this returns true, so callers treat uncertainty as needing a
        /// captcha.
        /// </summary>
        public bool NeedCaptcha(string vin)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                parameters.Add("vin", vin);
                ZalvaVel.Epc.Models.Models.ReturnStateModel result=BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("needcaptcha", parameters);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Convert.ToBoolean on a string accepts only "True" or "False", ignoring case;
                    // content such as "1" throws FormatException, which the catch logs before true
                    // is returned.
                    return Convert.ToBoolean(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {//检测用验证码报错
                    TopMessage.Error(result.Message);
                }
            }
            catch(Exception ex)
            {
                Common.Log.Logger.Error("NeedCaptcha", ex);
            }
            
            return true;
        }

        public OeNumStatisticsModel GetOenumStatistics(string vin,string oeNum,string partName)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                // The parameters are nested under a single "data" key as one anonymous object,
                // unlike NeedCaptcha, which sends "vin" as a top-level key.
                parameters.Add("data",
                    new { 
                     VIN=vin,
                     oeNum=oeNum,
                     PartName=partName});
                ZalvaVel.Epc.Models.Models.ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("oenumstatistics", parameters);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // A status of "1" with null Content skips this branch and the else branch, so
                    // null comes back without any message.
                    return Util.JsonHelper.ConvertTo<OeNumStatisticsModel>(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("GetOenumStatistics", ex);
            }

            // Null covers a server failure, missing content and an exception alike, so callers
            // must check for it.
            return null;
        }

        public bool SaveEpcEnquiryHisInfo(string vin, string oeNum, string partName, int supplierNum, decimal price4S, string vehicleInfo)
        {
            try
            {
                var parameters = new Dictionary<string, object>();
                parameters.Add("data",
                       new
                       {
                           VIN = vin,
                           oeNum = oeNum,
                           PartName = partName,
                           SupplierNum= supplierNum,
                           Price4S= price4S,
                           VehicleInfo=vehicleInfo
                       });
                ZalvaVel.Epc.Models.Models.ReturnStateModel result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("saveepcenquiryhisinfo", parameters);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return Convert.ToBoolean(result.Content.ToString());
                }
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Common.Log.Logger.Error("SaveEpcEnquiryHisInfo", ex);
            }

            // False is returned for a server-reported failure, which shows a message, and also for
            // an exception, which is only logged.
            return false;
        }
    }
}
