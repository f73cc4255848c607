/*
 * Posts parameters to remote endpoints through BaseHttpUtils.Instance.SEpcHttpPost and unwraps the
 * ReturnStateModel reply. Each method treats Status "1" as success and passes result.Message to
 * TopMessage.Error for any other status. Each method also logs exceptions through Logger.Error and
 * returns null or false on failure, so callers cannot tell a server error from a null reply or an
 * exception. The brand-settings content is passed through CommonUtil.DepressBase64ByteString
 * before JSON conversion.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Models
{
	public partial class BaseWcfDataLoader
	{
		/// <summary>
		/// Returns the vehicle list only when the status is "1" and content is present; a status of
		/// "1" with null content yields null and shows no message.
		/// </summary>
		public List<RepairVehicleNameJsonModel> SearchVehicle(String makeId, String name)
		{
			try
			{
				Dictionary<string, Object> paramsList = new Dictionary<string, Object>();
				paramsList.Add("makeId", makeId);
                paramsList.Add("name", name);

				var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("searchvehicle", paramsList);
                if (result != null && result.Status == "1" && result.Content != null)
				{
					return JsonHelper.ConvertTo<List<RepairVehicleNameJsonModel>>(result.Content.ToString());
				}
				if (result != null && result.Status != "1")
				{
                    TopMessage.Error(result.Message);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("SearchVehicle", ex);
			}
			return null;
		}

        /// <summary>
		/// 保存厂牌配置信息
        /// </summary>
        /// <param name="condition">厂牌信息</param>
		public bool SettingBrandInfo(RepairBrandModel condition)
		{
			try
			{
				Dictionary<string, Object> paramsList = new Dictionary<string, Object>();
                // The condition is serialized to a JSON string and wrapped as the data property of
                // an anonymous object, unlike CreatePurchaseOrderVelviVio, which posts the
                // serialized string itself.
                paramsList.Add("param", new
                {
                    data = JsonConvert.SerializeObject(condition)
				});
				var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("settingbrandinfo", paramsList);
				// Success needs no content here: status "1" alone returns true.
				if (result != null && result.Status == "1")
				{
					return true;
				}
				if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("SettingBrandInfo", ex);
			}
			return false;
		}

        /// <summary>
		/// 获取厂牌配置信息
        /// </summary>
		public List<RepairBrandJsonModel> QueryBrandSettingParameter()
		{
			try
			{
				// The endpoint is sent an empty string as its param.
				var paramsList = new Dictionary<string, Object> { { "param", "" } };
				var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querybrandsettingparameter", paramsList);
				if (result != null && result.Status == "1" && result.Content != null)
				{
					string content;
					// If this call returns false, the method falls through and returns null
					// without showing any message.
					if (CommonUtil.DepressBase64ByteString(result.Content.ToString(), out content))
					{
						return JsonHelper.ConvertTo<List<RepairBrandJsonModel>>(content);
					}
				}
				else if (result != null && result.Status != "1")
				{
					TopMessage.Error(result.Message);
				}
			}
			catch (Exception ex)
			{
				Logger.Error("QueryBrandSettingParameter", ex);
			}
			return null;
		}


		#region 创建配件采购单

        public object CreatePurchaseOrderVelviVio(string saleNo, string paymentType, string remark)
        {
            try
            {
                Dictionary<string, Object> paramsList = new Dictionary<string, Object>();
                // The anonymous object's properties take the names saleNo, paymentType and remark
                // from the variables.
                paramsList.Add("param", JsonConvert.SerializeObject(new
                {
                    saleNo,
                    paymentType,
                    remark
                }));
                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("createpurchaseorderfosun", paramsList);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    // Converting to object leaves the shape of the reply for the caller to
                    // interpret.
                    return JsonHelper.ConvertTo<object>(result.Content.ToString());
                }
                if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("CreatePurchaseOrderVelviVio", ex);
            }
            return null;
        }
        #endregion
	}
}
