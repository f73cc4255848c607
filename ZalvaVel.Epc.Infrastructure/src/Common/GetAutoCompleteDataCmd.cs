/*
 * Defines AsynGetData fetchers that load cascading selection lists (series, main group, subgroup
 * and image) and sale orders through DataLoader. Each argument class extends the one before it and
 * adds the next level's key, so a deeper query carries every key above it. Each GetCmdResult maps
 * the loaded array to models. It returns an empty list when the array is null or empty, so a
 * successful fetch never reports null. Callers Register a callback and Put arguments, and results
 * arrive on a background task.
 */
using System.Collections.Generic;
using System.Linq;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Infrastructure.Models;

namespace ZalvaVel.Epc.Infrastructure.Common {
    public class GetSeriesDataArgs {
        /// <summary>
        /// None of these fetchers reads BaseObj. It travels inside the command, which the callback
        /// receives back.
        /// </summary>
        public object BaseObj { get; set; }
        public string ManufacturerId { get; set; }
        public string BrandNumber { get; set; }
    }

    public class GetSeriesData : AsynGetData<GetSeriesDataArgs, List<CusSelItemModel>> {
        public override List<CusSelItemModel> GetCmdResult(GetSeriesDataArgs cmd) {
            var list = DataLoader.GetCusSeriesList(cmd.ManufacturerId, cmd.BrandNumber);
            if (list != null && list.Length != 0) {
                // Flg is fixed per list: 2 here, 3 for main groups and 5 for images, so items from
                // different levels can be told apart.
                return list.Select(p => new CusSelItemModel() { Flg = 2, Code = p.Code, Name = p.Name }).ToList();
            }
            return new List<CusSelItemModel>();
        }
    }

    public class GetMainGroupDataArgs : GetSeriesDataArgs {
        public string GrpId { get; set; }
    }

    public class GetMainGroupData : AsynGetData<GetMainGroupDataArgs, List<CusSelItemModel>> {
        public override List<CusSelItemModel> GetCmdResult(GetMainGroupDataArgs cmd) {
            var list = DataLoader.GetCusMainList(cmd.ManufacturerId, cmd.BrandNumber, cmd.GrpId);
            if (list != null && list.Length != 0) {
                return list.Select(p => new CusSelItemModel() { Flg = 3, Code = p.Code, Name = p.Name }).ToList();
            }
            return new List<CusSelItemModel>();

        }
    }

    public class GetSubGroupDataArgs : GetMainGroupDataArgs {
        public string MainNumber { get; set; }
    }

    public class GetSubGroupData : AsynGetData<GetSubGroupDataArgs, List<SubGroupModel>> {
        public override List<SubGroupModel> GetCmdResult(GetSubGroupDataArgs cmd) {
            var list = DataLoader.GetCusSubList(cmd.ManufacturerId, cmd.BrandNumber, cmd.GrpId, cmd.MainNumber);
            if (list != null && list.Length != 0) {
                // Subgroup rows go through ModelConvert.ToModel and yield SubGroupModel instead of
                // CusSelItemModel.
                return list.Select(p => ModelConvert.ToModel(p)).ToList();
            }
            return new List<SubGroupModel>();
        }
    }

    public class GetImageDataArgs : GetSubGroupDataArgs {
        public string SubNumber { get; set; }
    }

    public class GetImageData : AsynGetData<GetImageDataArgs, List<CusSelItemModel>> {
        public override List<CusSelItemModel> GetCmdResult(GetImageDataArgs cmd) {
            var list = DataLoader.GetCusImageList(cmd.ManufacturerId, cmd.BrandNumber, cmd.GrpId, cmd.MainNumber, cmd.SubNumber);
            if (list != null && list.Length != 0) {
                return list.Select(p => new CusSelItemModel() { Flg = 5, Code = p.Code, Name = p.Name }).ToList();
            }
            return new List<CusSelItemModel>(); 
        }
    }

    public class GetAdSaleOrderDataArgs {
        /// <summary>
        /// CompanyCode is an int, while the other keys are strings.
        /// </summary>
        public int CompanyCode { get; set; }
        public string ProjectCode { get; set; }
        public string AreaCode { get; set; }
        public string ManufacturerId { get; set; }
    }

    public class GetAdSaleOrderData : AsynGetData<GetAdSaleOrderDataArgs, List<SaleModel>> {
        public override List<SaleModel> GetCmdResult(GetAdSaleOrderDataArgs cmd) {
            var list = DataLoader.GetSaleList(cmd.CompanyCode, cmd.ProjectCode, cmd.AreaCode, cmd.ManufacturerId);
            if (list!=null && list.Length!=0) {
                // Copies each sale field one-to-one into a new SaleModel.
                return list.Select(item => new SaleModel()
                {
                    SaleNo = item.SaleNo,
                    CreateTime = item.CreateTime,
                    DeadTime = item.DeadTime,
                    PayedTime = item.PayedTime,
                    PaymentType = item.PaymentType,
                    PayStatus = item.PayStatus,
                    Status = item.Status,
                    TotalMoney = item.TotalMoney,
                    PayNo = item.PayNo,
                    EffectiveStartTime = item.EffectiveStartTime,
                    EffectiveEndTime = item.EffectiveEndTime
                }).ToList();
            }
            return new List<SaleModel>();
        }
    }
}
