using ZalvaVel.Common.DataAccess.Data.Enum;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.Views;
using ZalvaVel.Epc.Events.EpcMain;
using ZalvaVel.Epc.Infrastructure.Base;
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
using ZalvaVel.Common.Views.Resources;
using System.Threading.Tasks;
using ZalvaVel.WCFProxy.SelviRio;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Control.Plugin;
using ZalvaVel.Plugin.MainResource;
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
                // Each step is tried only if the one before found nothing. Matches on part code
                // and hotspot number are tried first, then part code alone, then hotspot number
                // alone, and finally any visible row. At each level a Working row is preferred to
                // a Ban row, and a Ban row to a row in any other state.
                obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.PartCode == AModel.PartCode && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                // Every branch after this point sits inside this null check, so a match on the
                // first step returns at once. The part code guard is inside each predicate, so a
                // blank code makes every code step return null and the search goes on to the
                // hotspot steps.
                if (obj == null)
                {
                    obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.PartCode == AModel.PartCode && p.Pots_Number == AModel.Pots && !string.IsNullOrWhiteSpace(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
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
                        // This is the last fallback. Any visible row can be returned here, even
                        // one unrelated to the request. An empty list, or a list with every row
                        // collapsed, still gives null.
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p =>  p.ItemVisible == Visibility.Visible);
                    }
                }
            }
            catch (Exception)
            {
            }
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
                // For IsFrom values 2, 3 and 4 the order is the same as in SelPartPot, but there
                // is no final "any visible row" fallback. The search stops after the hotspot-only
                // steps.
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
                        // Only visible rows are considered, and the state of a row is ignored at
                        // this step.
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.ItemVisible == Visibility.Visible);
                    }
                    if (obj == null)
                    {
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == AModel.Pots && p.ItemVisible == Visibility.Visible);
                    }
                }
                // This block runs after the one above, not in its place. If IsFrom were both 1 and
                // one of 2 to 4, the later block would overwrite obj, but IsFrom holds a single
                // value.
                if (AccessoriesGraphicUC.VM.IsFrom == 1)
                {
                    // With no part code given, the first visible row is chosen, preferring Working
                    // rows, then Ban rows, then any state.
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
                        // This uses a substring match rather than equality, so a partial code such
                        // as a prefix can select a row. The predicate dereferences p.PartCode, so
                        // a row with a null PartCode throws. The catch below then returns the obj
                        // value held before the throw.
                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Working && p.ItemVisible == Visibility.Visible);
                        if (obj == null)
                        {
                            obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => !string.IsNullOrWhiteSpace(AModel.PartCode) && p.PartCode.Contains(AModel.PartCode) && p.CanUseState == (int)EPCDataState.Ban && p.ItemVisible == Visibility.Visible);
                            if (obj == null)
                            {
                                //如果车型为现代且未查询到订购件，则继续查询非订购件
                                if (SelectedManufacturer.FacId == EpcGlobal.Instance.HyundaiCode)
                                {
                                    // This step runs only for the manufacturer whose FacId equals
                                    // HyundaiCode. It searches the unbound list, skips rows whose
                                    // pnc_flag is "1", and tries Working, then Ban, then any
                                    // state.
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
                                        // The unbound row is used only to find its position. Its
                                        // Pots_Number and Page_Number select the row in the bound
                                        // list, and that row is not filtered by visibility or
                                        // state.
                                        obj = AccessoriesGraphicUC.VM.AccessoriesGraphicList.FirstOrDefault(p => p.Pots_Number == uObj.Pots_Number && p.Page_Number == uObj.Page_Number);
                                    }
                                }

                                // This runs when the manufacturer branch was skipped, found
                                // nothing, or mapped to no bound row. It accepts a visible bound
                                // row in any state whose code contains the search text.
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
            // If IsFrom is none of 1 to 4, the obj passed in is returned unchanged.
            return obj;
        }
        /// <summary>
        /// 定位 分组
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private object SelPartGroupName(string grpName, object obj)
        {

            // The incoming value is kept so that a group search that finds nothing, or that
            // throws, leaves the caller's selection in place instead of clearing it.
            object refobj = obj;
            try
            {
                if (!string.IsNullOrWhiteSpace(grpName))
                {
                    // Only a null selection or an AccessoriesGraphicModel selection is
                    // re-targeted. Any other object type is returned unchanged.
                    if (obj == null || obj is AccessoriesGraphicModel)
                    {
                        bool IsSel = true;
                        if (obj != null)
                        {
                            AccessoriesGraphicModel model = obj as AccessoriesGraphicModel;
                            // If the current selection is already a visible row in the requested
                            // group (matched through Exattr2), it is kept as it is and no search
                            // is done.
                            if (model.Exattr2 == grpName && model.ItemVisible == Visibility.Visible)
                            {
                                IsSel = false;
                            }
                        }
                        if (IsSel)
                        {
                            // Within the group, a Working row is preferred, then a Ban row, then a
                            // visible row in any state.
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
            // A blank grpName, or a group with no visible row, ends with the original obj being
            // returned.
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
            // filterType 0 means a keyword or part number, and 1 means a component code. The query
            // result can be null or empty. In both cases nothing is added to lstParts and
            // resultCnt is 0.
            var landroverpartdetail = DataLoader.GetLandRoverPartDetails(epcCode, vinCode, parentComponentId, componentId, filterType, page);
            if (landroverpartdetail != null && landroverpartdetail.Count() > 0)
            {
                var image_points = DataLoader.GetLandRoverImagePoints(epcCode, vinCode, componentId);
                // When the catalogue image has no hotspot points, PointsExists is cleared. The
                // parts are still added without coordinates. This method never sets the flag back
                // to true.
                if (image_points == null || image_points.Length == 0)
                {
                    PointsExists = false;    //无标点
                }

                foreach (LandRoverPartDetailModel landroverpart in landroverpartdetail)
                {
                    // A single detailid is generated for each part detail. Every copy made below
                    // for that part's hotspot points shares this id, so the copies can be grouped
                    // back to one part.
                    string detailid = EpcBase.GenerateIntID().ToString();

                    // A part can match several points that share its HotspotKey. The part is then
                    // emitted once for each point, and each copy gets that point's rectangle.
                    List<LandRoverImagePointModel> point_items = new List<LandRoverImagePointModel>();
                    if (image_points != null && image_points.Length != 0)
                    {
                        point_items = (from P in image_points
                                       where P.PotsNumber == landroverpart.HotspotKey
                                       select P).ToList();
                    }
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

                    if (point_items != null && point_items.Count > 0)
                    {
                        foreach (LandRoverImagePointModel point in point_items)
                        {
                            // The copy lists the fields of node one by one. A field added to node
                            // must also be added here, or the copies made for hotspots will leave
                            // it at its default.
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
                        // With no matching point, one row is added and its hotspot coordinates
                        // stay at their default values.
                        lstParts.Add(node);
                    }
                }
            }

            // resultCnt counts the part details returned by the query, not the rows added. For
            // example, 3 parts with 2 points each add 6 rows but report 3.
            resultCnt = landroverpartdetail != null ? landroverpartdetail.Count() : 0;
        }

        public EPCImagePartCodeModel CurImagePartCodeModel { get; set; }

        /// <summary>
        /// 加载零件图片
        /// </summary>
        /// <param name="AModel"></param>
        /// <param name="isShowMask"></param>
        /// <returns></returns>
        public Task GetImagePart(ZalvaVel.Epc.EpcMain.Model.EPCImagePartCodeModel AModel, bool isShowMask = false, int pageindex = 0, int refreshType = 0)
        {
            // All of this runs on a worker thread. The UI work below is sent to the dispatcher
            // through BeginInvoke. The busy mask hide at the end is reached only when AModel is
            // not null.
            return Task.Factory.StartNew(() =>
            {
                #region 页
                if (isShowMask)
                {
                    BusyManager.GetInstance.ShowHandler("I-MP-1");
                }
                if (AModel != null)
                {
                    this.CurImagePartCodeModel = AModel;
                    var partCatalogItem = DataLoader.GetPartcatalogById(AModel.PartCatalogId);

                    // The image name is taken from the first image item built from the unbound
                    // list. If there is no item, AModel.ImageName keeps the value it came with.
                    Dictionary<int, List<DALDARAImageItem>> groupItems = ConvertDaldaraGraphicsToImageItems(UnBindingAccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.ToList());
                    if (groupItems != null && groupItems.Count > 0)
            {
                        List<DALDARAImageItem> m_Identifiers = groupItems.FirstOrDefault().Value;
                        if (m_Identifiers != null && m_Identifiers.Count > 0)
                {
                            DALDARAImageItem m_Identifier = m_Identifiers[0];
                            AModel.ImageName = m_Identifier.ImageSectionId.ToString();
                        }
                    }

                    if (partCatalogItem != null)
            {
                        DaldaraGraphicsList = AccessoriesGraphicUC.VM.AccessoriesGraphicList;
                        UnDaldaraGraphicsList = UnBindingAccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList;
                        List<DALDARAImagePartModel> lstParts = new List<DALDARAImagePartModel>();
                        List<DALDARAImagePartModel> unlstParts = new List<DALDARAImagePartModel>();
                        int resultCnt = 0, unresultCnt = 0;

                        // A search result loads parts by its own route. Page loading from the tree
                        // uses the plain page route in the else branch.
                        if (AModel.CurrentTreeType == EpcUIRequestSrcType.SearchResult)//vin-> PSA:已点击的不变绿色
                        {
                            if (AModel.CurSerchTypeModel != null)
                            {
                                // UrlType 3 loads Land Rover part details, UrlType 4 uses the Dsp
                                // grouping, and any other value uses the component groups.
                                if (partCatalogItem.UrlType == 3)
                                {
                                    GetLandRoverPartDetails(AModel.Epc_code, AModel.VinCode, 0, AModel.PartCatalogId, 0, pageindex, lstParts, out resultCnt);
                                }
                                else if (partCatalogItem.UrlType == 4)
                                {
                                    #region Dsp

                                    if (!string.IsNullOrWhiteSpace(AModel.CurSerchTypeModel.KeyWord))
                                    {
                                        var allDspGroups = DataLoader.GetSearchResultComponentGroups(AModel.CurSerchTypeModel.epc_code, AModel.CurSerchTypeModel.vinNum, string.Empty, AModel.CurSerchTypeModel.flag);
                                        if (allDspGroups != null)
                                        {
                                            List<ComponentGroup> tmpgroup = (from P in allDspGroups
                                                                             select P).ToList();

                                            resultCnt = tmpgroup.Count;
                                            // The page number is 1-based. For example, with 20
                                            // DspPageRecords, page 3 needs more than 40 groups. If
                                            // the groups do not reach the page, the list is
                                            // refreshed to empty and the whole task returns. That
                                            // return skips the busy mask hide and the image
                                            // switch.
                                            if (tmpgroup.Count <= (pageindex - 1) * EpcGlobal.Instance.DspPageRecords)
                                            {
                                                #region 刷新界面
                                                GroupItems = null;
                                                if (UnBindingAccessoriesGraphicUC == null)
                                                {
                                                    EpcMainCommands.PartNumberLostFocus.Execute(null);
                                                    PartCodeItemsControl.InvalidateVisual();
                                                }
                                                else
                                                {
                                                    EpcMainCommands.Filter.Execute(null);
                                                    PartCodeItemsControl.InvalidateVisual();
                                                    UnPartCodeItemsControl.InvalidateVisual();
                                                }
                                                #endregion
                                                return;
                                            }

                                            // Page 2 with 20 records per page takes groups 21 to
                                            // 40.
                                            GroupItems = tmpgroup.Skip((pageindex - 1) * EpcGlobal.Instance.DspPageRecords).Take(EpcGlobal.Instance.DspPageRecords).ToList();
                                        }
                                    }
                                    else
                                    {
                                    foreach (var group in AModel.CurSerchTypeModel.group_code)
                                    {
                                        // resultCnt is overwritten on each pass of the loop, so
                                        // only the count from the last group is kept.
                                        GetPartGroupParts(0, Convert.ToInt32(group), 0, pageindex, lstParts, out resultCnt);
                                    }
                                    }

                                    #endregion
                                }
                                else
                                {
                                    if (AModel.CurSerchTypeModel.def == 0)
                                    {
                                        var allGroups = DataLoader.GetSearchResultComponentGroups(AModel.CurSerchTypeModel.epc_code, AModel.CurSerchTypeModel.vinNum, string.Empty, AModel.CurSerchTypeModel.flag);
                                        if (allGroups != null)
                                        {
                                            List<ComponentGroup> tmpgroup = (from P in allGroups
                                                                             select P).ToList();
                                            resultCnt = tmpgroup.Count;
                                            GroupItems = tmpgroup;
                                        }
                                    }
                                    else
                                    {
                                    foreach (var group in AModel.CurSerchTypeModel.group_code)
                                    {
                                        GetPartGroupParts(AModel.PartCatalogId, Convert.ToInt32(group), 0, pageindex, lstParts, out resultCnt);
                                    }
                                }
                            }
                            }
                        }
                        else
                        {
                            if (partCatalogItem.UrlType == 3)
                            {
                                GetLandRoverPartDetails(AModel.Epc_code, AModel.VinCode, 0, AModel.PartCatalogId, 0, pageindex, lstParts, out resultCnt);
                            }
                            else if (partCatalogItem.UrlType == 4)
                            {
                                // hpsNumber is a member value, not a value taken from AModel.
                                GetGroupDspPartDetails(ref lstParts, EpcGlobal.Instance.DspSelectedDate, AModel.PartCatalogId, AModel.DspDetail.dsp_cur_page, AModel.DspDetail.AreaId, AModel.DspDetail.DetailType, hpsNumber, AModel.DspDetail.PtsFlag.ToString(), out resultCnt);
                            }
                            else
                            {
                                GetPartGroupParts(AModel.PartCatalogId, 0, 0, pageindex, lstParts, out resultCnt);
                            }
                        }

                        switchImagesByPage(AModel.PartCatalog, AModel.PartCatalogId, AModel.ImageName);
                        // refreshType is forced to 1 here, so the refreshType == 2 branch
                        // dispatched below does not run after a catalogue item loads.
                        refreshType = 1;

                        // unlstParts is never filled in this method, so the removal loop below
                        // does nothing.
                        if (lstParts != null && lstParts.Count > 0)
                        {
                        if (unlstParts != null && unlstParts.Count > 0)
                        {
                            foreach (var unlstpart in unlstParts)
                            {
                                lstParts.Remove(unlstpart);
                            }
                        }
                        // GroupItems is replaced only when the dedup result is not null. An empty
                        // part list keeps any GroupItems already set above.
                        var tmpGroupItems = ZalvaVel.Epc.EpcMain.Utils.EpcBase.RemoveDuplicatedPartGroup(lstParts);
                        if (tmpGroupItems != null)
                        {
                            GroupItems = tmpGroupItems;
                        }
                        }

                        // The result count goes to the Dsp detail when there is one. Otherwise it
                        // goes to the model.
                        if (AModel.DspDetail != null)
                        {
                            AModel.DspDetail.CurPage = resultCnt;
                        }
                        else
                        {
                            AModel.CurPage = resultCnt;
                        }

                        #region MasterKeyControl
                        // CanLockMasterkeyCodes is a comma-separated list. A match on RealCode
                        // sets IsAllMatch and stops the loop. Each entry that does not match, and
                        // each blank entry, clears the flags again, so the result depends on the
                        // last entry checked when there is no match.
                        if (!string.IsNullOrWhiteSpace(EpcGlobal.Instance.CanLockMasterkeyCodes))
                        {
                            var arr = EpcGlobal.Instance.CanLockMasterkeyCodes.Split(',');
                            if (arr != null && arr.Length >= 1)
                            {
                                foreach (var arritem in arr)
                                {
                                    if (!string.IsNullOrWhiteSpace(arritem))
                                    {
                                        if (arritem == partCatalogItem.RealCode)
                                        {
                                            EpcGlobal.Instance.RecordResults.IsAllMatch = true;
                                            // This dereferences CurSerchTypeModel, which is null
                                            // for a path that did not come from a search.
                                            EpcGlobal.Instance.RecordResults.PartGroupCode = AModel.CurSerchTypeModel.partcode;
                                            break;
                                        }
                                        else
                                        {
                                            EpcGlobal.Instance.RecordResults.IsAllMatch = false;
                                            EpcGlobal.Instance.RecordResults.PartGroupCode = string.Empty;
                                        }
                                    }
                                    else
                                    {
                                        EpcGlobal.Instance.RecordResults.IsAllMatch = false;
                                        EpcGlobal.Instance.RecordResults.PartGroupCode = string.Empty;
                                    }
                                }
                            }
                            else
                            {
                                EpcGlobal.Instance.RecordResults.IsAllMatch = false;
                                EpcGlobal.Instance.RecordResults.PartGroupCode = string.Empty;
                            }
                        }
                        else
                        {
                            EpcGlobal.Instance.RecordResults.IsAllMatch = false;
                            EpcGlobal.Instance.RecordResults.PartGroupCode = string.Empty;
                        }

                        #endregion
                    }
                    else
                    {
                        //没有选择相后，如果选择的是叶子节点，图片和配件要相应的变化
                        GroupItems = null;
                        if (refreshType == 1)
                        {
                            if (AModel != null)
                            {
                                switchImagesByPage(AModel.PartCatalog, AModel.PartCatalogId, AModel.ImageName);
                                refreshType = 1;
                            }

                        }
                    }                    

                    if (isShowMask)
                    {
                        ZalvaVel.Common.Views.Base.CommonGlobal.Instance.UIDispatcher.BeginInvoke(new Action(() =>
                        {
                            // Each block below closes the open windows of one kind and clears
                            // their ids. If the window kind is still enabled, it is then reopened.
                            // Opening is refused once 5 ids are held. Because the ids were just
                            // cleared, that check only blocks when no windows were open before.
                            if (refreshType == 2)
                            {
                                #region 标识回归
                                //配件显示标识
                                if (EpcGlobal.Instance.IsIdMark)
                                {
                                    if (EpcGlobal.Instance.OpenPartMarkWinId.Count > 0)
                                    {
                                        foreach (var it in EpcGlobal.Instance.OpenPartMarkWinId)
                                        {
                                            UnBindingAccessoriesGraphicItemsControl.VM.Close(it, EpcGlobal.Instance.EventAggregator);
        }
                                        EpcGlobal.Instance.OpenPartMarkWinId.Clear();
                                        EpcGlobal.Instance.OpenPartMarkWinStateBool = false;
                                        EpcGlobal.Instance.OpenPartMarkWinPerantBool = false;
                                    }
                                    if (EpcGlobal.Instance.OpenPartMarkWinState)
                                    {
                                        if (EpcGlobal.Instance.OpenPartMarkWinId.Count >= 5)
                                        {
                                            ModuleHelper.ShowMessage("I-MP-04", string.Format(DictCache.GetLocalText("I-MP-04", true), 5), ModuleHelper.MessageImagePath, MessageBoxButton.OK);
                                            // This return leaves the dispatched lambda, not the
                                            // task, so the window kinds checked after this one are
                                            // skipped.
                                            return;
                                        }

                                        ViewMarks(1);
                                    }
                                }
                                if (EpcGlobal.Instance.IsPnc)
                                {
                                    if (EpcGlobal.Instance.OpenPartNumberWinId.Count > 0)
                                    {
                                        foreach (var it in EpcGlobal.Instance.OpenPartNumberWinId)
                                        {
                                            UnBindingAccessoriesGraphicItemsControl.VM.Close(it, EpcGlobal.Instance.EventAggregator);
                                        }
                                        EpcGlobal.Instance.OpenPartNumberWinId.Clear();
                                        EpcGlobal.Instance.OpenPartNuWinStateBool = false;
                                        EpcGlobal.Instance.OpenPartNuWinPerantBool = false;
                                    }
                                    if (EpcGlobal.Instance.OpenPartNuWinState)
                                    {
                                        if (EpcGlobal.Instance.OpenPartNumberWinId.Count >= 5)
                                        {
                                            ModuleHelper.ShowMessage("I-MP-05", string.Format(DictCache.GetLocalText("I-MP-05", true), 5), ModuleHelper.MessageImagePath, MessageBoxButton.OK);
                                            return;
                                        }
                                        ViewPncPartnoNotes();
                                    }
                                }
                                if (EpcGlobal.Instance.IsHis)
                                {
                                    if (EpcGlobal.Instance.OpenPartHisWinId.Count > 0)
                                    {
                                        foreach (var it in EpcGlobal.Instance.OpenPartHisWinId)
                                        {
                                            UnBindingAccessoriesGraphicItemsControl.VM.Close(it, EpcGlobal.Instance.EventAggregator);
                                        }
                                        EpcGlobal.Instance.OpenPartHisWinId.Clear();
                                        EpcGlobal.Instance.OpenPartHisWinStateBool = false;
                                        EpcGlobal.Instance.OpenPartHisWinPerantBool = false;
                                    }
                                    if (EpcGlobal.Instance.OpenPartHisWinState)
                                    {
                                        if (EpcGlobal.Instance.OpenPartHisWinId.Count >= 5)
                                        {
                                            ModuleHelper.ShowMessage("I-MP-06", string.Format(DictCache.GetLocalText("I-MP-06", true), 5), ModuleHelper.MessageImagePath, MessageBoxButton.OK);
                                            return;
                                        }
                                        ViewOrderHistory();
                                    }
                                }
                                if (EpcGlobal.Instance.IsThird)
                                {
                                    if (EpcGlobal.Instance.OpenPartThirdWinId.Count > 0)
                                    {
                                        foreach (var it in EpcGlobal.Instance.OpenPartThirdWinId)
                                        {
                                            UnBindingAccessoriesGraphicItemsControl.VM.Close(it, EpcGlobal.Instance.EventAggregator);
                                        }
                                        EpcGlobal.Instance.OpenPartThirdWinId.Clear();
                                        EpcGlobal.Instance.OpenPartThirdWinStateBool = false;
                                        EpcGlobal.Instance.OpenPartThirdWinPerantBool = false;
                                    }
                                    if (EpcGlobal.Instance.OpenPartThirdWinState)
                                    {

                                        if (EpcGlobal.Instance.OpenPartThirdWinId.Count >= 5)
                                        {
                                            // Unlike the messages above, the limit is appended
                                            // after the text here instead of being formatted into
                                            // it.
                                            ModuleHelper.ShowMessage("I-MP-07", ZalvaVel.Common.Views.Resources.DictCache.GetLocalText("I-MP-07", true) + "5", ModuleHelper.MessageImagePath, MessageBoxButton.OK);
                                            return;
                                        }

                                        ViewRelatedPart();
                                    }

                                }

                                if (EpcGlobal.Instance.IsPVI)
                                {
                                    if (EpcGlobal.Instance.OpenPVIWinId.Count > 0)
                                    {
                                        foreach (var it in EpcGlobal.Instance.OpenPVIWinId)
                                        {
                                            UnBindingAccessoriesGraphicItemsControl.VM.Close(it, EpcGlobal.Instance.EventAggregator);
                                        }
                                        EpcGlobal.Instance.OpenPVIWinId.Clear();
                                        EpcGlobal.Instance.OpenPVIWinStateBool = false;
                                        EpcGlobal.Instance.OpenPVIWinPerantBool = false;
                                    }
                                    if (EpcGlobal.Instance.OpenPVIWinState)
                                    {

                                        if (EpcGlobal.Instance.OpenPVIWinId.Count >= 5)
                                        {
                                            ModuleHelper.ShowMessage("I-MP-08", ZalvaVel.Common.Views.Resources.DictCache.GetLocalText("I-MP-08", true) + "5", ModuleHelper.MessageImagePath, MessageBoxButton.OK);
                                            return;
                                        }

                                        ViewServiceInformation();
                                    }

                                }
                                #endregion
                            }
                        }));
                    }

                    if (isShowMask)
                    {
                        BusyManager.GetInstance.HideHandler("I-MP-1");
                    }
                }
                #endregion
                // This runs even when AModel is null, and the body of LoadSeriesimagecomboxList is
                // empty.
                LoadSeriesimagecomboxList();
            });
        }

        /// <summary>
        /// 查找可用配件
        /// </summary>
        public void GetPartLockList()
        {
            // The lock list is rebuilt only after a part page has been loaded through
            // GetImagePart.
            if (CurImagePartCodeModel == null)
            {
                return;
            }
            // The bound list is cleared here, and lstPart is built below but never assigned back
            // to it.
            AccessoriesGraphicUC.VM.AccessoriesGraphicList.Clear();
            var lstPart = new List<AccessoriesGraphicModel>();
            // Duplicates are removed with PartCodeCompare(0) before each row's state is set. The
            // Distinct rows are the same row objects, so their state changes are written onto the
            // unbound list's rows.
            var lstDistinct = AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.Distinct(new PartCodeCompare(0)).ToList();
            int count = lstDistinct != null ? lstDistinct.Count : 0;
            for (int i = 0; i < count; i++)
            {
                // A flag of 0 marks a part as not usable. When PartCheckLock is on, such parts are
                // collapsed. Any other flag value is copied to CanUseState as it is.
                bool isEnable = lstDistinct[i].flag != 0;
                lstDistinct[i].IsEnableState = isEnable;
                lstDistinct[i].CanUseState = lstDistinct[i].flag;
                lstDistinct[i].ItemVisible = PartCheckLock && !isEnable ? Visibility.Collapsed : Visibility.Visible;
                lstPart.Add(lstDistinct[i]);
            }
            // Invoke blocks until the UI thread has recalculated the sizes of both lists.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                UnBindingAccessoriesGraphicUC.VM.SizeChange();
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
            // A blank or null string gives 0 without any logging.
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
