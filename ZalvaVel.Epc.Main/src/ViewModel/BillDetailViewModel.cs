/*
 * Holds the amount due for a bill and fills a list of licence sale items. GetPayDetail clears the
 * list on the calling thread, then fetches items from BaseWcfDataLoader on a background task. It
 * copies selected fields of each item into a new SaleItemExtend, added through the UI dispatcher.
 * When nothing comes back, it sets LicenseException to an error message instead.
 */
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Infrastructure;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace ZalvaVel.Epc.Main.ViewModel
{
    public class BillDetailViewModel : NotificationObject
    {
        #region 属性
        private decimal _ObligationAmt;
        /// <summary>
        /// 应收金额
        /// </summary>
        public decimal ObligationAmt
        {
            set 
            {
                _ObligationAmt = value;
                RaisePropertyChanged("ObligationAmt");
            }
            get 
            {
                return _ObligationAmt;
            }
        }

        /// <summary>
        /// 发放许可商品列表
        /// </summary>
        public ObservableCollection<SaleItemExtend> LicenseSaleItems { get; set; }

        private string _LicenseException;
        /// <summary>
        /// 异常提示
        /// </summary>
        public string LicenseException
        {
            set
            {
                _LicenseException = value;
                RaisePropertyChanged("LicenseException");
            }
            get
            {
                return _LicenseException;
            }
        }
        #endregion

        /// <param name="obligationAmt">应收</param>
        public BillDetailViewModel(decimal obligationAmt)
        {
            // Setting the value through the property raises a change notification for
            // ObligationAmt.
            ObligationAmt = obligationAmt;
            LicenseSaleItems = new ObservableCollection<SaleItemExtend>();
        }

        /// <summary>
        /// The list is cleared before the task starts, so a repeated call begins from an empty list
        /// instead of adding duplicates.
        /// </summary>
        public void GetPayDetail()
        {
            LicenseSaleItems.Clear();
            Task.Factory.StartNew(() =>
            {
                SaleItemExtend[] licenses = BaseWcfDataLoader.Instance.GetLicenseSaleItem();
                // A null reply and an empty array are handled the same way: both show the
                // connection error text.
                if (licenses != null && licenses.Length > 0)
                {
                    // Clears any earlier error message before the new items appear.
                    LicenseException = string.Empty;
                    foreach (SaleItemExtend item in licenses)
                    {
                        Global.Instance.UIDispatcher.Invoke(new System.Action(() =>
                        {
                            // Only these five fields are copied into each new item; any other
                            // values on the fetched items are not carried over.
                            LicenseSaleItems.Add(new SaleItemExtend()
                            {
                                ItemName = item.ItemName, 
                                Amount=item.Amount,
                                ItemUnitName = item.ItemUnitName,
                                SalePrice = item.SalePrice,
                                TotalMoney = item.TotalMoney
                            });
                        }));
                    }
                }
                else
                {
                    LicenseException = "无法连接到许可证服务器.";
                }
            });
        }
    }
}
