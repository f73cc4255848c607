using System.Collections.Generic;
using System.Linq;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.PublishPrice.Models;

namespace ZalvaVel.PublishPrice.ViewModel
{
    /// <summary>
    /// 编辑批量发布的一行: holds a copy of the row's values, and Save writes them back, so a
    /// cancelled edit leaves the row as it was.
    /// </summary>
    public class EditPublishViewModel
    {
        public EditPublishViewModel(BatchPublishDataModel data)
        {
            OeCode = data.OeCode;
            PartId = data.PartId;
            PartName = data.PartName;
            Spec = data.Spec;
            BrandName = data.BrandName;
            Price = data.Price;
            Remark = data.Remark;
            BrandTypeList = CommonGlobal.Instance.BrandTypeList;
            SelBrandType = BrandTypeList?.FirstOrDefault(P => P.DictCode == data.BrandTypeCode);
        }

        public string OeCode { get; set; }
        public string PartId { get; set; }
        public string PartName { get; set; }
        public string Spec { get; set; }
        public string BrandName { get; set; }
        public decimal Price { get; set; }
        public string Remark { get; set; }

        /// <summary>
        /// 品质列表
        /// </summary>
        public List<EpcDictModel> BrandTypeList { get; private set; }
        public EpcDictModel SelBrandType { get; set; }

        /// <summary>
        /// 写回编辑结果; with no quality chosen the row keeps the one it had.
        /// </summary>
        public void Save(BatchPublishDataModel data)
        {
            data.OeCode = OeCode;
            data.PartId = PartId;
            data.PartName = PartName;
            data.Spec = Spec;
            data.BrandName = BrandName;
            data.Price = Price;
            data.PriceError = false;
            data.Remark = Remark;
            if (SelBrandType != null)
            {
                data.BrandTypeCode = SelBrandType.DictCode;
                data.BrandTypeName = SelBrandType.DictName;
            }
        }
    }
}
