/*
 * A bindable brand row with a name, price, remark and a selected brand type. The constructor
 * starts copying the shared CommonGlobal brand-type list into this row's own BrandTypeList. Id and
 * PublishId are plain properties with no notification.
 */
using System;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.Models.Models;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.Common.Views.Modules
{
    public class OeBrandModel : NotificationObject
    {
        private string brandName;
        private decimal price;
        private string remark;
        private EpcDictModel selBrandType;
        public OeBrandModel()
        {
            BrandTypeList = new ObservableCollection<EpcDictModel>();
            LoadBrandTypeList();
        }

        public Int64 Id { get; set; }

        public Int64 PublishId { get; set; }

        public string BrandName
        {
            get { return this.brandName; }
            set { this.brandName = value; this.RaisePropertyChanged("BrandName"); }
        }

        public Decimal Price
        {
            get { return this.price; }
            set { this.price = value; this.RaisePropertyChanged("Price"); }
        }

        public string Remark
        {
            get { return this.remark; }
            set { this.remark = value; this.RaisePropertyChanged("Remark"); }
        }

        public ObservableCollection<EpcDictModel> BrandTypeList { get; set; }

        public EpcDictModel SelBrandType
        {
            get { return this.selBrandType; }
            set { this.selBrandType = value; this.RaisePropertyChanged("SelBrandType"); }
        }
        public void LoadBrandTypeList()
        {


            // Returns at once, leaving BrandTypeList empty, when the shared list is null or has no
            // items.
            if (null == CommonGlobal.Instance.BrandTypeList || CommonGlobal.Instance.BrandTypeList.Count <= 0)
                return;


            // Items are added from a background task, so BrandTypeList may still be empty when the
            // constructor returns and fills in afterwards. SelBrandType is not chosen here.
            // Calling this again appends duplicates, because the list is never cleared.
            Task.Factory.StartNew(() =>
            {

                CommonGlobal.Instance.BrandTypeList.ForEach(item =>
                {
                    // Each Add is sent to the UI dispatcher one item at a time. WPF expects
                    // CollectionChanged on a bound ObservableCollection to be raised on the
                    // dispatcher thread.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {

                        this.BrandTypeList.Add(item);

                    }), new object[0]);
                });
            });
        }
    }
}
