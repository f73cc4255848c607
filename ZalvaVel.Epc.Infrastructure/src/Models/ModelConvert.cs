/*
 * Maps a service subgroup record to a SubGroupModel through an extension method. Names and codes
 * are copied field by field, and next-period clicks are projected from the current count and
 * growth rate. Discount and price come from the EpcGlobal singleton rather than from the record,
 * so they reflect whatever that singleton holds when the conversion runs.
 */
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public static class ModelConvert
    {
        public static SubGroupModel ToModel(this DALDARAAdSubGroupModel item)
        {
            // NextClick raises CTRCount by AvgIncreaseRate percent and then casts to int, which
            // drops the fraction. For example, 200 clicks at 15 gives 200*115/100 = 230, and 3
            // clicks at 12.5 gives 3.375, which is stored as 3. NO is not set and stays 0. A null
            // item throws on the first field read.
            return new SubGroupModel
            {
                BrandId = item.brand_number,
                BrandName = item.brand_name,
                SeriesCode = item.grpid,
                SeriesName = item.group_cn,
                MainGpCode = item.main_number,
                MainGpName = item.main_name,
                SubGpCode = item.sub_number,
                SubGpName = item.sub_name,
                ImageGpCode = item.image_dispcode,
                ImageGpName = item.image_description,
                Status = item.status,
                LastClick = item.CTRCount,
                AvgGrowthRates = item.AvgIncreaseRate,
                ImageGrpCount = item.ImageGrpCount,
                NextClick = (int)(item.CTRCount * (100d + (double)item.AvgIncreaseRate) / 100d),
                MemberDiscountRate = item.MemDiscount,
                DiscountRate = EpcGlobal.Instance.Discount,
                Price = EpcGlobal.Instance.ClickPrice
            };
        }
    }
}
