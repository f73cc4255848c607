/*
 * Drives a popup region picker with a province level and an area level below it. It fetches a flat
 * list of store areas from the "GetStoreArea" HTTP endpoint once and groups it by province for the
 * first level. Picking a province shows that province's areas as the next level. Loading runs on
 * background tasks, while each add, remove and clear on AreaList and SelAreaList goes through the
 * UI dispatcher. SelAreaList is the trail of picks, ending in a checked "请选择" placeholder while a
 * deeper level is still open; AreaList holds the choices on screen. When a pick has no children or
 * passes MaxLevel, the joined text and last code are stored and the popup closes.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Main.Modules;
using ZalvaVel.Infrastructure;
using ZalvaVel.Util;
using Microsoft.Practices.Prism.ViewModel;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZalvaVel.Epc.Main.ViewModel
{
    public class AreaSelViewModel : NotificationObject
    {
        #region 属性定义
        /// <summary>
        /// Must be assigned before a pick can finish, because the finishing path of
        /// LoadAreaLevelList closes it through the dispatcher.
        /// </summary>
        public Popup Pop { get; set; }
        public UserControl AreaUC { get; set; }
        /// <summary>
        /// When true, LoadArea starts the trail with a checked "请选择" placeholder at LevelIndex 1.
        /// </summary>
        private bool isFirstLevel;
        /// <summary>
        /// 是否第一级
        /// </summary>
        public bool IsFirstLevel
        {
            get { return isFirstLevel; }
            set { isFirstLevel = value; }
        }

        /// <summary>
        /// 已选好的行政区域集合
        /// </summary>
        public ObservableCollection<AreaCityModel> SelAreaList { get; set; }

        private AreaCityModel selAreaModel;
        /// <summary>
        /// 已选好的行政区域
        /// </summary>
        public AreaCityModel SelAreaModel
        {
            get { return selAreaModel; }
            set
            {
                selAreaModel = value;
                RaisePropertyChanged("SelAreaModel");
            }
        }
        /// <summary>
        /// 行政区域
        /// </summary>
        public ObservableCollection<AreaCityModel> AreaList { get; set; }

        private AreaCityModel clickArea;
        /// <summary>
        /// 点击的行政区域
        /// </summary>
        public AreaCityModel ClickArea
        {
            get { return clickArea; }
            set
            {
                clickArea = value;
                RaisePropertyChanged("ClickArea");
            }
        }

        private string areaSelText;
        /// <summary>
        /// 地区选择后显示文本信息
        /// </summary>
        public string AreaSelText
        {
            get { return areaSelText; }
            set
            {
                areaSelText = value;
                RaisePropertyChanged("AreaSelText");
            }
        }

        /// <summary>
        /// A plain field with no change notification; LoadArea uses it to skip a load while another
        /// is running and resets it in its finally block.
        /// </summary>
        private bool loading;
        /// <summary>
        /// 是否正在加载
        /// </summary>
        public bool Loading
        {
            get { return loading; }
            set { loading = value; }
        }

        /// <summary>
        /// A new placeholder level opens only while levelindex &lt;= MaxLevel. With the default 2,
        /// picking a province at levelindex 2 opens the area level, and any pick at levelindex 3
        /// finishes the selection.
        /// </summary>
        private int _MaxLevel = 2;
        public int MaxLevel
        {
            get { return _MaxLevel; }
            set { _MaxLevel = value; }
        }

        /// <summary>
        /// 行政区域
        /// </summary>
        public List<AreaModel> ListArea { get; set; }

        /// <summary>
        /// 行政区域编码（市）
        /// </summary>
        public string AreaRegCode { get; set; }
        #endregion

        /// <summary>
        /// The collections start empty, so bindings and LoadArea can use them before any data
        /// arrives.
        /// </summary>
        public AreaSelViewModel()
        {
            SelAreaList = new System.Collections.ObjectModel.ObservableCollection<AreaCityModel>();
            AreaList = new System.Collections.ObjectModel.ObservableCollection<AreaCityModel>();
            ListArea = new List<AreaModel>();
        }


        #region 数据加载
        /// <summary>
        /// 加载行政区域
        /// </summary>
        public void GetAreaList()
        {
            // Once ListArea has entries, the endpoint is not called again, so the first successful
            // fetch is kept for the life of this view model.
            if (ListArea.Count > 0)
                return;
            Global.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                ListArea.Clear();
            }));
            try
            {
                //GetStoreArea
                JArray result = HttpUtils.Instance.HttpPostJArray("GetStoreArea", "");
                // A null reply leaves ListArea empty, which LoadArea treats as nothing to show.
                if (result != null)
                {
                    Global.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // Every JSON item must carry the Code, Name, ProvinceId, ProvinceName and
                        // ProvincePinYin keys, because each value is read with ToString.
                        foreach (var item in result)
                        {
                            ListArea.Add(new AreaModel()
                            {
                                AreaCode = item["Code"].ToString(),
                                AreaName = item["Name"].ToString(),
                                ProvinceId = item["ProvinceId"].ToString(),
                                ProvinceName = item["ProvinceName"].ToString(),
                                ProvincePinYin = item["ProvincePinYin"].ToString()
                            });
                        }
                    }));
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so callers only see a failure as ListArea
                // staying empty.
                Logger.Error(ex.Message, ex);
            }
        }

        /// <summary>
        /// 加载地区
        /// </summary>
        public void LoadArea()
        {
            // The whole load, including the blocking HTTP call in GetAreaList, runs on a
            // thread-pool task.
            Task.Factory.StartNew(() =>
            {
                if (Loading)
                    return;
                Loading = true;
                try
                {
                    GetAreaList();
                    // With no areas loaded, nothing is cleared, so the lists already on screen
                    // stay as they were.
                    if (ListArea == null || ListArea.Count == 0)
                        return;
                    Global.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        AreaList.Clear();
                        SelAreaList.Clear();
                        if (IsFirstLevel)
                        {
                            SelAreaList.Add(new AreaCityModel()
                                {
                                    AreaName = "请选择",
                                    LevelIndex = 1,
                                    IsChecked = true
                                });
                        }
                    }));

                    // Grouping by ProvinceId gives one first-level entry per province. For
                    // example, five areas spread over two provinces give two entries, each coded
                    // with the province id.
                    var pros = ListArea.GroupBy(P => P.ProvinceId);
                    if (pros != null && pros.Count() > 0)
                    {
                        foreach (var area in pros)
                        {
                            // The province name is taken from the first area in ListArea that has
                            // this province id.
                            var proModel = ListArea.FirstOrDefault(P => P.ProvinceId == area.Key);
                            if (proModel != null)
                            {
                                Global.Instance.UIDispatcher.Invoke(new Action(() =>
                                {
                                    AreaList.Add(new AreaCityModel()
                                        {
                                            AreaName = proModel.ProvinceName,
                                            AreaCode = area.Key,
                                            LevelIndex = 1,
                                            Level = 1
                                        });
                                }));
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Runs on early return and on exception as well, so a later LoadArea call is
                    // never blocked.
                    Loading = false;
                }
            });
        }

        /// <summary>
        /// 加载地区列表
        /// </summary>
        /// <param name="areaCode">行政区域编码</param>
        /// <param name="areaName">行政区域名称</param>
        /// <param name="level">级别（1-省,2-市,3-区）</param>
        /// <param name="levelindex">排序索引</param>
        /// <param name="flg">是否循环（1：是）</param>
        public void LoadAreaLevelList(string areaCode, string areaName, int level, int levelindex, int flg)
        {
            Task.Factory.StartNew(() =>
            {
                // Children are found by matching areaCode against ProvinceId, so a pick yields
                // entries only when its code equals some area's ProvinceId.
                var areas = ListArea.Where(P => P.ProvinceId == areaCode).ToList();
                if (areas != null && areas.Count > 0)
                {
                    // AreaList is cleared only when children exist, so a leaf pick leaves the
                    // current choices visible.
                    Global.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        AreaList.Clear();
                    }));
                    foreach (var area in areas)
                    {
                        Global.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            AreaList.Add(new AreaCityModel()
                            {
                                AreaName = area.AreaName,
                                AreaCode = area.AreaCode,
                                LevelIndex = levelindex,
                                Level = level
                            });
                        }));
                    }
                }

                //是否循环
                if (flg == 1)
                {
                    // With flg 1, the pick fills the trail slot one level up. For example,
                    // levelindex 2 overwrites the LevelIndex 1 placeholder with the clicked code
                    // and name.
                    var sc = SelAreaList.FirstOrDefault(P => P.LevelIndex == (levelindex - 1));
                    sc.LevelIndex = levelindex - 1;
                    sc.AreaCode = areaCode;
                    sc.AreaName = areaName;
                    sc.Level = level;
                    // The filled slot stays checked only when it is a leaf; otherwise the new
                    // placeholder added below takes the check.
                    sc.IsChecked = (areas != null && areas.Count > 0) ? false : true;

                    //删除已加过的数据
                    while (true)
                    {
                        // Removes each trail entry at levelindex or deeper, one dispatcher call at
                        // a time. This way, picking a province again drops the area slot chosen
                        // before it.
                        var md = SelAreaList.FirstOrDefault(P => P.LevelIndex >= levelindex);
                        if (md == null)
                            break;
                        Global.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            SelAreaList.Remove(md);
                        }));
                    }

                    // Opens the next level only when the pick has children and levelindex is
                    // within MaxLevel; otherwise the selection is complete.
                    if (areas != null && areas.Count > 0 && levelindex <= MaxLevel)
                    {
                        Global.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            SelAreaList.Add(new AreaCityModel()
                            {
                                AreaName = "请选择",
                                LevelIndex = levelindex,
                                IsChecked = true,
                                Level = level
                            });
                        }));
                    }
                    else
                    {
                        // The deeper slots were just removed, so the trail ends with the picked
                        // entry. Province "A" then area "B" gives the text "A/B", and AreaRegCode
                        // takes the last slot's code.
                        AreaSelText = GetAreaText();
                        AreaRegCode = SelAreaList.LastOrDefault()?.AreaCode;

                        Global.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            // Closing the popup ends the picking session.
                            Pop.StaysOpen = false;
                            Pop.IsOpen = false;
                        }));
                    }
                }
            });
        }

        /// <summary>
        /// 加载地区列表
        /// </summary>
        /// <param name="level"></param>
        public void LoadAreaLevelList(int level)
        {
            // Reloads the choices for a trail level with flg 0, so SelAreaList is left untouched.
            // Level 2 lists the areas whose ProvinceId equals the level-1 slot's code; if no such
            // slot exists, nothing happens.
            if (level > 1)
            {
                var ac = SelAreaList.FirstOrDefault(P => P.LevelIndex == level - 1);
                if (ac != null)
                    LoadAreaLevelList(ac.AreaCode, "", 0, level, 0);
            }
            else
            {
                // Level 1 lists areas whose ProvinceId is "0"; if none match, AreaList stays as it
                // is.
                LoadAreaLevelList("0", "", 0, 1, 0);
            }
        }
        #endregion

        /// <summary>
        /// 获取显示的文字信息
        /// </summary>
        private String GetAreaText()
        {
            // Joins each trail name with "/" and trims the trailing slash; an empty trail gives an
            // empty string.
            String areaText = String.Empty;
            foreach (AreaCityModel province in SelAreaList)
            {
                areaText += String.Format("{0}/", province.AreaName);
            }
            if (!String.IsNullOrWhiteSpace(areaText))
            {
                areaText = areaText.TrimEnd('/');
            }
            return areaText;
        }
    }

}
