/*
 * Catalog choice and default part-group data. ChoiceCatalogModel is a bindable series and year
 * selection. DefaultPartRoot and its DefaultPartModel entries are shaped for XmlSerializer, with
 * each entry's members written as child elements.
 */
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
     [Serializable]
    public class ChoiceCatalogModel:NotificationObject
    {
        /// <summary>
        /// GroupId is a plain auto-property, so changing it after binding does not refresh the
        /// view; the string properties here all raise change notification.
        /// </summary>
        private string _series_number;
         /// <summary>
        /// 年份Id
        /// </summary>
        public int GroupId { get; set; }
        public string Series_Number
        {
            get { return _series_number; }
            set
            {
                _series_number = value;
                this.RaisePropertyChanged("Series_Number");
            }
        }
        private string yearName;
        /// <summary>
        /// 年份字符
        /// </summary>
        public string YearName
        {
            get { return yearName; }
            set 
            {
                yearName = value;
                this.RaisePropertyChanged("YearName");
            }
        }
        private string _series_name;
        public string Series_Name
        {
            get { return _series_name; }
            set
            {
                _series_name = value;
                this.RaisePropertyChanged("Series_Name");
            }
        }
    }
      [Serializable]
      [System.Xml.Serialization.XmlRoot]
    public class DefaultPartRoot
    {
        /// <summary>
        /// The constructor creates an empty DefPartList, so callers can add entries to a new root
        /// without a null check.
        /// </summary>
        public DefaultPartRoot()
        {
            this.DefPartList = new ObservableCollection<DefaultPartModel>();
        }
        public ObservableCollection<DefaultPartModel> DefPartList { get; set; }
    }
      /// <summary>
      /// Every member is a separate XmlElement; FacId, SysSubId, PartGpId and PartGpName are
      /// strings, and Count is an int, so an absent Count element leaves it at 0.
      /// </summary>
      [Serializable]
    public class DefaultPartModel
    {
        /// <summary>
        /// 系统ID
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string FacId { get; set; }
        /// <summary>
        /// 子系统id(适配旧的)
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string SysSubId { get; set; }
        /// <summary>
        /// 车型分类id
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string PartGpId { get; set; }

        /// <summary>
        /// 车型分类名称
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public string PartGpName { get; set; }

        /// <summary>
        /// 新增标志
        /// </summary>
        [System.Xml.Serialization.XmlElement]
        public int Count { set; get; }
    }
}
