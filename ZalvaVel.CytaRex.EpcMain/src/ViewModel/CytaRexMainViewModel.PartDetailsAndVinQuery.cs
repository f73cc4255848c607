/*
 * Fills the part-detail grids, the stock list and the brand picker of the main view model, and
 * runs the VIN lookup. The part loaders share one pattern: open the mask, clear the bound
 * collections on the UI dispatcher, fetch rows through DataLoader, add numbered copies on the
 * dispatcher, then rebuild a de-duplicated brand filter and close the mask in a finally block.
 * Brand selection works in two steps: LoadBrandPinyin caches the sorted brand list in
 * BrandSearchList and builds the letter-range tabs, and LoadBrand later filters that cache by the
 * chosen range. QueryVin validates and normalises VINCode, shows a modal loading window from one
 * task, and decodes the VIN in a second task that closes the window on every exit path.
 */
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Infrastructure;
using ZalvaVel.Epc.Infrastructure.Vin;
using ZalvaVel.Epc.Infrastructure.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Utils;
using Microsoft.Practices.Prism.MefExtensions.Modularity;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Win32;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using ZalvaVel.CytaRex.WCFProxy.Models;
using ZalvaVel.CytaRex.EpcMain.Views;
using ZalvaVel.Util;
using Microsoft.Win32.SafeHandles;
using Microsoft.Practices.Prism;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    public partial class CytaRexMainViewModel : NotificationObject
    {
        #region 选配原厂零件
        
        /// <summary>
        /// Rebuilds the replacement brand filter from the given rows, keyed by label_number. For
        /// rows labelled "A", "A", "B" it yields two entries, A and B, and A takes the label_cn of
        /// the first A row.
        /// </summary>
        private void GetOriReplaceFilterBrand(ObservableCollection<HorOriReplaceExtendModel> lst)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Cleared before any row is checked, so a null or empty input leaves the filter
                // empty rather than stale.
                OriReplaceBrandList.Clear();
            }));

            if (lst != null && lst.Count() > 0)
            {
                lst.ToList().ForEach(P =>
                {
                    // Rows with a blank label_number add no filter entry.
                    if (!string.IsNullOrWhiteSpace(P.label_number))
                    {
                        // The duplicate check reads the list as it stands, so it also sees entries
                        // added by the synchronous dispatcher calls for earlier rows.
                        var item = OriReplaceBrandList.Where(brand => brand.Code == P.label_number).Count();
                        if (item == 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                OriReplaceBrandList.Add(new OriReplaceBrandModel
                                {
                                    Code = P.label_number,
                                    Name = P.label_cn,
                                    IsChecked = false
                                });
                            }));
                        }
                    }
                });
            }
        }
        #endregion

        #region 原厂件价格
        /// <summary>
        /// Fetches the original-part price rows for the given part and fills both the displayed
        /// list and its cache with the same objects, so a change to a row shows in both lists. It
        /// then derives the brand filter from the displayed rows. Any exception is logged and
        /// leaves whatever rows were added before it.
        /// </summary>
        public void LoadOriPriceDetails(HorPartDetailsModel model)
        {
            try
            {
                // The mask stays open until the finally block, which also runs after an exception.
                MaskVisible.OpenMask(MaskCmdType.OriPrice);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        OriPriceDetails.Clear();
                        OriPriceDetailsCache.Clear();
                        AllOriPriceIsChecked = false;
                    }));

                // GlobalFacId comes from the view model, and the other four keys come from the
                // selected part.
                var lst = DataLoader.GetOri4SPriceList(GlobalFacId, model.FacNum, model.PartNum, model.FacType,model.BrandNum);
                if (lst != null && lst.Length != 0)
                {
                    foreach (var item in lst)
                    {
                        // No is read inside the dispatcher call, so numbering follows the rows
                        // actually added: 1, 2, 3 for three rows.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            var sitem = new HorOriPriceExtendModel
                                {
                                    No = OriPriceDetails.Count + 1,
                                    brand_partnumber = item.brand_partnumber,
                                    facbrand = item.facbrand,
                                    label_cn = item.label_cn,
                                    label_number = item.label_number,
                                    part_memo = item.part_memo,
                                    part_name = item.part_name,
                                    part_number = item.part_number,
                                    purchase_price = item.purchase_price,
                                    purchase_price2 = item.purchase_price2,
                                    sale_price = item.sale_price,
                                    sale_price2 = item.sale_price2,
                                    fac_number=item.fac_number,
                                    image_flag=item.image_flag,
                                    real_flag=item.real_flag
                                };
                            // The same instance goes into both lists, so the cache holds the full
                            // result while the displayed list can be narrowed.
                            OriPriceDetails.Add(sitem);
                            OriPriceDetailsCache.Add(sitem);
                        }));
                    }
                }

                // Runs after every row is in place, so the filter covers the whole result.
                GetOriPriceFilterBrand(OriPriceDetails);

            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
            finally
            {
                MaskVisible.CloseMask();
            }
        }

        /// <summary>
        /// Builds the price brand filter the same way as the replacement filter: cleared first,
        /// blank label_number skipped, first label_cn kept for each code.
        /// </summary>
        private void GetOriPriceFilterBrand(ObservableCollection<HorOriPriceExtendModel> lst)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                OriPriceBrandList.Clear();
            }));

            if (lst != null && lst.Count() > 0)
            {
                lst.ToList().ForEach(P =>
                {
                    if (!string.IsNullOrWhiteSpace(P.label_number))
                    {
                        var item = OriPriceBrandList.Where(brand => brand.Code == P.label_number).Count();
                        if (item == 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                OriPriceBrandList.Add(new OriPriceBrandModel
                                {
                                    Code = P.label_number,
                                    Name = P.label_cn,
                                    IsChecked = false
                                });
                            }));
                        }
                    }
                });
            }
        }

        #endregion
        #region 品牌换件
        /// <summary>
        /// Loads the brand replacement rows into the displayed list and its cache, then builds
        /// their brand filter. It reuses the OriPrice mask type and logs and absorbs exceptions
        /// like the price loader.
        /// </summary>
        public void LoadBrandReplaceDetails(HorPartDetailsModel model)
        {
            try
            {
                MaskVisible.OpenMask(MaskCmdType.OriPrice);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    BrandReplaceDetails.Clear();
                    BrandReplaceDetailsCache.Clear();
                    AllBrandReplaceIsChecked = false;
                }));

                // Called with the same five keys as the price loader, but fills a smaller set of
                // fields, including agency_price.
                var lst = DataLoader.GetBrandRepPartList(GlobalFacId, model.FacNum, model.PartNum, model.FacType, model.BrandNum);
                if (lst != null && lst.Length != 0)
                {
                    foreach (var item in lst)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            var sitem = new HorBrandReplaceExtendModel
                            {
                                No = BrandReplaceDetails.Count + 1,
                                label_cn = item.label_cn,
                                label_number = item.label_number,
                                part_memo = item.part_memo,
                                part_name = item.part_name,
                                part_number = item.part_number,
                                purchase_price2 = item.purchase_price2,
                                real_flag = item.real_flag,
                                sale_price2 = item.sale_price2,
                                agency_price=item.agency_price,
                                fac_number=item.fac_number
                            };
                            BrandReplaceDetails.Add(sitem);
                            BrandReplaceDetailsCache.Add(sitem);
                        }));
                    }
                }

                // Built from the displayed list, which at this point matches the cache.
                GetBrandReplaceFilterBrand(BrandReplaceDetails);

            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
            finally
            {
                MaskVisible.CloseMask();
            }
        }

        /// <summary>
        /// Each distinct non-blank label_number becomes one unchecked entry, named by the first row
        /// that carries it.
        /// </summary>
        private void GetBrandReplaceFilterBrand(ObservableCollection<HorBrandReplaceExtendModel> lst)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                BrandReplaceBrandList.Clear();
            }));

            if (lst != null && lst.Count() > 0)
            {
                lst.ToList().ForEach(P =>
                {
                    if (!string.IsNullOrWhiteSpace(P.label_number))
                    {
                        var item = BrandReplaceBrandList.Where(brand => brand.Code == P.label_number).Count();
                        if (item == 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                BrandReplaceBrandList.Add(new BrandReplaceBrandModel
                                {
                                    Code = P.label_number,
                                    Name = P.label_cn,
                                    IsChecked = false
                                });
                            }));
                        }
                    }
                });
            }
        }

        #endregion 

        #region 品牌件价格
        /// <summary>
        /// Loads the brand price rows for the part into the displayed list and its cache,
        /// renumbering from 1, then rebuilds the brand price filter.
        /// </summary>
        public void LoadBrandPriceDetails(HorPartDetailsModel model)
        {
            try
            {
                MaskVisible.OpenMask(MaskCmdType.OriPrice);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    BrandPriceDetails.Clear();
                    BrandPriceDetailsCache.Clear();
                    AllBrandPriceIsChecked = false;
                }));

                // Returns the same field set as the brand replacement query, so both models are
                // filled alike.
                var lst = DataLoader.GetBrand4SPriceList(GlobalFacId, model.FacNum, model.PartNum, model.FacType, model.BrandNum);
                if (lst != null && lst.Length != 0)
                {
                    foreach (var item in lst)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            var sitem = new HorBrandPriceExtendModel
                            {
                                No = BrandPriceDetails.Count + 1,
                                label_cn = item.label_cn,
                                label_number = item.label_number,
                                part_memo = item.part_memo,
                                part_name = item.part_name,
                                part_number = item.part_number,
                                purchase_price2 = item.purchase_price2,
                                real_flag = item.real_flag,
                                sale_price2 = item.sale_price2,
                                agency_price=item.agency_price,
                                fac_number=item.fac_number
                            };
                            BrandPriceDetails.Add(sitem);
                            BrandPriceDetailsCache.Add(sitem);
                        }));
                    }
                }

                // The filter is rebuilt even when nothing came back, which leaves it empty after
                // the clear inside the called method.
                GetBrandPriceFilterBrand(BrandPriceDetails);

            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
            finally
            {
                MaskVisible.CloseMask();
            }
        }

        /// <summary>
        /// Same de-duplication rule as the other filters, applied to the brand price rows.
        /// </summary>
        private void GetBrandPriceFilterBrand(ObservableCollection<HorBrandPriceExtendModel> lst)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                BrandPriceBrandList.Clear();
            }));

            if (lst != null && lst.Count() > 0)
            {
                lst.ToList().ForEach(P =>
                {
                    if (!string.IsNullOrWhiteSpace(P.label_number))
                    {
                        var item = BrandPriceBrandList.Where(brand => brand.Code == P.label_number).Count();
                        if (item == 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                BrandPriceBrandList.Add(new BrandPriceBrandModel
                                {
                                    Code = P.label_number,
                                    Name = P.label_cn,
                                    IsChecked = false
                                });
                            }));
                        }
                    }
                });
            }
        }
        #endregion

        #region 附属件
        /// <summary>
        /// Loads the kit rows for the part. Unlike the price loaders, it keeps no cache and builds
        /// no brand filter.
        /// </summary>
        public void LoadChildrenPartDetails(HorPartDetailsModel model)
        {
            try
            {
                MaskVisible.OpenMask(MaskCmdType.OriPrice);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // Only the displayed list is cleared, because this section has no cache or
                        // check-all state.
                        ChildrenPartDetails.Clear();
                    }));

                // A null or empty result leaves the grid empty after the clear above.
                var lst = DataLoader.GetPartKitList(GlobalFacId, model.FacNum, model.PartNum, model.FacType, model.BrandNum);
                if (lst != null && lst.Length != 0)
                {
                    foreach (var item in lst)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // Rows are numbered from 1 in the order the loader returns them.
                                ChildrenPartDetails.Add(new HorPartKitExtendModel
                                        {
                                            No = ChildrenPartDetails.Count + 1,
                                            facbrand = item.facbrand,
                                            part_number = item.part_number,
                                            part_name = item.part_name,
                                            purchase_price = item.purchase_price,
                                            purchase_price2 = item.purchase_price2,
                                            sale_price = item.sale_price,
                                            sale_price2 = item.sale_price2,
                                            brand_partnumber = item.brand_partnumber,
                                            part_memo = item.part_memo,
                                            fac_number=item.fac_number,
                                            fac_type=item.fac_type,
                                            image_flag=item.image_flag,
                                            real_flag=item.real_flag
                                        });
                            }));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
            finally
            {
                MaskVisible.CloseMask();
            }
        }
        #endregion

        #region 库存
        /// <summary>
        /// Clears the stock list, then fills it from the loader only when a part id is given. A
        /// blank id leaves the list empty.
        /// </summary>
        private void GetPartsStoreList(string partId)
        {
            // Opens the same mask type as the part loaders, and the finally block closes it even
            // when the id is blank.
            try
            {
                MaskVisible.OpenMask(MaskCmdType.OriPrice);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        PartsStoreList.Clear();
                    }));

                if (!string.IsNullOrWhiteSpace(partId))
                {
                    // Fetched off the UI thread; only the list updates go through the dispatcher.
                    var stocks = DataLoader.GetEpcStockList(partId);
                    // All rows are added in one dispatcher call instead of one call per row.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // A null result is treated as an empty list, so nothing is added and no
                        // exception is thrown.
                        foreach (var item in stocks ?? new System.Collections.Generic.List<ErpStockDetailModel>())
                        {
                            PartsStoreList.Add(new ZalvaVel.Epc.Infrastructure.Models.EpcStockExtendModel { No = PartsStoreList.Count + 1, part_id = item.part_id, part_name = item.part_name, part_number = item.part_number, oe_number = item.oe_number, part_spec = item.part_spec, brand_name = item.brand_name, part_quality_name = item.part_quality_name, sale_price = item.sale_price, stock_amount = item.stock_amount, replace_part_number = item.replace_part_number, cost_price = item.cost_price, publish_sale_prices = item.publish_sale_prices });
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("", ex);
            }
            finally
            {
                MaskVisible.CloseMask();
            }
        }

        private void GetEpcStockResult(EpcStockPartModel md)
        {
            
        }

        #endregion

        #region 品牌选择
        /// <summary>
        /// Runs on a background task, so the caller returns before the lists are filled.
        /// </summary>
        public void LoadBrandPinyin()
        {
            Task.Factory.StartNew(() =>
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // Cleared right away so the tabs disappear while the brands load.
                    BrandPinYinList.Clear();
                }));
                // If this returns null or nothing, BrandSearchList keeps its earlier contents, so
                // LoadBrand keeps filtering the previous data.
                var data = DataLoader.GetHorBrandList(GlobalFacId);
                if (data != null && data.Length > 0)
                {
                    // The cache is sorted by QuickSearchChar, so the ranges LoadBrand builds from
                    // it come out in that order.
                    BrandSearchList.Clear();
                    data.OrderBy(P => P.QuickSearchChar).ToList().ForEach(item =>
                    {
                        BrandSearchList.Add(item);
                    });
                }

                // Cleared again just before adding, so once this call finishes the list holds
                // exactly the seven tabs built here.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    BrandPinYinList.Clear();
                    // The first tab has empty codes and starts checked, and LoadBrand handles that
                    // case by calling LoadLocalBrand. The other six tabs cover consecutive letter
                    // ranges from A to Z.
                    BrandPinYinList.Add(new BrandPinYinModel()
                    {
                        Code = "",
                        Code1 = "",
                        IsChecked = true,
                        Name = "常用"
                    });
                    BrandPinYinList.Add(new BrandPinYinModel()
                    {
                        Code = "A",
                        Code1 = "D",
                        IsChecked = false,
                        Name = "ABCD"
                    });
                    BrandPinYinList.Add(new BrandPinYinModel()
                    {
                        Code = "E",
                        Code1 = "H",
                        IsChecked = false,
                        Name = "EFGH"
                    });
                    BrandPinYinList.Add(new BrandPinYinModel()
                    {
                        Code = "I",
                        Code1 = "M",
                        IsChecked = false,
                        Name = "IJKLM"
                    });
                    BrandPinYinList.Add(new BrandPinYinModel()
                    {
                        Code = "N",
                        Code1 = "Q",
                        IsChecked = false,
                        Name = "NOPQ"
                    });
                    BrandPinYinList.Add(new BrandPinYinModel()
                    {
                        Code = "R",
                        Code1 = "U",
                        IsChecked = false,
                        Name = "RSTU"
                    });
                    BrandPinYinList.Add(new BrandPinYinModel()
                    {
                        Code = "V",
                        Code1 = "Z",
                        IsChecked = false,
                        Name = "VWXYZ"
                    });
                }));
            });
        }

        /// <summary>
        /// Fills BrandList for the selected tab: the empty-code tab goes to LoadLocalBrand, and a
        /// letter tab selects cached brands whose QuickSearchChar falls between Code and Code1.
        /// </summary>
        private void LoadBrand(BrandPinYinModel model)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                BrandList.Clear();
            }));

            // A blank Code marks the first tab, so the cached brand list is not used.
            if (String.IsNullOrWhiteSpace(model.Code))
            {
                LoadLocalBrand(BrandList);
            }
            else
            {
                // If LoadBrandPinyin has not filled the cache yet, the list stays empty.
                if (BrandSearchList.Count > 0)
                {
                    // The range includes both ends. For Code "E" and Code1 "H", the keys "E", "F"
                    // and "H" match, but "HA" sorts after "H" and is left out. A null key compares
                    // below any letter and never matches.
                    var lst = BrandSearchList.Where(P => string.Compare(P.QuickSearchChar, model.Code) >= 0 && (!(string.Compare(P.QuickSearchChar, model.Code1) > 0)));
                    if (lst != null && lst.Count() > 0)
                    {
                        foreach (var item in lst)
                        {
                            // One dispatcher call per brand, in the cache's sorted order.
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                BrandList.Add(new BrandModel()
                                                {
                                                    brand_number = item.brand_number,
                                                    brand_name_cn = item.brand_name_cn,
                                                    brand_name_en = item.brand_name_en,
                                                    fac_number = item.fac_number,
                                                    fac_type = item.fac_type,
                                                    LogoPath = item.logo_path
                                                });
                            }));
                        }
                    }
                }
            }
        }

        #endregion

        #region 品牌全部
        /// <summary>
        /// Resets the brand filter to the all-brands label, closes the brand popup and queries the
        /// group's parts of every brand again.
        /// </summary>
        public void SetAllBrand()
        {
            BrandName = "全部";
            PopBrand.IsOpen = false;
            // The chained assignment sets all three values to the empty string.
            GlobalTab3BrandId = GlobalTab3FacId = BrandLogo = string.Empty;
            ReloadParts();
        }

        #endregion

        #region VIN查询

        /// <summary>
        /// 查询VIN
        /// </summary>
        public void QueryVin()
        {
            // Switches to the first tab before validating, so a failed check still leaves that tab
            // shown.
            TabPart.SelectedIndex = 0;
            // VinValidate may rewrite VINCode, so every later step uses the normalised code.
            if (!VinValidate())
            {
                return;
            }

            // The navigator is cleared before the authorisation check, so a refused query still
            // leaves it empty.
            NavigatorList.Clear();
            
            CloseVisible = Visibility.Collapsed;

            // Stops only when both checks fail; passing either one lets the query go on.
            if (!CheckAuth(GlobalAuthCode, true) && !CheckCheDou(VINCode))
            {
                return;
            }

            #region 打开查询VIN码弹出窗口

            // Shared between the two tasks: the first creates the window, and the second closes
            // it.
            EpcLoadingWindow vinQueryWindow = null;
            // Set on the dispatcher in the second task's finally block. If the decode finishes
            // before the window is built, the dialog is not shown.
            bool vinQueryFinished = false;
            Task.Factory.StartNew(() =>
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    vinQueryWindow = new EpcLoadingWindow(VINCode);
                    vinQueryWindow.Owner = Application.Current.MainWindow;
                    vinQueryWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                    vinQueryWindow.ShowInTaskbar = false;
                    if (!vinQueryFinished)
                    {
                        // ShowDialog blocks this dispatcher call but runs a nested message loop,
                        // so the second task's dispatcher calls still run and can close the
                        // window.
                        vinQueryWindow.ShowDialog();
                    }
                    // Runs once the dialog has closed, or at once if it was never shown.
                    PopupLen.IsOpen = false;
                }));
            });
            #endregion

            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Any failure inside LoadXml is absorbed there, so the decode always goes
                    // ahead.
                    LoadXml();
                    var list = VinHelper.GetHorVin(GlobalManufacturerId, VINCode, "");
                    // With no decode result, the box gets focus, an error is shown and the window
                    // is closed. The finally block then runs the close again, and
                    // CloseVinQueryWindow tolerates that.
                    if (list == null || list.Count == 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            VinTextBox.Focus();
                            TopMessage.Error("该车架号无法解析，请仔细检查！");
                        }));
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                CloseVinQueryWindow(vinQueryWindow);
                            }));
                        return;
                    }

                    // Only the first brand entry with a non-blank code is checked. If there is
                    // none, the VIN is accepted for the current manufacturer.
                    var vinCodeContent = list.Where(v => v.KeyId == (int)Keys.车辆品牌 && !string.IsNullOrWhiteSpace(v.KeyCode)).FirstOrDefault();
                    if (vinCodeContent != null && vinCodeContent.KeyCode != GlobalManufacturerId)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            TopMessage.Error("此VIN不属于当前目录");
                            CloseVinQueryWindow(vinQueryWindow);
                            VinTextBox.Focus();
                        }));
                        return;
                    }

                    // An entry with this key carries a decode error, shown as "name:value". The
                    // navigator is not filled.
                    var vError = list.Where(P => P.KeyId == (int)Keys.百度解析错误).FirstOrDefault();
                    if (vError != null)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            TopMessage.Error(string.Format("{0}:{1}", vError.KeyName, vError.KeyValue));
                        }));
                        return;
                    }

                    #region 车斗人数判断

                    // As before the query, stopping needs both the authorisation check and
                    // ConsumerChedou to fail.
                    if (!CheckAuth(GlobalAuthCode, true) && !ConsumerChedou(VINCode, GlobalManufacturerId))
                    {
                        return;
                    }

                    #endregion

                    // Reached only when every check above has passed.
                    VinResultAddToNavigatorList(list);
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs on every path, including the early returns and a caught exception, so
                    // the loading window never stays open.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        vinQueryFinished = true;
                        CloseVinQueryWindow(vinQueryWindow);
                    }));
                }
            });
        }
        /// <summary>
        /// Closes the loading window on the UI dispatcher. A null window means it was never
        /// created, so there is nothing to close.
        /// </summary>
        private void CloseVinQueryWindow(EpcLoadingWindow window)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {

                if (window == null)
                {
                    return;
                }

                // If Close throws, setting DialogResult is the second attempt; for a window shown
                // with ShowDialog, that also closes it.
                try
                {
                    window.Close();
                }
                catch (Exception ex)
                {
                    Logger.Error("WindowClose", ex);
                    // Errors from this attempt are logged, not rethrown, so the calling finally
                    // block completes.
                    try
                    {
                        window.DialogResult = true;
                    }
                    catch (Exception ex1)
                    {
                        Logger.Error("WindowDialogResult", ex1);
                    }
                }
                finally
                {
                    window = null;
                }
            }));
        }

        /// <summary>
        /// Checks the manufacturer and the VIN in order and warns on the first failure; only the
        /// VIN failures move focus to the box. On success, it rewrites look-alike letters as
        /// digits.
        /// </summary>
        private bool VinValidate()
        {
            if (string.IsNullOrWhiteSpace(GlobalManufacturerId))
            {
                TopMessage.Warn("请选择车厂");
                return false;
            }
            if (string.IsNullOrWhiteSpace(VINCode))
            {
                VinTextBox.Focus();
                TopMessage.Warn("VIN码为空");
                return false;
            }
            // Only codes longer than 17 characters are rejected; shorter ones pass this check.
            if (VINCode.Length > 17)
            {
                VinTextBox.Focus();
                TopMessage.Warn("VIN码位数不正确");
                return false;
            }
            // The character rule is enforced by EpcBase.IsNumAndEnCh, and the replacements below
            // run only after it passes.
            if (!EpcBase.IsNumAndEnCh(VINCode))
            {
                VinTextBox.Focus();
                TopMessage.Warn("VIN码为数字或字母组成");
                return false;
            }
            VINCode = VINCode.Replace("O", "0");
            VINCode = VINCode.Replace("o", "0");
            VINCode = VINCode.Replace("I", "1");
            VINCode = VINCode.Replace("i", "1");
            return true;
        }

        #endregion

        #region Setting
        /// <summary>
        /// Builds a one-entry setting whose key and value are both the current VIN, writes it only
        /// if the file is missing, and then passes the file and the VIN to GetXmlData. Exceptions
        /// are absorbed so the VIN query keeps running.
        /// </summary>
        private void LoadXml()
        {
            try
            {
                // The file sits in the application base directory.
                string sFileName = AppDomain.CurrentDomain.BaseDirectory + "VINSetting.xml";
                var model = new LocalSettingRoot();
                model.SubLocalSetting.Add(new SettingsModel
                {
                    AKey = VINCode,
                    AValue = VINCode
                });
                // Has to run before GetXmlData so the file exists on the first query.
                XMLIsExsits(model, sFileName);
                GetXmlData(sFileName, VINCode);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Writes AModel to APath only when the file is absent, so an existing file is never
        /// replaced by a later VIN.
        /// </summary>
        private void XMLIsExsits(LocalSettingRoot AModel, string APath)
        {
            if (!File.Exists(APath))
            {
                XmlSerializerHelper.SerializeObject<LocalSettingRoot>(AModel, APath);
            }
            // Runs on every call, whether or not the file was just created.
            CommonBase.SetXmlValue(0, "20", "20");
        }
        #endregion


    }
}
