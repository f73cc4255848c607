/*
 * Bindable row for a part returned by a condition query. Display fields such as No, the image
 * codes, part code and name, catalog, series, brand, group and remark raise PropertyChanged when
 * assigned. Identifiers such as ManufacturerId, ImageId, brandId, GroupId, MainGpCode and
 * SubGpCode are plain auto-properties, so bindings do not see later changes to them. The
 * constructor creates PartDescList empty, so callers can add to it without a null check. RepartFlg
 * is the only setter that ignores an unchanged value.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 配件Model
    /// </summary>
    public class ConditionQueryPartModel : NotificationObject
    {
        
        /// <summary>
        /// Backing field for No, starting at zero until a row number is assigned.
        /// </summary>
        private int _no;
        public ConditionQueryPartModel()
        {
            // Created here so a newly built row never has a null description list. Replacing the
            // list later through its auto-property raises no notification.
            PartDescList =
                new System.Collections.ObjectModel.ObservableCollection
                    <ZalvaVel.SelviRio.WCFProxy.Models.DALDARAPartDescModel>();
        }
        /// <summary>
        /// 车辆厂商ID
        /// </summary>
        public string ManufacturerId { get; set; }
        /// <summary>
        /// NO
        /// </summary>
        public int No
        {
            get { return _no; }
            set
            {
                // Notifies even when the same number is assigned again, so renumbering every row
                // raises one event per row.
                _no = value; RaisePropertyChanged("No");
            }
        }
        /// <summary>
        /// 图片编码
        /// </summary>
        public string ImageId { get; set; }
        /// <summary>
        /// 图片ID
        /// </summary>
        private string _imagecode;

        /// <summary>
        /// Like the other notifying properties here, it stores the value before raising, so
        /// handlers read the new value.
        /// </summary>
        public string ImageCode
        {
            get { return _imagecode; }
            set
            {
                _imagecode = value;
                RaisePropertyChanged("ImageCode");
            }
        }
        /// <summary>
        /// 图片详细
        /// </summary>
        private string _imagenumber;

        public string ImageNumber
        {
            get { return _imagenumber; }
            set
            {
                _imagenumber = value;
                RaisePropertyChanged("ImageNumber");
            }
        }
        /// <summary>
        /// 配件图片编码
        /// </summary>
        private string _partimagecode;

        public string PartImageCode
        {
            get { return _partimagecode; }
            set
            {
                _partimagecode = value; RaisePropertyChanged("PartImageCode");
            }
        }
        /// <summary>
        /// 配件号
        /// </summary>
        private string _partcode;

        public string PartCode
        {
            get { return _partcode; }
            set
            {
                _partcode = value;
                RaisePropertyChanged("PartCode");
            }
        }
        /// <summary>
        /// 配件中文名
        /// </summary>
        private string _part_name_cn;

        /// <summary>
        /// A null name is stored and notified like any other value.
        /// </summary>
        public string Part_Name_CN
        {
            get { return _part_name_cn; }
            set { _part_name_cn = value;
            RaisePropertyChanged("Part_Name_CN");
            }
        }
        /// <summary>
        /// 车型编码
        /// </summary>
        private string _catalogcode;

        public string CatalogCode
        {
            get { return _catalogcode; }
            set
            {
                _catalogcode = value; RaisePropertyChanged("CatalogCode");
            }
        }
        /// <summary>
        /// 系列编码
        /// </summary>
        private string _seriesno;

        /// <summary>
        /// SeriesNo and SeriesName are set independently, so keeping them consistent is the
        /// caller's job.
        /// </summary>
        public string SeriesNo
        {
            get { return _seriesno; }
            set { _seriesno = value; RaisePropertyChanged("SeriesNo"); }
        }
        /// <summary>
        /// 系列名
        /// </summary>
        private string seriesName;

        public string SeriesName
        {
            get { return seriesName; }
            set { seriesName = value; RaisePropertyChanged("SeriesName"); }
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string brandId { get; set; }
        /// <summary>
        /// 品牌名
        /// </summary>
        private string brandName;

        public string BrandName
        {
            get { return brandName; }
            set { brandName = value; RaisePropertyChanged("BrandName"); }
        }

        /// <summary>
        /// 配件分组ID
        /// </summary>
        public string GroupId { get; set; }
        /// <summary>
        /// 配件分组名
        /// </summary>
        private string groupName;

        /// <summary>
        /// GroupName notifies, but GroupId does not, so a view bound to GroupId does not refresh
        /// when it changes.
        /// </summary>
        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; RaisePropertyChanged("GroupName"); }
        }
        /// <summary>
        /// 主分组编码
        /// </summary>
        public string MainGpCode { get; set; }
        /// <summary>
        /// 副分组编码
        /// </summary>
        public string SubGpCode { get; set; }
        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;

        public string Remark
        {
            get { return _remark; }
            set { _remark = value;
            RaisePropertyChanged("Remark");
            }
        }

        /// <summary>
        /// 页码
        /// </summary>
        public string PageNumber { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 配件的小图
        /// </summary>
        public long ImageSize { get; set; }
        /// <summary>
        /// 配件的配置标志
        /// </summary>
        public string multi_flag { get; set; }

        public string part_description { get; set; }
        /// <summary>
        /// 配件号的前缀
        /// </summary>
        public string DescModel { get; set; }

        public string DescFlag { get; set; }

        public long PartDetailId { get; set; }

        /// <summary>
        /// Adding or removing items notifies the view through ObservableCollection, but assigning a
        /// new collection raises no PropertyChanged for this property.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<ZalvaVel.SelviRio.WCFProxy.Models.DALDARAPartDescModel> PartDescList { get; set; }

        public string ReFlag { get; set; }
        /// <summary>
        /// EPC部品置换图标显示
        /// </summary>
        public System.Windows.Visibility RepartFlg
        {
            // The field starts at the zero value of Visibility, which is Visible, so the icon
            // shows until something sets it otherwise.
            get { return _RepartFlg; }
            set
            {
                // Returns early on an equal value, so assigning Collapsed twice raises
                // PropertyChanged only once.
                if (_RepartFlg == value) return;
                _RepartFlg = value;
                this.RaisePropertyChanged("RepartFlg");
            }
        }
        /// <summary>
        /// EPC部品置换图标显示
        /// </summary>
        private System.Windows.Visibility _RepartFlg;
    }
}
