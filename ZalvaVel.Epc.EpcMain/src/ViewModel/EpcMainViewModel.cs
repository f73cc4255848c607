/*
 * Shared view model for the EPC main screen, exported once per MEF container. It holds the
 * screen's state: catalog navigation, VIN input and decoding results, filter conditions, image
 * caches, car info and several view controls handed in from the view. The constructor builds every
 * collection and command, calls LoadMap, then subscribes handler methods to Prism aggregator
 * events and singleton events so other views can drive it. Most properties only store a value and
 * raise change notification. A few setters have side effects: SelectedNavgation resets panels and
 * republishes catalog events, VINCode trims and clears state, and a null SelectedManufacturer
 * closes the EPC connection. The view controls (tabEpc, MainSubGroupUC, CataLogQueryUC,
 * AccessoriesGraphicUC, PopupLen) must be assigned before those setters run.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq.Expressions;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Views;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Models.Models;
using System.Windows.Input;
using System.ComponentModel.Composition;
using ZalvaVel.Util;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models;
using System.Windows;
using System.Reflection;
using System.Windows.Controls;
using ZalvaVel.Epc.Events;
using System.Threading;
using System.IO.Ports;
using System.Windows.Controls.Primitives;
using ZalvaVel.Epc.Events.Models;
using System.Windows.Media;
using System.Windows.Threading;
using ZalvaVel.SelviRio.WCFProxy.Models;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    #region 模型类
    [Export(typeof(EpcMainViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class EpcMainViewModel : NotificationObject
    {
        /// <summary>
        /// Both Land Rover flags start true and are exposed through plain properties that raise no
        /// change notification, so a binding will not see later changes.
        /// </summary>
        private bool localImgExists = true;//判断本地是否存在大图【landrover车】
        private bool pointsExists = true;//判断点位是否存在  【landrover车】
        /// <summary>
        /// Public fields, not properties, so they cannot raise change notification; code sets and
        /// reads them directly.
        /// </summary>
        public bool IsEpcVin;
        public bool IsChangeTab;
        /// <summary>
        /// Collections and commands are created first so that LoadMap and every handler subscribed
        /// below find non-null lists and commands instead of null.
        /// </summary>
        public EpcMainViewModel()
        {
            BrandList = new List<EpcCatalog>();
            ManufacturerList = new ObservableCollection<EPCManufacturerModel>();
            NavigatorList = new ObservableCollection<EPCNavigationModel>();
            NavigatorforConditionList = new ObservableCollection<EPCNavigationModel>();
            VinCodeList = new ObservableCollection<VinCodeModel>();
            CustomeFilterCoditionList = new ObservableCollection<CustomeFilterCodition>();
            MainSubConditionList = new ObservableCollection<MainSubSelCondition>();
            EpcImagePartConditionList = new ObservableCollection<EPCImagePartCodeModel>();
            EpcToImagePartConditionList = new ObservableCollection<EPCImagePartCodeModel>();
            SortNavigatorList = new ObservableCollection<EPCNavigationModel>();
            ImagesCondList = new ObservableCollection<CondModel>();
            ImageCacheList = new List<EPCImageGroupModel>();
            ImageMainCacheList = new List<EPCImageGroupModel>();
            // Replaces the map held on EpcBase with a new empty dictionary before LoadMap runs.
            EpcBase.GlobalMap = new Dictionary<string, int>();
            CarMainList = new ObservableCollection<CarInfoModel>();         //车型配置>主车型
            CarSettingList = new ObservableCollection<CarSettingModel>();       //车型配置
            CarSettingListCache = new ObservableCollection<CarSettingModel>();  //车型配置缓存
            VinRemarkList = new ObservableCollection<VinRemarkModel>();         //木版资料
            VinRemarkCacheList = new ObservableCollection<VinRemarkModel>();    //木版资料缓存
            VinPinYinList = new ObservableCollection<VinPinYinModel>();         //vin码拼音缓存
            LastQueryToImageCondition = new EPCImagePartCodeModel();
            // Each command is a parameterless Prism DelegateCommand except ShowSeriesImageCmd,
            // which receives the clicked EPCNavigationModel.
            EpcVinCmd = new DelegateCommand(AnalyzeEpcVinCode);
            OcrNamePlateCmd = new DelegateCommand(OcrNamePlate);
            ShowVersionCmd = new DelegateCommand(ShowVersion);
            CarInfoCmd = new DelegateCommand(ShowCarInfo);
            CarSettingCmd = new DelegateCommand(CarSettingQuery);
            PartLockCmd = new DelegateCommand(SetPartLock);
            RefreshPartGroupCmd = new DelegateCommand(RefreshPartGroup);
            ShowSeriesImageCmd = new DelegateCommand<EPCNavigationModel>(ShowSeriesImage);
            ShowVinImageCmd = new DelegateCommand(ShowVinImage);
            ShowCarInfoCmd = new DelegateCommand(ShowCarInfoVisible);
            GetVerificationCodeCmd = new DelegateCommand(GetVerificationCode);
            QueryCondition = new ConditionModel();
            // LoadMap runs before any subscription is registered.
            LoadMap();
            #region 添加订阅信息
            //当车辆目录UC切换车辆时【主题订阅】  
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCCatalogEvent>().Subscribe(GetSelCatalog);
            //当主导航UC切换树节点时【主题订阅】  
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EpcNavagationEvent>().Subscribe(RemoveNavagationList);
            //当主子组查询UC切换任意导航节点时【主题订阅】  
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MainSubEvent>().Subscribe(GetMainSubGroup);
            // EPCMainEvent is handled by GetSubGroup, separate from the MainSubEvent handler on
            // the line above.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCMainEvent>().Subscribe(GetSubGroup);
            //点击节点跳条件查询【主题订阅】  
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCConditionEvent>().Subscribe(GetCondtionGroup);
            //EPC配件树点击配件图片标号返回配件数据
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCAccessoriesEvent>().Subscribe(AddEpcImagePartCondition);
            //SelPart 变更通知
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EpcNavEvent>().Subscribe(GetAllManufacturer);
            //监听锁定条件事件
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EpcLockEvent>().Subscribe(ShowLock);
            //订阅事件,点击锁定条件信息并置为选中状态
            ComPartCondSelEvents.Instance.Subscribe(GetComPartCondSel);
            #endregion
            // The application version is read once, when the view model is built, and stored on
            // the EpcGlobal singleton.
            EpcGlobal.Instance.Version = ZalvaVel.Infrastructure.Utils.ZalvaVelBase.GetAppCurrentVersion();
            //VIN码拼音订阅事件
            VinPYEvent.Instance.Subscribe(GetVin6FilterList);
            // Starts as an empty list rather than null; callers replace it by assigning the
            // property.
            LandRoverPoints = new List<LandRoverImagePoint>();

            // Common-part accessory selections come through this singleton event and go to
            // AddEpcImagePartConditionCom, not the aggregator-based AddEpcImagePartCondition.
            EPCAccessoriesComEvent.Instance.Subscribe(AddEpcImagePartConditionCom);
            //主子组图片选择
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCImageSelEvent>().Subscribe(SelectImage);
            // OE询价是浏览器页面: 浏览器组件不存在时(下载后重新启动程序才可用)不可用
            OeInquiryEnabled = !CommonGlobal.Instance.IsNotExistsCef;
        }
        /// <summary>
        /// 判断本地是否存在大图【landrover车】
        /// </summary>
        public bool LocalImgExists
        {
            get { return localImgExists; }
            set { localImgExists = value; }
        }
        /// <summary>
        /// 判断点位是否存在【landrover车】
        /// </summary>
        public bool PointsExists
        {
            get { return pointsExists; }
            set { pointsExists = value; }
        }
        /// <summary>
        /// Auto-property with no change notification; the constructor sets it to an empty list.
        /// </summary>
        public List<LandRoverImagePoint> LandRoverPoints { get; set; }
        /// <summary>
        /// 根据com编码查询时，点击导航树编号，返回的数据缓存
        /// </summary>
        public ComPartCondModel SelComPartCondModel { get; set; }
        /// <summary>
        /// Plain int flag; the code here gives its values no meaning, it only stores and notifies.
        /// </summary>
        private int vagueFlg;
        /// <summary>
        /// 模糊匹配状态
        /// </summary>
        public int VagueFlg
        {
            get { return vagueFlg; }
            set
            {
                // Like most setters here, this one notifies on every assignment, even an unchanged
                // value. Only Cond1Watermark, IsRefreshPart, IsRefreshEnabled, OeInquiryEnabled
                // and SelectedNavgation compare with the old value first.
                vagueFlg = value;
                RaisePropertyChanged("VagueFlg");
            }
        }
        /// <summary>
        /// VIN帮助按钮
        /// </summary>
        public Popup PopVol { get; set; }
        /// <summary>
        /// 小车品牌ComboBox
        /// </summary>
        public ComboBox CmbBrand { get; set; }
        /// <summary>
        /// EPC加载动画
        /// </summary>
        private Visibility isDispalyLoading = Visibility.Collapsed;
        /// <summary>
        /// A Visibility rather than a bool, so the view binds it directly with no converter; it
        /// starts Collapsed, so no loading animation shows at first.
        /// </summary>
        public Visibility IsDispalyLoading
        {
            get { return isDispalyLoading; }
            set
            {
                isDispalyLoading = value;
                RaisePropertyChanged("IsDispalyLoading");
            }
        }
        /// <summary>
        /// Tansfer字段
        /// </summary>
        private Visibility transferVisible = Visibility.Collapsed;
        public Visibility TransferVisible
        {
            get { return transferVisible; }
            set
            {
                transferVisible = value;
                RaisePropertyChanged("TransferVisible");
            }
        }
        /// <summary>
        /// VIN备注信息DataGird
        /// </summary>
        public DataGrid DgVinRemark { get; set; }
        /// <summary>
        /// VIN帮助(显示码长弹出框)
        /// </summary>
        public Popup PopupLen { get; set; }
        /// <summary>
        /// Starts unchecked; every assignment notifies the view.
        /// </summary>
        private bool partCheckLock = false;
        /// <summary>
        /// 勾选的状态
        /// </summary>
        public bool PartCheckLock
        {
            get { return partCheckLock; }
            set
            {
                partCheckLock = value;
                RaisePropertyChanged("PartCheckLock");
            }
        }
        /// <summary>
        /// 锁定条件按钮显示状态，显示解锁字眼
        /// </summary>
        private string lockFlg = "0";
        /// <summary>
        /// Held as a string rather than a bool and starts as "0"; every assignment notifies the
        /// view.
        /// </summary>
        public string LockFlg
        {
            get { return lockFlg; }
            set
            {
                lockFlg = value;
                RaisePropertyChanged("LockFlg");
            }
        }
        /// <summary>
        /// 属性:查到的配件个数
        /// </summary>
        private int partCount;
        /// <summary>
        /// Count of found parts; starts at 0.
        /// </summary>
        public int PartCount
        {
            get { return partCount; }
            set
            {
                partCount = value;
                RaisePropertyChanged("PartCount");
            }
        }
        /// <summary>
        /// 解锁按钮的显示状态
        /// </summary>
        private Visibility condVisible = Visibility.Collapsed;
        /// <summary>
        /// Both visibilities start Collapsed. SelectedNavgation sets CondVisible to Collapsed
        /// whenever a new node is chosen.
        /// </summary>
        public Visibility CondVisible
        {
            get { return condVisible; }
            set
            {
                condVisible = value;
                RaisePropertyChanged("CondVisible");
            }
        }
        /// <summary>
        /// 锁定的显示状态
        /// </summary>
        private Visibility lockVisible = Visibility.Collapsed;
        public Visibility LockVisible
        {
            get { return lockVisible; }
            set
            {
                lockVisible = value;
                RaisePropertyChanged("LockVisible");
            }
        }
        /// <summary>
        /// 属性: 设置listbox 对象,方便调用查询
        /// </summary>
        public ListBox LstBox { get; set; }
        /// <summary>
        /// pop 弹出框,方便调用
        /// </summary>
        public Popup Pop { get; set; }
        #region 查询条件再查询
        /// <summary>
        /// 是否查询点击导航树节点，此时VIN改变，框架保存条件查询，
        /// </summary>
        public bool IsCondQuery { get; set; }
        /// <summary>
        /// 是否查询条件变化(多维过滤) 控制过滤栏目是否通过左侧树导航绑定数据
        /// </summary>
        public bool IsCondQueryChange { get; set; }


        /// <summary>
        /// Condition text with no summary of its own; every assignment notifies the view.
        /// </summary>
        private string condText;
        public string CondText
        {
            get { return condText; }
            set
            {
                condText = value;
                RaisePropertyChanged("CondText");
            }
        }
        private string condPartNameText;
        /// <summary>
        /// 配件名称文本属性
        /// </summary>
        public string CondPartNameText
        {
            get { return condPartNameText; }
            set
            {
                condPartNameText = value;
                RaisePropertyChanged("CondPartNameText");
            }
        }
        private string condText1;
        /// <summary>
        /// 车辆配置文本属性
        /// </summary>
        public string CondText1
        {
            get { return condText1; }
            set
            {
                condText1 = value;
                RaisePropertyChanged("CondText1");
            }
        }
        public ObservableCollection<CondModel> ImagesCondList { get; set; }
        /// <summary>
        /// Selected image condition. Its setter raises no change notification, so an assignment
        /// from code does not move the view's selection.
        /// </summary>
        private CondModel selCond;
        public CondModel SelCond
        {
            get
            {
                return selCond;
            }
            // A non-null value publishes EpcShowImageEvent only while the first tab is selected
            // and the main/sub-group panel is visible; otherwise the value is just stored. tabEpc
            // and MainSubGroupUC are read with no null check, so both must be set before a
            // non-null value arrives.
            set
            {
                selCond = value;
    
                //判断添加图片条件
                if (selCond != null && this.tabEpc.SelectedIndex == 0 && this.MainSubGroupUC.Visibility == Visibility.Visible)
                {
                    // A new model that carries only ImageName; every other field keeps its
                    // default.
                    EPCImageGroupModel model = new EPCImageGroupModel();
                    model.ImageName = selCond.ImageName;
                    ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EpcShowImageEvent>().Publish(model);
                }
            }
        }
        /// <summary>
        /// 图片--属性：图片缓存数据
        /// </summary>
        public List<EPCImageGroupModel> ImageCacheList { get; set; }
        /// <summary>
        /// 图片--属性：EPC主图缓存数据
        /// </summary>
        public List<EPCImageGroupModel> ImageMainCacheList { get; set; }

        /// <summary>
        /// 图片--属性：图片VIN缓存条件
        /// </summary>
        public ImageVinCondition ImgVinConditionCache { get; set; }
        /// <summary>
        /// Created empty in the constructor, so it is never null after construction unless
        /// reassigned.
        /// </summary>
        public ConditionModel QueryCondition { get; set; }
        #endregion
        /// <summary>
        /// EPC的TabControl
        /// </summary>
        public TabControl tabEpc { get; set; }
        /// <summary>
        /// 目录导航TabControl
        /// </summary>
        public CatalogQueryUserControl CataLogQueryUC { get; set; }
        /// <summary>
        /// 主子组TabControl
        /// </summary>
        public MainSubGroupUserControl MainSubGroupUC { get; set; }
        /// <summary>
        /// 配件线图TabControl
        /// </summary>
        public AccessoriesGraphicUserControl AccessoriesGraphicUC { get; set; }
        /// <summary>
        /// 条件查询TabControl
        /// </summary>
        public ConditionQueryUserControl ConditionQueryUC { get; set; }
        /// <summary>
        /// VIN修改配件查询TabControl
        /// </summary>
        public PartQueryUserControl PartQueryUC { get; set; }
        /// <summary>
        /// 描述与名词TabControl
        /// </summary>
        public EpcNounDescUserControl DescQueryUC { get; set; }
        /// <summary>
        /// 品牌列表
        /// </summary>
        public ObservableCollection<EPCManufacturerModel> ManufacturerList { get; set; }
        /// <summary>
        /// Backing field for the selected brand, with no equality check in the setter.
        /// </summary>
        private EPCManufacturerModel _SelectedManufacturer;
        /// <summary>
        /// 选中的品牌
        /// </summary>
        public EPCManufacturerModel SelectedManufacturer
        {
            get
            {
                return _SelectedManufacturer;
            }
            set
            {
                // The null check runs on every null assignment, even when the field is already
                // null, so clearing twice calls CloseEpc twice with the same client GUID.
                if (value == null)
                {
                    //修复关闭品牌EPC需重启才能链接的问题
                    DataLoader.CloseEpc(CommonGlobal.Instance.ClientGuid);
                }
                _SelectedManufacturer = value;
                RaisePropertyChanged("SelectedManufacturer");
            }
        }
        /// <summary>
        /// Starts true; plain property with no change notification.
        /// </summary>
        private bool isReloadManufacturer = true;
        /// <summary>
        /// 是否重新加载当前目录导航品牌结构
        /// </summary>
        public bool IsReloadManufacturer
        {
            get { return isReloadManufacturer; }
            set { isReloadManufacturer = value; }
        }
        /// <summary>
        /// Plain string with no change notification; null until first assigned.
        /// </summary>
        private string oldSelManufactuerId;
        /// <summary>
        /// 最近一次选择的制造商Code
        /// </summary>
        public string OldSelManufactuerId
        {
            get { return oldSelManufactuerId; }
            set { oldSelManufactuerId = value; }
        }
        /// <summary>
        /// 车辆目录导航集合
        /// </summary>
        public ObservableCollection<EPCNavigationModel> NavigatorList { get; set; }
        /// <summary>
        /// 脉冲导航获取数据集合
        /// </summary>
        public ObservableCollection<EPCNavigationModel> SortNavigatorList { get; set; }
        /// <summary>
        /// Backing field for the selected breadcrumb node in NavigatorList.
        /// </summary>
        private EPCNavigationModel _SelectedNavigation;
        /// <summary>
        /// 选中的车辆目录导航信息
        /// </summary>
        public EPCNavigationModel SelectedNavgation
        {
            get
            {
                return _SelectedNavigation;
            }
            set
            {
                // Everything below runs only when a different, non-null node is picked. Picking the
                // same node again, or clearing the selection, skips the panel resets.
                if (_SelectedNavigation != value)
                {
                    _SelectedNavigation = value;
                    RaisePropertyChanged("SelectedNavgation");
                    // For a new node the screen resets. The catalog panel shows, the image panel
                    // hides, the condition button hides, the accessory graphic's model and Time
                    // are cleared, and the first tab is selected. CataLogQueryUC, MainSubGroupUC,
                    // AccessoriesGraphicUC and tabEpc must already be assigned.
                    if (_SelectedNavigation != null)
                    {
                        //车辆目录UC
                        CataLogQueryUC.Visibility = Visibility.Visible;
                        //图片查询UC
                        MainSubGroupUC.Visibility = Visibility.Collapsed;
                        //条件查询UC
                        CondVisible = Visibility.Collapsed;
                        //配件图UC
                        AccessoriesGraphicUC.VM.ModelId = null;
                        //加载时间
                        Time = null;
                        // ModelId and ModelCondition are both cleared on the graphic control's VM,
                        // so it keeps no model from the previous node.
                        AccessoriesGraphicUC.VM.ModelCondition = null;
                        //加载第一个tab
                        tabEpc.SelectedIndex = 0;
                        // The node's position picks the follow-up. Index 0 reloads brands. A
                        // middle index republishes the node before it. The last index republishes
                        // the node itself. If the node is not in the list, IndexOf gives -1 and
                        // none of these run. A one-node list only reaches GetEpcBrand, because
                        // both publish branches need index > 0.
                        int index = NavigatorList.IndexOf(_SelectedNavigation);
                        if (index == 0)
                            GetEpcBrand();
                        // Example with 4 nodes: selecting index 2 publishes Code, Name and
                        // Series_Numbers from index 1 and FilterCode from index 2.
                        if (index > 0 && index != NavigatorList.Count - 1)
                        {

                            // lastModel is the node just before the selected one, not the last
                            // node of the list.
                            EPCNavigationModel lastModel = NavigatorList[index - 1];
                            // Both publish branches send TopFlg 1 with ArrowVisible set to
                            // Visible. The published model is a new object, not the list entry.
                            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCCatalogEvent>().Publish(new EPCNavEventModel
                            {
                                EPCNavModel = new EPCNavigationModel
                                {
                                    FilterCode = _SelectedNavigation.FilterCode,
                                    Code = lastModel.Code,
                                    Name = lastModel.Name,
                                    ArrowVisible = Visibility.Visible,
                                    Series_Numbers = lastModel.Series_Numbers
                                },
                                TopFlg = 1
                            });
                        }
                        else if (index > 0 && index == NavigatorList.Count - 1)
                        {
                            // Here index is the last position, so model is the selected node
                            // itself and the event copies its own Code, Name and Series_Numbers.
                            var model = NavigatorList[index];
                            // If the last node's FilterCode equals the numeric text of
                            // TypeEnum.CarattrType (GetHashCode on an int-based enum yields its
                            // value), the setter returns without publishing. The panel resets
                            // above have already run by then.
                            if (model.FilterCode == TypeEnum.CarattrType.GetHashCode().ToString())
                                return;
                            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCCatalogEvent>().Publish(new EPCNavEventModel
                            {
                                EPCNavModel = new EPCNavigationModel
                                {
                                    FilterCode = _SelectedNavigation.FilterCode,
                                    Code = model.Code,
                                    Name = model.Name,
                                    ArrowVisible = Visibility.Visible,
                                    Series_Numbers = model.Series_Numbers,
                                },
                                TopFlg = 1
                            });

                        }
                    }
                }
            }
        }
        /// <summary>
        /// 条件查询导航集合
        /// </summary>
        public ObservableCollection<EPCNavigationModel> NavigatorforConditionList { get; set; }
        /// <summary>
        /// Vin码下拉列表
        /// </summary>
        public ObservableCollection<VinCodeModel> VinCodeList { get; set; }
        /// <summary>
        /// 条件过滤列表
        /// </summary>
        public ObservableCollection<CustomeFilterCodition> CustomeFilterCoditionList { get; set; }
        /// <summary>
        /// 属性: 主子组选择条件
        /// </summary>
        public ObservableCollection<MainSubSelCondition> MainSubConditionList { get; set; }

        /// <summary>
        /// Private object used only as a lock target and never exposed outside the class.
        /// </summary>
        private object AddEpcImagePartConditionListLock = new object();
        /// <summary>
        /// EPC监听线程
        /// </summary>
        public AutoResetEvent EpcAutoResetEvent { get; set; }
        /// <summary>
        /// EPC 线程
        /// </summary>
        public Thread EpcThread { get; set; }
        /// <summary>
        /// EPC 条件查询集合
        /// </summary>
        public ObservableCollection<EPCImagePartCodeModel> EpcImagePartConditionList { get; set; }
        /// <summary>
        /// EPC 监听线程
        /// </summary>
        public AutoResetEvent EpcImagePartAutoResetEvent { get; set; }
        /// <summary>
        /// EPC 线程
        /// </summary>
        public Thread EpcImagePartThread { get; set; }
        /// <summary>
        /// EPC TO 过滤条件
        /// </summary>
        public ObservableCollection<EPCImagePartCodeModel> EpcToImagePartConditionList { get; set; }
        /// <summary>
        /// EPC监听线程
        /// </summary>
        public AutoResetEvent EpcToImagePartAutoResetEvent { get; set; }
        /// <summary>
        /// EPC 线程
        /// </summary>
        public Thread EpcToImagePartThread { get; set; }
        /// <summary>
        /// VIN码
        /// </summary>
        public List<VinCodeContent> VinList { get; set; }
        /// <summary>
        /// VIN码输入框缓存
        /// </summary>
        public List<VinCodeContent> VinAllList { get; set; }
        /// <summary>
        /// Starts true, so the first VINCode assignment calls ClearVinInfo.
        /// </summary>
        private bool isNeedClearVin = true;
        /// <summary>
        /// 是否需要清除VIN码输入框
        /// </summary>
        public bool IsNeedClearVin
        {
            get { return isNeedClearVin; }
            set { isNeedClearVin = value; }
        }
        /// <summary>
        /// Updated inside the VINCode setter on the UI dispatcher; holds the trimmed VIN's length.
        /// </summary>
        private int vinLen;
        /// <summary>
        /// VIN码属性
        /// </summary>
        public int VinLen
        {
            get { return vinLen; }
            set { vinLen = value; RaisePropertyChanged("VinLen"); }
        }
        /// <summary>
        /// Holds the trimmed VIN; null until the first assignment.
        /// </summary>
        private string _VINCode = null;
        public string VINCode
        {
            get
            {
                return _VINCode;
            }
            set
            {
                // The raw value is stored first, then replaced by its trimmed form when non-null;
                // a null stays null.
                _VINCode = value;
                if (value != null)
                {
                    _VINCode = value.Trim();
                }
                // A null or blank VIN clears the details, car info and both car lists. Clearing
                // GlobalConVinCode also disables the common-part tab and enables VIN-less
                // navigation through that property's setter.
                if (string.IsNullOrWhiteSpace(_VINCode))
                {
                    DetailsVisibility = Visibility.Collapsed;
                    GlobalConVinCode = string.Empty;
                    CarInfoVisible = Visibility.Collapsed;
                    CarMainList.Clear();
                    CarSettingList.Clear();
                }
                #region
                // Dispatcher.Invoke is synchronous, so the setter waits for the UI thread. When
                // called on the UI thread it runs inline. Example: " ABC " becomes "ABC", opens
                // PopupLen and sets VinLen to 3.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    if (null != PopupLen)
                    {
                        //当VIN码框内内容为空时，panel都需要隐藏。
                        PopupLen.IsOpen = !string.IsNullOrWhiteSpace(_VINCode);
                    }
                    if (null != _VINCode)
                        VinLen = _VINCode.Length;
                }));
                #endregion

                // One-shot clear: the assignment after IsNeedClearVin becomes true runs
                // ClearVinInfo, then resets the flag. Later edits do not clear until something
                // sets it true again.
                if (IsNeedClearVin)
                {
                    ClearVinInfo();
                    IsNeedClearVin = false;
                }
                // Notification comes last, after trimming, clearing and the dispatcher work have
                // finished.
                RaisePropertyChanged("VINCode");
            }
        }
        /// <summary>
        /// UC隐藏显示查询条件
        /// </summary>
        private Visibility _QueryUcVisible = Visibility.Collapsed;
        public Visibility QueryUcVisible
        {
            get
            {
                return _QueryUcVisible;
            }
            set
            {
                _QueryUcVisible = value;
                RaisePropertyChanged("QueryUcVisible");
            }
        }
        private Visibility _DetailsVisibility = Visibility.Collapsed;
        /// <summary>
        /// “详情”是否显示显示
        /// </summary>
        public Visibility DetailsVisibility
        {
            get
            {
                return _DetailsVisibility;
            }
            set
            {
                _DetailsVisibility = value;
                RaisePropertyChanged("DetailsVisibility");
            }
        }
        /// <summary>
        /// Starts as an empty string. SelectedNavgation sets it to null when a new node is picked.
        /// </summary>
        private string _time = string.Empty;
        public string Time
        {
            get
            {
                return _time;
            }
            set
            {
                // The setter raises no change notification, so a binding to Time will not refresh.
                _time = value;
            }
        }

        /// <summary>
        /// Engine, transmission, other and country all raise notification on every assignment and
        /// start null.
        /// </summary>
        private string vinEngine;
        public string VinEngine
        {
            get { return vinEngine; }
            set { vinEngine = value; RaisePropertyChanged("VinEngine"); }
        }

        private string vinTransmission;
        public string VinTransmission
        {
            get { return vinTransmission; }
            set { vinTransmission = value; RaisePropertyChanged("VinTransmission"); }
        }

        private string vinOther;
        public string VinOther
        {
            get { return vinOther; }
            set { vinOther = value; RaisePropertyChanged("VinOther"); }
        }

        private string vinCountry;
        /// <summary>
        ///VIN解码查询车辆国别
        /// </summary>
        public string VinCountry
        {
            get { return vinCountry; }
            set { vinCountry = value; RaisePropertyChanged("VinCountry"); }
        }


        /// <summary>
        /// Starts true. The property name begins with a lowercase letter, and bindings must use
        /// that exact name.
        /// </summary>
        private bool _isEpcVinable = true;
        /// <summary>
        /// EPCVIN解码是否可用
        /// </summary>
        public bool isEpcVinable
        {
            get { return _isEpcVinable; }
            set
            {
                _isEpcVinable = value;
                RaisePropertyChanged("isEpcVinable");
            }
        }
        public ICommand EpcVinCmd { get; set; }
        /// <summary>
        /// 铭牌识别
        /// </summary>
        public ICommand OcrNamePlateCmd { get; set; }
        /// <summary>
        /// EPC版本信息
        /// </summary>
        public ICommand ShowVersionCmd { get; set; }
        /// <summary>
        /// Starts as a fixed label; each assignment notifies the view.
        /// </summary>
        private string versionInfo = "数据版本";
        /// <summary>
        /// EPC版本信息
        /// </summary>
        public string VersionInfo
        {
            get { return versionInfo; }
            set
            {
                versionInfo = value;
                RaisePropertyChanged("VersionInfo");
            }
        }

        /// <summary>
        /// 配件线条件查询集合--最后一次查询参数
        /// </summary>
        public EPCImagePartCodeModel LastQueryToImageCondition { get; set; }

        /// <summary>
        /// 配件线查询集合--最后一次查询参数
        /// </summary>
        public EPCImagePartCodeModel LastEpcImagePartCodeModel { get; set; }

        /// <summary>
        ///Spec Code   
        /// </summary>
        public string GlobalConSpec { get; set; }

        /// <summary>
        /// VIN used by the other queries; separate from VINCode, which holds the input box text.
        /// </summary>
        private string globalConVinCode;
        /// <summary>
        /// VIN码
        /// </summary>
        public string GlobalConVinCode
        {
            get { return globalConVinCode; }
            set
            {
                // One VIN value sets two opposite flags. Example: "" gives CommonTabIsEnabled
                // false and NavVinIsenabled true; "ABC" gives the reverse. GlobalConVinCode itself
                // raises no change notification.
                globalConVinCode = value;
                CommonTabIsEnabled = !string.IsNullOrWhiteSpace(globalConVinCode);
                NavVinIsenabled = string.IsNullOrWhiteSpace(globalConVinCode);
            }
        }
        /// <summary>
        /// Starts true, matching the empty VIN at startup.
        /// </summary>
        private bool navVinIsenabled = true;
        /// <summary>
        /// 无VIN码时导航是否可用
        /// </summary>
        public bool NavVinIsenabled
        {
            get { return navVinIsenabled; }
            set
            {
                navVinIsenabled = value;
                RaisePropertyChanged("NavVinIsenabled");
            }
        }
        /// <summary>
        /// 全局 SeriesNum编码
        /// </summary>
        public string GlobalConSeriesNum { get; set; }
        /// <summary>
        ///全局MainNum编码
        /// </summary>
        public string GlobalConMainNum { get; set; }
        /// <summary>
        /// 全局子组
        /// </summary>
        public string GlobalConSubNum { get; set; }
        /// <summary>
        /// images可以直接跳转ImageId
        /// </summary>
        public string GlobalImageId { get; set; }
        /// <summary>
        /// images可以直接跳转PageId
        /// </summary>
        public string GlobalPageId { get; set; }

        /// <summary>
        /// Both tag-query visibilities start Collapsed and notify on every assignment.
        /// </summary>
        private Visibility navVisible = Visibility.Collapsed;
        /// <summary>
        /// 标签查询页是否显示数据
        /// </summary>
        public Visibility NavVisible
        {
            get { return navVisible; }
            set
            {
                navVisible = value;
                RaisePropertyChanged("NavVisible");
            }
        }
        private Visibility bottomNavVisible = Visibility.Collapsed;
        /// <summary>
        /// 标签查询底部是否显示数据
        /// </summary>
        public Visibility BottomNavVisible
        {
            get { return bottomNavVisible; }
            set
            {
                bottomNavVisible = value;
                RaisePropertyChanged("BottomNavVisible");
            }
        }
        /// <summary>
        /// String bound to the view; null until set.
        /// </summary>
        private string navString;
        /// <summary>
        /// 行号
        /// </summary>
        public string NavString
        {
            get
            {
                return navString;
            }
            set
            {
                navString = value;
                RaisePropertyChanged("NavString");
            }
        }
        /// <summary>
        /// 是否需要清除主子组查询条件
        /// </summary>
        private bool isNeedClearMainSub;
        /// <summary>
        /// Plain flag with no change notification; starts false.
        /// </summary>
        public bool IsNeedClearMainSub
        {
            get { return isNeedClearMainSub; }
            set { isNeedClearMainSub = value; }
        }
        /// <summary>
        /// vin输入框
        /// </summary>
        public AutoFilterVinNew VinTextBox { get; set; }
        /// <summary>
        /// 版本号弹出框
        /// </summary>
        public Popup PopVersion { get; set; }
        /// <summary>
        /// 车辆信息弹出框
        /// </summary>
        public Popup PopCarInfo { get; set; }
        /// <summary>
        /// 木版资料弹出框
        /// </summary>
        public Popup PopVinRemark { get; set; }

        /// <summary>
        /// VIN界面右侧车辆信息
        /// </summary>
        public ICommand CarInfoCmd { get; set; }
        /// <summary>
        /// VIN界面右侧车辆信息
        /// </summary>
        public ICommand CarSettingCmd { get; set; }
        /// <summary>
        /// 锁定条件命令
        /// </summary>
        public ICommand PartLockCmd { get; set; }
        /// <summary>
        /// Starts Collapsed. A blank VINCode sets it back to Collapsed.
        /// </summary>
        private Visibility carInfoVisible = Visibility.Collapsed;
        public Visibility CarInfoVisible
        {
            get { return carInfoVisible; }
            set
            {
                carInfoVisible = value;
                RaisePropertyChanged("CarInfoVisible");
            }
        }
        /// <summary>
        /// 车辆主型信息
        /// </summary>
        public ObservableCollection<CarInfoModel> CarMainList { get; set; }
        /// <summary>
        /// 车辆配置信息
        /// </summary>
        public ObservableCollection<CarSettingModel> CarSettingList { get; set; }
        /// <summary>
        /// 车辆配置缓存
        /// </summary>
        public ObservableCollection<CarSettingModel> CarSettingListCache { get; set; }
        /// <summary>
        /// 是否点击刷新
        /// </summary>
        public bool GlobalCarInfoVisible { get; set; }
        /// <summary>
        /// Car-setting query text; notifies the view on every assignment.
        /// </summary>
        private string setQuery;
        /// <summary>
        /// 车型配置查询参数
        /// </summary>
        public string SetQuery
        {
            get { return setQuery; }
            set
            {
                setQuery = value;
                RaisePropertyChanged("SetQuery");
            }
        }
        /// <summary>
        /// 木版资料信息
        /// </summary>
        public ObservableCollection<VinRemarkModel> VinRemarkList { get; set; }
        /// <summary>
        /// 木版资料缓存
        /// </summary>
        public ObservableCollection<VinRemarkModel> VinRemarkCacheList { get; set; }
        /// <summary>
        /// 是否查询木版资料表
        /// </summary>
        public bool IsVinRemarkQuery { get; set; }
        /// <summary>
        /// 部件组信息执行查询
        /// </summary>
        private DaldaraFuncModel selPartGroupModel;
        /// <summary>
        /// Choosing a part group runs the query from inside the setter.
        /// </summary>
        public DaldaraFuncModel SelPartGroupModel
        {
            get { return selPartGroupModel; }
            set
            {
                selPartGroupModel = value;
                // Only a non-null value calls QuickQuery with an empty string and "3". The call
                // finishes before the change notification goes out. Assigning null only notifies.
                if (null != selPartGroupModel)
                    QuickQuery(string.Empty, "3");
                RaisePropertyChanged("SelPartGroupModel");
            }
        }
        /// <summary>
        /// VIN拼音缓存
        /// </summary>
        public ObservableCollection<VinPinYinModel> VinPinYinList { get; set; }
        /// <summary>
        /// 是否自动查询Vin码
        /// </summary>
        public bool AutoQueryVin { get; set; }
        /// <summary>
        /// 是否查询车型配置
        /// </summary>
        public bool QueryCarInfo { get; set; }
        /// <summary>
        /// 通用件UC
        /// </summary>
        public CommonPartUserControl ComPartUC { get; set; }
        /// <summary>
        /// Starts false, matching the empty VIN at startup. GlobalConVinCode's setter keeps it in
        /// step.
        /// </summary>
        private bool commonTabIsEnabled;
        /// <summary>
        /// 通用件Tab是否可用
        /// </summary>
        public bool CommonTabIsEnabled
        {
            get { return commonTabIsEnabled; }
            set
            {
                commonTabIsEnabled = value;
                RaisePropertyChanged("CommonTabIsEnabled");
            }
        }
        /// <summary>
        /// 品牌列表
        /// </summary>
        public List<EpcCatalog> BrandList { get; set; }

        private string cond1Watermark;
        /// <summary>
        /// 查询水印
        /// </summary>
        public string Cond1Watermark
        {
            get { return cond1Watermark; }
            set
            {
                // Equal values return early, so re-setting the same watermark raises no
                // notification.
                if (cond1Watermark == value)
                    return;
                cond1Watermark = value;
                RaisePropertyChanged("Cond1Watermark");
            }
        }
        private bool _IsRefreshPart;
        /// <summary>
        /// 是否刷新部件组
        /// </summary>
        public bool IsRefreshPart
        {
            get { return _IsRefreshPart; }
            set
            {
                // Same guard as Cond1Watermark: an unchanged value does nothing.
                if (_IsRefreshPart == value)
                    return;
                _IsRefreshPart = value;
                RaisePropertyChanged("IsRefreshPart");
            }
        }
        /// <summary>
        /// Guarded setter that notifies only on an actual change; starts false.
        /// </summary>
        private bool _IsRefreshEnabled;
        public bool IsRefreshEnabled
        {
            get { return _IsRefreshEnabled; }
            set
            {
                if (_IsRefreshEnabled == value)
                    return;
                _IsRefreshEnabled = value;
                RaisePropertyChanged("IsRefreshEnabled");
            }
        }
        /// <summary>
        /// 部件组刷新
        /// </summary>
        public ICommand RefreshPartGroupCmd { get; set; }
        /// <summary>
        /// Takes the clicked navigation node as its parameter.
        /// </summary>
        public ICommand ShowSeriesImageCmd { get; set; }

        public ICommand ShowVinImageCmd { get; set; }
        public ICommand ShowCarInfoCmd { get; set; }
        /// <summary>
        /// Image browser control handed in from the view.
        /// </summary>
        public ImageBrowerUserControl ImgBrowerUC { get; set; }
        /// <summary>
        /// NavListBox
        /// </summary>
        public ListBox NavListBox { get; set; }

        /// <summary>
        /// Starts false and is set at the end of the constructor from the embedded-browser flag.
        /// The guard skips notification when the value does not change.
        /// </summary>
        private bool _OeInquiryEnabled;
        /// <summary>
        /// OE查询是否可用
        /// </summary>
        public bool OeInquiryEnabled
        {
            get { return _OeInquiryEnabled; }
            set
            {
                if (_OeInquiryEnabled == value)
                    return;
                _OeInquiryEnabled = value;
                RaisePropertyChanged("OeInquiryEnabled");
            }
        }
        #region 验证码
        private int lastLstCount;
        private Visibility _VerificationVisible;
        private string _VerificationCode;
        private ImageSource _ValiCodeSrc;
        /// <summary>
        /// 获取验证码命令
        /// </summary>
        public ICommand GetVerificationCodeCmd { get; set; }
        #endregion
        #region 车辆信息弹框中的拖动实现
        /// <summary>
        /// Both popup-related visibilities start Collapsed.
        /// </summary>
        private Visibility _PopCarInfoVisible = Visibility.Collapsed;
        private Visibility _ErrorInfoVisible = Visibility.Collapsed;
        #endregion
    }
    #endregion
}
