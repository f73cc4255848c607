/*
 * Holds the licence days, the licence state and a list of licence line items for display, and
 * loads that list from the licence server on demand. GetPayDetail empties the list on the caller's
 * thread and fetches the items on a background task. It then adds copies of them through the UI
 * dispatcher, or sets LicenseException to a message when nothing comes back.
 */
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Infrastructure;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace ZalvaVel.Epc.Main.ViewModel
{
    public class LicenceViewModel : NotificationObject
    {

        private int _LicenceDays;

        private string licenseState;

        private string _LicenseException;

        public LicenceViewModel(int licenceDays, string licenseState)
        {
            LicenseDetails = new ObservableCollection<LicenseDetailExtend>();
            LicenceDays = licenceDays;
            LicenseState = licenseState;
        }

        public int LicenceDays
        {
            get { return _LicenceDays; }
            set
            {
                _LicenceDays = value;
                RaisePropertyChanged("LicenceDays");
            }
        }

        public ObservableCollection<LicenseDetailExtend> LicenseDetails
        {
            get;
            set;
        }

        public string LicenseState
        {
            get { return licenseState; }
            set { licenseState = value; RaisePropertyChanged("LicenseState"); }
        }

        public string LicenseException
        {
            get
            {
                return _LicenseException;
            }

            set
            {
                _LicenseException = value;
                RaisePropertyChanged("LicenseException");
            }
        }

        public void GetPayDetail()
        {
            // The list is cleared on the calling thread before the task starts, so it stays empty
            // while the fetch runs.
            LicenseDetails.Clear();
            Task.Factory.StartNew(() =>
            {
                // This runs on a thread-pool thread. A null result and an empty array are both
                // handled as failure by the else branch.
                LicenseDetailExtend[] details = BaseWcfDataLoader.Instance.GetLicenseServerItem();
                if (details != null && details.Length > 0)
                {
                    LicenseException = string.Empty;
                    foreach (LicenseDetailExtend item in details)
                    {
                        // Each item is added through a synchronous Invoke, one dispatcher call per
                        // item, in the order the server returned them. Each copy carries only the
                        // seven properties set below.
                        Global.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            LicenseDetails.Add(new LicenseDetailExtend()
                            {
                                ItemName = item.ItemName,
                                Amount = item.Amount,
                                ItemUnitName = item.ItemUnitName,
                                SalePrice = item.SalePrice,
                                TotalPrice = item.TotalPrice,
                                EndDate = item.EndDate,
                                WarnFlg = item.WarnFlg
                            });
                        }));
                    }
                }
                else
                {
                    LicenseException = "店铺未审核或无法连接到许可证服务器，请联系客服.";
                }
            });
        }
    }
}
