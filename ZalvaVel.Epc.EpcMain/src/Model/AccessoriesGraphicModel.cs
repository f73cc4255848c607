/*
 * Holds one catalogue row for a part shown against a parts graphic: codes, vehicle fit, position
 * values, prices and many loosely typed extra fields, all ready for WPF data binding. Most
 * properties store into a private field and call RaisePropertyChanged with their own name, so a
 * bound view refreshes when they are assigned. The plain auto-properties raise nothing. The
 * constructor creates the two child collections, so callers can add to them at once. Clone gives a
 * shallow copy that shares those collections with the original.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Every notifying setter below passes a literal property name. That string must match the
    /// property exactly, or bound controls never refresh, so rename both together.
    /// </summary>
    public class AccessoriesGraphicModel : NotificationObject, ICloneable
    {
        private bool isSelChecked;

        public bool IsSelChecked
        {
            get { return isSelChecked; }
            set
            {
                // Returning early on an unchanged value skips the notification, so assigning true
                // to an already checked row raises no PropertyChanged. Most other setters in this
                // class notify on every assignment, equal or not.
                if (isSelChecked == value)
                {
                    return;
                }
                isSelChecked = value;
                RaisePropertyChanged("IsSelChecked");
            }
        }

        /// <summary>
        /// Both lists start empty rather than null, so views and callers can bind to them or add
        /// rows with no null check. Clone later shares these same instances.
        /// </summary>
        public AccessoriesGraphicModel()
        {
            this.HyundaiPartList = new ObservableCollection<HyundaiPartDetailModel>();
            JumpList = new ObservableCollection<DALDARAJumpModel>();
        }

        /// <summary>
        /// 部件
        /// </summary>
        public string PrList { get; set; }

        string _image_code;
        /// <summary>
        /// 部件图号
        /// </summary>
        public string Image_Code
        {
            get { return _image_code; }
            // Unlike IsSelChecked, this setter notifies even when the new value equals the old
            // one. The same pattern repeats for the string, double, decimal and Visibility
            // properties below.
            set { _image_code = value; this.RaisePropertyChanged("Image_Code"); }
        }

        string _pots_number;
        /// <summary>
        /// 页面位置信息图号
        /// </summary>
        public string Pots_Number
        {
            get { return _pots_number; }
            set { _pots_number = value; this.RaisePropertyChanged("Pots_Number"); }
        }
        string _partcode;
        /// <summary>
        /// 部件代号
        /// </summary>
        public string PartCode
        {
            get { return _partcode; }
            set { _partcode = value; this.RaisePropertyChanged("PartCode"); }
        }
        string _part_name_cn;
        /// <summary>
        /// 部件名称(中文)
        /// </summary>
        public string Part_Name_CN
        {
            get { return _part_name_cn; }
            set { _part_name_cn = value; this.RaisePropertyChanged("Part_Name_CN"); }
        }
        string _catalog_code;
        /// <summary>
        /// 车型代码
        /// </summary>
        public string Catalog_Code
        {
            get { return _catalog_code; }
            set { _catalog_code = value; this.RaisePropertyChanged("Catalog_Code"); }
        }
        string _catalogname;
        public string CataLogName
        {
            get { return _catalogname; }
            set { _catalogname = value; this.RaisePropertyChanged("CataLogName"); }
        }
        string _prno;
        /// <summary>
        /// 组装序号
        /// </summary>
        public string PRNo
        {
            get { return _prno; }
            set { _prno = value; this.RaisePropertyChanged("PRNo"); }
        }
        string _first_year;
        /// <summary>
        /// 使用车型起始年
        /// </summary>
        public string First_Year
        {
            get { return _first_year; }
            set { _first_year = value; this.RaisePropertyChanged("First_Year"); }
        }
        string _last_year;
        /// <summary>
        /// 使用车型结束年
        /// </summary>
        public string Last_Year
        {
            get { return _last_year; }
            set { _last_year = value; this.RaisePropertyChanged("Last_Year"); }
        }
        string _body;
        /// <summary>
        /// 车身
        /// </summary>
        public string Body
        {
            get { return _body; }
            set { _body = value; this.RaisePropertyChanged("Body"); }
        }
        string _displayment;
        /// <summary>
        /// 排量
        /// </summary>
        public string Displayment
        {
            get { return _displayment; }
            set { _displayment = value; this.RaisePropertyChanged("Displayment"); }
        }
        string _engine;
        /// <summary>
        /// 发动机
        /// </summary>
        public string Engine
        {
            get { return _engine; }
            set { _engine = value; this.RaisePropertyChanged("Engine"); }
        }
        string _transmission;
        /// <summary>
        /// 变速箱
        /// </summary>
        public string Transmission
        {
            get { return _transmission; }
            set { _transmission = value; this.RaisePropertyChanged("Transmission"); }
        }
        string _pagenumber;
        /// <summary>
        /// 页码
        /// </summary>
        public string Page_Number
        {
            get { return _pagenumber; }
            set { _pagenumber = value; this.RaisePropertyChanged("Page_Number"); }
        }
        /// <summary>
        /// Pots_X1, Pots_X2, Pots_Y1 and Pots_Y2 are plain doubles that start at 0 until assigned.
        /// Each one notifies on its own, so setting all four raises four PropertyChanged events.
        /// </summary>
        double _pots_x1;
        public double Pots_X1
        {
            get { return _pots_x1; }
            set { _pots_x1 = value; this.RaisePropertyChanged("Pots_X1"); }
        }
        double _pots_x2;
        public double Pots_X2
        {
            get { return _pots_x2; }
            set { _pots_x2 = value; this.RaisePropertyChanged("Pots_X2"); }
        }
        double _pots_y1;
        public double Pots_Y1
        {
            get { return _pots_y1; }
            set { _pots_y1 = value; this.RaisePropertyChanged("Pots_Y1"); }
        }
        double _pots_y2;
        public double Pots_Y2
        {
            get { return _pots_y2; }
            set { _pots_y2 = value; this.RaisePropertyChanged("Pots_Y2"); }
        }
        /// <summary>
        /// Held as text rather than a number, so any sum or comparison on it needs the caller to
        /// parse it first. Null or non-numeric text is stored as given.
        /// </summary>
        string _partamount;
        /// <summary>
        /// 单车用量
        /// </summary>
        public string PartAmount
        {
            get { return _partamount; }
            set { _partamount = value; this.RaisePropertyChanged("PartAmount"); }
        }
        string _remark;
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; this.RaisePropertyChanged("Remark"); }
        }
        string _maingroup;
        /// <summary>
        /// 主组
        /// </summary>
        public string MainGroup
        {
            get { return _maingroup; }
            set { _maingroup = value; this.RaisePropertyChanged("MainGroup"); }
        }
        string _subgroup;
        /// <summary>
        /// 子组代号
        /// </summary>
        public string SubGroup
        {
            get { return _subgroup; }
            set { _subgroup = value; this.RaisePropertyChanged("SubGroup"); }
        }

        /// <summary>
        /// Starts true, unlike the other flags, so a new row counts as enabled until something sets
        /// it false.
        /// </summary>
        bool isEnableState = true;
        /// <summary>
        /// 开关状态
        /// </summary>
        public bool IsEnableState
        {
            get { return isEnableState; }
            set
            {
                isEnableState = value;
                RaisePropertyChanged("IsEnableState");
            }
        }
        private int canUseState;

        /// <summary>
        /// A plain int with no range check. It starts at 0, and any value, negative included, is
        /// stored and announced.
        /// </summary>
        public int CanUseState
        {
            get { return canUseState; }
            set
            {
                canUseState = value;
                RaisePropertyChanged("CanUseState");
            }
        }
        /// <summary>
        /// 零件明细索引
        /// </summary>
        public long PartDetailId { get; set; }
        /// <summary>
        /// Visibility defaults to its first member, Visible, so this flag shows until it is set to
        /// Hidden or Collapsed.
        /// </summary>
        Visibility repartFlg;
        public Visibility RepartFlg
        {
            get { return repartFlg; }
            set
            {
                repartFlg = value;
                this.RaisePropertyChanged("RepartFlg");
            }
        }

        /// <summary>
        /// A separate flag from IsSelChecked and JumpIsChecked. The three are stored independently,
        /// and setting one never changes another.
        /// </summary>
        bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// Exattr1 through Exattr20 are twenty identical notifying string slots. Nothing here
        /// types, checks or links them, so their content depends only on whoever fills them.
        /// </summary>
        string exattr1;
        public string Exattr1
        {
            get { return exattr1; }
            set
            {
                exattr1 = value;
                RaisePropertyChanged("Exattr1");
            }
        }

        string exattr2;
        public string Exattr2
        {
            get { return exattr2; }
            set
            {
                exattr2 = value;
                RaisePropertyChanged("Exattr2");
            }
        }

        string exattr3;
        public string Exattr3
        {
            get { return exattr3; }
            set
            {
                exattr3 = value;
                RaisePropertyChanged("Exattr3");
            }
        }

        string exattr4;
        public string Exattr4
        {
            get { return exattr4; }
            set
            {
                exattr4 = value;
                RaisePropertyChanged("Exattr4");
            }
        }

        string exattr5;
        public string Exattr5
        {
            get { return exattr5; }
            set
            {
                exattr5 = value;
                RaisePropertyChanged("Exattr5");
            }
        }

        string exattr6;
        public string Exattr6
        {
            get { return exattr6; }
            set
            {
                exattr6 = value;
                RaisePropertyChanged("Exattr6");
            }
        }

        string exattr7;
        public string Exattr7
        {
            get { return exattr7; }
            set
            {
                exattr7 = value;
                RaisePropertyChanged("Exattr7");
            }
        }

        string exattr8;
        public string Exattr8
        {
            get { return exattr8; }
            set
            {
                exattr8 = value;
                RaisePropertyChanged("Exattr8");
            }
        }

        string exattr9;
        public string Exattr9
        {
            get { return exattr9; }
            set
            {
                exattr9 = value;
                RaisePropertyChanged("Exattr9");
            }
        }

        string exattr10;
        public string Exattr10
        {
            get { return exattr10; }
            set
            {
                exattr10 = value;
                RaisePropertyChanged("Exattr10");
            }
        }

        string exattr11;
        public string Exattr11
        {
            get { return exattr11; }
            set
            {
                exattr11 = value;
                RaisePropertyChanged("Exattr11");
            }
        }

        string exattr12;
        public string Exattr12
        {
            get { return exattr12; }
            set
            {
                exattr12 = value;
                RaisePropertyChanged("Exattr12");
            }
        }

        string exattr13;
        public string Exattr13
        {
            get { return exattr13; }
            set
            {
                exattr13 = value;
                RaisePropertyChanged("Exattr13");
            }
        }

        string exattr14;
        public string Exattr14
        {
            get { return exattr14; }
            set
            {
                exattr14 = value;
                RaisePropertyChanged("Exattr14");
            }
        }

        string exattr15;
        public string Exattr15
        {
            get { return exattr15; }
            set
            {
                exattr15 = value;
                RaisePropertyChanged("Exattr15");
            }
        }

        string exattr16;
        public string Exattr16
        {
            get { return exattr16; }
            set
            {
                exattr16 = value;
                RaisePropertyChanged("Exattr16");
            }
        }

        string exattr17;
        public string Exattr17
        {
            get { return exattr17; }
            set
            {
                exattr17 = value;
                RaisePropertyChanged("Exattr17");
            }
        }

        string exattr18;
        public string Exattr18
        {
            get { return exattr18; }
            set
            {
                exattr18 = value;
                RaisePropertyChanged("Exattr18");
            }
        }

        string exattr19;
        public string Exattr19
        {
            get { return exattr19; }
            set
            {
                exattr19 = value;
                RaisePropertyChanged("Exattr19");
            }
        }

        string exattr20;
        public string Exattr20
        {
            get { return exattr20; }
            set
            {
                exattr20 = value;
                RaisePropertyChanged("Exattr20");
            }
        }

        string modelrelation;
        public string ModelRelation
        {
            get { return modelrelation; }
            set
            {
                modelrelation = value;
                RaisePropertyChanged("ModelRelation");
            }
        }

        /// <summary>
        /// PartEngine, PartTransmission, PartOther and PartNation are kept apart from Engine and
        /// Transmission above. Each is stored on its own, and nothing here copies one into another.
        /// </summary>
        string partEngine;
        public string PartEngine
        {
            get { return partEngine; }
            set
            {
                partEngine = value;
                RaisePropertyChanged("PartEngine");
            }
        }

        string partTransmission;
        public string PartTransmission
        {
            get { return partTransmission; }
            set
            {
                partTransmission = value;
                RaisePropertyChanged("PartTransmission");
            }
        }

        string partOther;
        public string PartOther
        {
            get { return partOther; }
            set
            {
                partOther = value;
                RaisePropertyChanged("PartOther");
            }
        }

        string partNation;
        public string PartNation
        {
            get { return partNation; }
            set
            {
                partNation = value;
                RaisePropertyChanged("PartNation");
            }
        }

        /// <summary>
        /// decimal keeps money values exact. Both prices start at 0, so a zero price and a price
        /// never set look the same.
        /// </summary>
        decimal purchasePrice;
        /// <summary>
        /// 采购价格
        /// </summary>
        public decimal PurchasePrice
        {
            get { return purchasePrice; }
            set
            {
                purchasePrice = value;
                RaisePropertyChanged("PurchasePrice");
            }
        }

        decimal salePrice;
        /// <summary>
        /// 调拨价格
        /// </summary>
        public decimal SalePrice
        {
            get { return salePrice; }
            set
            {
                salePrice = value;
                RaisePropertyChanged("SalePrice");
            }
        }

        /// <summary>
        /// The setter does not enforce the values named in the summary. Any string, null included,
        /// is stored and announced.
        /// </summary>
        string partFlg;
        /// <summary>
        /// 标记：APC替代件或SP件（值：APC或SP）
        /// </summary>
        public string PartFlg
        {
            get { return partFlg; }
            set
            {
                partFlg = value;
                RaisePropertyChanged("PartFlg");
            }
        }

        string imagegrpgradenumber;
        /// <summary>
        /// 子组梯次
        /// </summary>
        public string ImageGrpGradeNumber
        {
            get { return imagegrpgradenumber; }
            set
            {
                imagegrpgradenumber = value;
                RaisePropertyChanged("ImageGrpGradeNumber");
            }
        }

        string partGrpNumber;
        /// <summary>
        /// 子组号
        /// </summary>
        public string PartGrpNumber
        {
            get { return partGrpNumber; }
            set
            {
                partGrpNumber = value;
                RaisePropertyChanged("PartGrpNumber");
            }
        }

        string partGrpGrade;
        /// <summary>
        /// 子组梯次
        /// </summary>
        public string PartGrpGrade
        {
            get { return partGrpGrade; }
            set
            {
                partGrpGrade = value;
                RaisePropertyChanged("PartGrpGrade");
            }
        }

        /// <summary>
        /// 起始年份(础）
        /// </summary>
        public int StartCarYear { get; set; }

        /// <summary>
        /// 结束年份(础）
        /// </summary>
        public int EndCarYear { get; set; }

        /// <summary>
        /// 联动标志(础）
        /// </summary>
        public int VinFlg { get; set; }

        /// <summary>
        /// Like StartCarYear, EndCarYear and VinFlg above, this is an auto-property. Setting it
        /// raises no PropertyChanged, so a bound control keeps whatever value it read first.
        /// </summary>
        public int flag { get; set; }

        public string LockFlg { get; set; }

        public string Part_Photo { get; set; }

        /// <summary>
        /// Starts as Visible, the default Visibility value, so every row shows until this is set to
        /// Hidden or Collapsed.
        /// </summary>
        Visibility itemVisible;
        /// <summary>
        /// 是否显示部件行(础）
        /// </summary>
        public Visibility ItemVisible
        {
            get { return itemVisible; }
            set
            {
                itemVisible = value;
                RaisePropertyChanged("ItemVisible");
            }
        }
 
        /// <summary>
        /// 图片url
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// DescFlag, pnc_flag, jump_flag and SeriesNum start null and raise no notification when
        /// set.
        /// </summary>
        public string DescFlag { get; set; }

        public string pnc_flag { get; set; }

        public string jump_flag { get; set; }

        public string SeriesNum { get; set; }

        /// <summary>
        /// Stored apart from JumpList. Checking or clearing it neither adds to nor empties that
        /// list.
        /// </summary>
        bool jumpIsChecked;
        public bool JumpIsChecked
        {
            get { return jumpIsChecked; }
            set
            {
                jumpIsChecked = value;
                this.RaisePropertyChanged("JumpIsChecked");
            }
        }

        public void GetAssociateList(string manufacturerId)
        {
        }

        /// <summary>
        /// Settable, so a caller may swap in a new collection, but the swap raises no
        /// PropertyChanged, and views bound to the old instance keep showing it. Adding to or
        /// removing from the existing collection does notify, through ObservableCollection.
        /// </summary>
        public ObservableCollection<HyundaiPartDetailModel> HyundaiPartList { get; set; }

        /// <summary>
        /// 链接图索引列表
        /// </summary>
        public ObservableCollection<DALDARAJumpModel> JumpList { get; set; }

        /// <summary>
        /// 是否是OSI替代阶梯路径
        /// </summary>
        public bool OsiFlg { get; set; }

        /// <summary>
        /// part_vid, func_id, func_name and func_position_id are auto-properties that stay null
        /// until assigned and raise no notification.
        /// </summary>
        public string part_vid { get; set; }

        public string func_id { get; set; }

        /// <summary>
        ///SAC功能名称
        /// </summary>
        public string func_name { get; set; }

        /// <summary>
        ///SAC项目号(位置信息ID)
        /// </summary>
        public string func_position_id { get; set; }

        /// <summary>
        /// MemberwiseClone copies each field one level deep. Strings, numbers and flags end up
        /// independent, but HyundaiPartList and JumpList point to the same collections, so adding a
        /// jump row to the copy also shows it on the original. The result is typed object, so
        /// callers cast it back to AccessoriesGraphicModel.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }

        // 经销店销售价
        public decimal price_4s { get; set; }

        /// <summary>
        /// common_name, disp_number and DescModel, like price_4s above, are auto-properties that
        /// raise no change notification.
        /// </summary>
        public string common_name { get; set; }

        public string disp_number { get; set; }

        public string DescModel { get; set; }
    }
}
