/*
 * Brand-to-series grouping for a selection list. BrandSeriesExtend holds one brand and its
 * SeriesExtend children, and BrandSeriesModel is a flat brand and series row. Checking a
 * SeriesExtend broadcasts that item through the Prism event aggregator.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class BrandSeriesExtend
    {
        /// <summary>
        /// SeriesList starts empty rather than null, so callers can add series straight away.
        /// </summary>
        public BrandSeriesExtend()
        {
            SeriesList = new ObservableCollection<SeriesExtend>();
        }
        /// <summary>
        /// 品牌ID
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 品牌名
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// 系列信息
        /// </summary>
        public ObservableCollection<SeriesExtend> SeriesList { get; set; }
    }

    public class BrandSeriesModel
    {
        public string brand_number { get; set; }//brandgrp_info表的brand_number
        public string brand_name { get; set; }//品牌名称
        public string grpid { get; set; }  //系列id
        public string group_cn { get; set; }//系列名称
        public string fac_number { get; set; }  //厂商编号
    }

    public class SeriesExtend : NotificationObject
    {
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set 
            { 
                isChecked = value;
                if (isChecked)
                {
                    // The aggregator is resolved through ServiceLocator.Current on each publish,
                    // so the locator must be set up before any item is checked; the item itself is
                    // the payload, and setting true again publishes again.
                    Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<Microsoft.Practices.Prism.Events.IEventAggregator>().GetEvent<ZalvaVel.CytaRex.EpcMain.Event.BrandSeriesEvent>().Publish(this);
                }
                this.RaisePropertyChanged("IsChecked"); 
            
            }
        }

        public string BrandNum { get; set; }
        public string BrandName { get; set; }
        public string GrpId { get; set; }
        public string GrpName { get; set; }
        public string ManufacturerId { get; set; }
    }
}
