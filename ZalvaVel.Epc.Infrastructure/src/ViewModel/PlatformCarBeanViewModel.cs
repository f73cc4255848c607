/*
 * Loads discount rules for one manufacturer into Rules for binding. LoadRules empties the list,
 * then, on a background task, fetches all rules through WcfDataLoader, parses the JSON content and
 * adds only the rules whose manufacture_id matches. Adds are marshalled to the UI thread, and
 * failures are reported through TopMessage.
 */
using System;
using System.Collections.Generic;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.Epc.Models.TopInfo;
using Newtonsoft.Json;
using System.Threading.Tasks;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// 联盟积分查询Model
    /// </summary>
    public class PlatformCarBeanViewModel : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        /// <summary>
        /// 初始化对象
        /// </summary>
        public PlatformCarBeanViewModel()
        {
            Rules = new System.Collections.ObjectModel.ObservableCollection<RulesModel>();
        }
        /// <summary>
        /// 优惠规则
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RulesModel> Rules { get; set; }
        /// <summary>
        /// 加载优惠规则
        /// </summary>
        /// <param name="facNum">厂商代码</param>
        public void LoadRules(string facNum)
        {
            // Cleared on the calling thread before the task starts, so the list is empty at once
            // while the service call is pending.
            Rules.Clear();
            Task.Factory.StartNew(() =>
            {
                Model_ReturnResult result = WcfDataLoader.Instance.PlatformCarBeanRule("DIC0070006");
                if (result != null)
                {
                    // Rules are parsed only when ResultCode is "10008"; any other code shows the
                    // service's ResultMsg.
                    if (result.ResultCode == "10008")
                    {
                        List<Model_CarBeanRule> rules = JsonConvert.DeserializeObject<List<Model_CarBeanRule>>(result.ResultContent);
                        if (rules != null)
                        {
                            foreach (var item in rules)
                            {
                                // Plain string equality, so case and whitespace must match facNum
                                // exactly.
                                if (item.manufacture_id == facNum)
                                {
                                    // Each add goes through the UI dispatcher because the
                                    // collection is changed from the background task, and Invoke
                                    // blocks the task until that add is done.
                                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                    {
                                        Rules.Add(new RulesModel { RuleName = item.RuleName, BrandName = item.brand, UseCount = item.ValidTime, ConsumeAmount = item.consumeAmount });
                                    }));
                                }
                            }
                        }
                    }
                    else
                    {
                        TopMessage.Error(result.ResultMsg);
                    }
                }
                else
                {
                    // A null result means no reply from the service, and the user sees a
                    // connection message instead of rules.
                    TopMessage.Error("未连接联盟服务");
                }
            });
        }
    }
}
