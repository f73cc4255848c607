/*
 * Holds the state of the catalogue main screen in a single view model that MEF exports as shared,
 * so every importer in a container sees the same selections. Plain auto properties carry the
 * current brand, manufacturer, VIN and part context, while notifying properties drive visibility,
 * text and check boxes in the bound views. Picking a sub-class or part group starts a background
 * task that shows a mask, loads groups, details and images, then hides the mask; picking an image
 * and picking a part clear each other. VINCode and SelImage reach into control properties through
 * the UI dispatcher, so those controls must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Infrastructure.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Views;

using AutoFilterVinNew = ZalvaVel.Common.Views.Views.AutoFilterVinNew;
using HorBrandModel = ZalvaVel.CytaRex.EpcMain.Model.BrandModel;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    using TopInfo = ZalvaVel.Epc.Models.TopInfo;

    [Export(typeof(CytaRexMainViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class CytaRexMainViewModel : NotificationObject
    {
        public CytaRexMainViewModel()
        {
            // Nothing else is set up here. Collections such as PartDetailLists and SpecBrandList
            // stay null unless Initialization or a caller assigns them, and the setters that touch
            // them would then throw NullReferenceException.
            Initialization();
        }

        #region 实例属性

        #region 导航

        /// <summary>
        /// 导航
        /// </summary>
        private Visibility navVisible = Visibility.Collapsed;

        /// <summary>
        /// 导航区可见性
        /// </summary>
        public Visibility NavVisible
        {
            get
            {
                return navVisible;
            }
            // NavVisible starts as Collapsed. This setter raises a change notification on every
            // assignment, even when the value is unchanged, and the same holds for every other
            // notifying setter in this class.
            set
            {
                navVisible = value;
                RaisePropertyChanged("NavVisible");
            }
        }
        /// <summary>
        /// 是否已经选择了品牌
        /// </summary>
        public bool BrandChoosed { get; set; }

        /// <summary>
        /// 认证码
        /// </summary>
        public string GlobalAuthCode { get; set; }

        /// <summary>
        /// VIN码
        /// </summary>
        public string GlobalVinCode { get; set; }

        /// <summary>
        /// 当前选择的厂商ID
        /// </summary>
        public string GlobalFacId { get; set; }

        /// <summary>
        /// 当前选择的厂家ID
        /// </summary>
        public string GlobalManufacturerId { get; set; }

        /// <summary>
        /// 正厂图Id
        /// </summary>
        public long GlobalHorId { get; set; }

   

        /// <summary>
        /// 品牌编号
        /// </summary>
        public string GlobalBrandId { get; set; }

        /// <summary>
        /// 品组ID
        /// </summary>
        public string GlobalGrpId { get; set; }

        /// <summary>
        /// 厂家车系号 
        /// </summary>
        public string GlobalSeriesNum { get; set; }

        /// <summary>
        /// 品牌车型
        /// </summary>
        public string GlobalModels { get; set; }

        /// <summary>
        /// 车型年代
        /// </summary>
        public string GlobalYears { get; set; }

        /// <summary>
        /// 原厂配件号
        /// </summary>
        public string GlobalPartNum { get; set; }

        /// <summary>
        /// 品牌配件
        /// </summary>
        public string GlobalConSpec { get; set; }

        /// <summary>
        /// 品牌车型ID
        /// </summary>
        public string GlobalModelId { get; set; }

        /// <summary>
        /// TAB3品牌ID
        /// </summary>
        public string GlobalTab3BrandId { get; set; }

        /// <summary>
        /// TAB3品厂家ID
        /// </summary>
        public string GlobalTab3FacId { get; set; }

        /// <summary>
        /// 当前选择的公司编码
        /// </summary>
        public string GlobalCompanyId { get; set; }

        /// <summary>
        /// 正厂图分类导航
        /// </summary>
        public ObservableCollection<EPCNavigationModel> NavigatorList { get; set; }

        /// <summary>
        /// 条件查询文本
        /// </summary>
        private string condText;

        /// <summary>
        /// 条件查询文本
        /// </summary>
        public string CondText
        {
            get
            {

                return condText;
            }
            // Clearing the query text cascades: a null, empty or whitespace value also blanks
            // GlobalPartNum and ConditionQueryText, so GlobalPartNum no longer holds the previous
            // part number. ConditionQueryText raises its own notification before CondText does. A
            // non-blank value leaves both other properties untouched.
            set
            {
                condText = value;
                // IsNullOrWhiteSpace treats "   " the same as null, so typing only spaces clears
                // the part number as well.
                if (string.IsNullOrWhiteSpace(this.condText))
                {
                    this.GlobalPartNum = string.Empty;
                    this.ConditionQueryText = string.Empty;

                }
                this.RaisePropertyChanged("CondText");
            }
        }

        /// <summary>
        /// 条件查询文本
        /// </summary>
        private string conditionQueryText;

        /// <summary>
        /// 条件查询文本
        /// </summary>       
        public string ConditionQueryText
        {
            get
            {
                return conditionQueryText;
            }
            // The CondText setter blanks this value whenever the input text becomes blank;
            // otherwise the two properties are written independently and can hold different text.
            set
            {
                conditionQueryText = value;
                RaisePropertyChanged("ConditionQueryText");
            }
        }

        #endregion 导航

        /// <summary>
        /// 是否显示左侧区域
        /// </summary>
        private Visibility leftVisible;

        /// <summary>
        /// 是否显示左侧区域
        /// </summary>
        public Visibility LeftVisible
        {
            get
            {
                return leftVisible;
            }
            // The left-area field has no initializer, so it starts as Visibility.Visible, the zero
            // value of the Visibility enum.
            set
            {
                leftVisible = value;
                RaisePropertyChanged("LeftVisible");
            }
        }

        /// <summary>
        /// 收缩按钮是否显示
        /// </summary>
        private Visibility packUpVisible;
        
        /// <summary>
        /// 收缩按钮是否显示
        /// </summary>
        public Visibility PackUpVisible
        {
            get
            {
                return packUpVisible;
            }
            // Unlike ExpandVisible, which starts Collapsed, the pack-up button field has no
            // initializer and so starts as Visible.
            set
            {
                packUpVisible = value;
                RaisePropertyChanged("PackUpVisible");
            }
        }

        /// <summary>
        /// 展开按钮是否显示
        /// </summary>
        private Visibility expandVisible = Visibility.Collapsed;

        /// <summary>
        /// 展开按钮是否显示
        /// </summary>
        public Visibility ExpandVisible
        {
            get
            {
                return expandVisible;
            }
            // ExpandVisible begins Collapsed. Nothing here keeps it opposite to PackUpVisible, so
            // each of the two must be set explicitly to show only one button.
            set
            {
                expandVisible = value;
                RaisePropertyChanged("ExpandVisible");
            }
        }

        /// <summary>
        /// 配件组名称
        /// </summary>
        private string partGroupName;

        /// <summary>
        /// 配件组名称
        /// </summary>
        public string PartGroupName
        {
            get
            {
                return partGroupName;
            }
            // Plain notifying text with no side effects; it is not derived from SelPartClassGp by
            // any setter shown here.
            set
            {
                partGroupName = value;
                RaisePropertyChanged("PartGroupName");
            }
        }

        /// <summary>
        /// 右侧当前选择的配件详细
        /// <para>虽是选择配件,但可能是直接在右侧区域查询件之后左侧高亮响应过来的</para>
        /// </summary>
        private HorPartDetailsExtendModel selPartModel;

        /// <summary>
        /// 右侧当前选择的配件详细，虽是选择配件，但可能是直接在右侧区域查询件之后左侧高亮响应过来的
        /// </summary>
        public HorPartDetailsExtendModel SelPartModel
        {
            get
            {
                return selPartModel;
            }
            // A non-null part selection first clears SelImage, then hands AddCytaRexPartList a new
            // HorPartDetailsModel built from the part's fac_type, fac_number and part_number.
            // Assigning null to SelImage only raises its notification, so the two setters do not
            // recurse into each other.
            set
            {
                selPartModel = value;
                if (selPartModel != null)
                {
                    SelImage = null;
                    // When fac_type is "4", the part's own brand_number is used; otherwise the
                    // screen-wide GlobalBrandId is used. For example, fac_type "4" with
                    // brand_number "B12" sends "B12", while fac_type "1" sends whatever
                    // GlobalBrandId holds, including null.
                    AddCytaRexPartList(new HorPartDetailsModel()
                    {
                        FacType = selPartModel.fac_type,
                        FacNum = selPartModel.fac_number,
                        PartNum = selPartModel.part_number,
                        BrandNum = selPartModel.fac_type == "4" ? selPartModel.brand_number : this.GlobalBrandId
                    });
                }
                // Setting null skips the list update entirely and only notifies; this is the path
                // taken when SelImage clears the part selection.
                RaisePropertyChanged("SelPartModel");
            }
        }

        /// <summary>
        /// 正厂图查询异步方法重要标识
        /// </summary>
        public AutoResetEvent EpcAutoResetEvent { get; set; }

        /// <summary>
        /// 正厂图查询件的线程
        /// </summary>
        public Thread EpcPartThread { get; set; }

        /// <summary>
        /// 替换件的线程列表
        /// </summary>
        public List<HorPartDetailsModel> ReplaceCoditionList { get; set; }

        /// <summary>
        /// 给到正厂查询的瞬间查询条件对象
        /// </summary>
        public ObservableCollection<PartQueryBrandModel> BrandPartList { get; set; }

        /// <summary>
        /// 正厂查询条件
        /// </summary>
        public ObservableCollection<PartQueryBrandModel> OriPartList { get; set; }

        /// <summary>
        /// 是否查询配件
        /// </summary>
        public bool QueryPartFlg { get; set; }

        /// <summary>
        /// 是否查询图片
        /// </summary>
        public bool QueryImageFlg { get; set; }

        /// <summary>
        /// 是否查询原厂图片
        /// </summary>
        public bool QueryOriImageFlg { get; set; }

        /// <summary>
        /// 原厂图片
        /// </summary>
        public ObservableCollection<HorOriImageModel> OriImageList { get; set; }
        
        /// <summary>
        /// 品牌图片
        /// </summary>
        public ObservableCollection<HorBrandPartImageModel> BrandPartImageList { get; set; }

        /// <summary>
        /// 品牌扩展包广告资源
        /// </summary>
        private string advertImg;

        /// <summary>
        /// 品牌扩展包广告资源
        /// </summary>
        public string AdvertImg
        {
            get
            {
                return advertImg;
            }
            set
            {
                advertImg = value;
                RaisePropertyChanged("AdvertImg");
            }
        }
        
        /// <summary>
        /// 查询配件品牌汉语拼音
        /// </summary>
        public ObservableCollection<PinYinModel> OriPinyinList { get; set; }

        /// <summary>
        /// 图片品牌汉语拼音
        /// </summary>
        public ObservableCollection<PinYinModel> BrandPartPinyinList { get; set; }

        /// <summary>
        /// Auto-reset event exposed alongside EpcImageThread and ImageList for the image queries.
        /// Each Set releases one waiting thread, and the event then returns to unsignalled on its
        /// own.
        /// </summary>
        public AutoResetEvent ImageAutoResetEvent { get; set; }

        /// <summary>
        /// 异步查询图片的线程
        /// </summary>
        public Thread EpcImageThread { get; set; }

        /// <summary>
        /// 异步获取图片的线程列表
        /// </summary>
        public List<ImageThreadModel> ImageList { get; set; }

        /// <summary>
        /// 左上角的厂商图标
        /// </summary>
        private string facLogo;

        /// <summary>
        /// 左上角的厂商图标
        /// </summary>
        public string FacLogo
        {
            get
            {
                return facLogo;
            }
            set
            {
                facLogo = value;
                RaisePropertyChanged("FacLogo");
            }
        }

        /// <summary>
        /// 配件厂商描述
        /// </summary>
        private string facName;

        /// <summary>
        /// 配件厂家描述
        /// </summary>
        public string FacName
        {
            get
            {
                return facName;
            }
            set
            {
                facName = value;
                RaisePropertyChanged("FacName");
            }
        }

        /// <summary>
        /// 配件厂商描述
        /// </summary>
        private string facNum;

        /// <summary>
        /// 配件厂家描述
        /// </summary>
        public string FacNum
        {
            get
            {
                return facNum;
            }
            set
            {
                facNum = value;
                RaisePropertyChanged("FacNum");
            }
        }

        /// <summary>
        /// 配件组图
        /// </summary>
        private bool partGroupImageChecked;

        /// <summary>
        /// 配件组图
        /// </summary>
        public bool PartGroupImageChecked
        {
            get
            {
                return partGroupImageChecked;
            }
            // Checking the image option calls PartGroupShowImage("1"); unchecking it calls nothing
            // here. PartGroupShowImage runs before the notification, so bound views see the new
            // check state only after it returns.
            set
            {
                partGroupImageChecked = value;

                if (partGroupImageChecked)    // 主要配件分组项为是/否互斥
                {
                   PartGroupShowImage("1");                  
                }

                RaisePropertyChanged("PartGroupImageChecked");
            }
        }

        /// <summary>
        /// 配件组词
        /// </summary>
        private bool partGroupWordChecked = true;

        /// <summary>
        /// 配件组词
        /// </summary>
        public bool PartGroupWordChecked
        {
            get
            {
                return partGroupWordChecked;
            }
            // The word option starts true and acts in both directions: true calls
            // PartGroupShowImage("0") and false calls it with "1". If a view flips both flags
            // together, PartGroupShowImage can run twice with "1", once from each setter.
            set
            {
                partGroupWordChecked = value;

                if (partGroupWordChecked)    // 主要配件分组项为是/否互斥
                {
                    PartGroupShowImage("0");                              
                }
                else
                {
                   PartGroupShowImage("1"); 
                }

                RaisePropertyChanged("PartGroupWordChecked");
            }
        }

        /// <summary>
        /// 配件组 
        /// </summary>
        public List<HorPartGroupExtend> PartGroupList { get; set; }

        /// <summary>
        /// 框架首页地址
        /// </summary>
        public string HorManuFromHome { get; set; }
        /// <summary>
        /// 框架首页地址
        /// </summary>
        public string HorVinFromHome { get; set; }


        /// <summary>
        /// 广告位隐藏或显示
        /// </summary>
        private Visibility mainBorderVisible;

        /// <summary>
        /// 广告位隐藏或显示
        /// </summary>
        public Visibility MainBorderVisible
        {
            get
            {
                return mainBorderVisible;
            }
            // The field has no initializer, so the main border starts as Visible, the zero value
            // of Visibility.
            set
            {
                mainBorderVisible = value;
                RaisePropertyChanged("MainBorderVisible");
            }
        }

        /// <summary>
        /// 广告位隐藏或显示
        /// </summary>
        private Visibility adVisible;

        /// <summary>
        /// 广告位隐藏或显示
        /// </summary>
        public Visibility AdVisible
        {
            get
            {
                return adVisible;
            }
            // The advert area likewise starts Visible because its field has no initializer.
            set
            {
                adVisible = value;
                RaisePropertyChanged("AdVisible");
            }
        }

        /// <summary>
        /// 是否装载配件组
        /// </summary>
        public bool IsLoadPartGroup { get; set; }

        /// <summary>
        /// vDataGrid
        /// </summary>
        public DataGrid vDataGrid { get; set; }

        /// <summary>
        /// PopBtn
        /// </summary>
        public PopPartBtnUserControl popPartBtnUC { get; set; }


        /// <summary>
        /// IsOpen on this popup follows VINCode: it opens when the trimmed VIN has text and closes
        /// otherwise. It is used without a null check, so it must be assigned before VINCode is
        /// first set.
        /// </summary>
        public Popup PopupLen { get; set; }

        /// <summary>
        /// VIN长度
        /// </summary>
        private int vinLen;

        /// <summary>
        /// VIN长度
        /// </summary>
        public int VinLen
        {
            get
            {

                return vinLen;
            }

            // The VINCode setter writes this on the UI thread with the trimmed length, so
            // surrounding spaces are never counted.
            set
            {
                vinLen = value;
                RaisePropertyChanged("VinLen");
            }
        }

        /// <summary>
        /// VIN码
        /// </summary>
        private string vinCode;

        /// <summary>
        /// VIN码
        /// </summary>
        public string VINCode
        {
            get
            {
                return vinCode;
            }

            // The raw value is stored and then replaced by its trimmed form, so the field and
            // everything derived from it see no surrounding whitespace; null stays null.
            set
            {
                vinCode = value;

                if (value != null)
                {
                    vinCode = value.Trim();
                }

                // Invoke is synchronous, so the setter blocks until the popup and length are
                // updated. Called on the UI thread it runs inline; called from a worker it waits
                // for the dispatcher. For example, " LSV12 " becomes "LSV12", the popup opens and
                // VinLen becomes 5, while "   " becomes "", which closes the popup and sets VinLen
                // to 0.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        this.PopupLen.IsOpen = string.IsNullOrWhiteSpace(vinCode) ? false : true;

                        this.VinLen = vinCode == null ? 0 : vinCode.Length;
                    }));

                // A blank VIN also clears GlobalVinCode. A non-blank VIN leaves GlobalVinCode
                // untouched, so the two can differ until GlobalVinCode is set separately.
                if (string.IsNullOrWhiteSpace(this.vinCode))
                {
                    this.GlobalVinCode = string.Empty;

                }
                RaisePropertyChanged("VINCode");
            }
        }

        /// <summary>
        /// Like the other auto-property collections here, this raises no notification when the
        /// instance is replaced; bindings see only changes made inside the existing collection.
        /// </summary>
        public ObservableCollection<BrandPinYinModel> BrandPinYinList { get; set; }

        /// <summary>
        /// Holds the screen's own BrandModel type through the HorBrandModel alias, not the WCF
        /// proxy type of the same name used by BrandSearchList.
        /// </summary>
        public ObservableCollection<HorBrandModel> BrandList { get; set; }

        /// <summary>
        /// Search results typed as the WCF proxy model and kept as a plain List, so adding to or
        /// removing from it never notifies the view.
        /// </summary>
        public List<ZalvaVel.CytaRex.WCFProxy.Models.HorBrandModel> BrandSearchList { get; set; }

        /// <summary>
        /// Manufacturer and brand picker popups, held as control references so code can open or
        /// close them directly.
        /// </summary>
        public Popup PopFac { get; set; }
        public Popup PopBrand { get; set; }

        /// <summary>
        /// AutoFilterVinNew resolves through the alias at the top to the common views control, not
        /// to any type of that name in other imported namespaces.
        /// </summary>
        public AutoFilterVinNew VinTextBox { get; set; }

        /// <summary>
        /// 原厂配件编码
        /// </summary>
        private string oriPartCode;

        /// <summary>
        /// 原厂配件编码
        /// </summary>
        public string OriPartCode
        {
            get
            {
                return oriPartCode;
            }
            set
            {
                oriPartCode = value;
                RaisePropertyChanged("OriPartCode");
            }
        }

        /// <summary>
        /// 查询原厂配件基本信息是否勾选
        /// </summary>
        private bool oriIsChecked;

        /// <summary>
        /// 查询原厂配件基本信息是否勾选
        /// </summary>
        public bool OriIsChecked
        {
            get
            {
                return oriIsChecked;
            }
            set
            {
                oriIsChecked = value;
                RaisePropertyChanged("OriIsChecked");
            }
        }

        /// <summary>
        /// 品牌配件编码
        /// </summary>
        private string brandPartCode;

        /// <summary>
        /// 品牌配件编码
        /// </summary>
        public string BrandPartCode
        {
            get
            {
                return brandPartCode;
            }
            set
            {
                brandPartCode = value;
                RaisePropertyChanged("BrandPartCode");
            }
        }

        /// <summary>
        /// 查询品牌配件基本信息是否勾选
        /// </summary>
        private bool brandIsChecked;

        /// <summary>
        /// 查询品牌配件基本信息是否勾选
        /// </summary>
        public bool BrandIsChecked
        {
            get
            {
                return brandIsChecked;
            }
            set
            {
                brandIsChecked = value;
                RaisePropertyChanged("BrandIsChecked");
            }
        }

        /// <summary>
        /// 主Tab切换
        /// </summary>
        public TabControl TabCtrl { get; set; }

        /// <summary>
        /// 明细参数TAB切换
        /// </summary>
        public TabControl TabPart { get; set; }

        /// <summary>
        /// The SelSubClass setter clears this list on every assignment, including null, so the
        /// collection must exist before any sub-class is set.
        /// </summary>
        public ObservableCollection<HorPartDetailsExtendModel> PartDetailLists { get; set; }

        // 明细参数
        public ObservableCollection<HorSpecExtendModel> SpecDetails { get; set; }

        /// <summary>
        /// 原厂替换件
        /// </summary>
        public ObservableCollection<HorOriReplaceExtendModel> OriReplaceDetails { get; set; }

        /// <summary>
        /// 品牌替换件
        /// </summary>
        public ObservableCollection<HorBrandReplaceExtendModel> BrandReplaceDetails { get; set; }

        /// <summary>
        /// 原厂报价
        /// </summary>
        public ObservableCollection<HorOriPriceExtendModel> OriPriceDetails { get; set; }

        /// <summary>
        /// 品牌报价
        /// </summary>
        public ObservableCollection<HorBrandPriceExtendModel> BrandPriceDetails { get; set; }

        /// <summary>
        /// 子件列表
        /// </summary>
        public ObservableCollection<HorPartKitExtendModel> ChildrenPartDetails { get; set; }

        /// <summary>
        /// 明细参数缓存
        /// </summary>
        public ObservableCollection<HorSpecExtendModel> SpecDetailsCache { get; set; }

        /// <summary>
        /// 原厂替换件缓存
        /// </summary>
        public ObservableCollection<HorOriReplaceExtendModel> OriReplaceDetailsCache { get; set; }

        /// <summary>
        /// 品牌替换件缓存
        /// </summary>
        public ObservableCollection<HorBrandReplaceExtendModel> BrandReplaceDetailsCache { get; set; }

        /// <summary>
        /// 原厂报价缓存
        /// </summary>
        public ObservableCollection<HorOriPriceExtendModel> OriPriceDetailsCache { get; set; }

        /// <summary>
        /// 品牌报价缓存
        /// </summary>
        public ObservableCollection<HorBrandPriceExtendModel> BrandPriceDetailsCache { get; set; }

        /// <summary>
        /// 子件缓存
        /// </summary>
        public ObservableCollection<HorPartKitExtendModel> ChildrenPartDetailsCache { get; set; }

        /// <summary>
        /// 配件库存
        /// </summary>
        public ObservableCollection<EpcStockExtendModel> PartsStoreList { get; set; }

        /// <summary>
        /// 厂家汉语拼音匹配
        /// </summary>
        public ObservableCollection<FacPinYinModel> FacPinYinList { get; set; }

        /// <summary>
        /// 厂家查询列表
        /// </summary>
        public ObservableCollection<FacModel> FacList { get; set; }

        /// <summary>
        /// 匹配到的厂家列表
        /// </summary>
        public List<ZalvaVel.WCFProxy.CytaRex.HorSearchBrandModel> FacSearchList { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        private string brandName = "全部";

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName
        {
            get
            {
                return brandName;
            }
            // Starts as "全部" so the brand field shows that text before any brand is chosen;
            // MainClassName similarly starts with its own placeholder text.
            set
            {
                brandName = value;
                RaisePropertyChanged("BrandName");
            }
        }

        /// <summary>
        /// 品牌图标
        /// </summary>
        private string brandLogo;

        /// <summary>
        /// 品牌图标
        /// </summary>
        public string BrandLogo
        {
            get
            {
                return brandLogo;
            }
            set
            {
                brandLogo = value;
                RaisePropertyChanged("BrandLogo");
            }
        }

        /// <summary>
        /// 配件分类名称
        /// </summary>
        private string mainClassName = "配件分类";

        /// <summary>
        /// 配件分类名称
        /// </summary>
        public string MainClassName
        {
            get
            {
                return mainClassName;
            }
            set
            {
                mainClassName = value;
                RaisePropertyChanged("MainClassName");
            }
        }

        /// <summary>
        /// 查询默认信息
        /// </summary>
        private Visibility defVisible = Visibility.Collapsed;

        /// <summary>
        /// 查询默认信息
        /// </summary>
        public Visibility DefVisible
        {
            get
            {
                return defVisible;
            }
            set
            {
                defVisible = value;
                RaisePropertyChanged("DefVisible");
            }
        }

        /// <summary>
        /// 查询厂家边框
        /// </summary>
        private string facBorderBrush = "#bac9d1";

        /// <summary>
        /// 查询厂家边框
        /// </summary>
        public string FacBorderBrush
        {
            get
            {
                return facBorderBrush;
            }
            // The colour is held as a hex string starting at #bac9d1, and BrandBorderBrush starts
            // with the same value, so both search borders look alike until one is changed.
            set
            {
                facBorderBrush = value;
                RaisePropertyChanged("FacBorderBrush");
            }
        }

        /// <summary>
        /// 查询品牌边框
        /// </summary>
        private string brandBorderBrush = "#bac9d1";

        /// <summary>
        /// 查询品牌边框
        /// </summary>
        public string BrandBorderBrush
        {
            get
            {
                return brandBorderBrush;
            }
            set
            {
                brandBorderBrush = value;
                RaisePropertyChanged("BrandBorderBrush");
            }
        }

        /// <summary>
        /// 关闭按钮
        /// </summary>
        private Visibility closeVisible = Visibility.Collapsed;

        /// <summary>
        /// 关闭按钮
        /// </summary>
        public Visibility CloseVisible
        {
            get
            {
                return closeVisible;
            }
            // The close button starts Collapsed and is shown only when code sets this property.
            set
            {
                closeVisible = value;
                RaisePropertyChanged("CloseVisible");
            }
        }

        /// <summary>
        /// 是否选中基本信息
        /// </summary>
        private bool partCheckLock;

        /// <summary>
        /// 是否选中基本信息
        /// </summary>
        public bool PartCheckLock
        {
            get
            {
                return partCheckLock;
            }
            set
            {
                partCheckLock = value;
                RaisePropertyChanged("PartCheckLock");
            }
        }

        /// <summary>
        /// 明细参数品牌集合
        /// </summary>
        public ObservableCollection<SpecBrandModel> SpecBrandList { get; set; }

        /// <summary>
        /// 是否全选（明细参数）
        /// </summary>
        private bool allSpecBrandIsChecked;

        /// <summary>
        /// 是否全选（明细参数）
        /// </summary>
        public bool AllSpecBrandIsChecked
        {
            get
            {
                return allSpecBrandIsChecked;
            }
            // Select-all pushes the new value onto every SpecBrandList item, iterating a ToList
            // copy. An empty list changes nothing, and a null list throws before this property's
            // notification is raised.
            set
            {
                allSpecBrandIsChecked = value;
                SpecBrandList.ToList().ForEach(item =>
                {
                    item.IsChecked = this.allSpecBrandIsChecked;
                });
                RaisePropertyChanged("AllSpecBrandIsChecked");
            }
        }

        /// <summary>
        /// 明细原厂替换件品牌集合
        /// </summary>
        public ObservableCollection<OriReplaceBrandModel> OriReplaceBrandList { get; set; }

        /// <summary>
        /// 是否全选（明细原厂替换件）
        /// </summary>
        private bool allOriReplaceIsChecked;

        /// <summary>
        /// 是否全选（明细原厂替换件）
        /// </summary>
        public bool AllOriReplaceIsChecked
        {
            get
            {
                return allOriReplaceIsChecked;
            }
            // The same select-all rule applies to OriReplaceBrandList: every item takes the new
            // value, overriding any item the user had checked or unchecked individually.
            set
            {
                allOriReplaceIsChecked = value;
                OriReplaceBrandList.ToList().ForEach(item =>
                {
                    item.IsChecked = this.allOriReplaceIsChecked;
                });
                RaisePropertyChanged("AllOriReplaceIsChecked");
            }
        }

        /// <summary>
        /// 明细原厂报价品牌集合
        /// </summary>
        public ObservableCollection<OriPriceBrandModel> OriPriceBrandList { get; set; }

        /// <summary>
        /// 是否全选（明细原厂报价）
        /// </summary>
        private bool allOriPriceIsChecked;

        /// <summary>
        /// 是否全选（明细原厂报价）
        /// </summary>
        public bool AllOriPriceIsChecked
        {
            get
            {
                return allOriPriceIsChecked;
            }
            // The same select-all rule applies to OriPriceBrandList; item flags change before this
            // property's own notification is raised.
            set
            {
                allOriPriceIsChecked = value;
                OriPriceBrandList.ToList().ForEach(item =>
                {
                    item.IsChecked = this.allOriPriceIsChecked;
                });
                RaisePropertyChanged("AllOriPriceIsChecked");
            }
        }

        /// <summary>
        /// 明细品牌替换件品牌集合
        /// </summary>
        public ObservableCollection<BrandReplaceBrandModel> BrandReplaceBrandList { get; set; }

        /// <summary>
        /// 是否全选（品牌替换件）
        /// </summary>
        private bool allBrandReplaceIsChecked;

        /// <summary>
        /// 是否全选（品牌替换件）
        /// </summary>
        public bool AllBrandReplaceIsChecked
        {
            get
            {
                return allBrandReplaceIsChecked;
            }
            // The same select-all rule applies to BrandReplaceBrandList; the list must be non-null
            // whenever this property is set.
            set
            {
                allBrandReplaceIsChecked = value;
                BrandReplaceBrandList.ToList().ForEach(item =>
                {
                    item.IsChecked = this.allBrandReplaceIsChecked;
                });
                RaisePropertyChanged("AllBrandReplaceIsChecked");
            }
        }

        /// <summary>
        /// 明细品牌报价品牌集合
        /// </summary>
        public ObservableCollection<BrandPriceBrandModel> BrandPriceBrandList { get; set; }

        /// <summary>
        /// 是否全选（品牌报价）
        /// </summary>
        private bool allBrandPriceIsChecked;

        /// <summary>
        /// 是否全选（品牌报价）
        /// </summary>
        public bool AllBrandPriceIsChecked
        {
            get
            {
                return allBrandPriceIsChecked;
            }
            // The same select-all rule applies to BrandPriceBrandList, iterating a snapshot so the
            // loop itself does not modify the observable collection.
            set
            {
                allBrandPriceIsChecked = value;
                BrandPriceBrandList.ToList().ForEach(item =>
                {
                    item.IsChecked = this.allBrandPriceIsChecked;
                });
                RaisePropertyChanged("AllBrandPriceIsChecked");
            }
        }

        /// <summary>
        /// 横向目录导航树
        /// </summary>
        public ObservableCollection<HorizontalEpcMenuModel> MainClassList { get; set; }

        /// <summary>
        /// 选择的一级分类对象
        /// </summary>
        private HorizontalEpcMenuModel selectedMainClass;
        
        /// <summary>
        /// 选择的一级分类对象
        /// </summary>
        public HorizontalEpcMenuModel SelectedMainClass
        {
            get
            {
                return selectedMainClass;
            }
            // Setting the main class to null calls Common.DataLoader.CloseEpc with this client's
            // ClientGuid and true, before notifying. A non-null value triggers nothing here beyond
            // storage and the notification.
            set
            {
                selectedMainClass = value;
                if (selectedMainClass == null)
                {
                    Common.DataLoader.CloseEpc(CommonGlobal.Instance.ClientGuid, true);
                }
                RaisePropertyChanged("SelectedMainClass");
            }
        }

        /// <summary>
        /// 是否重载一级分类
        /// </summary>
        private bool isReloadMainClass = true;

        /// <summary>
        /// 是否重载一级分类
        /// </summary>
        public bool IsReloadMainClass
        {
            get { return isReloadMainClass; }
            // Starts true and raises no notification, so bindings cannot observe changes; code
            // must read it directly.
            set { isReloadMainClass = value;}
        }

        /// <summary>
        /// 旧的一级分类Id
        /// </summary>
        public string OldSelMainClassId { get; set; }

        /// <summary>
        /// 图形车型按目录进入UC
        /// </summary>
        public AccessoriesGraphicUC AccUc { get; set; }

        /// <summary>
        /// 二级分类集合
        /// </summary>
        public ObservableCollection<SubClassGroupModel> CommonSubClassList { get; set; }

        /// <summary>
        /// 当前选中的子系统
        /// </summary>
        private SubClassGroupModel selSubClass;
        
        /// <summary>
        /// 子系统
        /// </summary>
        public SubClassGroupModel SelSubClass
        {
            get
            {
                return selSubClass;
            }
            // The work is split across threads. The background task loads part groups and images,
            // while the lines after it run at once on the setting thread. As a result,
            // PartDetailLists, the tab grids and the image tab are reset before loading finishes,
            // and they are reset even when the new value is null.
            set
            {
                selSubClass = value;
                if (selSubClass != null)
                {
                    // The task shows the custom mask and calls GetPartGroup with the sub-system
                    // id. Only for a non-blank id does it block until LoadImageList's task
                    // completes. Any exception is swallowed, and the finally block closes the mask
                    // in every case.
                    Task.Factory.StartNew((() =>
                    {                        
                        try
                        {
                            MaskVisible.OpenMask(MaskCmdType.OpenCustomMask);
                           
                            GetPartGroup(selSubClass.SubSysId);

                            if (!string.IsNullOrWhiteSpace(selSubClass.SubSysId))
                            {
                                Task.WaitAll(new List<Task> { LoadImageList() }.ToArray());
                            }
                        }
                        catch (Exception)
                        {
                            //ignore
                        }
                        finally
                        {
                            MaskVisible.CloseMask();
                        }
                    }));

                    // BrandPartCode is cleared on the setting thread right after the task is
                    // queued, not after loading ends.
                    BrandPartCode = string.Empty;
                }

                PartDetailLists.Clear();

                TabGridClear();

                SetImageTabVisible(true);

                RaisePropertyChanged("SelSubClass");
            }
        }

        /// <summary>
        /// 配件组列表
        /// </summary>
        public ObservableCollection<PartClassGpModel> CommonPartClassList { get; set; }

        /// <summary>
        /// 选择的一级分类对象
        /// </summary>
        private PartClassGpModel selPartClassGp;
        
        /// <summary>
        /// 选择的一级分类对象
        /// </summary>
        public PartClassGpModel SelPartClassGp
        {
            get
            {
                return selPartClassGp;
            }
            // For a non-null group, a background task copies the group's sub-system id, id and
            // name into a CytaRexPartGpEventModel and shows the mask. It then blanks CondText,
            // which also clears GlobalPartNum and ConditionQueryText, and saves the choice through
            // SaveDefPart before checking the brand.
            set
            {
                selPartClassGp = value;
                if (selPartClassGp != null)
                {
                    Task.Factory.StartNew((() =>
                    {
                        try
                        {
                            // The task reads SelPartClassGp when it runs, not the value passed to
                            // the setter, so it uses whatever group is current at that moment.
                            CytaRexPartGpEventModel e =
                                new CytaRexPartGpEventModel()
                                {
                                    SysSubId = SelPartClassGp.SysSubId,
                                    PartGroupId = SelPartClassGp.PartGpId,
                                    PartGroupName = SelPartClassGp.PartGpName
                                };

                            List<Task> taskSntList = new List<Task>();
                            MaskVisible.OpenMask(MaskCmdType.OpenCustomMask);  // 自定义遮盖

                            CondText = string.Empty;

                            SaveDefPart(e.SysSubId, e.PartGroupId, e.PartGroupName);

                            // With both GlobalManufacturerId and GlobalTab3BrandId blank, the task
                            // warns and returns. SaveDefPart has already run by then, and the
                            // finally block still closes the mask. Either id alone is enough to
                            // continue.
                            if (string.IsNullOrWhiteSpace(this.GlobalManufacturerId) && string.IsNullOrWhiteSpace(this.GlobalTab3BrandId))
                            {
                                TopInfo.TopMessage.Warn("请选择品牌");
                                return;
                            }

                            // Part details and the image list load as two concurrent tasks.
                            // WaitAll blocks this worker until both end, and a fault in either
                            // surfaces as an AggregateException that the empty catch discards.
                            taskSntList.Add(SelGpGetPartDetails());

                            taskSntList.Add(LoadImageList());

                            if (taskSntList.Count() > 0)
                            {
                                Task.WaitAll(taskSntList.ToArray());
                            }

                            // The image tab is switched through a synchronous UI-thread Invoke
                            // only after both loads succeed; an early return or an exception skips
                            // this step.
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                SetImageTabVisible(true);
                            }));
                        }
                        catch (Exception)
                        {
                            //ignore
                        }
                        finally
                        {
                            MaskVisible.CloseMask();
                        }  
                    }));

                    // As with SelSubClass, BrandPartCode is cleared on the setting thread
                    // immediately rather than after the background work.
                    BrandPartCode = string.Empty;
                }
                // A null group is stored and notified without starting any work or clearing
                // anything else.
                RaisePropertyChanged("SelPartClassGp");
            }
        }

        /// <summary>
        /// 图片组
        /// </summary>
        public ObservableCollection<HorImageModel> ImageGpList { get; set; }

        /// <summary>
        /// 选择的图
        /// </summary>
        private HorImageModel selImage;
        
        /// <summary>
        /// 选择的图
        /// </summary>
        public HorImageModel SelImage
        {
            get
            {
                return selImage;
            }
            // A non-null image clears SelPartModel, collapses the part-detail tab area and shows
            // the image control. On the UI thread it then selects the first TabPart tab and
            // scrolls both ImgList and ImgListGp to the image, so whichever list is showing has
            // the image in view.
            set
            {
                selImage = value;
                if (selImage != null)
                {
                    SelPartModel = null;
                    ImageTabVisible = Visibility.Collapsed;

                    ImageVisible = Visibility.Visible;

                    // TabPart, ImgList and ImgListGp are used without null checks, so all three
                    // must be assigned before an image is selected.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            this.TabPart.SelectedIndex = 0;

                            this.ImgList.ScrollIntoView(selImage);

                            this.ImgListGp.ScrollIntoView(selImage);
                        }));

                    
                    
                }
                // Setting null only notifies and leaves SelPartModel and the visibility properties
                // as they were.
                RaisePropertyChanged("SelImage");
            }
        }

        /// <summary>
        /// 图形车型图控件
        /// </summary>
        private Visibility imageVisible = Visibility.Collapsed;

        /// <summary>
        /// 图形车型图控件
        /// </summary>
        public Visibility ImageVisible
        {
            get
            {
                return imageVisible;
            }
            // The image control starts Collapsed, and the SelImage setter makes it Visible when an
            // image is chosen.
            set
            {
                imageVisible = value;
                RaisePropertyChanged("ImageVisible");
            }
        }

        /// <summary>
        /// 图形车型配件明细隐藏或显示控制
        /// </summary>
        private Visibility imageTabVisible;

        /// <summary>
        /// 图形车型配件明细隐藏或显示控制
        /// </summary>
        public Visibility ImageTabVisible
        {
            get
            {
                return imageTabVisible;
            }
            // The field has no initializer, so the detail tab area starts Visible; SelImage
            // collapses it, and SetImageTabVisible is called after part-group and sub-class
            // changes.
            set
            {
                imageTabVisible = value;
                RaisePropertyChanged("ImageTabVisible");
            }
        }

        /// <summary>
        /// 锁定按钮是否显示
        /// </summary>
        private Visibility lockVisible = Visibility.Collapsed;

        /// <summary>
        /// 锁定按钮是否显示
        /// </summary>
        public Visibility LockVisible
        {
            get
            {
                return lockVisible;
            }
            // The lock button starts Collapsed and appears only when code sets this property.
            set
            {
                lockVisible = value;
                RaisePropertyChanged("LockVisible");
            }
        }

        /// <summary>
        /// 锁定是否选中基本信息
        /// </summary>
        private bool horPartCheckLock;

        /// <summary>
        /// 锁定是否选中基本信息
        /// </summary>
        public bool HorPartCheckLock
        {
            get
            {
                return horPartCheckLock;
            }
            // Kept separate from PartCheckLock; the two flags are stored and notified
            // independently, and neither setter changes the other.
            set
            {
                horPartCheckLock = value;
                RaisePropertyChanged("HorPartCheckLock");
            }
        }

        /// <summary>
        /// 配件数量
        /// </summary>
        private int partCount = 0;

        /// <summary>
        /// 配件数量
        /// </summary>
        public int PartCount
        {
            get
            {
                return partCount;
            }
            // Starts at 0 and changes only when code assigns it; nothing here derives it from
            // PartDetailLists.
            set
            {
                partCount = value;
                RaisePropertyChanged("PartCount");
            }
        }

        /// <summary>
        /// 图片组列表
        /// </summary>
        public ListBox ImgList { get; set; }

        /// <summary>
        /// 图片组列表（配件组收起后的Item样式）
        /// </summary>
        public ListBox ImgListGp { get; set; }

        /// <summary>
        /// 是否锁定左侧图形车型导航部分
        /// </summary>
        private bool lockIsChecked = false;

        /// <summary>
        /// 左侧图形车型导航部分是否显示
        /// </summary>
        private Visibility leftImageVisible = Visibility.Collapsed;

        /// <summary>
        /// 左侧图形车型导航部分是否显示
        /// </summary>
        public Visibility LeftImageVisible
        {
            get { return leftImageVisible; }
            // The left image navigation starts Collapsed and notifies on each assignment like the
            // other visibility properties.
            set
            {
                leftImageVisible = value;
                RaisePropertyChanged("LeftImageVisible");
            }
        }

        #endregion

        #region 实例命令

        /// <summary>
        /// 打开目录命令
        /// </summary>
        public ICommand OpenCatalogCmd { get; set; }

        /// <summary>
        /// 条件查询命令
        /// </summary>
        public ICommand ConditionQueryCmd { get; set; }

        /// <summary>
        /// 关闭广告位命令
        /// </summary>
        public ICommand AdCloseCmd { get; set; }

        /// <summary>
        /// zhanshi广告位命令
        /// </summary>
        public ICommand AdShowCmd { get; set; }

        /// <summary>
        /// 购买广告位命令
        /// </summary>
        public ICommand AdMakeCmd { get; set; }

        /// <summary>
        /// VIN码查询
        /// </summary>
        public ICommand EpcVinCmd { get; set; }

        /// <summary>
        /// 品牌及配件联合查询命令
        /// </summary>
        public ICommand QueryBrandPartCmd { get; set; }

        /// <summary>
        /// 设置所有正厂品牌和配件品牌
        /// </summary>
        public ICommand SetAllBrandCmd { get; set; }

        #region 明细参数

        /// <summary>
        /// 明细参数的全部查询
        /// </summary>
        public ICommand SpecAllQueryCmd { get; set; }

        #endregion

        #region 明细替换件

        /// <summary>
        /// 明细替换件的原厂报价的全部查询
        /// </summary>
        public ICommand OriReplaceAllQueryCmd { get; set; }

        #endregion

        #region 明细报价


        /// <summary>
        /// 明细原厂配件的原厂报价的全部查询
        /// </summary>
        public ICommand OriPriceAllQueryCmd { get; set; }

        /// <summary>
        /// 明细品牌替换件明细的全部查询
        /// </summary>
        public ICommand BrandReplaceAllQueryCmd { get; set; }

        /// <summary>
        /// 明细品牌配件的报价的全部查询
        /// </summary>
        public ICommand BrandPriceAllQueryCmd { get; set; }
        #endregion

        /// <summary>
        /// 说明按钮
        /// </summary>
        public ICommand ExplainCmd { get; set; }

        /// <summary>
        /// 锁定按钮操作
        /// </summary>
        public ICommand HorPartCheckLockCmd { get; set; }

        /// <summary>
        /// 配件是否选中
        /// </summary>
        public ICommand PartCheckLockCmd { get; set; }

        /// <summary>
        /// 图片按钮打开操作
        /// </summary>
        public ICommand LockImageCmd { get; set; }

        /// <summary>
        /// 展开命令
        /// </summary>
        public ICommand ExpandCmd { get; set; }

        /// <summary>
        /// 收起命令
        /// </summary>
        public ICommand PackUpCmd { get; set; }

        #endregion 实例命令

    }
}
