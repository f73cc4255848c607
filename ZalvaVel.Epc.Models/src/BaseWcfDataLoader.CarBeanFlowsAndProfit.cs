using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Utils;

namespace ZalvaVel.Epc.Models
{
    public partial class BaseWcfDataLoader
    {
        public List<CarBeanBusinessTypeModel> QueryCarBeanBusinessType()
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycarbeanbusinesstype", paramters);                
                if (result!=null && result.Status == "1" && result.Content!=null)
                {
                    return JsonHelper.ConvertTo<List<CarBeanBusinessTypeModel>>(result.Content.ToString());
                }
                //有明确提示信息的返回
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);              
                }
                
            }
            catch (Exception ex)
            {
                Logger.Error("QueryCarBeanBusinessType", ex);                
            }

            return null;
        }
#if !PackApi
        //query company bean detail
        public List<CarBeanFlowDetailsModel> QueryCompanyClientCarBeanDetail(CarBeanFlowCondition condition)
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();
                paramters.Add("condition", condition);

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycompanyclientcarbeandetail", paramters);

                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<List<CarBeanFlowDetailsModel>>(result.Content.ToString());
                }
                //有明确提示信息的返回
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }

            }
            catch (Exception ex)
            {
                Logger.Error("QueryCompanyClientCarBeanDetail", ex);
            }
            
            return null;
        } 
#endif
        //查询当前的利润率
        public CompanyBonunsMaster_Model QueryCurrentCompanyProfitInfo()
        {
            try
            {
                Dictionary<string, object> paramters = new Dictionary<string, object>();

                var result = BaseHttpUtils.Instance.SEpcHttpPost<ReturnStateModel>("querycurrentcompanyprofitinfo", paramters);
                if (result != null && result.Status == "1" && result.Content != null)
                {
                    return JsonHelper.ConvertTo<CompanyBonunsMaster_Model>(result.Content.ToString());
                }
                //有明确提示信息的返回
                else if (result != null && result.Status != "1")
                {
                    TopMessage.Error(result.Message);
                }

            }
            catch (Exception ex)
            {
                Logger.Error("QueryCurrentCompanyProfitInfo", ex);
            }
            
            return null;
        }

    }
}
