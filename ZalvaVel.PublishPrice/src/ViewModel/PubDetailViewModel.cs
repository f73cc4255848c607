using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.PublishPrice.Common;
using ZalvaVel.PublishPrice.Models;

namespace ZalvaVel.PublishPrice.ViewModel
{
    /// <summary>
    /// 已发布记录的品牌价格明细(批量发布中OE码已发布的行)
    /// </summary>
    public class PubDetailViewModel : NotificationObject
    {
        private PublishPartModel selPublishData;
        private List<PartBrandDetailModel> partBrandDetails;

        /// <summary>
        /// 发布记录
        /// </summary>
        public PublishPartModel SelPublishData
        {
            get { return selPublishData; }
            set
            {
                selPublishData = value;
                RaisePropertyChanged("SelPublishData");
            }
        }

        /// <summary>
        /// 品牌明细列表
        /// </summary>
        public List<PartBrandDetailModel> PartBrandDetails
        {
            get { return partBrandDetails; }
            set
            {
                partBrandDetails = value;
                RaisePropertyChanged("PartBrandDetails");
            }
        }

        /// <summary>
        /// 加载品牌明细; the brand type is named from the brand-type dictionary the batch window
        /// loads, and an unknown code is shown as it is.
        /// </summary>
        public void GetPartBrandDetails()
        {
            // SelPublishData must be set before this is called. A null reply gives an empty list,
            // not null.
            var queryData = DataLoader.GetPublishPrice(SelPublishData.Id) ?? new PublishPriceModel[0];
            PartBrandDetails = queryData.Select(item =>
            {
                // If the dictionary is not loaded, every brand type is shown as its raw code.
                var dic = CommonGlobal.Instance.BrandTypeList?.FirstOrDefault(P => P.DictCode == item.brand_type);
                return new PartBrandDetailModel
                {
                    PubId = item.publish_id,
                    Id = item.id,
                    BrandTypeCode = item.brand_type,
                    BrandType = dic != null ? dic.DictName : item.brand_type,
                    BrandName = item.brand_name,
                    Price = item.publish_price,
                    Remark = item.publish_description
                };
            }).ToList();
        }
    }
}
