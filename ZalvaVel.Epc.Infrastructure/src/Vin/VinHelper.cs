/*
 * Wraps three calls on the shared WcfDataLoader instance that decode a VIN or read a vehicle
 * nameplate, adding the company name and client GUID from CommonGlobal to the VIN calls. Each
 * method catches any exception, logs it and returns an empty list or null instead of throwing, so
 * a failed call looks like an empty result to callers.
 */
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using System;
using System.Collections.Generic;

namespace ZalvaVel.Epc.Infrastructure.Vin
{
    public class VinHelper
    {
        /// <summary>
        /// The optional md has the same type that OcrNamePlate returns and is passed on unchanged
        /// with authCode.
        /// </summary>
        public static List<VinCodeContent> GetVin(string manufacturerId, string vinCode, string authCode, string horPreAuth = "", VehicleNameplateResponseModel md = null)
        {
            var result = new List<VinCodeContent>();
            try
            {
                var vinCodeContents = WcfDataLoader.Instance.GetVinDes(vinCode, CommonGlobal.Instance.CompanyName,
                                                                       CommonGlobal.Instance.ClientGuid, horPreAuth,
                                                                       manufacturerId, authCode, md);
                // A null reply leaves the result empty, so callers always get a list, never null.
                if (vinCodeContents != null)
                {
                    result.AddRange(vinCodeContents);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            return result;
        }

        public static VehicleNameplateResponseModel OcrNamePlate(VehicleNameplateRequestModel md)
        {
            try
            {
                return WcfDataLoader.Instance.OcrNamePlate(md);
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            // Reached only when the service call threw.
            return null;
        }

        /// <summary>
        /// Same pattern as GetVin, but without authCode or a nameplate.
        /// </summary>
        public static List<VinCodeContent> GetHorVin(string manufacturerId, string vinCode, string horPreAuth = "")
        {
            var result = new List<VinCodeContent>();
            try
            {
                var vinCodeContents = WcfDataLoader.Instance.GetHorVinDes(vinCode, CommonGlobal.Instance.CompanyName,
                                                                          CommonGlobal.Instance.ClientGuid, horPreAuth, manufacturerId);
                if (vinCodeContents != null)
                {
                    result.AddRange(vinCodeContents);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex.Message, ex);
            }
            return result;
        }
    }
}
