/*
 * Builds catalog query conditions from the navigation trail and walks the user from manufacturer,
 * to main groups, to sub groups, to one part drawing. QueryCondition is state shared between the
 * steps. GetMainSubGroup fills in brand, series, model id and years, GetSubGroup adds the main and
 * sub codes, and GetImageGroup reads them back when it queries image groups. Changes to bound
 * collections and visibility go through CommonGlobal.Instance.UIDispatcher.Invoke, so these
 * methods can run off the UI thread. Slow loads start as tasks that are joined with Task.WaitAll
 * before the view is finalized.
 */
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Infrastructure.Base;
using Microsoft.Practices.Prism.ViewModel;
using System;
using ZalvaVel.Epc.Infrastructure.Utils;
using System.Linq;
using System.IO;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Controls;
using System.Threading.Tasks;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public partial class EpcMainViewModel : NotificationObject
    {
        #region 用于网络协议接收
        /// <summary>
        /// 获取公共查询条件
        /// </summary>
        /// <returns></returns>
        private CustomeFilterCodition getCondition(ObservableCollection<EPCNavigationModel> EpcNavList)
        {
            // Filter codes are compared with the enum's GetHashCode as a string. For an int-based
            // enum this is its numeric value, so BrandType matches the entry whose FilterCode
            // holds that number.
            var brand = EpcNavList.FirstOrDefault(n => n.FilterCode == TypeEnum.BrandType.GetHashCode().ToString());
            var series = EpcNavList.FirstOrDefault(n => n.FilterCode == TypeEnum.SeriesType.GetHashCode().ToString());
            // The combined model condition is built from the same list that was passed in, not
            // from NavigatorList. This lets callers build conditions for either trail.
            var modelCon = GetModelUnionCondition(EpcNavList);
            // pfiltercode picks the next step in SequenceList. Let n be the number of entries that
            // are not CarattrType. If SequenceList.Count <= n, the code of step n-1 is reused;
            // otherwise step n is used. For example, with 4 steps and 2 chosen entries, index 2
            // (the third step) is used; with 4 chosen entries, index 3 (the last step) is kept. A
            // missing brand or series gives an empty string, and a null manufacturer gives a null
            // pfac_number.
            var cond = new CustomeFilterCodition
            {              
                pfiltercode = EpcBase.SequenceList.Count <= EpcNavList.ToList().Where(P => P.FilterCode != TypeEnum.CarattrType.GetHashCode().ToString()).ToList().Count ? EpcBase.SequenceList[EpcNavList.ToList().Where(P => P.FilterCode != TypeEnum.CarattrType.GetHashCode().ToString()).ToList().Count - 1].Code : EpcBase.SequenceList[EpcNavList.ToList().Where(P => P.FilterCode != TypeEnum.CarattrType.GetHashCode().ToString()).ToList().Count].Code,
                pfac_number = _SelectedManufacturer?.FacId,
                pbrand_number = brand == null ? string.Empty : brand.Code,
                pseries_number = series == null ? string.Empty : series.Code,
                pModelCondition = modelCon
            };            
            // The condition is only returned here. Callers decide whether to submit it.
            return cond;
        }

        #endregion
        /// <summary>
        /// 导航栏条件移除操作
        /// </summary>
        /// <param name="model"></param>
        public void RemoveNavagationList(EPCSequenceModel model)
        {
            // The entry is matched by FilterCode against the sequence step's Code. Only the first
            // match is removed, and no match leaves the trail unchanged.
            var firstModel = NavigatorList.FirstOrDefault(n => n.FilterCode == model.Code);
            if (firstModel != null)
            {
                // NavigatorList is bound to the view, so the removal runs on the UI dispatcher.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                  NavigatorList.Remove(firstModel);
                }));
                
            }
        }

        /// <summary>
        /// 获取品牌
        /// 业务：选择厂商后显示
        /// </summary>
        public void GetEpcBrand()
        {
            // Step 0 of SequenceList is read below, so nothing happens when the sequence is empty.
            if (EpcBase.SequenceList.Count > 0)
            {
                try
                {
                    // Invoke is synchronous, so the trail and the condition list are both cleared
                    // before the new first-step condition is queued.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        NavigatorList.Clear();
                        NavVisible = Visibility.Collapsed;
                        CataLogQueryUC.vm.ConditionList.Clear();
                    }));

                    // This is the first query after a manufacturer is chosen: it uses only the
                    // first sequence step and the manufacturer's FacId.
                    var condition = new CustomeFilterCodition
                    {
                        pfiltercode = EpcBase.SequenceList[0].Code,
                        pfac_number = _SelectedManufacturer.FacId
                    };
                    // The condition is queued before EpcAutoResetEvent.Set, so anything woken by
                    // the event can already see it.
                    AddToConditionList(condition);
                    EpcAutoResetEvent.Set();
                }
                catch (Exception)
                {
                    // Any exception from the clearing, the condition building or the queueing
                    // shows the reload option instead of failing silently.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        CataLogQueryUC.vm.SetReloadVisible();
                    }));
                }
            }
        }

        /// <summary>
        /// 获取所有选择框
        /// 业务：点击目录按钮
        /// </summary>
        public void GetAllCombox()
        {
        }


        /// <summary>
        /// 获取系列、号机、生产年份对应的大组
        /// </summary>
        /// <param name="model"></param>
        public void GetMainSubGroup(EPCConditionModel model)
        {
            // EpcToImageModel is set before the empty-trail check, so it changes even when no main
            // groups load.
            EpcBase.EpcToImageModel = 1;
            if (NavigatorList.Count == 0)
            { return; }
            SetCondWatermark();
            // Both image caches are cleared, and the catalog view is swapped for the main/sub
            // group view.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                ImageCacheList.Clear();
                ImageMainCacheList.Clear();
                CataLogQueryUC.Visibility = Visibility.Collapsed;
                MainSubGroupUC.Visibility = Visibility.Visible;
                CondVisible = Visibility.Visible;
            }));
            // Subscribers to CurManuEvents receive the current manufacturer's id and auth code on
            // every main-group load.
            CurManuEvents.Instance.Publish(new ToolsManufacturerModel()
            {
                ManuId = SelectedManufacturer.FacId,
                AuthCode = SelectedManufacturer.AuthCode
            });
            var brandModel = NavigatorList.FirstOrDefault(n => n.FilterCode == TypeEnum.BrandType.GetHashCode().ToString());
            var yearsModel = NavigatorList.FirstOrDefault(n => n.FilterCode == TypeEnum.YearType.GetHashCode().ToString());
            #region 更新最近查询到的条件
            QueryCondition.Brand = brandModel == null ? null : brandModel.Code;
            QueryCondition.Series = string.IsNullOrWhiteSpace(CataLogQueryUC.vm.SeriesNO) ? (model == null ? null : model.Series_Numbers) : CataLogQueryUC.vm.SeriesNO;
            // model may be null here as in the lines above, leaving ModelId empty in that case.
            QueryCondition.ModelId = model == null ? null : model.ModelId;
            QueryCondition.Years = yearsModel == null ? null : yearsModel.Code;
            // The chained assignment stores the model condition in QueryCondition and keeps a
            // local copy for the requests below.
            string modelCondition = QueryCondition.ModelCondition = GetModelUnionCondition(NavigatorList);
            // An empty ModelId is looked up from manufacturer, series and model condition. For a
            // query from scrap the lookup is skipped and ModelId stays empty.
            if (string.IsNullOrWhiteSpace(QueryCondition.ModelId))
            {
                if (!EpcGlobal.Instance.IsDaldaraQueryFromScrap)
                {
                    QueryCondition.ModelId = DataLoader.GetModelIdConcat(SelectedManufacturer.ManuId, new ModelIdConcatCondition() { pfac_number = SelectedManufacturer.FacId, pseries_number = QueryCondition.Series, pModelCondition = modelCondition });
                }
            }
            #endregion
            // The main-group request uses the same series precedence as QueryCondition.Series,
            // together with the ModelId resolved above.
            var condition = new MainSubCondition
            {
                pfiltercode = TypeEnum.MainType.GetHashCode().ToString(),
                pseries_number = string.IsNullOrWhiteSpace(CataLogQueryUC.vm.SeriesNO) ? (model == null ? null : model.Series_Numbers) : CataLogQueryUC.vm.SeriesNO,
                pModelCondition = modelCondition,
                pModelId = QueryCondition.ModelId
            };

            var selCondition = new MainSubSelCondition
            {
                Condition = condition,
                SelFilterCode = TypeEnum.MainType.GetHashCode().ToString()
            };
            // Main groups load first, then the previous image groups are cleared and SeriesNO is
            // reset for the next query.
            LoadMainList(selCondition);
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                MainSubGroupUC.vm.ImageGroupList.Clear();
            }));
            CataLogQueryUC.vm.SeriesNO = null;
        }

        /// <summary>
        /// 根据大组、子组获取小组数据源
        /// </summary>
        /// <param name="AModel"></param>
        private void GetSubGroup(EPCSubEventModel AModel)
        {
            // The drawing is cleared and hidden before the new sub group loads, so no stale image
            // shows while loading.
            MainSubGroupUC.vm.Images = null;
            MainSubGroupUC.vm.MSImageVisible = Visibility.Collapsed;
            // A blank MainCode in the event keeps the main code from the previous selection.
            // SubCode is always overwritten, even with null.
            if (!string.IsNullOrWhiteSpace(AModel.MainCode))
            {
                QueryCondition.MainCode = AModel.MainCode;
            }
            QueryCondition.SubCode = AModel.FatherCode;
            // The global main and sub numbers mirror QueryCondition so later image lookups use the
            // same pair.
            GlobalConMainNum = QueryCondition.MainCode;
            GlobalConSubNum = QueryCondition.SubCode;

            // Series comes from the event, not QueryCondition. Model condition and id come from
            // the last GetMainSubGroup call.
            var condition = new MainSubCondition
            {
                pfiltercode = TypeEnum.SubType.GetHashCode().ToString(),
                pseries_number = AModel.SeriesCode,
                pmain_number = QueryCondition.MainCode,
                psub_number = QueryCondition.SubCode,
                pModelCondition = QueryCondition.ModelCondition,
                pModelId = QueryCondition.ModelId
            };

            var selCondition = new MainSubSelCondition
            {
                Condition = condition,
                SelFilterCode = AModel.FilterCode
            };

            // The work runs in a background task so the caller returns at once. The sub list and
            // the image groups load in parallel and are joined with WaitAll. If either task
            // faults, WaitAll throws inside this task and the UI step below does not run.
            Task.Factory.StartNew(() =>
            {
                List<Task> tasks = new List<Task>()
                {
                    //获取左下边栏
                    MainSubGroupUC.vm.LoadSubList(selCondition),
                    //图组信息
                    GetImageGroup(QueryCondition.MainCode,QueryCondition.SubCode)
                };
                Task.WaitAll(tasks.ToArray());

                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The first tree item is selected automatically only when IsLandRoverOnLineVin
                    // is false and the query is not from scrap.
                    if (!IsLandRoverOnLineVin() && !EpcGlobal.Instance.IsDaldaraQueryFromScrap)
                    {
                        if (MainSubGroupUC.vm.MSSubList.Count > 0)
                        {
                            try
                            {
                                // ContainerFromItem returns null when no container has been
                                // generated yet, hence the null check. The catch makes sure
                                // MSSubVisible is still set.
                                TreeViewItem firstItem = MainSubGroupUC.lstSub.ItemContainerGenerator.ContainerFromItem(MainSubGroupUC.lstSub.Items[0]) as TreeViewItem;
                                if (firstItem != null)
                                {
                                    firstItem.IsSelected = true;
                                }
                            }
                            catch
                            {
                                //do nothing...
                            }
                        }

                    }

                    // The sub list is shown whether or not an item was selected.
                    MainSubGroupUC.vm.MSSubVisible = Visibility.Visible;
                }));
            });
        }

        /// <summary>
        /// Maintains NavigatorforConditionList as a trail. A new filter code is appended. An
        /// existing one truncates the trail from its position, then is re-added only when TopFlg is
        /// 0. For example, with [A,B,C] and event B with TopFlg 0, B and C are removed and the new
        /// B is added, giving [A,B].
        /// </summary>
        public void GetCondtionGroup(EPCNavEventModel model)
        {
            var firstModel = NavigatorforConditionList.FirstOrDefault(n => n.FilterCode == model.EPCNavModel.FilterCode);
            if (firstModel == null)
            {
                NavigatorforConditionList.Add(model.EPCNavModel);
            }
            else
            {
                var index = NavigatorforConditionList.IndexOf(firstModel);
                var removeCount = NavigatorforConditionList.Count;
                // The loop runs Count-index times and always removes at the same index, because
                // later items shift down after each removal.
                for (int i = index; i < removeCount; i++)
                {
                    NavigatorforConditionList.RemoveAt(index);
                }
                if (model.TopFlg == 0)
                {
                    NavigatorforConditionList.Add(model.EPCNavModel);
                }
            }
            // Once the trail covers every sequence step, only the condition list is refreshed. The
            // condition built here is discarded.
            if (EpcBase.SequenceList.Count <= NavigatorforConditionList.Count)
            {
                getQueryCondition();
                ConditionQueryUC.vm.GetConditionList(30);
                return;
            }
            // Otherwise, all options for the next step are fetched with the current trail, the
            // list is refreshed, and the selected filter is reset.
            var cond = getQueryCondition();
            ConditionQueryUC.vm.GetALLCondition(cond);
            ConditionQueryUC.vm.GetConditionList(30);
            ConditionQueryUC.vm.ResetCondition(model.EPCNavModel.FilterCode);
        }
        /// <summary>
        /// 获取公共查询条件
        /// </summary>
        /// <returns></returns>
        private CustomeFilterCodition getQueryCondition()
        {
            // Builds the condition from the condition-query trail rather than NavigatorList.
            return getCondition(NavigatorforConditionList);
        }
        /// <summary>
        /// 获取指定大组下所有小组的图片
        /// </summary>
        /// <param name="AMainCode"></param>
        /// <returns></returns>
        private Task GetImageGroup(string AMainCode, string ASubCode)
        {
            // Series and model values come from QueryCondition; main and sub numbers come from the
            // arguments.
            var condition = new ImgGroupCondition
            {
                pseries_number = QueryCondition.Series,
                pModelCondition = QueryCondition.ModelCondition,
                pModelId = QueryCondition.ModelId,
                pmain_number = AMainCode,
                psub_number = ASubCode
            };
            // The task is returned so GetSubGroup can wait on it together with the sub list load.
            return MainSubGroupUC.vm.GetImageGroupList(condition, QueryCondition.Series);
        }

        /// <summary>
        /// 判断某一大，小组的图片是否等于给定的图片
        /// </summary>
        /// <param name="sModel"></param>
        /// <param name="dModel"></param>
        /// <returns></returns>
        public bool EqualImageGroup(SeriesImageModel sModel, EPCImagePartCodeModel dModel)
        {
            // A null sModel gives false, and all six fields must match. dModel is dereferenced
            // without a check.
            return sModel != null
                && sModel.catalog_code == dModel.CatalogCode
                && sModel.main_number == dModel.MainGpCode
                && sModel.sub_number == dModel.SubGpCode
                && sModel.image_dispcode == dModel.ImageDispCode
                && sModel.image_number == dModel.ImageCode
                && sModel.imgFlg == dModel.ImgFlg;
        }
        /// <summary>
        /// Matches on catalog and main group only, so any image in the same main group counts as
        /// equal.
        /// </summary>
        public bool EqualMainGroup(SeriesImageModel sModel, EPCImagePartCodeModel dModel)
        {
            return sModel != null
                && sModel.catalog_code == dModel.CatalogCode
                && sModel.main_number == dModel.MainGpCode;
        }

        /// <summary>
        /// 显示epc架构图及零件图
        /// </summary>
        /// <param name="AModel"></param>
        public void OnShowEpc(EPCImagePartCodeModel AModel)
        {
            LastQueryToImageCondition = AModel;
            GlobalConMainNum = AModel.MainGpCode;
            GlobalConSubNum = AModel.SubGpCode;
            MaskVisible.OpenMask(MaskCmdType.DaldaraArchitecture);
            // All catalog views are hidden and the drawing view is shown.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                CataLogQueryUC.Visibility = Visibility.Collapsed;
                MainSubGroupUC.Visibility = Visibility.Collapsed;
                CondVisible = Visibility.Collapsed;
                AccessoriesGraphicUC.Visibility = Visibility.Visible;
            }));

            EpcGlobal.Instance.GlobalAd.MainNumber = AModel.MainGpCode;
            EpcGlobal.Instance.GlobalAd.SubNumber = AModel.SubGpCode;
            EpcGlobal.Instance.GlobalAd.ImageDispcode = AModel.ImageDispCode;
            AccessoriesGraphicUC.VM.ModelId = AModel.ModelId;
            AccessoriesGraphicUC.VM.Years = AModel.Years;
            AccessoriesGraphicUC.VM.ModelCondition = AModel.ModelCondition;

            // A query from scrap shows the extra part panel and the previous/next image buttons;
            // other queries hide them.
            if (EpcGlobal.Instance.IsDaldaraQueryFromScrap)
            {
                AccessoriesGraphicUC.VM.HyundaiPartVisible = Visibility.Visible;
                AccessoriesGraphicUC.VM.PreImageVisible = AccessoriesGraphicUC.VM.NextImageVisible = Visibility.Visible;
            }
            else
            {
                AccessoriesGraphicUC.VM.HyundaiPartVisible = Visibility.Collapsed;
                AccessoriesGraphicUC.VM.PreImageVisible = AccessoriesGraphicUC.VM.NextImageVisible = Visibility.Collapsed;
            }
            // Multi-level mode is on only when the manufacturer's FacId equals the code stored in
            // EpcGlobal.Instance.HyundaiCode.
            AccessoriesGraphicUC.VM.IsMultiLevel = SelectedManufacturer.FacId == EpcGlobal.Instance.HyundaiCode;

            var tasks = new List<Task>();
            // When SourceFlg is 1, image group handling is skipped entirely.
            if (AModel.SourceFlg != 1)
            {
                //图组缓存与当前条件不一致时重新获取图组
                if (ImgVinConditionCache == null
                    || ImgVinConditionCache.pseries == null
                    || ImgVinConditionCache.pvincode != GlobalConVinCode
                    || ImgVinConditionCache.pseries != AModel.CatalogCode
                    || ImgVinConditionCache.pmain != AModel.MainGpCode
                    || ImgVinConditionCache.pmodels != AModel.ModelId
                    || ImgVinConditionCache.pmyear != AModel.Years)
                {
                    // If the cache key differs in VIN, series, main group, model or year, the
                    // image groups are refetched in a background task. That task is not added to
                    // tasks, so it can finish after the mask closes.
                    Task.Factory.StartNew(() => GetImageGrpList(AModel));
                }
                else if (AccessoriesGraphicUC.VM.Seriesimagecomboxlist.Count == 0)
                {
                    // The cache key matches but the combo list is empty, so the image groups are
                    // fetched synchronously.
                    GetImageGrpList(AModel);
                }
                else
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // Cache and list are both valid, so only the current group is reselected,
                        // using the full six-field match.
                        AccessoriesGraphicUC.VM.CurImageGroup = AccessoriesGraphicUC.VM.Seriesimagecomboxlist.FirstOrDefault(p => EqualImageGroup(p, AModel));
                    }));
                }
            }
            // The drawing loads as a task for normal queries. For queries from scrap, an advert is
            // shown instead.
            if (!EpcGlobal.Instance.IsDaldaraQueryFromScrap)
            {
                tasks.Add(GetImage(AModel));
            }
            else
            {
                AccessoriesGraphicUC.VM.ShowAdvert();
            }
            // Parts always load and are joined with the image task before the hotspots reload.
            tasks.Add(GetImagePart(AModel, false, 0, 0));
            Task.WaitAll(tasks.ToArray());

            // isReloadImg is true here, so the hotspot reload may download the image again for
            // this drawing.
            ReloadLandRoverPoint(AModel.ImageName, AModel.ImageCode, true);
            MaskVisible.CloseMask();
        }

        #region 陆虎 相关操作

        /// <summary>
        /// 重新加载零件图的热点数据
        /// </summary>
        /// <param name="imagename">图片名称</param>
        /// <param name="imagecode">图片编码</param>
        /// <param name="isReloadImg">是否重新加载图片</param>
        public void ReloadLandRoverPoint(string imagename = "", string imagecode = "", bool isReloadImg = false)
        {
            #region 验证该VIN是否捷豹路虎车型
            // Does nothing unless IsLandRoverOnLineVin is true, and then only when the local image
            // or its points are missing.
            if (IsLandRoverOnLineVin())
            {
                if (!LocalImgExists || !PointsExists)
                {
                    //重新获取图片槽点
                    if (isReloadImg && string.IsNullOrWhiteSpace(imagename)) { return; }
                    if (isReloadImg)
                    {
                        // The image code is parsed with GetDoubleValue and truncated to int. For
                        // example, "12" becomes 12.
                        var data = DataLoader.CheckLandRoverImage(EpcBase.ManufacturerId, GlobalConVinCode, (int)GetDoubleValue(imagecode), imagename);
                        if (data != null)
                        {
                            // The file is saved under the application base directory at
                            // Image\Location\<ManufacturerId>\<imagename>. That is the same name
                            // the display step reads back.
                            CommonBase.HttpDownloadFile(data.ImagePath, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Image\\Location", EpcBase.ManufacturerId, imagename));
                            this.LandRoverPoints = data.ImagePoints;

                            // The width and height are stored as integers, so fractional sizes are
                            // truncated.
                            AccessoriesGraphicUC.VM.ImageWidth = (int)data.ImageWidth;
                            AccessoriesGraphicUC.VM.ImageHeight = (int)data.ImageHeight;
                            //重新加载图片
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                AccessoriesGraphicUC.VM.DisplayImage = ImageExtendHelper.ByteArrayToBitmapImage(1, EpcBase.ManufacturerId, imagename);
                                AccessoriesGraphicUC.VM.Reset(false);
                            }));
                        }
                    }
                    // When there are no points, the existing unbound list is left as it is.
                    if (LandRoverPoints != null && LandRoverPoints.Count > 0)
                    {
                        AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.Clear();

                        // Each graphic entry gets one clone per point whose Image_Number equals
                        // its Pots_Number. An entry with two matching points yields two clones,
                        // and an entry with none yields nothing.
                        foreach (var model in AccessoriesGraphicUC.VM.AccessoriesGraphicList)
                        {
                            var points = LandRoverPoints.Where(P => P.Image_Number == model.Pots_Number);
                            if (points != null && points.Count() > 0)
                            {
                                foreach (var point in points)
                                {
                                    var newModel = (AccessoriesGraphicModel)model.Clone();
                                    // Point 1 and point 3 are used as opposite corners of the
                                    // hotspot rectangle.
                                    newModel.Pots_X1 = GetDoubleValue(point.X1);
                                    newModel.Pots_X2 = GetDoubleValue(point.X3);
                                    newModel.Pots_Y1 = GetDoubleValue(point.Y1);
                                    newModel.Pots_Y2 = GetDoubleValue(point.Y3);
                                    AccessoriesGraphicUC.VM.UnBindingAccessoriesGraphicList.Add(newModel);

                                }
                            }
                        }

                    }
                }
            }
            #endregion
        }
        /// <summary>
        /// 主子组图片选择: 路虎在线VIN的图缓存只留所选的图
        /// </summary>
        private void SelectImage(EPCMainSubItemModel model)
        {
            // A null model, or a VIN that is not online, leaves the cache unchanged.
            if (model != null && IsLandRoverOnLineVin())
            {
                // Code is passed as both image code and image id; Name is passed as description,
                // memo and page name.
                GetLandRoverImageCache(model.Code, model.Name, model.Code, model.Name, model.ImageName, model.Name, QueryCondition.MainCode, model.SubCode, model.SeriesCode);
            }
        }

        private void GetLandRoverImageCache(string imageCode, string description, string imageId, string imageMemo, string imageName, string pageName, string mainNum, string subNum, string seriesNum)
        {
            // The cache is cleared first, so it holds exactly the selected image afterwards.
            ImageCacheList.Clear();
            // The initializer runs before Add, while the list is still empty, so ImageNo is always
            // 0 + 1 = 1.
            ImageCacheList.Add(new EPCImageGroupModel()
            {
                ImageCode = imageCode,
                ImageDescription = description,
                ImageId = imageId,
                ImageMemo = imageMemo,
                ImageName = imageName,
                PageName = pageName,
                SubCode = subNum,
                SeriesCode = seriesNum,
                MainCode = mainNum,
                ImageNo = ImageCacheList.Count + 1,
                IsEnableState = true,
                ImageDispcode = imageCode
            });
        }


        #endregion
    }
}
