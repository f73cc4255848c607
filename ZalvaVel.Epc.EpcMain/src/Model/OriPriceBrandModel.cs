/*
 * Bindable brand entry for the original price filter list. IsChecked raises PropertyChanged so a
 * bound checkbox stays in sync. The constructor wraps GetFilterBrand in a DelegateCommand exposed
 * as FilterBrandClick. Running the command publishes only this entry's Code through
 * DALDARAOriPriceBrandFilterEvent.Instance.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using ZalvaVel.Epc.EpcMain.Event;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 原价所有品牌Model
    /// </summary>
    public class OriPriceBrandModel : NotificationObject
    {
        private bool isChecked;
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                // Raised even when the value is unchanged.
                this.RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 品牌名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 选择品牌
        /// </summary>
        public ICommand FilterBrandClick { get; set; }

        /// <summary>
        /// 构造函数初始化
        /// </summary>
        public OriPriceBrandModel()
        {
            // Without a can-execute delegate, the command is always enabled.
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }
        /// <summary>
        ///选择品牌事件
        /// </summary>
        public void GetFilterBrand()
        {
            // Publishes Code as stored; it is null when it was never set.
            DALDARAOriPriceBrandFilterEvent.Instance.Publish(Code);
        }
    }
}
