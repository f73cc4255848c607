/*
 * Three methods call a remote service by passing an action name and a parameter dictionary to
 * BaseHttpUtils.Instance.SEpcHttpPost, which returns a ReturnStateModel. A Status of "1" with
 * non-null Content counts as success, and the Content text is converted to the method's return
 * type. A status other than "1" shows the server's Message through TopMessage.Error, and
 * exceptions are logged. Every other path returns null or false.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.Utils;
using ZalvaVel.Util;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Epc.Models
{
  public partial class BaseWcfDataLoader
    {
      public Model_GenerateMsg GenerateSelfSaleOrder(LicenseRenewOrderTabModel[] RenewOrderTab, DataServicesTabModel[] DataTab, string Operator, string validateCode, string svType)
      {
          try
          {
              Dictionary<string, object> paramDic = new Dictionary<string, object>();
              // data item merge
              var data = new { DataTab = DataTab, LicenseTab = RenewOrderTab };
              paramDic.Add("operator", Operator);
              paramDic.Add("validatecode", validateCode);
              paramDic.Add("svtype", svType);
              paramDic.Add("model", data);

              var result = BaseHttpUtils.Instance.SEpcHttpPost<Models.ReturnStateModel>("generateselfsaleorder", paramDic);

              // A Status of "1" with null Content matches neither branch and reaches return null
              // with no message shown.
              if (result != null && result.Status == "1" && result.Content != null)
              {
                  return  JsonHelper.ConvertTo<Model_GenerateMsg>(result.Content.ToString());
              }
              else if (result != null && result.Status != "1")
              {
                  // A null result shows nothing here; only a status other than "1" surfaces the
                  // server's Message.
                  ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
              }
          }
          catch (Exception ex)
          {
              Logger.Error("GenerateSelfSaleOrder", ex);
          }
          return null;
      }

      public bool SendSMSVerificationCode(string companyId, string operatorCode, int flg, int sec)
      {
          try
          {
              Dictionary<string, object> paramDic = new Dictionary<string, object>();
              paramDic.Add("mchCode", companyId);
              paramDic.Add("operatorCode", operatorCode);
              paramDic.Add("flg", flg);
              paramDic.Add("sec", sec);
              var result = BaseHttpUtils.Instance.SEpcHttpPost<Models.ReturnStateModel>("sendsmsverificationcode", paramDic);
              if (result != null && result.Status == "1" && result.Content != null)
              {
                  // Convert.ToBoolean accepts text such as "True" or "false" in any case; any
                  // other text throws FormatException, which the catch logs before false is
                  // returned.
                  return Convert.ToBoolean(result.Content.ToString());
              }
              else if (result != null && result.Status != "1")
              {
                  ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
              }
          }
          catch (Exception ex)
          {
              Logger.Error("SendSMSVerificationCode", ex);
          }
          // false covers both a refused send and any error, so callers cannot tell the two apart.
          return false;
      }

      public LicenseRenewOrderExtend[] GetSelfSaleRenewOrderResult()
      {
          try
          {
              // The cast to Dictionary picks the dictionary overload of SEpcHttpPost, so no
              // parameter dictionary is passed.
              var result = BaseHttpUtils.Instance.SEpcHttpPost<Models.ReturnStateModel>("getselfsalereneworderresult", (Dictionary<string, object>)null);
              if (result != null && result.Status == "1" && result.Content != null)
              {
                  return JsonHelper.ConvertTo<LicenseRenewOrderExtend[]>(result.Content.ToString());
              }
              else if (result != null && result.Status != "1")
              {
                  ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(result.Message);
              }
          }
          catch (Exception ex)
          {
              Logger.Error("GetSelfSaleRenewOrderResult", ex);
          }
          return null;
      }
    }
}
