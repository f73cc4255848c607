/*
 * Builds the VIN-driven parts of the main view model. Decoded VIN key/value entries become a
 * navigation trail and a merged detail list. The image cache is filled from one of two data
 * sources, and the version and vehicle-info popups are handled here, including an optional captcha
 * step. Work runs on background tasks, and bound collections change through
 * CommonGlobal.Instance.UIDispatcher. AddNavigatorList must run before GetVinDetailContent,
 * because detail values fall back to navigation names. ShowCarInfoVisible fills
 * CarSettingListCache, which CarSettingQuery later filters, and QueryCarInfo keeps the captcha and
 * car-info loads from overlapping.
 */
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.WCFProxy.SelviRio;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.SelviRio.WCFProxy.Models;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// MainView 的数据模型
    /// </summary>
    public partial class EpcMainViewModel : NotificationObject
    {
        /// <summary>
        /// 填充导航
        /// </summary>
        private void AddNavigatorList(int vagueflg)
        {
            //VIN码里获取车系号
            // The series number comes from KeyId 24 and is stamped on every navigation entry; an
            // empty string is used when the VIN has none.
            VinCodeContent serieNOp = VinList.FirstOrDefault(p => p.KeyId == 24);
            // A missing entry leaves serieNO empty rather than null, so every navigation model
            // below gets a non-null Series_Numbers.
            string serieNO = serieNOp == null ? "" : serieNOp.KeyCode;
            foreach (VinCodeContent vItem in VinList)
            {
                // Finds the GlobalMap pair whose Value equals this entry's KeyId; its Key is the
                // filter code as text, and the checks below compare it with enum values turned to
                // strings through GetHashCode.
                var map = EpcBase.GlobalMap.FirstOrDefault(m => m.Value == vItem.KeyId);
                // When no mapping matched, Key is null and the entry adds nothing to the trail.
                if (map.Key != null)
                {

                    // This check stands apart from the if/else chain below, so it does not stop
                    // the later branches from running for the same entry.
                    if (map.Key == TypeEnum.CarattrType.GetHashCode().ToString())
                    {
                        // Additions are marshalled onto the UI dispatcher so the collection
                        // changes on the UI thread while this method may run elsewhere.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            SortNavigatorList.Add(new EPCNavigationModel()
                            {
                                FilterCode = TypeEnum.CarattrType.GetHashCode().ToString(),
                                Code = vItem.KeyCode,
                                Name = vItem.KeyValue,
                                ArrowVisible = Visibility.Visible,
                                Series_Numbers = serieNO,
                            });
                        }));
                    }
                    // The year rule applies only when the mapping is YearType and the entry's
                    // KeyId is 10, since map.Value equals vItem.KeyId here.
                    if (map.Key == TypeEnum.YearType.GetHashCode().ToString() && map.Value == 10)
                    {
                        // The entry with KeyId 21 supplies a date; its year, when parseable,
                        // replaces this entry's display value.
                        var model = VinList.FirstOrDefault(p => p.KeyId == 21);
                        if (model == null || string.IsNullOrWhiteSpace(model.KeyCode))
                        {
                            vItem.KeyValue = vItem.KeyValue;
                        }
                        else
                        {
                            try
                            {
                                DateTime dtime = new DateTime();
                                // Example: a KeyCode of "2015-06-01" parses, so KeyValue becomes
                                // "2015"; text that is not a date leaves KeyValue as it was.
                                if (DateTime.TryParse(model.KeyCode, out dtime))
                                {
                                    vItem.KeyValue = dtime.Year.ToString();
                                }
                                else
                                {
                                    vItem.KeyValue = vItem.KeyValue;
                                }
                            }
                            catch (Exception)
                            {
                                vItem.KeyValue = vItem.KeyValue;
                            }
                        }

                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            SortNavigatorList.Add(new EPCNavigationModel()
                            {
                                FilterCode = map.Key,
                                Code = vItem.KeyCode,
                                Name = vItem.KeyValue,
                                ArrowVisible = Visibility.Visible,
                                Series_Numbers = serieNO,
                            });
                        }));
                    }
                    else if (map.Key == TypeEnum.SeriesType.GetHashCode().ToString())
                    {
                        // The KeyId 360 entry's KeyValue becomes the series step's ImagePath, or
                        // an empty string when that entry is absent.
                        VinCodeContent tmp = VinList.FirstOrDefault(p => p.KeyId == 360);
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            SortNavigatorList.Add(new EPCNavigationModel()
                            {
                                FilterCode = map.Key,
                                Code = vItem.KeyCode,
                                Name = vItem.KeyValue,
                                ArrowVisible = Visibility.Visible,
                                Series_Numbers = serieNO,
                                ImagePath = tmp != null ? tmp.KeyValue : ""
                            });
                        }));
                    }
                    else
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {

                            SortNavigatorList.Add(new EPCNavigationModel()
                            {
                                FilterCode = map.Key,
                                Code = vItem.KeyCode,
                                Name = vItem.KeyValue,
                                ArrowVisible = Visibility.Visible,
                                Series_Numbers = serieNO,
                            });
                        }));
                    }
                }

            }

            // Each SequenceList code that has no entry yet gets a placeholder with a null Code and
            // the name "全部", so the trail shows every step in the sequence, chosen or not.
            foreach (EPCSequenceModel item in EpcBase.SequenceList)
            {
                var existmodel = SortNavigatorList.FirstOrDefault(P => P.FilterCode == item.Code);
                if (existmodel == null)
                {
                    // Unlike the additions above, this one runs on the calling thread without the
                    // dispatcher.
                    SortNavigatorList.Add(new EPCNavigationModel()
                    {
                        FilterCode = item.Code,
                        Code = null,
                        Name = "全部",
                        ArrowVisible = Visibility.Visible,
                        Series_Numbers = serieNO,
                    });
                }
            }
            var seqlist = EpcBase.SequenceList;
            // The join keeps only entries whose FilterCode appears in SequenceList and orders them
            // by Seq; entries with codes outside the sequence drop out of the trail.
            foreach (EPCNavigationModel vItem in (from sn in SortNavigatorList
                                                  from sl in seqlist
                                                  where sn.FilterCode == sl.Code
                                                  orderby sl.Seq
                                                  select sn).ToList())
            {
                // CarattrType entries stay in SortNavigatorList but never reach NavigatorList.
                if (vItem.FilterCode != TypeEnum.CarattrType.GetHashCode().ToString())
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                     {
                         // Only the first entry per FilterCode in Seq order is added, and
                         // NavigatorList is not cleared here. Example: two entries sharing a code,
                         // or a code already on the list from an earlier call, add nothing new.
                         if (NavigatorList.Count(P => P.FilterCode == vItem.FilterCode) == 0)
                         {
                             NavigatorList.Add(new EPCNavigationModel()
                             {
                                 FilterCode = vItem.FilterCode,
                                 Code = vItem.Code,
                                 Name = vItem.Name,
                                 ArrowVisible = Visibility.Visible,
                                 Series_Numbers = serieNO,
                                 ResultFlg = vagueflg,
                                 ImagePath = vItem.ImagePath
                             });
                         }
                     }));

                }
            }
            // The KeyId 40 entry, when it has a value, is appended after the sequenced steps as a
            // PropertyType step with a blank Code, so it becomes the last item whose arrow is
            // hidden below.
            VinCodeContent pTmp = VinList.FirstOrDefault(P => P.KeyId == 40);
            if (pTmp != null && !string.IsNullOrWhiteSpace(pTmp.KeyValue))
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    NavigatorList.Add(new EPCNavigationModel
                    {
                        FilterCode = TypeEnum.PropertyType.GetHashCode().ToString(),
                        Code = "",
                        Name = pTmp.KeyValue,
                        ArrowVisible = Visibility.Visible,
                        Series_Numbers = serieNO,
                        ResultFlg = vagueflg,
                    });
                }));

            }
            // The last navigation entry hides its arrow so the trail ends without a pointer.
            if (NavigatorList.Count > 0)
            {
                NavigatorList[NavigatorList.Count - 1].ArrowVisible = Visibility.Collapsed;
                NavVisible = Visibility.Visible;
            }
        }
        /// <summary>
        /// 根据VIN码获取主组数据
        /// </summary>
        /// <param name="seriesno"></param>
        /// <param name="modelId"></param>
        private void GetMainSubByVinCode(string seriesno, string modelId)
        {
            // Wraps the VIN's series number and model id in a condition and hands the actual
            // loading to GetMainSubGroup.
            EPCConditionModel model = new EPCConditionModel
            {
                Series_Numbers = seriesno,
                ModelId = modelId
            };
            GetMainSubGroup(model);
        }
        /// <summary>
        /// 获取VIN码车辆详细描述
        /// </summary>
        public void GetVinDetailContent()
        {
            // The list is cleared before the empty check, so a null or empty VinAllList leaves
            // VinCodeList empty.
            VinCodeList.Clear();
            if (VinAllList == null || VinAllList.Count == 0)
            {
                return;
            }
            foreach (VinCodeContent content in VinAllList)
            {
                // Only entries whose KeyId is outside this excluded set appear in the detail list.
                if (content.KeyId != 0 && //VIN码 
                    content.KeyId != 99 && //车系ID
                    content.KeyId != 13 && //品牌ID
                    content.KeyId != 100 && //车型ID
                    content.KeyId != 25 && //移动年份
                    content.KeyId != 24 && //车系号
                    content.KeyId != 23 && //VIN码
                    content.KeyId != 22 && //产地编码
                    content.KeyId != 21 && //年款
                    content.KeyId != 4 && //年款
                    content.KeyId != 14 && //车系
                    content.KeyId != 36 //入库时间
                    )
                {

                    // The navigation step whose Code matches this KeyCode supplies a fallback
                    // display name when KeyValue is null.
                    EPCNavigationModel domain = NavigatorList.FirstOrDefault(p => p.Code == content.KeyCode);


                    // Entries sharing a KeyName merge into one row. Example: two entries named
                    // "Engine" with values "A" and "B" give one row with VinValue "A,B".
                    if (VinCodeList.Count(P => P.VinName == content.KeyName) > 0)
                    {
                        VinCodeModel vModel = VinCodeList.FirstOrDefault(P => P.VinName == content.KeyName);
                        if (vModel != null)
                        {
                            // The display value is chosen in order: KeyValue if not null, else the
                            // matched navigation Name, else the raw KeyCode.
                            vModel.VinValue = vModel.VinValue + "," + (content.KeyValue ?? (domain == null ? content.KeyCode : domain.Name));

                        }
                    }
                    else
                    {
                        VinCodeList.Add(new VinCodeModel()
                        {
                            VinName = content.KeyName,
                            VinValue = content.KeyValue ?? (domain == null ? content.KeyCode : domain.Name),
                        });
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when the server answered and its ErrorMsg is blank. A missing answer
        /// shows a connection error, and a non-blank ErrorMsg returns false, shown or not according
        /// to isIgnorMsg.
        /// </summary>
        public bool CheckAuth(string authCode, bool isLockVin = false, bool isIgnorMsg = true)
        {
            // The client GUID, the auth code and isLockVin are sent along with an empty string in
            // the third argument.
            var serverStatus = DataLoader.CheckServerStatus(CommonGlobal.Instance.ClientGuid, authCode, "", isLockVin);
            if (serverStatus == null)
            {
                ZalvaVel.Epc.Models.TopInfo.TopMessage.Error("未连接服务");
                return false;
            }
            else if (serverStatus != null && !string.IsNullOrWhiteSpace(serverStatus.ErrorMsg))
            {
                // With isIgnorMsg true, the two listed server messages are suppressed and every
                // other message is still shown; with isIgnorMsg false, every message is shown.
                if (!isIgnorMsg || (serverStatus.ErrorMsg != "锁码在线个数已达购买上限" && serverStatus.ErrorMsg != "此客户端不能使用当前EPC,请先绑定"))
                {
                    ZalvaVel.Epc.Models.TopInfo.TopMessage.Error(serverStatus.ErrorMsg);
                }

                return false;
            }
            return true;
        }
        /// <summary>
        /// 路虎图片缓存集合
        /// </summary>
        /// <param name="seriesNum"></param>
        /// <param name="mainNum"></param>
        private void SetLandRoverImageCache(string seriesNum, string mainNum)
        {
            // Copies the image list already loaded into MainSubGroupUC's view model, so that list
            // must be filled before this runs.
            var pImageList = MainSubGroupUC.vm.MSImageList;
            if (pImageList != null && pImageList.Count > 0)
            {
                foreach (EPCMainSubItemModel item in pImageList)
                {
                    // Code fills both ImageCode and ImageId, and Name fills description, memo and
                    // page name. ImageNo is the 1-based position, read before the add: an empty
                    // cache with three items numbers them 1, 2, 3.
                    ImageCacheList.Add(new EPCImageGroupModel()
                    {
                        ImageCode = item.Code,
                        ImageDescription = item.Name,
                        ImageId = item.Code,
                        ImageMemo = item.Name,
                        ImageName = item.ImageName,
                        PageName = item.Name,
                        SubCode = item.SubCode,
                        SeriesCode = seriesNum,
                        MainCode = mainNum,
                        ImageNo = ImageCacheList.Count + 1,
                        IsEnableState = true,
                    });
                }
            }
        }
        /// <summary>
        /// 获取图例列表
        /// </summary>
        /// <param name="seriesNum"></param>
        /// <param name="mainNum"></param>
        /// <param name="subNum"></param>
        /// <param name="modelId"></param>
        /// <param name="year"></param>
        public void GetImageCache(string seriesNum, string mainNum, string subNum, string modelId, string year)
        {
            // The cache is cleared first, so ImageNo numbering in every branch restarts at 1.
            ImageCacheList.Clear();
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // The graphic control's image combo list is cleared on the UI thread before new
                // images load.
                AccessoriesGraphicUC.VM.Seriesimagecomboxlist.Clear();
            }));

            // psub is sent empty, so the image query is not narrowed by sub group.
            var pImage = new ImageVinCondition()
            {
                pvincode = GlobalConVinCode,
                pmodels = modelId,
                pseries = seriesNum,
                pmain = mainNum,
                psub = "",
                pmyear = year,
            };
            // The condition is kept in ImgVinConditionCache for later use even when a branch below
            // returns early.
            ImgVinConditionCache = pImage;
            if (!ZalvaVel.Epc.Infrastructure.Base.EpcGlobal.Instance.IsDaldaraQueryFromScrap)
            {
                // When IsLandRoverOnLineVin is true, the images come from the main/sub group list
                // instead of DataLoader, and the method returns.
                if (IsLandRoverOnLineVin())
                {
                    SetLandRoverImageCache(seriesNum, mainNum);
                    return;
                }
                // The part-condition code is sent as an empty string when no SelComPartCondModel
                // is selected.
                DALDARAImageGroupModel[] imageList = DataLoader.GetImageGroupVinList(SelectedManufacturer.ManuId, pImage, SelectedManufacturer.FacId,
                    SelComPartCondModel == null ? "" : SelComPartCondModel.Code, QueryCondition.ModelCondition);
                if (imageList != null && imageList.Length > 0)
                {
                    foreach (var item in imageList)
                    {
                        ImageCacheList.Add(new EPCImageGroupModel()
                        {
                            ImageCode = item.image_number,
                            ImageDescription = item.image_description,
                            ImageDispcode = item.image_dispcode,
                            ImageId = item.image_id,
                            ImageMemo = item.image_memo,
                            ImageName = item.image_name,
                            ImageAbbr = item.image_abbr,
                            ImageRemark = item.image_remark,
                            PageCode = item.page_number,
                            PageFlag = item.page_flag,
                            PageName = item.page_name,
                            PageX = item.page_X,
                            PageY = item.page_Y,
                            SubCode = item.sub_number,
                            SeriesCode = seriesNum,
                            MainCode = mainNum,
                            OrgImageName = item.oimage_name,
                            First_Year = item.image_beginyear,
                            Last_Year = item.image_endyear,
                            ModelRelation = item.model_relation,
                            PartEngine = item.image_engine,
                            PartTransmission = item.image_transmission,
                            GrpGradeNumber = item.image_grpgradenumber,
                            ImageNo = ImageCacheList.Count + 1,
                            ImageSize = item.image_size,
                            IsEnableState = (item.flag == 0 ? 0 : 1) == 1,
                            Flag = item.flag
                        });
                    }
                }
            }
            else
            {
                // The scrap query uses the VIN and main number only, with 0 as its third argument.
                var list = DataLoader.QueryImageGP(GlobalConVinCode, mainNum, 0);
                if (list != null && list.Length > 0)
                {
                    foreach (var item in list)
                    {
                        ImageCacheList.Add(new EPCImageGroupModel()
                        {
                            ImageCode = item.PageId,
                            ImageDescription = item.ImageName,
                            ImageDispcode = item.PageId,
                            ImageId = item.PageId,
                            ImageMemo = item.ImageName,
                            ImageName = item.ImageName,
                            PageCode = item.PageId,
                            PageName = string.IsNullOrWhiteSpace(item.PageName) ? item.ImageName : item.PageName,
                            SubCode = item.ImageId,//图片
                            SeriesCode = seriesNum,
                            MainCode = mainNum,
                            ImageNo = ImageCacheList.Count + 1,
                            IsEnableState = true,
                        });
                    }
                }
            }
        }

        /// <summary>
        /// 获取VIN车系备注
        /// </summary>
        /// <param name="prCode"></param>
        public void GetVinPrList(string prCode)
        {
        }

        public void ShowVersion()
        {
            // Each call toggles the popup; data loads only when the call opens it.
            PopVersion.IsOpen = !PopVersion.IsOpen;
            if (PopVersion.IsOpen)
            {
                // Versions load on a background task, so VersionInfo is set off the UI thread.
                Task.Factory.StartNew(new Action(() =>
                {
                    var mList = DataLoader.GetManuVersion(SelectedManufacturer.FacId);
                    if (mList != null && mList.Length > 0)
                    {
                        string str = string.Empty;
                        int count = 0;
                        foreach (var item in mList)
                        {
                            // The pre-incremented count finds the last item, which gets no
                            // trailing newline. Example: two items give "A:1", a newline, then
                            // "B:2".
                            if (++count == mList.Length)
                            {
                                str += string.Format("{0}:{1}", item.data_desc, item.data_version);
                            }
                            else
                            {
                                str += string.Format("{0}:{1}{2}", item.data_desc, item.data_version, System.Environment.NewLine);
                            }
                        }
                        VersionInfo = str;
                    }
                    else
                    {
                        // A null or empty result shows the fixed "数据版本" text instead.
                        VersionInfo = "数据版本";
                    }
                }));
            }
        }

        public void ShowCarInfo()
        {
            // The popup toggles; opening it resets the filter and all three car-info lists before
            // anything loads.
            PopCarInfo.IsOpen = !PopCarInfo.IsOpen;
            if (PopCarInfo.IsOpen)
            {
                SetQuery = string.Empty;
                CarMainList.Clear();
                CarSettingList.Clear();
                CarSettingListCache.Clear();
                TxtVerificationCode.Focus();
                // When the VIN needs a captcha, the captcha image is fetched first. Otherwise the
                // captcha id and code are nulled, and vehicle info is requested directly.
                if (DataLoader.NeedCaptcha(VINCode))
                {
                    GetVerificationCode();
                }
                else
                {
                    CaptchaId = null;
                    VerificationCode = null;
                    ShowCarInfoVisible();
                }
            }
        }

        /// <summary>
        /// 获取验证码
        /// </summary>
        public void GetVerificationCode()
        {
            Task.Factory.StartNew(new Action(() =>
            {
                // The verification panel is shown and the code box emptied before the busy check,
                // so these resets happen even when a query is already running.
                PopCarInfoVisible = Visibility.Collapsed;
                VerificationVisible = Visibility.Visible;
                ErrorInfoVisible = Visibility.Collapsed;
                VerificationCode = string.Empty;
                // QueryCarInfo is shared with ShowCarInfoVisible; while either load runs, the
                // other returns at once.
                if (QueryCarInfo) return;
                QueryCarInfo = true;
                try
                {
                    var result = DataLoader.GetCaptcha();
                    if (result != null && !string.IsNullOrWhiteSpace(result.ImageBase64))
                    {
                        // The captcha arrives as Base64; the bitmap is built on the UI dispatcher,
                        // and its id is kept in CaptchaId for the later vehicle-info request.
                        var bytes = Convert.FromBase64String(result.ImageBase64);
                        if (bytes != null && bytes.Length > 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                ValiCodeSrc = ImageHelper.BytesToImage(bytes);
                            }));
                        }
                        CaptchaId = result.Id;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    QueryCarInfo = false;
                }
            }));
        }

        /// <summary>
        /// 获取车辆信息
        /// </summary>
        public void ShowCarInfoVisible()
        {
            Task.Factory.StartNew(new Action(() =>
            {
                if (QueryCarInfo) return;
                QueryCarInfo = true;
                try
                {
                    // CaptchaId and VerificationCode are sent with the request; both are null when
                    // no captcha was needed.
                    var carinfos = DataLoader.GetGetDALDARAVinDescList(SelectedManufacturer.FacId, VINCode, SelectedManufacturer.FacId, QueryCondition.ModelId, CaptchaId, VerificationCode);
                    if (carinfos != null && carinfos.Length > 0)
                    {
                        PopCarInfoVisible = Visibility.Visible;
                        VerificationVisible = Visibility.Collapsed;
                        foreach (var item in carinfos)
                        {
                            // Items whose visible value is "0" are skipped.
                            if (item.visible == "0") continue;

                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // keytype "0" items go to the main info list. keytype "1" items go
                                // to both the shown settings list and the filter cache as the same
                                // object, and any other keytype is ignored.
                                if (item.keytype == "0")
                                {
                                    CarMainList.Add(new CarInfoModel
                                    {
                                        MainInfo = item.keyname,
                                        Remark = item.keyvalue,
                                    });
                                }
                                if (item.keytype == "1")
                                {
                                    var pSettingItem = new CarSettingModel
                                    {
                                        SettingCode = item.keyname,
                                        Remark = item.keyvalue,
                                    };
                                    CarSettingList.Add(pSettingItem);
                                    CarSettingListCache.Add(pSettingItem);
                                }
                            }));
                        }
                    }
                    else
                    {
                        // A null or empty answer shows the error panel and keeps the verification
                        // panel as it was.
                        ErrorInfoVisible = Visibility.Visible;
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    QueryCarInfo = false;
                }
            }));
        }
        /// <summary>
        /// 查询车辆配置
        /// </summary>
        public void CarSettingQuery()
        {
            // The shown list is cleared at once on the calling thread, then refilled from
            // CarSettingListCache on a background task.
            CarSettingList.Clear();
            Task.Factory.StartNew(new Action(() =>
            {
                List<CarSettingModel> list = new List<CarSettingModel>();
                // A blank query restores every cached setting.
                if (string.IsNullOrWhiteSpace(SetQuery))
                {
                    list = CarSettingListCache.ToList();
                }
                else
                {
                    // The match is case-insensitive on either Remark or SettingCode. Example:
                    // "abc" matches a Remark of "xABCy"; items with both fields blank never match.
                    list = CarSettingListCache.Where(P => (!string.IsNullOrWhiteSpace(P.Remark) && P.Remark.ToUpper().Contains(SetQuery.ToUpper()))
                                                       || (!string.IsNullOrWhiteSpace(P.SettingCode) && P.SettingCode.ToUpper().Contains(SetQuery.ToUpper())))
                                              .ToList();
                }
                if (list != null && list.Count() > 0)
                {
                    foreach (var item in list)
                    {
                        // Each match is added through the UI dispatcher in cache order.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            CarSettingList.Add(item);
                        }));
                    }
                }
            }));
        }

        public void TuneToPartQuery(string partId)
        {
            // Switches to the tab at index 4 and checks the radio button before setting the search
            // value, so QueryPart runs with the new part id.
            tabEpc.SelectedIndex = 4;
            PartQueryUC.MainVM.RdBtn.IsChecked = true;
            PartQueryUC.MainVM.SearchValue = partId;
            PartQueryUC.MainVM.QueryPart();
        }

        /// <summary>
        /// 设置配件图和线路图的小图标联动
        /// </summary>
        /// <param name="mainCode"></param>
        /// <param name="subCode"></param>
        /// <param name="imgCode"></param>
        private void GetMainSubImageCode(string mainCode, string subCode, string imgCode)
        {
            // These three values are stored on the shared GlobalAd object, where the part diagram
            // and wiring diagram read them to link their icons.
            EpcGlobal.Instance.GlobalAd.MainNumber = mainCode;
            EpcGlobal.Instance.GlobalAd.SubNumber = subCode;
            EpcGlobal.Instance.GlobalAd.ImageDispcode = imgCode;
        }

        public void GetVinPinYinList()
        {
            try
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The index is rebuilt from scratch each call, with the clear done on the UI
                    // thread.
                    VinPinYinList.Clear();
                }));
                if (VinRemarkList.Count > 0)
                {
                    // Builds one entry per distinct first character of VinCode in sorted order,
                    // then puts a "#" entry with an empty Code at the front. Example: "LB1", "LA2"
                    // and "WB3" give "#", "L", "W".
                    foreach (var item in VinRemarkList.OrderBy(P => P.VinCode))
                    {
                        // Substring throws on an empty VinCode; the outer catch then ends the
                        // method silently with the list partly built.
                        string str = item.VinCode.Substring(0, 1);
                        if (VinPinYinList.Count(P => P.Code == str) == 0)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                VinPinYinList.Add(new VinPinYinModel()
                                {
                                    Code = str,
                                    Name = str,
                                });
                            }));
                        }
                    }
                    // The "#" entry is added only when at least one letter entry exists, so an
                    // empty VinRemarkList leaves the index empty.
                    if (VinPinYinList.Count > 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            VinPinYinList.Insert(0, new VinPinYinModel()
                            {
                                Code = "",
                                Name = "#"
                            });
                        }));
                    }
                }
            }
            catch (Exception) { }
        }
    }
}
