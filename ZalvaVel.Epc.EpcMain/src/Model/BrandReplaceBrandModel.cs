/*
 * Bindable brand entry for the brand replacement filter list. IsChecked raises PropertyChanged so
 * a bound checkbox stays in sync. The constructor wraps GetFilterBrand in a DelegateCommand
 * exposed as FilterBrandClick. Executing that command publishes this entry's Code through
 * DALDARABrandReplaceBrandFilterEvent.Instance, so subscribers get the code string and not this
 * model.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using ZalvaVel.Epc.EpcMain.Event;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 品牌类别替换查询品牌Model
    /// </summary>
    public class BrandReplaceBrandModel : NotificationObject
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
                // Notifies on every set, even when the value is unchanged.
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
        public BrandReplaceBrandModel()
        {
            // No can-execute delegate is given, so the command is always enabled.
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }
        #region 选择品牌

        /// <summary>
        ///选择品牌事件
        /// </summary>
        public void GetFilterBrand()
        {
            // Publishes Code as stored; an unset Code goes out as null.
            DALDARABrandReplaceBrandFilterEvent.Instance.Publish(Code);
        }
        #endregion
    }
}
