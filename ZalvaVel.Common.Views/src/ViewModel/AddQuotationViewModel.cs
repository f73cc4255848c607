using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Controls;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// 报价: 选中的品质行各带品牌和价格, 发给报价区域内的客户
    /// </summary>
    public class AddQuotationViewModel : NotificationObject
    {
        private ExpiryDateModel _SelExpiryDate;
        private bool _IsSendChecked1 = true;
        private bool _IsSendChecked2;
        private bool _IsSendChecked3;
        private string _SendAmount;

        public AddQuotationViewModel(BasePartModel model)
        {
            Part = model;
            QualityList = new ObservableCollection<QuoteQualityModel>();
            QuoteAreaList = new ObservableCollection<QuoteAreaModel>();
            ExpiryDateList = new ObservableCollection<ExpiryDateModel>();
        }

        public BasePartModel Part { get; set; }

        /// <summary>
        /// 品质列表框, 选中的行才报价
        /// </summary>
        public ListBox ListBrand { get; set; }

        public ObservableCollection<QuoteQualityModel> QualityList { get; set; }

        public ObservableCollection<QuoteAreaModel> QuoteAreaList { get; set; }

        public ObservableCollection<ExpiryDateModel> ExpiryDateList { get; set; }

        public ExpiryDateModel SelExpiryDate
        {
            get { return _SelExpiryDate; }
            set
            {
                if (_SelExpiryDate == value)
                    return;
                _SelExpiryDate = value;
                RaisePropertyChanged("SelExpiryDate");
            }
        }

        /// <summary>
        /// 发送对象选项1-3; 都不选时按SendAmount
        /// </summary>
        public bool IsSendChecked1
        {
            get { return _IsSendChecked1; }
            set
            {
                if (_IsSendChecked1 == value)
                    return;
                _IsSendChecked1 = value;
                RaisePropertyChanged("IsSendChecked1");
            }
        }

        public bool IsSendChecked2
        {
            get { return _IsSendChecked2; }
            set
            {
                if (_IsSendChecked2 == value)
                    return;
                _IsSendChecked2 = value;
                RaisePropertyChanged("IsSendChecked2");
            }
        }

        public bool IsSendChecked3
        {
            get { return _IsSendChecked3; }
            set
            {
                if (_IsSendChecked3 == value)
                    return;
                _IsSendChecked3 = value;
                RaisePropertyChanged("IsSendChecked3");
            }
        }

        public string SendAmount
        {
            get { return _SendAmount; }
            set
            {
                if (_SendAmount == value)
                    return;
                _SendAmount = value;
                RaisePropertyChanged("SendAmount");
            }
        }

        public void GetCommonQuality()
        {
            Task.Factory.StartNew(() =>
            {
                var reList = BaseWcfDataLoader.Instance.QueryCommonQuality();
                if (reList != null && reList.Count > 0)
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        reList.ForEach(item => QualityList.Add(new QuoteQualityModel()
                        {
                            QualityCode = item.quality_code,
                            QualityFullName = item.quality_full_name,
                            QualityShortName = item.quality_short_name,
                            Remark = item.remark
                        }));
                    }));
                }
            });
        }

        /// <summary>
        /// 有效期和报价区域选项, 并选中保存过的报价设置
        /// </summary>
        public void GetEnquiryClientParameter()
        {
            Task.Factory.StartNew(() =>
            {
                var reModel = BaseWcfDataLoader.Instance.GetEnquiryClientParameter();
                if (reModel == null || reModel.OriginalValue == null)
                {
                    return;
                }
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    reModel.OriginalValue.expiry_date?.ForEach(item => ExpiryDateList.Add(new ExpiryDateModel() { ExpiryDateCode = item.expiry_date_code, ExpiryDateName = item.expiry_date_name }));
                    reModel.OriginalValue.quote_area?.ForEach(item => QuoteAreaList.Add(new QuoteAreaModel() { Id = item.id, FirstChar = item.first_char, Name = item.name, Pinyin = item.pinyin, ShortHand = item.short_hand, ShortName = item.short_name }));
                }));
                var quote = reModel.ClientSettingValue?.ClientSettingQuote;
                if (quote != null)
                {
                    SelExpiryDate = ExpiryDateList.FirstOrDefault(P => P.ExpiryDateCode == quote.expiry_date_code);
                    quote.quote_area_code?.ForEach(item => QuoteAreaList.Where(P => P.Id == item.quote_area_code).ToList().ForEach(P => P.IsChecked = true));
                }
            });
        }

        public bool SaveQuotation()
        {
            var qualities = ListBrand.SelectedItems.OfType<QuoteQualityModel>().ToList();
            if (qualities.Count == 0)
            {
                TopMessage.Error("请选择品质");
                return false;
            }
            if (qualities.Any(P => P.Price == null || P.Price <= 0))
            {
                TopMessage.Error("请输入报价");
                return false;
            }
            if (SelExpiryDate == null)
            {
                TopMessage.Error("请选择报价单有效期");
                return false;
            }
            if (QuoteAreaList.Count(P => P.IsChecked) == 0)
            {
                TopMessage.Error("请选择报价区域");
                return false;
            }
            var reMessage = BaseWcfDataLoader.Instance.PublishPartQuote(new PublishPartQuoteCondition()
            {
                part_no = Part.PartId,
                part_name = Part.PartName,
                brand = Part.Brand,
                brand_code = Part.BrandCode,
                vin_code = Part.VinCode,
                manufacturer_id = Part.ManufacturerId,
                manufacturer_name = Part.ManufacturerName,
                quote_expiry_date = SelExpiryDate.ExpiryDateCode,
                quote_area = QuoteAreaList.Where(P => P.IsChecked).Select(P => P.Id).ToList(),
                send_type = IsSendChecked1 ? 1 : IsSendChecked2 ? 2 : IsSendChecked3 ? 3 : 0,
                send_amount = SendAmount,
                quote_quality = qualities.Select(P => new PublishPartQuoteQuality()
                {
                    quality_code = P.QualityCode,
                    quality_name = P.QualityShortName,
                    part_brand = P.SelComPartBrand?.PartBrandName,
                    price = P.Price,
                    remark = P.Remark
                }).ToList()
            });
            return reMessage == "1";
        }
    }
}
