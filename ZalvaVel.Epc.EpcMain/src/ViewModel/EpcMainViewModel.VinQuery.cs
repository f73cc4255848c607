/*
 * Applies decoded VIN data to the EPC catalog query on the main view model. SetQueryConditionByVin
 * checks the decoded entries against the selected manufacturer, reloads the field map for that
 * manufacturer and fills QueryCondition and the global brand and series values. It then walks
 * EpcBase.SequenceList, validating the brand and calling SetManyCatalog where the VIN holds
 * ambiguous values. Afterwards it sets the fuzzy-match flag, stores a cache entry and loads the
 * main and sub catalogs. SelectedCustomerEvent is published to tell listeners which customer entry
 * to select, and RetrunFalse clears IsEpcVin on every failure path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.Views;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public partial class EpcMainViewModel : NotificationObject
    {
        #region VIN解码方法

        /// <summary>
        /// 根据Vin码解出来的数据自动筛选查询条件
        /// </summary>
        /// <param name="vinList"></param>
        /// <param name="flg"></param>
        /// <returns></returns>
        public bool SetQueryConditionByVin(List<VinCodeContent> vinList, string flg)
        {
            try
            {
                IsChangeTab = false;
                //vin数据
                VinList = vinList;
                //每次选择VIN，都需要重新加载产品目录下树
                IsEpcVin = true;
                //判断当前目录是否和vin属于一个厂家
                var curManufacturer = vinList.Where(p => p.KeyId == 12).FirstOrDefault();
                if (curManufacturer != null)
                {
                    // A null SelectedManufacturer passes this check and is rejected by the null
                    // test just below, so both cases end in RetrunFalse.
                    if (SelectedManufacturer != null && SelectedManufacturer.FacId != curManufacturer.KeyCode)
                    {
                        TopMessage.Error("此VIN不属于当前目录");
                        return RetrunFalse();
                    }
                }
                else
                {
                    // A VIN list with no KeyId 12 entry cannot be matched to a manufacturer, so
                    // decoding stops without any message.
                    return RetrunFalse();
                }
                if (SelectedManufacturer == null)
                {
                    return RetrunFalse();
                }
                if (!string.IsNullOrWhiteSpace(SelectedManufacturer.FacId))
                {
                    //更新映射字典集合
                    var xmlHelper = new EPCXmlHelper();
                    
                    // The map ties filter codes to VIN KeyIds and is used by the loop below and by
                    // SelectedData. A null or empty result leaves EpcBase.GlobalMap as it was and
                    // calls CommonBase.RestartSoftSys instead.
                    var yingshe = xmlHelper.GetEpcMapData(SelectedManufacturer.FacId);
                    if (yingshe != null && yingshe.Count > 0)
                    {
                        EpcBase.GlobalMap = yingshe;
                    }
                    else
                    {
                        CommonBase.RestartSoftSys();
                    }
                }
                // Invoke runs synchronously on the UI dispatcher, so the popup is closed before
                // the query fields change.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    CataLogQueryUC.popBoard.IsOpen = false;
                }));

                var brandCode = vinList.FirstOrDefault(p => p.KeyId == 14);
                var seriesCode = vinList.FirstOrDefault(p => p.KeyId == 11);
                var seriesNoObj = vinList.FirstOrDefault(p => p.KeyId == 10);
                var seriesNo = seriesNoObj == null ? "" : seriesNoObj.KeyCode;
                // The chained assignment sets the catalog view's SeriesNO and GlobalConSeriesNum
                // together. When there is no KeyId 10 entry, both become "" rather than null.
                CataLogQueryUC.vm.SeriesNO = GlobalConSeriesNum = seriesNo;
                QueryCondition.ManufacturerId = SelectedManufacturer.FacId;
                QueryCondition.Brand = brandCode == null ? null : brandCode.KeyCode;
                QueryCondition.Series = seriesCode == null ? null : seriesCode.KeyCode;
                EpcGlobal.Instance.GlobalAd.BrandNumber = QueryCondition.Brand;
                EpcGlobal.Instance.GlobalAd.GrpId = QueryCondition.Series;
                // Called only after QueryCondition has been filled in, and called again inside the
                // loop after each refill.
                var modelUnionCondition = GetModelUnionCondition();
                //动态添加筛选条件
                var count = EpcBase.SequenceList.Count;
                for (var i = 0; i < count; i++)
                {
                    // With no matching key, FirstOrDefault returns the default pair, whose Key is
                    // null, so filter codes missing from the map are skipped.
                    var map = EpcBase.GlobalMap.FirstOrDefault(p => p.Key == EpcBase.SequenceList[i].Code);
                    if (map.Key == null)
                    {
                        continue;
                    }
                    var sysCode = map.Value;
                    // If the VIN holds more than one distinct KeyCode for this filter's KeyId,
                    // SetManyCatalog must resolve it. On failure, listeners get a null customer,
                    // the VIN info is cleared and the method returns false.
                    if (VinList.Where(p => p.KeyId == sysCode).Select(p => p.KeyCode).Distinct().Count() > 1)
                    {
                        if (!SetManyCatalog(VinList))
                        {
                            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<SelectedCustomerEvent>().Publish(new CustomerEventModel { CustomerModel = null, IsEpcVin = false });
                            ClearVinInfo();
                            return RetrunFalse();
                        }
                    }
                    // These values are read again from VinList on every pass, after any
                    // SetManyCatalog call, instead of reusing the values computed before the loop.
                    var curBrand = VinList.FirstOrDefault(p => p.KeyId == 14);
                    var curSeries = VinList.FirstOrDefault(p => p.KeyId == 11);
                    var curSeriesNo = VinList.FirstOrDefault(p => p.KeyId == 10);
                    var curSeriesNo1 = curSeriesNo == null ? "" : curSeriesNo.KeyCode;
                    CataLogQueryUC.vm.SeriesNO = GlobalConSeriesNum = curSeriesNo1;
                    QueryCondition.ManufacturerId = SelectedManufacturer.FacId;
                    QueryCondition.Brand = curBrand == null ? null : curBrand.KeyCode;
                    QueryCondition.Series = curSeries == null ? null : curSeries.KeyCode;
                    modelUnionCondition = GetModelUnionCondition();

                    var ACondition = new CustomeFilterCodition
                    {
                        pfiltercode = EpcBase.SequenceList[i].Code,
                        pfac_number = SelectedManufacturer.FacId,
                        pbrand_number = curBrand == null ? null : curBrand.KeyCode,
                        pseries_number = curSeries == null ? null : curSeries.KeyCode,
                        pModelCondition = modelUnionCondition,
                    };

                    // GetHashCode on an int-backed enum gives its numeric value, so this compares
                    // against BrandType's number as a string. Only the brand filter is validated
                    // here.
                    if (ACondition.pfiltercode == TypeEnum.BrandType.GetHashCode().ToString())
                    {
                        var validate = true;
                        //解码品牌跟当前品牌不一样,验证当前品牌是否在品牌集合里面
                        var currentBrand = BrandList.FirstOrDefault(p => p.ConstCode == ACondition.pbrand_number);
                        // Validation passes only if BrandList has an entry whose ConstCode equals
                        // the VIN brand and whose EPCCustomerList contains the VIN series code. A
                        // brand that is found but has an empty list also fails.
                        if (currentBrand != null && currentBrand.EPCCustomerList.Count > 0)
                        {
                            if (currentBrand.EPCCustomerList.FirstOrDefault(p => p.Code == ACondition.pseries_number) == null)
                            {
                                //当前品牌跟VIN中的品牌不匹配
                                validate = false;
                            }
                        }
                        else
                        {
                            //当前品牌跟VIN中的品牌不匹配
                            validate = false;
                        }
                        // A failed check is ignored when FacId equals
                        // EpcGlobal.Instance.HyundaiCode. Otherwise the message shows whether the
                        // brand was missing or simply did not match.
                        if (!validate && SelectedManufacturer.FacId != EpcGlobal.Instance.HyundaiCode)
                        {
                            if (string.IsNullOrWhiteSpace(ACondition.pbrand_number))
                            {
                                TopMessage.Error("无法解析品牌");
                            }
                            else
                            {
                                TopMessage.Error("此VIN码不在当前品牌中,不能解析");
                            }
                            return RetrunFalse();
                        }
                    }
                }


                // After the loop, SetManyCatalog runs again whenever the VIN list spans more than
                // one distinct KeyId. Failure takes the same clear-and-publish path as inside the
                // loop.
                if (VinList.Select(p => p.KeyId).Distinct().Count() > 1)
                {
                    if (!SetManyCatalog(VinList))
                    {
                        ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<SelectedCustomerEvent>().Publish(new CustomerEventModel { CustomerModel = null, IsEpcVin = false });
                        ClearVinInfo();

                        return RetrunFalse();
                    }
                }
                //判断是否为模糊查询匹配
                var fuzzy = vinList.FirstOrDefault(p => p.KeyId == 17);
                // A KeyId 17 entry whose KeyValue is neither "1" nor "2" leaves VagueFlg at its
                // previous value. Only the absence of the entry resets it to 0.
                if (fuzzy != null)
                {
                    if (fuzzy.KeyValue == "1")
                    {
                        VagueFlg = 1;
                    }
                    if (fuzzy.KeyValue == "2")
                    {
                        VagueFlg = 2;
                    }

                }
                else
                {
                    VagueFlg = 0;
                }
                // The navigator list is built before the NavigatorList.Count test below, and the
                // cache is saved before GlobalConVinCode is updated.
                AddNavigatorList(VagueFlg);
                SaveVinCache();
                GlobalConVinCode = VINCode;
                var offSeries = VinList.FirstOrDefault(p => p.KeyId == 10);
                CataLogQueryUC.vm.SeriesNO = GlobalConSeriesNum = seriesNo = offSeries == null ? "" : offSeries.KeyCode;
                //查询是否存在查询主子目录
                if ((flg != "2" && NavigatorList.Count > 0) || CataLogQueryUC.vm.ConditionList.Count > 0)
                {
                    // The main and sub catalogs are loaded only when a series number is known. The
                    // year code comes from KeyId 21, or stays "" when that entry is absent.
                    if (!string.IsNullOrWhiteSpace(seriesNo))
                    {
                        var yearcode = string.Empty;
                        var yearinfo = VinList.FirstOrDefault(p => p.KeyId == 21);
                        if (yearinfo != null)
                        {
                            yearcode = yearinfo.KeyCode;
                        }
                        GetMainSubByVinCode(seriesNo, yearcode);
                    }
                    BottomNavVisible = Visibility.Collapsed;
                    if (GlobalCarInfoVisible)
                    {
                        CarInfoVisible = Visibility.Visible;
                    }
                    //处理EPC模糊查询
                    //EPC模糊查询只显示关键字，车型信息
                    if (VagueFlg == 1 || VagueFlg == 2)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            CataLogQueryUC.vm.IsImageShow = Visibility.Collapsed;
                            CataLogQueryUC.vm.IsVagueImageShow = Visibility.Visible;
                        }));
                    }
                }
                // The success path ends like the failure paths, with IsEpcVin false and a
                // null-customer event published.
                IsEpcVin = false;
                ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<SelectedCustomerEvent>().Publish(new CustomerEventModel { CustomerModel = null, IsEpcVin = false });
            }
            catch (Exception ex)
            {
                // Every exception is logged and the method returns false through RetrunFalse,
                // so a caller does not see success when the method stopped partway.
                Logger.Error("SetQueryConditionByVin", ex);
                return RetrunFalse();
            }
            return true;
        }

        /// <summary>
        /// Builds a one-line car summary, asks BaseWcfDataLoader to store it under VINCode, and
        /// adds it to the text box cache only when the call returns true. Exceptions are logged and
        /// swallowed, so a failed save never fails the decode.
        /// </summary>
        private void SaveVinCache()
        {
            string carInfo;
            try
            {
                string vincode;
                {
                    vincode = GetVinValue(1);
                    if (string.IsNullOrWhiteSpace(vincode))
                    {
                        vincode = VINCode;
                    }

                    // Worked example: with no KeyId 1, 5, 10 or 16 entries and VINCode "ABC",
                    // carInfo is "ABC" followed by three spaces.
                    carInfo = string.Format("{0} {1} {2} {3}", vincode, GetVinValue(5), GetVinValue(10), GetVinValue(16));
                }
                var result = BaseWcfDataLoader.Instance.SaveVinCache(VINCode, carInfo);
                if (result == true)
                {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            VinTextBox.AddCacheContext(VINCode, carInfo);
                        }));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("SaveVinCache", ex);
            }
        }

        /// <summary>
        /// Returns the KeyValue, not the KeyCode, of the first entry with this KeyId, or "" when
        /// there is none.
        /// </summary>
        private string GetVinValue(int keyId)
        {
            var offSeries = VinList.FirstOrDefault(p => p.KeyId == keyId);
            if (offSeries != null)
            {
                return offSeries.KeyValue;
            }

            return "";
        }

        /// <summary>
        /// 返回false
        /// </summary>
        /// <returns></returns>
        private bool RetrunFalse()
        {
            IsEpcVin = false;
            return false;
        }

        /// <summary>
        /// Publishes SelectedCustomerEvent at most once, for the first customer in the matching
        /// catalog whose mapped VIN entry is missing or whose code equals the VIN code. Customers
        /// whose FilterCode is not in GlobalMap are skipped.
        /// </summary>
        private void SelectedData(CustomeFilterCodition ACondition)
        {
            var code = string.Empty;
            //判断该筛选条件的车辆信息
            var currentCatalog = CataLogQueryUC.vm.CatalogSource.FirstOrDefault(p => p.FilterCode == ACondition.pfiltercode);
            // This looks up an entry by KeyCode "12", not by KeyId. Its presence alone decides
            // whether the year conversion below applies.
            var yMCondition = VinList.FirstOrDefault(p => p.KeyCode == "12");
            if (currentCatalog != null)
            {
                foreach (var current in currentCatalog.EPCCustomerList)
                {
                    var sysCode = -1;
                    if (EpcBase.GlobalMap.TryGetValue(current.FilterCode, out sysCode))
                    {
                        var offSeries = VinList.FirstOrDefault(v => v.KeyId == sysCode);
                        // A customer whose mapped KeyId has no VIN entry is published as the
                        // selection right away, ending the search.
                        if (offSeries == null)
                        {
                            ServiceLocator.Current.GetInstance<IEventAggregator>()
                                .GetEvent<SelectedCustomerEvent>()
                                .Publish(new CustomerEventModel { CustomerModel = current, IsEpcVin = true });
                            return;
                        }
                        code = offSeries.KeyCode;
                        if (yMCondition != null)
                        {
                            if (current.FilterCode == TypeEnum.YearType.GetHashCode().ToString())
                            {
                                var yearinfo = VinList.FirstOrDefault(p => p.KeyId == 21);
                                if (yearinfo != null)
                                {
                                    try
                                    {
                                        DateTime ymParseResult;
                                        // When parsing fails, ymParseResult stays
                                        // DateTime.MinValue, so code becomes "1". A KeyCode of
                                        // "2015-06-01" gives "2015".
                                        DateTime.TryParse(yearinfo.KeyCode, out ymParseResult);
                                        code = ymParseResult.Year.ToString();
                                    }
                                    catch
                                    {
                                    }

                                }
                            }
                        }
                        if (offSeries != null && code == current.Code)
                        {
                            ServiceLocator.Current.GetInstance<IEventAggregator>()
                                .GetEvent<SelectedCustomerEvent>()
                                .Publish(new CustomerEventModel { CustomerModel = current, IsEpcVin = true });
                            return;
                        }
                    }
                }
            }
        }
        #endregion
    }
}
