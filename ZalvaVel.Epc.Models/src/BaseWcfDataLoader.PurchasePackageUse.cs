/*
 * Calls three purchase-package endpoints on the server through
 * BaseHttpUtils.Instance.SEpcHttpPost, each wrapped in the same pattern. A reply counts as success
 * only when Status is "1" and Content is non-null. The two queries then unpack Content with
 * CommonUtil.DepressBase64ByteString and parse the resulting JSON, while the confirm call returns
 * Content as text. Failures show the server message, or log the exception, and return null.
 */
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
		public List<PackageUseDetailModel> QueryPackageUseList(int pageIndex, int pageSize)
        {
            try
            {
                Dictionary<string, object> ps = new Dictionary<string, object>();
                // Paging values go inside an anonymous object under the "Data" key.
                ps.Add("Data", new
                {
                    PageIndex = pageIndex,
                    PageSize = pageSize
                });
                ReturnStateModel rs = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypackageuselist", ps);
                // When Status is "1" but Content is null, neither branch runs, so the method
                // returns null with no message shown.
                if (rs != null && rs.Status == "1" && rs.Content != null)
                {
                    string tempData;
                    // If unpacking reports false, the method falls through to return null without
                    // logging or showing anything.
                    if (CommonUtil.DepressBase64ByteString(rs.Content.ToString(), out tempData))
                    {
                        return JsonHelper.ConvertTo<List<PackageUseDetailModel>>(tempData);
                    }
                }
                else if (rs != null && rs.Status != "1")
                {
                    TopMessage.Error(rs.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPackageUseList", ex);
            }
            // Null here covers every failure case: an error status, missing content, failed
            // unpacking or a thrown exception.
            return null;
        }

        public BuyPackageInitaialModel QueryPackageInitialInfo()
        {
            try
            {
                // This request sends an empty parameter dictionary, with no "Data" entry.
                Dictionary<string, object> ps = new Dictionary<string, object>();
                ReturnStateModel rs = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querypackageinitialinfo", ps);

                if (rs != null && rs.Status == "1" && rs.Content != null)
                {
                    string tempData;
                    if (CommonUtil.DepressBase64ByteString(rs.Content.ToString(), out tempData))
                    {
                        return JsonHelper.ConvertTo<BuyPackageInitaialModel>(tempData);
                    }
                }
                else if (rs != null && rs.Status != "1")
                {
                    TopMessage.Error(rs.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("QueryPackageInitialInfo", ex);
            }
            return null;
        }

        public string ConfirmPurchasePackage(List<PurchasePackageCondition> lst)
        {
            try
            {
                Dictionary<string, object> ps = new Dictionary<string, object>();
                // The list is sent as given, and a null list is not checked before posting.
                ps.Add("Data", new
                {
                    Conditions = lst
                });
                ReturnStateModel rs = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("confirmpurchasepackage", ps);

                if (rs != null && rs.Status == "1" && rs.Content != null)
                {
                    // Unlike the two queries, this content is returned as its plain string form
                    // without unpacking or JSON parsing.
                    return rs.Content.ToString();
                }
                else if (rs != null && rs.Status != "1")
                {
                    TopMessage.Error(rs.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("ConfirmPurchasePackage", ex);
            }
            return null;
        }
    }
}
