/*
 * Loads the rows of a parts picture and chooses which row to select. GetImagePart fetches rows on
 * a background task, either from DataLoader or, for a VIN that IsLandRoverOnLineVin accepts,
 * through GetLandRoverPartDetails. On the UI thread, ToAccessoriesGraphicModel converts each
 * fetched row into the unbound list. GetPartLockList then builds the bound list from a
 * de-duplicated copy, setting enable state, CanUseState and visibility from each row's flag.
 * Selection tries SelPartCode and falls back to SelPartPot; both walk a cascade from the tightest
 * match to looser ones, and almost every step requires a visible row. CurImagePartCodeModel and
 * the two lists on AccessoriesGraphicUC.VM are the shared state, and GetPartLockList does nothing
 * until CurImagePartCodeModel is set.
 */
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.Views;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Infrastructure.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Threading.Tasks;
using ZalvaVel.WCFProxy.SelviRio;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.PluginCore;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public partial class EpcMainViewModel : NotificationObject
    {
        /// <summary>
        /// 配件编码定位
        /// </summary>
        /// <param name="AModel"></param>
        /// <returns></returns>
        private object SelPartPot(EPCImagePartCodeModel AModel, object obj)
        {
            try
            {
                // Each stage is a FirstOrDefault over the bound list, and every stage requires
                // ItemVisible to be Visible, so rows hidden by GetPartLockList are never picked
                // here. The IsNullOrWhiteSpace check on AModel.PartCode makes every code-based
                // stage return null for a blank code. A blank code therefore drops straight to the
                // hotspot-only stages.
                obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                // The fallbacks loosen one condition at a time. For the same code and hotspot, the
                // state goes Working, then Ban, then any. Code alone follows in the same state
                // order, then hotspot alone, and finally the first visible row of the list.
                if (obj == null)
                {
                    obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && p.Pots_Number == AModel.Pots && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && p.Pots_Number == AModel.Pots && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        // Code-only stages run before any hotspot-only stage. Example: code "A1"
                        // with pot "5", where "A1" is listed only at pot "7"; the pot "7" row is
                        // picked before any pot "5" row is considered.
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        // Hotspot-only stages are reached when the code matches nothing visible or
                        // is blank; they keep the Working, Ban, any-state order.
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                        if (obj == null)
                        {
                            obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.ItemVisible == Visibility.Visible);
                        }
                    }
                    if (obj == null)
                    {
                        // This last resort takes any visible row, so the result is null only when
                        // no row is visible or the list is empty.
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p =>  p.ItemVisible == Visibility.Visible);
                    }
                }
            }
            catch (Exception)
            {
            }
            // If a lookup throws, the catch leaves obj at the value it had at that moment; that is
            // the caller's argument if the very first lookup threw.
            return obj;
        }

        /// <summary>
        /// 配件编码查询
        /// </summary>
        /// <param name="AModel"></param>
        /// <returns></returns>
        private object SelPartCode(EPCImagePartCodeModel AModel, object obj)
        {
            try
            {
                // For IsFrom 2, 3 or 4, the code stages match SelPartPot's. After them it goes
                // straight to hotspot in any state, with no Working or Ban steps and no any-row
                // step, so this branch can return null. Any IsFrom value other than 1 to 4 leaves
                // obj as passed; GetImagePart passes null, so SelPartPot then runs.
                if (AccessoriesGraphicUC.VM.IsFrom == 2 || AccessoriesGraphicUC.VM.IsFrom == 3 || AccessoriesGraphicUC.VM.IsFrom == 4)
                {
                    obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && p.Pots_Number == AModel.Pots && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && p.Pots_Number == AModel.Pots && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && p.Pots_Number == AModel.Pots && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.ItemVisible == Visibility.Visible);
                    }
                }
                // For IsFrom 1, the code is matched as a substring with Contains rather than
                // exactly, and hotspot numbers play no part in the base search.
                if (AccessoriesGraphicUC.VM.IsFrom == 1)
                {
                    // A blank code selects the first visible row, preferring Working, then Ban,
                    // then any state.
                    if (string.IsNullOrWhiteSpace(AModel.PartCode))
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                        if (obj == null)
                        {
                            obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                            if (obj == null)
                            {
                                obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.ItemVisible == Visibility.Visible);
                            }
                        }
                    }
                    else
                    {
                        // Matching is by substring: AModel.PartCode "123" also matches a row coded
                        // "X1234". Within each state level, the first such row in list order wins.
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                        if (obj == null)
                        {
                            obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                            if (obj == null)
                            {
                                //如果车型为现代且未查询到订购件，则继续查询非订购件
                                if (SelectedManufacturer.FacId == EpcGlobal.Instance.HyundaiCode)
                                {
                                    // The unbound list is searched here in the same Working, Ban,
                                    // any order, skipping rows whose pnc_flag is "1". It holds
                                    // every fetched row before the de-duplication GetPartLockList
                                    // applies. This search runs only when
                                    // SelectedManufacturer.FacId equals
                                    // EpcGlobal.Instance.HyundaiCode.
                                    AccessoriesGraphicModel uObj = AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible && p.pnc_flag != "1");
                                    if(uObj == null)
                                    {
                                        uObj = AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible && p.pnc_flag != "1");
                                        if (uObj == null)
                                        {
                                            uObj = AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.ItemVisible == Visibility.Visible && p.pnc_flag != "1");
                                        }
                                    }
                                    if (uObj != null)
                                    {
                                        // A hit in the unbound list is mapped back to the bound
                                        // list by equal Pots_Number and Page_Number. This lookup
                                        // has no visibility or state condition, so it can return a
                                        // hidden row. It returns null when no bound row shares
                                        // both numbers.
                                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == uObj.Pots_Number && p.Page_Number == uObj.Page_Number);
                                    }
                                }

                                // Since the Working and Ban substring searches already failed,
                                // this can only find visible substring matches in some other
                                // state.
                                if (obj == null)
                                {
                                    obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.ItemVisible == Visibility.Visible);
                                } 
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return obj;
        }
        /// <summary>
        /// 定位 分组
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object SelPartGroupName(string grpName, object obj)
        {

            // refobj keeps the incoming selection so it can be returned when the group search
            // yields null.
            object refobj = obj;
            try
            {
                if (!string.IsNullOrWhiteSpace(grpName))
                {
                    // A blank grpName, or an obj of a type other than AccessoriesGraphicModel,
                    // leaves obj untouched.
                    if (obj == null || obj is AccessoriesGraphicModel)
                    {
                        bool IsSel = true;
                        if (obj != null)
                        {
                            AccessoriesGraphicModel model = obj as AccessoriesGraphicModel;
                            // An already chosen row that is visible and whose Exattr2 equals
                            // grpName is kept. The selection moves only when the current row lies
                            // outside the group or is hidden.
                            if (model.Exattr2 == grpName && model.ItemVisible == Visibility.Visible)
                            {
                                IsSel = false;
                            }
                        }
                        if (IsSel)
                        {
                            // Within the group, the first visible row is taken, preferring
                            // Working, then Ban, then any state.
                            obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(P => P.Exattr2 == grpName && P.CanUseState == (int)EPCDataState.Working && P.ItemVisible == Visibility.Visible);
                            if (obj == null)
                            {
                                obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(P => P.Exattr2 == grpName && P.CanUseState == (int)EPCDataState.Ban && P.ItemVisible == Visibility.Visible);
                                if (obj == null)
                                {
                                    obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(P => P.Exattr2 == grpName && P.ItemVisible == Visibility.Visible);
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {

            }
            // Example: obj is row R with Exattr2 "B" and grpName is "A". If no visible row has
            // Exattr2 "A", every lookup yields null and R is returned.
            if (obj == null)
            {
                obj = refobj;
            }
            return obj;
        }



        /// <summary>
        /// 获取路虎Part Details
        /// </summary>
        /// <param name="epcCode"></param>
        /// <param name="vinCode"></param>
        /// <param name="parentComponentId"></param>
        /// <param name="componentId"></param>
        /// <param name="filterType">0-：关键字或零件编号；1-：组件代码</param>
        /// <param name="page"></param>
        void GetLandRoverPartDetails(string epcCode, string vinCode, int parentComponentId, int componentId, int filterType, int page, List<DALDARAImagePartModel> lstParts, out int resultCnt)
        {
            // DataLoader supplies the detail rows for one component and page. Null or empty data
            // skips all the work below, and resultCnt becomes 0.
            var landroverpartdetail = DataLoader.GetLandRoverPartDetails(epcCode, vinCode, parentComponentId, componentId, filterType, page);
            if (landroverpartdetail != null && landroverpartdetail.Count() > 0)
            {
                // Image points are fetched once per call and filtered per detail row below.
                // PointsExists is only ever set to false here, never back to true.
                var image_points = DataLoader.GetLandRoverImagePoints(epcCode, vinCode, componentId);
                if (image_points == null || image_points.Length == 0)
                {
                    PointsExists = false;    //无标点
                }

                foreach (LandRoverPartDetailModel landroverpart in landroverpartdetail)
                {
                    // Each detail row gets a fresh id from EpcBase.GenerateIntID. All the copies
                    // made for it below share this id, so a part split over several points keeps
                    // one detailid.
                    string detailid = EpcBase.GenerateIntID().ToString();

                    List<LandRoverImagePointModel> point_items = new List<LandRoverImagePointModel>();
                    if (image_points != null && image_points.Length != 0)
                    {
                        // Points belong to this part when their PotsNumber equals the row's
                        // HotspotKey; with no match the list stays empty.
                        point_items = (from P in image_points
                                       where P.PotsNumber == landroverpart.HotspotKey
                                       select P).ToList();
                    }
                    // flag is derived from FilterMatchTypeId: 3 gives 1, 2 gives 2, anything else
                    // 0, and GetPartLockList later treats 0 as disabled. Exattr2 joins the range
                    // bounds, so start 10 and end 20 give "10-20". pnc_flag "1" keeps these rows
                    // out of the unbound-list search in SelPartCode.
                    DALDARAImagePartModel node = new DALDARAImagePartModel()
                    {
                        part_number = landroverpart.ItemNumber,
                        part_name_cn = landroverpart.Description,
                        flag = landroverpart.FilterMatchTypeId == 3 ? 1 : (landroverpart.FilterMatchTypeId == 2 ? 2 : 0),
                        part_memo = landroverpart.PartComponentDescription,
                        part_qty = landroverpart.Quantity,
                        Exattr1 = landroverpart.FilterAttributeString,
                        Exattr2 = string.Format("{0}-{1}", landroverpart.RangeStart, landroverpart.RangeEnd),
                        Exattr3 = string.Format("{0}", landroverpart.UnitPriceExclVat),
                        Exattr4 = landroverpart.EngPartNumber,
                        pots_number = landroverpart.HotspotKey,
                        detailid = detailid,
                        pnc_flag = "1",
                        OsiFlg = landroverpart.OSI == 1
                    };

                    // One list row is added per matching point, each a copy of node carrying that
                    // point's rectangle. Example: a part with three points adds three rows with
                    // the same detailid. Coordinates go through GetDoubleValue, so blank or
                    // unparsable values become 0.
                    if (point_items != null && point_items.Count > 0)
                    {
                        foreach (LandRoverImagePointModel point in point_items)
                        {
                            lstParts.Add(new DALDARAImagePartModel()
                            {
                                part_number = node.part_number,
                                part_name_cn = node.part_name_cn,
                                flag = node.flag,
                                part_memo = node.part_memo,
                                part_qty = node.part_qty,
                                Exattr1 = node.Exattr1,
                                Exattr2 = node.Exattr2,
                                Exattr3 = node.Exattr3,
                                Exattr4 = node.Exattr4,
                                pots_number = node.pots_number,
                                detailid = node.detailid,
                                pnc_flag = node.pnc_flag,
                                pots_X1 = GetDoubleValue(point.PotsX1),
                                pots_X2 = GetDoubleValue(point.PotsX2),
                                pots_Y1 = GetDoubleValue(point.PotsY1),
                                pots_Y2 = GetDoubleValue(point.PotsY2),
                                OsiFlg = node.OsiFlg
                            });
                        }
                    }
                    else
                    {
                        // Without points, the part is still listed once, with its coordinates left
                        // unset.
                        lstParts.Add(node);
                    }
                }
            }

            // resultCnt counts the detail rows from DataLoader, not the rows added to lstParts. It
            // can be smaller when a part has several points.
            resultCnt = landroverpartdetail != null ? landroverpartdetail.Count() : 0;
        }

        /// <summary>
        /// Set by GetImagePart before any data is fetched; GetPartLockList returns without touching
        /// the lists while it is null.
        /// </summary>
        public EPCImagePartCodeModel CurImagePartCodeModel { get; set; }

        /// <summary>
        /// 加载零件图片
        /// </summary>
        /// <param name="AModel"></param>
        /// <param name="isShowMask"></param>
        /// <returns></returns>
        public Task GetImagePart(ZalvaVel.Epc.EpcMain.Model.EPCImagePartCodeModel AModel, bool isShowMask = false, int pageindex = 0, int refreshType = 0)
        {
            // The page's parts come from the catalogue server (getapcimagepartvinlistbycompress),
            // for a Land Rover online VIN from the Land Rover part details of the picture's
            // component: every hotspot row goes to the unbound list, the part list is then rebuilt
            // from it and the requested part is selected.
            return Task.Factory.StartNew(() =>
            {
                // A null model ends the task at once, leaving the lists and CurImagePartCodeModel
                // as they were.
                if (AModel == null)
                {
                    return;
                }
                this.CurImagePartCodeModel = AModel;
                // The condition carries the VIN and the picture's identifiers and is used only on
                // the DataLoader.GetImagePartVinList path.
                var condition = new HorPartVinCondition
                {
                    pvincode = GlobalConVinCode,
                    pseries = AModel.CatalogCode,
                    pmodels = AModel.ModelId,
                    pmyear = AModel.Years,
                    pmain = AModel.MainGpCode,
                    psub = AModel.SubGpCode,
                    pimageid = AModel.ImageCode,
                    pbrandnumber = AModel.BrandId,
                    pgrpid = AModel.GrpCode
                };
                DALDARAImagePartModel[] parts;
                if (IsLandRoverOnLineVin())
                {
                    var lstParts = new List<DALDARAImagePartModel>();
                    int resultCnt;
                    // The component id is AModel.ImageCode read through GetDoubleValue and
                    // truncated to int: "1234" gives 1234 and an unparsable code gives 0.
                    // filterType 0 and the requested page are passed on, and resultCnt is not used
                    // afterwards.
                    GetLandRoverPartDetails(EpcBase.ManufacturerId, GlobalConVinCode, AModel.ParentComponentId, (int)GetDoubleValue(AModel.ImageCode), 0, pageindex, lstParts, out resultCnt);
                    parts = lstParts.ToArray();
                }
                else
                {
                    // A null result becomes an empty array, so the UI step below empties both
                    // lists. A missing SelComPartCondModel is sent as an empty code.
                    parts = DataLoader.GetImagePartVinList(SelectedManufacturer.ManuId, condition, AModel.ImgFlg, SelectedManufacturer.FacId,
                        SelComPartCondModel == null ? "" : SelComPartCondModel.Code, AModel.ModelCondition, refreshType) ?? new DALDARAImagePartModel[0];
                }
                // All list changes happen on the UI thread through the dispatcher, while the fetch
                // above runs on the task's thread.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The unbound list is rebuilt first, because GetPartLockList builds the bound
                    // list from it and SelPartCode's HyundaiCode path searches it.
                    AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.Clear();
                    foreach (var part in parts)
                    {
                        AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.Add(ToAccessoriesGraphicModel(part));
                    }
                    GetPartLockList();
                    // Selection runs after the bound list is rebuilt. SelPartCode is tried first
                    // and SelPartPot only when it gives null. The as cast turns any result that is
                    // not an AccessoriesGraphicModel into null.
                    AccessoriesGraphicUC.VM.SelectedPart = (SelPartCode(AModel, null) ?? SelPartPot(AModel, null)) as AccessoriesGraphicModel;
                }));
            });
        }

        /// <summary>
        /// 零件图配件行
        /// </summary>
        private static AccessoriesGraphicModel ToAccessoriesGraphicModel(DALDARAImagePartModel part)
        {
            long detailId;
            // A detailid that is null or not a whole number leaves detailId at 0.
            long.TryParse(part.detailid, out detailId);
            // IsEnableState, CanUseState and ItemVisible are not set here; GetPartLockList fills
            // them from flag.
            return new AccessoriesGraphicModel
            {
                PartDetailId = detailId,
                PartCode = part.part_number,
                Part_Name_CN = part.part_name_cn,
                Pots_Number = part.pots_number,
                Pots_X1 = part.pots_X1,
                Pots_X2 = part.pots_X2,
                Pots_Y1 = part.pots_Y1,
                Pots_Y2 = part.pots_Y2,
                PartAmount = part.part_qty,
                Remark = part.part_memo,
                Image_Code = part.image_number,
                Page_Number = part.page_number,
                Catalog_Code = part.series_number,
                MainGroup = part.main_number,
                SubGroup = part.sub_number,
                First_Year = part.model_beginyear,
                Last_Year = part.model_endyear,
                PurchasePrice = part.part_purprice,
                SalePrice = part.part_salprice,
                Part_Photo = part.part_photo,
                Exattr2 = part.Exattr2,
                pnc_flag = part.pnc_flag,
                flag = part.flag
            };
        }

        /// <summary>
        /// 查找可用配件
        /// </summary>
        public void GetPartLockList()
        {
            if (CurImagePartCodeModel == null)
            {
                return;
            }
            // The bound list is cleared here and refilled with lstPart below.
            AccessoriesGraphicUC.VM.AccessoriesGraphicList.Clear();
            var lstPart = new List<AccessoriesGraphicModel>();
            // Distinct with PartCodeCompare(0) keeps the first row of each group the comparer
            // treats as equal, in list order. The kept rows are the same objects as in the unbound
            // list, so the state set below also shows on those entries.
            var lstDistinct = AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.Distinct(new PartCodeCompare(0)).ToList();
            int count = lstDistinct != null ? lstDistinct.Count : 0;
            for (int i = 0; i < count; i++)
            {
                // A flag of 0 means disabled and any other value means enabled. CanUseState takes
                // flag unchanged, and the Sel methods compare it with Working and Ban.
                bool isEnable = lstDistinct[i].flag != 0;
                lstDistinct[i].IsEnableState = isEnable;
                lstDistinct[i].CanUseState = lstDistinct[i].flag;
                // Disabled rows are hidden only while PartCheckLock is on. Example: flag 0 with
                // PartCheckLock true gives Collapsed, so the Sel methods, which require Visible,
                // skip that row. With PartCheckLock false, every row stays Visible.
                lstDistinct[i].ItemVisible = PartCheckLock && !isEnable ? Visibility.Collapsed : Visibility.Visible;
                lstPart.Add(lstDistinct[i]);
            }
            // Invoke blocks until the UI thread has refilled the part list and recalculated its size.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                lstPart.ForEach(AccessoriesGraphicUC.VM.AccessoriesGraphicList.Add);
                AccessoriesGraphicUC.VM.SizeChange();
            }));
        }

        /// <summary>
        /// 转换数字类型
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        double GetDoubleValue(string str)
        {
            // Null, empty or whitespace input returns 0 without logging.
            if (string.IsNullOrWhiteSpace(str))
            {
                return 0;
            }
            try
            {
                return Convert.ToDouble(str);
            }
            catch (Exception ex)
            {
                // A failed conversion, such as "abc", is logged with its input and 0 is returned.
                // Callers cannot tell a failed parse from a real zero.
                Logger.Error(string.Format("{0} 无法转换成Double型", str), ex);
            }
            return 0;
        }

        #region 下拉
        /// <summary>
        /// 加载下拉列表
        /// </summary>
        public void LoadSeriesimagecomboxList()
        {
        }
        #endregion

    }


}
