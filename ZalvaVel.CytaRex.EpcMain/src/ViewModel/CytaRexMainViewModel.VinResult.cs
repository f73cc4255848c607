/*
 * Covers the steps around a VIN lookup in the main view model. It records a VIN at the head of a
 * recent-VIN XML list and checks and consumes CheDou through DataLoader, showing TopMessage
 * prompts and a dialog when the service asks for one. It also checks authorization and turns
 * decoded VinCodeContent entries into the ordered NavigatorList and the Global* selection fields,
 * then reloads parts and images. Smaller helpers refilter part visibility and rebuild SpecDetails
 * from SpecDetailsCache. UI-bound collections and windows are only touched inside
 * UIDispatcher.Invoke, so the list and query work can run on background tasks.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Utils;
using ZalvaVel.CytaRex.EpcMain.Views;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.Infrastructure.Views;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Util;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    public partial class CytaRexMainViewModel : NotificationObject
    {
        /// <summary>
        /// 实现生成修改的xml
        /// </summary>
        /// <param name="APath"></param>
        /// <param name="AVINCode"></param>
        private void GetXmlData(string APath, string AVINCode)
        {
            LocalSettingRoot vXmlData = new LocalSettingRoot();
            // The freshly constructed object is replaced by the deserialized one; a null result
            // skips all updates and leaves the file unchanged.
            vXmlData = XmlSerializerHelper.DeSerializeObject<LocalSettingRoot>(APath);
            if (vXmlData != null)
            {
                // Keys are compared in upper case, so "abc" and "ABC" count as the same VIN. For
                // example, a list [A, B] given "b" has B removed and reinserted at index 0, giving
                // [B, A].
                var temp = vXmlData.SubLocalSetting.FirstOrDefault(P => P.AKey == AVINCode.ToUpper());
                if (temp != null)
                {
                    vXmlData.SubLocalSetting.Remove(temp);
                }
                vXmlData.SubLocalSetting.Insert(0, new SettingsModel() { AKey = AVINCode.ToUpper(), AValue = AVINCode.ToUpper() });
                // The file is saved right after the move-to-front, before the size limit is
                // checked, and saved a second time only if trimming happens.
                XmlSerializerHelper.SerializeObject(vXmlData, APath);
                int MaxCount = Convert.ToInt32(CommonBase.GetXmlValue(0, "20", "20"));
                // When the list exceeds the configured maximum, only the last (oldest) entry is
                // dropped in this call.
                if (vXmlData.SubLocalSetting.Count > MaxCount)
                {
                    vXmlData.SubLocalSetting.RemoveAt(vXmlData.SubLocalSetting.Count - 1);
                    XmlSerializerHelper.SerializeObject(vXmlData, APath);
                }
            }
        }

        /// <summary>
        /// 检测是否有足够车豆消费
        /// </summary>
        /// <param name="vinCode"></param>
        /// <returns></returns>
        public bool CheckCheDou(string vinCode)
        {
            // A missing company id stops the check before any server call.
            if (string.IsNullOrEmpty(CommonGlobal.Instance.CompnayId))
            {
                TopMessage.Warn("店铺编码获取异常");
                return false;
            }

            // Three outcomes stop here: no response, a non-"1" Status (its Message is shown), or
            // Content that does not parse as true. TryParse leaves isCode false on unparsable
            // text.
            var adminState = DataLoader.AllianceUseIsShopAdmin();
            if (adminState != null)
            {
                if (adminState.Status == "1")
                {
                    bool isCode = false;
                    bool.TryParse(adminState.Content.ToString(), out isCode);
                    if (!isCode)
                    {
                        TopMessage.Error("当前店铺未登录车豆空间");
                        return false;
                    }
                }
                else
                {
                    TopMessage.Error(adminState.Message);
                    return false;
                }
            }
            else
            {
                TopMessage.Warn("当前店铺未被车豆空间账户关联，请先关联");
                return false;
            }

            // Only the two listed result codes can lead to true; any other code shows ResultMsg as
            // an error and returns false.
            var result = DataLoader.OperateCarBeansUseAmount("BIN0000000014", GlobalManufacturerId, VINCode);
            if (result != null)
            {
                if (result.ResultCode == "410001")
                {
                    TopMessage.Info(result.ResultMsg);
                    return true;
                }
                else if (result.ResultCode == "610001")
                {
                    // SpecialReturn "0" means the call succeeds without a dialog. Any other value
                    // is passed to CheDouInfoWindow, and the result depends on that dialog's
                    // answer.
                    if (result.SpecialReturn == "0")
                    {
                        TopMessage.Info(result.ResultMsg);
                        return true;
                    }
                    else
                    {
                        bool bRe = false;
                        // Invoke runs the modal dialog synchronously on the UI thread, so bRe
                        // holds the dialog result when it is returned on the next line.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            Window win = new CheDouInfoWindow(result.SpecialReturn, GlobalManufacturerId);
                            win.ShowInTaskbar = false;
                            win.Owner = System.Windows.Application.Current.MainWindow;
                            win.WindowStartupLocation = WindowStartupLocation.CenterOwner;

                            if (win.ShowDialog() == true)
                            {
                                bRe = true;
                            }
                        }));
                        return bRe;
                    }
                }
                else//不消费或者消费失败
                {
                    TopMessage.Error(result.ResultMsg);
                    return false;
                }

            }
            else
            {
                TopMessage.Error("未获取到车豆信息");
                return false;
            }

        }

        public bool ConsumerChedou(string vinCode, string manufactuerId)
        {
            var contentModel = DataLoader.VinlockCarPC(vinCode, manufactuerId);
            if (contentModel != null)
            {
                // Either of the two codes counts as success. The message is skipped when
                // ResultContent is "0", and a blank ResultContent is shown as "0".
                if (contentModel.ResultCode == "410001" || contentModel.ResultCode == "310001")
                {
                    if (contentModel.ResultContent != "0")
                    {
                        TopMessage.Info(string.Format("{0} 消费车豆:{1}个", contentModel.ResultMsg, string.IsNullOrWhiteSpace(contentModel.ResultContent) ? "0" : contentModel.ResultContent));
                    }
                    return true;
                }
                else
                {
                    TopMessage.Info(contentModel.ResultMsg);
                    return false;
                }
            }
            else
            {
                TopMessage.Error("未获取到车豆服务");
                return false;
            }
        }

        /// <summary>
        /// 验证授权是否有效。
        /// </summary>
        /// <param name="authCode"></param>
        /// <returns></returns>
        public bool CheckAuth(string authCode, bool isLockVin = false)
        {
            // Returns false only when a status comes back with a non-blank ErrorMsg. A null
            // status, or one with an empty ErrorMsg, counts as valid.
            var status = DataLoader.CheckServerStatus(CommonGlobal.Instance.ClientGuid, "", authCode, isLockVin);
            if (status != null && !string.IsNullOrWhiteSpace(status.ErrorMsg))
            {
                return false;
            }
            return true;
        }

        private void VinResultAddToNavigatorList(List<VinCodeContent> VinList)
        {
            var lstVinTmp = VinList;
            // Entries spread over more than one KeyGroup first go through SetManyCatalog to narrow
            // them to a single group; a cancelled or empty choice aborts the whole update.
            if (lstVinTmp.Select(P => P.KeyGroup).Distinct().Count() > 1)
            {
                if (!SetManyCatalog(VinList,out lstVinTmp)) return;

            }

            List<EPCNavigationModel> lstTmp = new List<EPCNavigationModel>();

            // The KeyCode of the first KeyId 24 entry becomes Series_Numbers on every navigator
            // item built below, or empty when no such entry exists.
            var objTemp = lstVinTmp.FirstOrDefault(p => p.KeyId == 24);
            var serieNO = objTemp == null ? "" : objTemp.KeyCode;
            foreach (var vItem in lstVinTmp)
            {
                // GlobalMap is searched by value to find the filter code for this KeyId. Entries
                // with no mapping come back as a default pair with a null Key and are skipped.
                KeyValuePair<string, int> map = EpcBase.GlobalMap.FirstOrDefault(m => m.Value == vItem.KeyId);
                if (map.Key == null) continue;

                //年款特殊处理
                if (map.Key == TypeEnum.YearType.GetHashCode().ToString())
                {

                    // The year replacement applies only when some entry has KeyCode "12" and the
                    // current mapping value is 10. The year is then read from the KeyCode of the
                    // KeyId 21 entry.
                    if (lstVinTmp.FirstOrDefault(p => p.KeyCode == "12") != null)
                    {
                        if (map.Value == 10)
                        {
                            var dateTimeValue = lstVinTmp.FirstOrDefault(p => p.KeyId == 21);
                            if (dateTimeValue == null) vItem.KeyValue = vItem.KeyValue;
                            else
                            {
                                try
                                {
                                    DateTime dateTime;
                                    // A parse failure leaves dateTime at DateTime.MinValue, so the
                                    // year becomes "1"; a KeyCode of "2015-06-01" gives "2015".
                                    DateTime.TryParse(dateTimeValue.KeyCode, out dateTime);
                                    vItem.KeyValue = dateTime.Year.ToString();
                                }
                                catch
                                { }
                            }

                        }
                    }




                }

                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    lstTmp.Add(new EPCNavigationModel
                    {
                        FilterCode = map.Key,
                        Code = vItem.KeyCode,
                        Name = vItem.KeyValue,
                        ArrowVisible = Visibility.Visible,
                        Series_Numbers = serieNO
                    });//可以点击状态的分类


                }));
                
            }


            // Each SequenceList code not produced by the VIN gets a placeholder item with a null
            // Code and the name "全部", so the navigator shows every category.
            foreach (var item in EpcBase.SequenceList)
            {
                if (lstTmp.FirstOrDefault(P => P.FilterCode == item.Code) == null)
                {
                    lstTmp.Add(new EPCNavigationModel()
                    {
                        FilterCode = item.Code,
                        Code = null,
                        Name = "全部",//根据接口文档要求显示全部
                        ArrowVisible = Visibility.Visible,
                        Series_Numbers = serieNO
                    });    //用于设置灰色导航
                }
            }
            var seqlist = EpcBase.SequenceList;
            // The join keeps only items whose FilterCode appears in SequenceList and sorts them by
            // Seq; unmatched items are dropped here.
            var allDate = from sn in lstTmp
                          from sl in seqlist
                          where sn.FilterCode == sl.Code
                          orderby sl.Seq
                          select sn;
            
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                NavigatorList.Clear();

            }));

            foreach (EPCNavigationModel vItem in allDate)
            {
                // The CarattrType category is left out of the navigator. When one FilterCode
                // appears more than once, only the first item in Seq order is added.
                if (vItem.FilterCode != TypeEnum.CarattrType.GetHashCode().ToString())//移除掉配置属性
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        if (NavigatorList.Count(P => P.FilterCode == vItem.FilterCode) == 0)
                        {
                            NavigatorList.Add(new EPCNavigationModel
                            {
                                FilterCode = vItem.FilterCode,
                                Code = vItem.Code,
                                Name = vItem.Name,
                                ArrowVisible = Visibility.Visible,
                                Series_Numbers = serieNO
                            });
                        }

                    }));
                    
                }
            }


            if (NavigatorList.Count > 0)
            {
                CloseVisible = Visibility.Visible;
            }

            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                if (NavigatorList.Count > 0)
                {
                    // The last navigator item hides its arrow, ending the breadcrumb chain.
                    NavigatorList[NavigatorList.Count - 1].ArrowVisible = Visibility.Collapsed;
                }
                GlobalVinCode = VINCode;
                var vinCodeContent = lstVinTmp.FirstOrDefault(p => p.KeyId == 24);
                // GlobalYears comes from the Code of the year item already placed in
                // NavigatorList, so it reflects any year rewrite above or a null placeholder code.
                // The other Global* fields read KeyCode directly from the selected entries, with
                // empty string when missing.
                var nm = NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.YearType.GetHashCode().ToString());
                var bObj = lstVinTmp.FirstOrDefault(p => p.KeyId == 1);
                var brand = lstVinTmp.FirstOrDefault(p => p.KeyId == 5);
                var moduleObj = lstVinTmp.FirstOrDefault(p => p.KeyId == 4);
                GlobalGrpId = brand == null ? string.Empty : brand.KeyCode;
                GlobalYears = nm == null ? string.Empty : nm.Code;
                GlobalBrandId = bObj == null ? string.Empty : bObj.KeyCode;
                GlobalSeriesNum = vinCodeContent == null ? string.Empty : vinCodeContent.KeyCode;
                GlobalModelId = moduleObj == null ? string.Empty : moduleObj.KeyCode;
            }));


            // Parts and images are reloaded only when a sub-class is already selected. The part
            // query is added only when a part class group is also selected.
            if (SelSubClass != null)
                Task.Factory.StartNew(() =>
                {
                    List<Task> TaskList = new List<Task>();
                    if (SelPartClassGp != null)
                    {
                        TaskList.Add(QueryPartTask(OriPartCode, OriIsChecked ? "1" : "0"));
                    }
                    TaskList.Add(LoadImageList());
                    try
                    {
                        MaskVisible.OpenMask(MaskCmdType.QueryDetailPartList);
                        // Exceptions from the waited tasks are swallowed. The finally block still
                        // closes the mask and shows the image tab.
                        Task.WaitAll(TaskList.ToArray());
                    }
                    catch (Exception)
                    {

                    }
                    finally
                    {
                        MaskVisible.CloseMask();
                        SetImageTabVisible(true);
                    }
                });
        }

        /// <summary>
        /// 设置多车型
        /// </summary>
        /// <param name="vTemp"></param>
        /// <param name="lstTmp"></param>
        private bool SetManyCatalog(List<VinCodeContent> vTemp, out List<VinCodeContent> lstTmp)
        {
            // lstTmp starts as the full input, so fewer than two KeyId 24 entries returns true
            // with the list unchanged.
            lstTmp = vTemp;
            var ichoices = vTemp.Where(P => P.KeyId == 24);
            if (ichoices != null && ichoices.Count() > 1)
            {
                bool isSel = false;

                var selSeriesVM = new ChoiceCatalogViewModel();

                foreach (var item in ichoices)
                {


                    // Each KeyId 24 entry adds one choice row keyed by its KeyGroup. The year name
                    // comes from the KeyId 10 entry in the same group, or is empty when that group
                    // has none.
                    var yearGroup = item.KeyGroup;

                    var modelObj = vTemp.FirstOrDefault(P => P.KeyId == 24 && P.KeyGroup == yearGroup);

                    var yearObj = vTemp.FirstOrDefault(P => P.KeyId == 10 && P.KeyGroup == yearGroup);
                    selSeriesVM.ChoiceCatalogList.Add(new ChoiceCatalogModel
                    {
                        GroupId = yearGroup,
                        Series_Number = modelObj.KeyCode,
                        Series_Name = modelObj.KeyValue,
                        YearName = (yearObj != null ? yearObj.KeyValue : "")
                    });

                }


                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    var chioceView = new ChoiceCatalogCodeUseControl(selSeriesVM);

                    PopWindow.Instance.Open(chioceView, "选择年款", new System.Windows.Size(400, 200), () =>
                    {
                        // The confirm callback sets IsExcuteEnter to false and clears
                        // GlobalSeriesNum when nothing is chosen, and it sets isSel only on a
                        // valid selection.
                        PopWindow.Instance.IsExcuteEnter = true;
                        if (selSeriesVM.SelChoiceCatalog != null)
                        {

                            GlobalSeriesNum = selSeriesVM.SelChoiceCatalog.Series_Number;
                            isSel = true;
                        }
                        else
                        {
                            TopMessage.Warn("请选择年款");
                            PopWindow.Instance.IsExcuteEnter = false;
                            GlobalSeriesNum = "";
                        }
                    }, () =>
                    {

                    });
                }));

                // If isSel has not been set by the time the dispatcher call returns, an error is
                // shown and false is returned. Both the flag and the selected item are checked
                // before the group is used.
                if (!isSel)
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        TopMessage.Error("未选择车型");

                    }));
                    return false;
                }

                var selVM = selSeriesVM.SelChoiceCatalog;
                if (selVM == null)
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        TopMessage.Error("未选择车型");

                    }));
                    return false;
                }
                // The output is cut down to the chosen group's entries. Its KeyId 4 code, when
                // present, becomes GlobalModelId.
                lstTmp = vTemp.Where(P => P.KeyGroup == selVM.GroupId).ToList();
                var specialSerial = lstTmp.FirstOrDefault(p => p.KeyId == 4);
                if(specialSerial!=null)
                GlobalModelId = specialSerial.KeyCode;
                



            }

            return true;
        }


        /// <summary>
        /// 显示隐藏灰显部件
        /// </summary>
        /// <param name="isChecked"></param>
        public void ShowPartShowState(bool isChecked)
        {

            foreach (var item in PartDetailLists)
            {
                // Each item is reset to Visible first, so unchecking restores items hidden by an
                // earlier call. When checked, items whose IsEnableState is false are collapsed.
                item.ItemVisible = Visibility.Visible;
                if (isChecked && !item.IsEnableState)
                {
                    item.ItemVisible = Visibility.Collapsed;
                }
            }
        }

        public void SpecQueryAll()
        {
            // Passing an empty code gives the same rebuild from all checked brands, since the list
            // is driven by IsChecked.
            GetSpecBrandFilter("");
        }

        public void GetSpecBrandFilter(string code)
        {
            //清空所有
            Task.Factory.StartNew(() =>
            {
                // SpecDetails is cleared first, and each cached spec for every checked brand is
                // appended in order on the UI thread.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    SpecDetails.Clear();
                }));
                foreach (var spec in SpecBrandList.Where(P => P.IsChecked))
                {
                    var speces = SpecDetailsCache.Where(P => P.label_number == spec.Code);
                    if (speces != null && speces.Count() > 0)
                    {
                        foreach (var item in speces)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // No is numbered from the current count inside the same dispatched
                                // call, so items get 1, 2, 3 and so on in insertion order.
                                item.No = SpecDetails.Count + 1;
                                SpecDetails.Add(item);
                            }));
                        }
                    }
                }
            });

        }
    }
}
