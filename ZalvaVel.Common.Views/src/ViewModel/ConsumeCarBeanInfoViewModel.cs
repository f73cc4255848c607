/*
 * Holds an amount, report id and business number, and sends them in one call through
 * LookRepairDetail. A non-blank image URL in the reply is published as repair-info events on the
 * UI dispatcher. ConfirmIsEnabled stays off for the length of that call.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.ViewModel;
using System;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Events;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class ConsumeCarBeanInfoViewModel : NotificationObject
    {
        string _Amount;
        /// <summary>
        /// The constructor sets Amount through its property, which raises a change before any view
        /// is bound.
        /// </summary>
        public ConsumeCarBeanInfoViewModel (string amt,string reportId,string businessNo)
        {
            Amount = amt;
            ReportId = reportId;
            BusinessNo = businessNo;
        }

        bool _ConfirmIsEnabled=true;
        public bool ConfirmIsEnabled
        {
            get
            {
                return _ConfirmIsEnabled;
            }

            set
            {
                if (_ConfirmIsEnabled == value)
                    return;

                _ConfirmIsEnabled = value;
                RaisePropertyChanged("ConfirmIsEnabled");
            }
        }

        public string Amount
        {
            get
            {
                return _Amount;
            }

            set
            {
                if (_Amount == value)
                    return;

                _Amount = value;
                RaisePropertyChanged("Amount");
            }
        }

        public string ReportId { get; set; }

        public string BusinessNo { get; set; }

        /// <summary>
        /// Returns true only when the service gives back a non-blank URL. It returns false when
        /// confirm is off, when the URL is blank (with a warning), or when an exception occurs
        /// (logged only). The remote call runs on the caller's thread, so the method returns only
        /// after the reply arrives.
        /// </summary>
        public bool LookRepairDetail()
        {
            // Turning confirm off blocks a second spend while the call is in progress. The
            // finally block turns it back on once this call ends; a call made meanwhile returns
            // before it and leaves confirm off.
            if (!ConfirmIsEnabled)
                return false;

            ConfirmIsEnabled = false;
            try
            {
                // The report id, amount and business number go out as the order id, expend amount
                // and business number fields of the request.
                var imgUrl= BaseWcfDataLoader.Instance.LookRepairDetail(new LookRepairOrderDetailParameter { yz_order_id = this.ReportId, expend_amount = this.Amount,business_no=this.BusinessNo });
                if (!string.IsNullOrWhiteSpace(imgUrl))
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // If the repair-info tab has focus, its page is refreshed with the new
                        // URL, and the detail view is also opened when the home page is focused.
                        // From any other tab, only the detail view is opened.
                        if (CommonGlobal.Instance.CurHasFocusTabName == "ZalvaVel.Epc.RepairInfo.Views.MainUserControl")
                        {
                            //查看当前车辆详情
                            RefreshUrlEvent.Instance.Publish(imgUrl);

                            if (CommonGlobal.Instance.IsHomePageFocus)
                            {
                                OpenRepairInfoEvent.Instance.Publish(imgUrl);
                            }
                        }
                        else
                        {
                            //弹出详情框
                            OpenRepairInfoEvent.Instance.Publish(imgUrl);
                        }
                    }));

                    return true;
                }
                else
                {
                    TopMessage.Warn("无法查看修理厂信息");
                    return false;
                }
                

            }
            catch (Exception ex)
            {
                Logger.Error("LookRepairDetail",ex);
                return false;
            }
            finally
            {
                ConfirmIsEnabled = true;
            }
        }
    }
}
