/*
 * Builds the data behind a part-detail attribute page from an AccGraphicModel. The constructor
 * copies the part's identifiers, name and two prices, creates ExattrList and then fills it through
 * GetPartExattrList. That method asks Common.DataLoader for the part's extra attributes by
 * ManufacturerId and DetailId, and turns each returned name/value pair into a
 * PartDetailExattrModel. Only PartCode and PartAliase raise change notifications; the other
 * properties are plain auto-properties.
 */
using ZalvaVel.Common.Views.Base;
using System;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// 浏览/选择配件详细属性页对象
    /// </summary>
    public class HorPartDetailExattrViewModel : Microsoft.Practices.Prism.ViewModel.NotificationObject
    {
        /// <summary>
        /// 浏览/选择配件详细属性页对象构造函数
        /// </summary>
        /// <param name="AgModel">配件图形节点对象</param>
        public HorPartDetailExattrViewModel(Events.Models.AccGraphicModel AgModel)
        {
            DetailId = AgModel.PartDetailId;
            PartCode = AgModel.PartCode;
            PartAliase = AgModel.Part_Name_CN;
            // Math.Round uses midpoint-to-even by default, so a price of 2.345 becomes 2.34 and
            // 2.355 becomes 2.36.
            PurchasePrice = Math.Round(AgModel.PurchasePrice, 2);
            SalePrice = Math.Round(AgModel.SalePrice, 2);
            // The collection must exist before the next call, because GetPartExattrList clears it
            // first.
            ExattrList = new System.Collections.ObjectModel.ObservableCollection<Models.PartDetailExattrModel>();
            // Loads during construction, using the DetailId set above and whatever ManufacturerId
            // holds at this point.
            GetPartExattrList();
        }

        /// <summary>
        /// 配件编码
        /// </summary>
        private string _partcode;
        public string PartCode
        {
            get { return _partcode; }
            set
            {
                _partcode = value;
                this.RaisePropertyChanged("PartCode");
            }
        }
        /// <summary>
        /// 配件名称
        /// </summary>
        private string _partaliase;
        public string PartAliase
        {
            get { return _partaliase; }
            set
            {
                _partaliase = value;
                this.RaisePropertyChanged("PartAliase");
            }
        }
        /// <summary>
        /// 采购价
        /// </summary>
        public decimal PurchasePrice { get; set; }
        /// <summary>
        /// 销售价
        /// </summary>
        public decimal SalePrice { get; set; }
        /// <summary>
        /// 配件详细Id
        /// </summary>
        public long DetailId { get; set; }
        /// <summary>
        /// 厂商代码
        /// </summary>
        public string ManufacturerId { get; set; }
        /// <summary>
        /// 配件属性值集合
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<Models.PartDetailExattrModel> ExattrList { get; set; }
        /// <summary>
        /// 获取配件属性值视图集合
        /// </summary>
        public void GetPartExattrList()
        {
            // Clearing first makes a repeat call replace the list rather than append to it.
            ExattrList.Clear();
            var lst = Common.DataLoader.GetPartsExattrList(ManufacturerId, DetailId);
            // A null result leaves the list empty instead of failing.
            if (lst != null)
            {
                foreach (var item in lst)
                {
                    // The attribute name becomes ExattrType and its value becomes ExattrTypeDesc.
                    ExattrList.Add(new Models.PartDetailExattrModel() { ExattrType = item.exattrname, ExattrTypeDesc = item.exattrvalue });
                }
            }
        }
    }
}
