/*
 * Runs the view model's worker threads and loads its part groups, images, brands and adverts.
 * Subscribe starts background loops that are fed by producers. AddCytaRexPartList queues part
 * conditions, and GetCytaRexPart passes the newest one to the loader of the selected tab.
 * LazyLoadOriImages queues images, which GetImages downloads and shows. Each queue is a list
 * locked on itself and woken through an AutoResetEvent. GetSubClassGroup fetches a system's part
 * groups off the UI thread and builds the sub-system tree that GetPartGroup later filters.
 * SetDefaultBrand picks a brand from a local XML file or the server and loads that manufacturer's
 * data.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Infrastructure;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Infrastructure.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Event;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Utils;
using ZalvaVel.CytaRex.WCFProxy;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;


namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    /// <summary>
    /// 美式电子目录的视图模型主类.
    /// </summary>
    public partial class CytaRexMainViewModel : NotificationObject
    {
        /// <summary>
        /// 订阅相关事件
        /// </summary>
        public void Subscribe()
        {
            // Every new view calls this on the one shared view model: the threads and
            // subscriptions are made once, and the endless worker loops are background threads
            // so they end with the program.
            if (EpcPartThread != null)
            {
                return;
            }
            // 并发控制
            EpcAutoResetEvent = new AutoResetEvent(false);
            EpcPartThread = new Thread(GetCytaRexPart) { IsBackground = true };
            EpcPartThread.Start();

            // 图片线程控制
            ImageAutoResetEvent = new AutoResetEvent(false);
            EpcImageThread = new Thread(GetImages) { IsBackground = true };
            EpcImageThread.Start();

            // 获取条件
            MainSubResetEvent = new AutoResetEvent(false);
            MainSubThread = new Thread(GetImageConditions) { IsBackground = true };
            MainSubThread.Start();

            // 高级搜索
            SpecBrandFilterEvent.Instance.Subscribe(GetSpecBrandFilter);
            OriReplaceBrandFilterEvent.Instance.Subscribe(GetOriBrandFilter);
            OriPriceBrandFilterEvent.Instance.Subscribe(GetOriPriceFilter);
            BrandReplaceBrandFilterEvent.Instance.Subscribe(GetBrandReplaceFilter);
            BrandPriceBrandFilterEvent.Instance.Subscribe(GetBrandPriceFilter);

            //CytaRexNavEvent
            CytaRexNavEvent.Instance.Subscribe(LoadCytaRex);

            // 主页点击加载
            FacPYEvent.Instance.Subscribe(LoadFac);
            BrandPYEvent.Instance.Subscribe(LoadBrand);
            BrandEvent.Instance.Subscribe(LoadBrandSeriesList);
            FacEvent.Instance.Subscribe(LoadFacSeriesList);

            // 配件库存检索结果事件
            EpcStockResultEvents.Instance.Subscribe(GetEpcStockResult);

            // 配件组选择、结构图跳转
            PartGpSelEvent.Instance.Subscribe(SelectPartGroup);
            CytaRexAccessoriesEvent.Instance.Subscribe(JumpToImage);
        }

        /// <summary>
        ///  全屏........
        /// </summary>
        public void Expand()
        {
            // Shows the left panel and the pack-up control and hides the expand control. PackUp
            // sets the exact opposite state.
            LeftVisible = Visibility.Visible;
            PackUpVisible = Visibility.Visible;
            ExpandVisible = Visibility.Collapsed;
        }

        /// <summary>
        ///  收起........
        /// </summary>
        public void PackUp()
        {
            LeftVisible = Visibility.Collapsed;
            PackUpVisible = Visibility.Collapsed;
            ExpandVisible = Visibility.Visible;
        }

        /// <summary>
        /// 加载全局字典
        /// </summary>
        /// <param name="manufacturerId"></param>
        private void LoadGlobalMap(String manufacturerId)
        {
            // A blank manufacturer empties the shared map, so lookups no longer see the previous
            // manufacturer's entries.
            if (string.IsNullOrWhiteSpace(manufacturerId))
            {
                EpcBase.GlobalMap.Clear();
                return ;
            }
            EPCXmlHelper helper = new EPCXmlHelper();
            var dirGlobalMap = helper.GetEpcMapData(manufacturerId);
            // When the helper returns null, the previous map is kept rather than replaced.
            if (dirGlobalMap == null)
            {
                return ;
            }

            EpcBase.GlobalMap = dirGlobalMap;
        }

        /// <summary>
        /// 获取美式配件分组列表................
        /// </summary>
        public void GetSubClassGroup(long sysId)
        {  
            // 检测下载是否在执行中
            if (this.IsLoadPartGroup)
            {
                return;
            }

            IsLoadPartGroup = true;
            Task.Factory.StartNew(() =>
            {
                // 打开遮罩.
                MaskVisible.OpenMask(MaskCmdType.Maincontent);
                try
                {
                    // Invoke is synchronous, so all three lists are empty before the fetch below
                    // begins.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        CommonSubClassList.Clear();
                        CommonPartClassList.Clear();
                        PartGroupList.Clear();
                    }));

                    // The list was just cleared, so the count is zero here and the groups are
                    // fetched from the server again for this sysId. When the server returns null
                    // or nothing, the list stays empty and no groups are built.
                    if (PartGroupList.Count == 0)
                    {
                            // 从远程服务器获取 
                            var tmpPartGroupList = DataLoader.GetPartGroupList(sysId,"");
                            if (tmpPartGroupList != null && tmpPartGroupList.Length > 0)
                            {
                                PartGroupList = tmpPartGroupList.ToList();
                            }
                    }

                    // 建立分组.
                    if (PartGroupList != null && PartGroupList.Count > 0)
                    {
                        // Flat rows are grouped into a two-level tree. For example, the rows
                        // (A,g1), (A,g2), (B,g3) give sub-system A with groups g1 and g2 and
                        // sub-system B with g3. Each sub-system is created the first time its id
                        // is seen, and later rows only append groups to it.
                        foreach (var item in PartGroupList)
                        {
                            // 子分组...
                            if (CommonSubClassList.Count(P => P.SubSysId == item.subsys_id) == 0)
                            {
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                {
                                    CommonSubClassList.Add(new SubClassGroupModel()
                                    {
                                        SubSysId = item.subsys_id,
                                        SubSysName = item.subsys_name
                                    });
                                }));
                            }

                            // The lookup runs after the synchronous Invoke above, so a sub-system
                            // added for this row is already in the list.
                            SubClassGroupModel tmpSubClass = CommonSubClassList.FirstOrDefault(P => P.SubSysId == item.subsys_id);

                            if (tmpSubClass != null)
                            {
                                // 分组................
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                {
                                    tmpSubClass.PartGpList.Add(new PartClassGpModel()
                                    {
                                        SysSubId = tmpSubClass.SubSysId,
                                        PartGpId = item.partgroup_id,
                                        PartGpName      = item.partgroup_name
                                    });
                                }));
                            }
                        }
                        // 插入常用分组.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // The common entry goes first and has an empty SubSysId.
                                // GetPartGroup treats that empty id as the request to load the
                                // saved common groups.
                                CommonSubClassList.Insert(0, new SubClassGroupModel() { SubSysId = string.Empty, SubSysName = "常用"});
                            }));
                    }
                }
                catch (Exception e)
                {
                    Logger.Error("获取配件分类", e);
                }
                finally
                {
                    // The mask, the main border and the busy flag are reset even when the fetch
                    // throws. The exception itself is only logged.
                    MaskVisible.CloseMask();
                    MainBorderVisible = Visibility.Collapsed;
                    IsLoadPartGroup = false;
                }
            });
        }

        /// <summary>
        /// 获取配件分组列表 
        /// </summary>
        /// <param name="subSysId">子系统ID</param>
        /// <returns></returns>
        public void GetPartGroup(String subSysId)
        {
            // 如果为空,加载常用分组
            if (string.IsNullOrWhiteSpace(subSysId))
            {
                // The empty id comes from the common entry that GetSubClassGroup inserts at the
                // top, so no server list is filtered in this case.
                LoadDefPart();
                return;
            };

            // The right-hand list is rebuilt on the UI thread from the already fetched
            // PartGroupList, keeping the server's order. A sub-system with no rows leaves the list
            // empty.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => {
                CommonPartClassList.Clear();
                if (PartGroupList.Count > 0)
                {
                    var tmpSub = PartGroupList.Where(P => P.subsys_id == subSysId);
                    if (tmpSub!=null && tmpSub.Count()>0)
                    {
                        foreach (var p in tmpSub)
                        {
                            CommonPartClassList.Add(new PartClassGpModel() {
                                SysSubId = subSysId,
                                PartGpId = p.partgroup_id,
                                PartGpName = p.partgroup_name
                            });
                        }
                    }
                }
            }));
        }

        /// <summary>
        /// 查询零件请求.
        /// </summary>
        private Task SelGpGetPartDetails()
        {
            // Runs the part query with empty query text, whereas ConitionQueryResult passes the
            // typed text with a different flag.
            return QueryPartTask("", "1", 0);
        }

        /// <summary>
        /// 添加条件到集合
        /// </summary>
        /// <param name="condition"></param>
        public void AddCytaRexPartList(HorPartDetailsModel condition)
        {
            // The list is locked as GetCytaRexPart locks it to take the newest entry and clear it.
            lock (ReplaceCoditionList)
            {
                ReplaceCoditionList.Add(condition);
                // Several adds made before the part thread wakes merge into one wake-up, and that
                // thread then handles only the last condition added.
                EpcAutoResetEvent.Set();
            }
        }

        /// <summary>
        /// 美式配件信息
        /// </summary>
        private void GetCytaRexPart()
        {
            lock (new object())
            {
                while (true)
                {
                    // If a condition arrived while the previous one was being shown, the event is
                    // still signalled, so this wait returns at once.
                    EpcAutoResetEvent.WaitOne();
                    HorPartDetailsModel condition;
                    lock (ReplaceCoditionList)
                    {
                        // Only the newest condition is kept and the older ones are thrown away, so
                        // quick repeated selections load one result instead of a backlog.
                        condition = ReplaceCoditionList.LastOrDefault();
                        ReplaceCoditionList.Clear();
                    }
                    if (condition != null)
                    {
                        this.ShowTabList(condition);
                    }
                    // The short pause gives the list a chance to gather further quick selections
                    // before the next pass.
                    Thread.Sleep(100);
                }
            }
        }

        /// <summary>
        /// 根据条件获取列表数据
        /// </summary>
        /// <param name="model"></param>
        private void ShowTabList(HorPartDetailsModel model)
        {
            // The selected tab is read through the synchronous UI dispatcher because this runs on
            // the part worker thread. The -1 default stays when no tab is selected, and then
            // nothing is loaded.
            var idx = -1;
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    idx = TabCtrl.SelectedIndex;
                }));
            // Each tab index picks its own loader for the same condition. For example, index 6
            // loads the store list from the condition's part number alone. An index outside 0 to 6
            // matches no case and does nothing.
            switch (idx)
            {
                case 0:
                    LoadSpec(model);
                    break;
                case 1:
                    LoadOriReplaceDetails(model);
                    break;
                case 2:
                    LoadOriPriceDetails(model);
                    break;
                case 3:
                    LoadBrandReplaceDetails(model);
                    break;
                case 4:
                    LoadBrandPriceDetails(model);
                    break;
                case 5:
                    LoadChildrenPartDetails(model);
                    break;
                case 6:
                    GetPartsStoreList(model.PartNum);
                    break;
            }
        }

        /// <summary>
        /// 显示广告
        /// </summary>
        public void ShowAdvert()
        {
            Task.Factory.StartNew(() =>
            {
                // The advert is fetched on a background task. When nothing comes back, the current
                // advert image stays in place.
                var tmpImgModel = DataLoader.GetHorAdvertImageModel("3");
                if (tmpImgModel != null)
                {
                    AdvertImg = tmpImgModel.AdUri;
                }
            });
        }

        /// <summary>
        ///  查询..
        /// </summary>
        public void ConitionQueryResult()
        {
            // Blank or whitespace-only text produces only a warning, and the mask is never opened.
            if (string.IsNullOrWhiteSpace(CondText))
            {
                TopMessage.Warn("条件不能为空");
                return;
            }

            MaskVisible.OpenMask(MaskCmdType.Maincontent);
            // The mask is closed when the part query by this text ends.
            ConditionQueryText = string.Format("{0}",CondText);
            GlobalPartNum = ConditionQueryText;
            // ContinueWith runs after the task ends in any state, so the mask closes even when the
            // query fails.
            QueryPartTask(GlobalPartNum, "0").ContinueWith(t => MaskVisible.CloseMask());
        }

        /// <summary>
        /// 获取列表拼音
        /// </summary>
        /// <param name="model"></param>
        public void GetListPinyin(PartQueryBrandModel model)
        {
            if (string.IsNullOrWhiteSpace(model.BrandName))
            {
                return;
            }

            // 汉字.
            PinYinModel pyModel = new PinYinModel() 
                                    { 
                                        BrandId     =  model.BrandId, 
                                        FirstChar   = string.Format("{0}",ChineseSpellHelper.getSpell(model.BrandName.Substring(0, 1)))
                                    };
            // Brands with type code "4" go to the brand-part letter list, and every other code
            // goes to the original-part letter list.
            if (model.BrandTypeCode == "4")
            {
                // Letters are kept unique per list. When two brands share an initial, the entry
                // keeps the BrandId of whichever brand was added first.
                if (BrandPartPinyinList.Count(P => P.FirstChar == pyModel.FirstChar) == 0)
                {
                    BrandPartPinyinList.Add(pyModel);
                }
            }else
            {
                if (OriPinyinList.Count(P => P.FirstChar == pyModel.FirstChar) == 0)
                {
                    OriPinyinList.Add(pyModel);
                }
            }
        }

        /// <summary>
        /// 首字母排序
        /// </summary>
        private void GetPinyinOrder()
        {
            // OrderBy is lazy. That is why each sorted result is copied into a list before its
            // source is cleared, because clearing first would leave nothing to enumerate.
            var oriPinYin = OriPinyinList.OrderBy(P => P.FirstChar);
            var brandPinyin = BrandPartPinyinList.OrderBy(P => P.FirstChar);
            if (oriPinYin != null && oriPinYin.Count() > 0)
            {
                List<PinYinModel> lstTmp = new List<PinYinModel>();
                oriPinYin.ToList().ForEach(item => { lstTmp.Add(item); }) ;
                // The same collection instance is cleared and refilled in sorted order rather than
                // replaced, so anything holding that instance sees the new order.
                OriPinyinList.Clear();
                lstTmp.ToList().ForEach(item => { OriPinyinList.Add(item); });  
            }

            if (brandPinyin != null && brandPinyin.Count() > 0)
            {
                List<PinYinModel> lstTmp = new List<PinYinModel>();
                brandPinyin.ToList().ForEach(item => { lstTmp.Add(item); });
                BrandPartPinyinList.Clear();
                lstTmp.ToList().ForEach(item => { BrandPartPinyinList.Add(item); });  
            }
        }

        /// <summary>
        /// 懒加载..原厂配件的图片
        /// </summary>
        private void LazyLoadOriImages()
        {
            // One image request is queued for each original-part image, always with flag 0. A
            // failure on one item is swallowed so that the remaining items are still queued.
            for (int i = 0; i < OriImageList.Count; i++) 
            {
                try
                {
                    HorOriImageModel tmpImageModel = OriImageList[i];
                    AddImagesToThread(new ImageThreadModel()
                    {
                        ImageFlg = 0,
                        ManufacturerId = tmpImageModel.ManufactuerId,
                        ImageName = tmpImageModel.ImageAbbr,
                        ImageId = tmpImageModel.ImageId
                    });
                }
                catch (Exception e)
                {
                }
            }
            // A single Set after the whole batch wakes the image thread once for all the queued
            // images.
            ImageAutoResetEvent.Set();
        }

        /// <summary>
        /// 图片添加到线程.
        /// </summary>
        /// <param name="model"></param>
        public void AddImagesToThread(ImageThreadModel model)
        {
            // The image thread removes handled entries under the same lock.
            lock (ImageList)
            {
                // Adding an entry does not wake the image thread. A caller must also set
                // ImageAutoResetEvent, as LazyLoadOriImages does after its batch.
                ImageList.Add(model);
            }
        }

        /// <summary>
        /// 获取图片
        /// </summary>
        private void GetImages()
        {
            object lockobj = new object();
            var tmpImgList = new List<HorOriImageModel>();

            lock (lockobj)
            {
                while (true)
                {
                    ImageAutoResetEvent.WaitOne();
                        // After each wake-up the loop keeps working until the queue is empty,
                        // handling entries in passes.
                        while (ImageList.Count > 0)
                        {
                            try
                            { 
                                tmpImgList.Clear();
                                if (OriImageList.Count > 0)
                                {
                                    for (int i = 0; i < ImageList.Count; i++) 
                                    {
                                        var imgModel = ImageList[i];

                                        if (imgModel != null)
                                        {
                                            // An image is downloaded only when no local copy
                                            // exists, so images fetched once are later read from
                                            // disk.
                                            if (!ImageExtendHelper.isExistsLocalImg(imgModel.ImageFlg, imgModel.ManufacturerId, imgModel.ImageName))
                                            {
                                                ImageExtendHelper.GetImagesFromeServer(imgModel.ImageFlg, imgModel.ManufacturerId, imgModel.ImageName);
                                            }

                                            // A queued entry is shown only when an original-part
                                            // image with the same ImageId is still in the list.
                                            var tmpImgModel = OriImageList.FirstOrDefault(P => P.ImageId == imgModel.ImageId);
                                            if (tmpImgModel != null)
                                            {
                                                tmpImgList.Add(tmpImgModel);
                                            }
                                        } 
                                    }
                                }

                                if (tmpImgList != null && tmpImgList.Count > 0)
                                {
                                    foreach (HorOriImageModel item in tmpImgList)
                                    {
                                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                            {
                                                // The bitmap is built and assigned on the UI thread
                                                // so that the view showing the item can use it. It
                                                // is read with flag 0, the same flag the images were
                                                // queued with.
                                                item.DisplayImage = ImageExtendHelper.ByteArrayToBitmapImage(0, item.ManufactuerId, item.ImageAbbr);
                                            }));
                                        
                                        // 图片集合移除图片
                                        lock (ImageList)
                                        {
                                            // The finished entry is removed under the same lock
                                            // that producers use to add entries, so concurrent
                                            // adds are not lost.
                                            var tmpImgModel = ImageList.FirstOrDefault(P => P.ImageId == item.ImageId);
                                            if (tmpImgModel != null)
                                            {
                                                ImageList.Remove(tmpImgModel);
                                            }
                                        }
                                    }
                                }
                                // The 1 ms pause yields the CPU between passes. Exceptions are
                                // swallowed so the endless loop survives a failed download.
                                Thread.Sleep(1);
                            }
                            catch (Exception e)
                            {
                            }
                        }
                    }
            }
        }

        /// <summary>
        /// 清理界面....
        /// </summary>
        public void ClearList()
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            { 
                // All part, brand and image result lists and both letter lists are emptied in a
                // single UI-thread call, and the advert is shown again in their place.
                PartDetailLists.Clear();
                BrandPartImageList.Clear();
                BrandPartList.Clear();
                BrandPartPinyinList.Clear();
                OriImageList.Clear();
                OriPartList.Clear();
                OriPinyinList.Clear();

                AdVisible = Visibility.Visible;
            }));
        }

        /// <summary>
        /// 加载基本资料
        /// </summary>
        /// <param name="manufacturerId"></param>
        public void LoadAllInfoByManufacturerId(String manufacturerId)
        {
            // 加载全局Map字典
            LoadGlobalMap(manufacturerId);

            if (!string.IsNullOrWhiteSpace(manufacturerId))
            {
                ManufacturerSelectedChanged(manufacturerId);
            }
            else
            {
                // A blank id only resets the current manufacturer, and ManufacturerSelectedChanged
                // is not called.
                GlobalManufacturerId = string.Empty;
            }
        }

        /// <summary>
        /// 零件种类....
        /// </summary>
        /// <param name="flg"></param>
        private void PartGroupShowImage(String flg)
        {
        }

        /// <summary>
        /// 关闭广告
        /// </summary>
        public void AdClose()
        {
            AdVisible = Visibility.Collapsed;
        }

        /// <summary>
        /// 显示广告
        /// </summary>
        public void AdShow()
        {
            AdVisible = Visibility.Visible;
        }

        /// <summary>
        /// 设置默认....品牌
        /// </summary>
        public void SetDefaultBrand()
        {
            try
            {
                bool isLocalBrand = false;
                // A LocalBrand.xml file in the program folder takes precedence over the server
                // default, and only its first brand is used.
                string strBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBrand.xml");
                string logoPath = string.Empty;

                if (File.Exists(strBaseDir))
                {
                    LocalBrandRoot localBrandRoot = XmlSerializerHelper.DeSerializeObject<LocalBrandRoot>(strBaseDir);
                    if (localBrandRoot != null && localBrandRoot.BrandList.Count > 0)
                    {
                        FacLogo = localBrandRoot.BrandList[0].LogoPath;
                        FacName = localBrandRoot.BrandList[0].Name;
                        FacNum = localBrandRoot.BrandList[0].FacNum;

                        // The manufacturer root entry is added to the navigator only when the
                        // navigator is empty, and only then is the brand id replaced. An existing
                        // navigation path therefore keeps its brand id.
                        if (NavigatorList.Count == 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                                {
                                    NavigatorList.Clear();
                                    NavigatorList.Add(new EPCNavigationModel()
                                        {
                                            ArrowVisible = Visibility.Collapsed,
                                            FilterCode = TypeEnum.ManuType.GetHashCode().ToString(),
                                            Code = localBrandRoot.BrandList[0].FacNum,
                                            Name = localBrandRoot.BrandList[0].Name
                                        });
                                }));

                            GlobalBrandId = localBrandRoot.BrandList[0].LblName;
                        }

                        GlobalManufacturerId = localBrandRoot.BrandList[0].FacNum;
                        logoPath = localBrandRoot.BrandList[0].LogoPath;
                        isLocalBrand = true;
                    }
                }

                // The server default, looked up with the auth code, is used only when the local
                // file is missing or lists no brands.
                if (!isLocalBrand)
                {
                    var tmpSearchModel = DataLoader.GetDefaultSearchBrandModel(GlobalAuthCode);
                    if (tmpSearchModel != null)
                    {
                        FacLogo = tmpSearchModel.PicturePath;
                        FacName = tmpSearchModel.bra_brand_cn;
                        FacNum = tmpSearchModel.fac_number;

                        if (NavigatorList.Count == 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                NavigatorList.Clear();
                                NavigatorList.Add(new EPCNavigationModel()
                                {
                                    ArrowVisible = Visibility.Collapsed,
                                    FilterCode = TypeEnum.ManuType.GetHashCode().ToString(),
                                    Code = tmpSearchModel.fac_number,
                                    Name = tmpSearchModel.bra_brand_cn
                                });
                            }));

                            GlobalBrandId = tmpSearchModel.brand_number;
                        }

                        GlobalManufacturerId = tmpSearchModel.fac_number;
                        logoPath = tmpSearchModel.PicturePath;
                    }
                }

                // The close control appears only when the navigator has at least its root entry.
                if (NavigatorList.Count > 0)
                {
                    CloseVisible = Visibility.Visible;
                }
                BrandChoosed = false;
                SetBrand(FacName, GlobalManufacturerId, GlobalBrandId, logoPath);
                // When neither source yields a brand, the previous manufacturer id is loaded
                // again. If that id is blank, the global map is emptied.
                LoadAllInfoByManufacturerId(GlobalManufacturerId);
            }
            catch (Exception e)
            {
                Logger.Error("SetDefaultBrand", e);
            }
        }

        /// <summary>
        /// 存储常用分组
        /// </summary>
        /// <param name="sysSubId"></param>
        /// <param name="partGpId"></param>
        /// <param name="partGpName"></param>
        public void SaveDefPart(String sysSubId, String partGpId, String partGpName)
        {
            Task.Factory.StartNew(() =>
            {
                try
                {  // 添加到LocalDefPart.xml

                    // Usage counts are kept in LocalDefPart.xml in the program folder. When the
                    // file is missing, counting starts from an empty root.
                    string strBaseDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalDefPart.xml");
                    DefaultPartRoot rootInfo = new DefaultPartRoot();
                    if (File.Exists(strBaseDir))
                    {
                        rootInfo = XmlSerializerHelper.DeSerializeObject<DefaultPartRoot>(strBaseDir);
                    }

                    // A saved entry is matched on the current GlobalFacId together with the
                    // sub-system and group ids. Saving the same group three times therefore gives
                    // Count 3, and the stored name is refreshed to the latest one.
                    var defModel = rootInfo.DefPartList.FirstOrDefault(P=>P.FacId == GlobalFacId && P.PartGpId  == partGpId && P.SysSubId == sysSubId);
                    if (defModel != null)
                    {
                        defModel.Count += 1;
                        defModel.PartGpName = partGpName;
                    }
                    else
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            rootInfo.DefPartList.Add(new DefaultPartModel()
                            {
                                FacId = this.GlobalFacId,
                                SysSubId = sysSubId,
                                PartGpId = partGpId,
                                PartGpName = partGpName,
                                Count = 1
                            });
                        }));
                    }
                    // The whole root is written back after each save. Errors, including unreadable
                    // XML, are only logged.
                    XmlSerializerHelper.SerializeObject(rootInfo, strBaseDir);
                }
                catch (Exception e)
                {
                    Logger.Error("SaveDefPart", e);
                }
            });
        }
    }
}
