/*
 * Bindable brand entry for the brand price filter list. IsChecked raises PropertyChanged so a
 * bound checkbox and code agree. The constructor wraps GetFilterBrand in a DelegateCommand exposed
 * as FilterBrandClick. Running that command publishes only this entry's Code through
 * DALDARABrandPriceBrandFilterEvent.Instance, so subscribers receive the brand code rather than
 * the model.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using ZalvaVel.Epc.EpcMain.Event;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 品牌价Model
    /// </summary>
    public class BrandPriceBrandModel : NotificationObject
    {
        #region 属性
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
                // Raised on every assignment, including when the value is unchanged.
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
        #endregion

        /// <summary>
        /// 构造函数初始化
        /// </summary>
        public BrandPriceBrandModel()
        {
            // A DelegateCommand built without a can-execute delegate, so the command is always
            // enabled.
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }
        #region 选择品牌

        /// <summary>
        ///选择品牌事件
        /// </summary>
        public void GetFilterBrand()
        {
            // Code is published exactly as stored, including null when it was never set.
            DALDARABrandPriceBrandFilterEvent.Instance.Publish(Code);
        }
        #endregion
    }
}
