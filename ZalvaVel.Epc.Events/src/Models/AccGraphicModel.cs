/*
 * Holds one part entry of an attached drawing: image and position codes, names, validity years, a
 * box given by two X and two Y coordinates, quantity, prices, twenty extra text slots and two
 * child collections. It derives from Prism's NotificationObject. Properties with private backing
 * fields raise PropertyChanged on every set, but the auto-properties raise nothing, so views bound
 * to them miss later changes. The constructor creates AssociateList and JumpList, so a new
 * instance has no null lists. No setter validates, trims or converts its input, and several values
 * that look numeric are kept as strings.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;

namespace ZalvaVel.Epc.Events.Models
{
    public class AccGraphicModel : NotificationObject
    {
        /// <summary>
        /// Both collections are created here so callers can add to them at once; their setters are
        /// public, though, so later code can still swap or null them.
        /// </summary>
        public AccGraphicModel()
        {
            AssociateList = new ObservableCollection<AssociateModel>();
            JumpList = new ObservableCollection<HorJumpModel>();
        }
        /// <summary>
        /// 附图编码
        /// </summary>
        private string _image_code;

        /// <summary>
        /// Stores the value, then raises PropertyChanged with a literal name that must equal the
        /// property name for bindings to refresh; the event fires even when the new value equals
        /// the old one.
        /// </summary>
        public string Image_Code
        {
            get { return _image_code; }
            set { _image_code = value; this.RaisePropertyChanged("Image_Code"); }
        }

        /// <summary>
        /// 图位号
        /// </summary>
        private string _pots_number;

        /// <summary>
        /// A string, so a position number such as 007 keeps its leading zeros and is never parsed.
        /// </summary>
        public string Pots_Number
        {
            get { return _pots_number; }
            set { _pots_number = value; this.RaisePropertyChanged("Pots_Number"); }
        }
        /// <summary>
        /// 编码
        /// </summary>
        private string _partcode;

        /// <summary>
        /// Null until set; the setter stores whatever it is given, including empty or whitespace
        /// text.
        /// </summary>
        public string PartCode
        {
            get { return _partcode; }
            set { _partcode = value; this.RaisePropertyChanged("PartCode"); }
        }

        /// <summary>
        /// 配件名称
        /// </summary>
        private string _part_name_cn;

        /// <summary>
        /// The notification name Part_Name_CN must keep the underscores and casing of the property,
        /// or a binding to it will not update.
        /// </summary>
        public string Part_Name_CN
        {
            get { return _part_name_cn; }
            set { _part_name_cn = value; this.RaisePropertyChanged("Part_Name_CN"); }
        }

        /// <summary>
        /// 生效时间
        /// </summary>
        private string _first_year;

        /// <summary>
        /// Text form of the start; the int StartCarYear below is a separate value, and neither
        /// setter updates the other.
        /// </summary>
        public string First_Year
        {
            get { return _first_year; }
            set { _first_year = value; this.RaisePropertyChanged("First_Year"); }
        }

        /// <summary>
        /// 失效时间
        /// </summary>
        private string _last_year;

        /// <summary>
        /// Text counterpart of EndCarYear; callers that show both must set both, because nothing
        /// here keeps them in step.
        /// </summary>
        public string Last_Year
        {
            get { return _last_year; }
            set { _last_year = value; this.RaisePropertyChanged("Last_Year"); }
        }

        /// <summary>
        /// 页码
        /// </summary>
        private string _pagenumber;

        /// <summary>
        /// Notifies as Page_Number although the backing field is _pagenumber; only the string
        /// passed to RaisePropertyChanged matters to bindings.
        /// </summary>
        public string Page_Number
        {
            get { return _pagenumber; }
            set { _pagenumber = value; this.RaisePropertyChanged("Page_Number"); }
        }

        /// <summary>
        /// X1坐标
        /// </summary>
        private double _pots_x1;

        /// <summary>
        /// The four Pots coordinates default to 0.0 and the class does not order them: setting X1
        /// to 10 and X2 to 4 leaves an inverted box as given.
        /// </summary>
        public double Pots_X1
        {
            get { return _pots_x1; }
            set { _pots_x1 = value; this.RaisePropertyChanged("Pots_X1"); }
        }

        /// <summary>
        /// X2坐标
        /// </summary>
        private double _pots_x2;

        /// <summary>
        /// Each coordinate notifies only under its own name, so moving a box by setting all four
        /// values sends four separate change events.
        /// </summary>
        public double Pots_X2
        {
            get { return _pots_x2; }
            set { _pots_x2 = value; this.RaisePropertyChanged("Pots_X2"); }
        }
        /// <summary>
        /// Y1坐标
        /// </summary>
        private double _pots_y1;

        /// <summary>
        /// Same pattern as the X pair; Y1 and Y2 may be equal, giving a box of zero height.
        /// </summary>
        public double Pots_Y1
        {
            get { return _pots_y1; }
            set { _pots_y1 = value; this.RaisePropertyChanged("Pots_Y1"); }
        }
        /// <summary>
        /// Y2坐标
        /// </summary>
        private double _pots_y2;

        /// <summary>
        /// Defaults to 0.0 until set, so a box whose four coordinates are never set has zero size
        /// at the origin.
        /// </summary>
        public double Pots_Y2
        {
            get { return _pots_y2; }
            set { _pots_y2 = value; this.RaisePropertyChanged("Pots_Y2"); }
        }

        /// <summary>
        /// 数量
        /// </summary>
        private string _partamount;

        /// <summary>
        /// Quantity is text, so a value such as 2 is not parsed and non-numeric text is accepted
        /// unchanged.
        /// </summary>
        public string PartAmount
        {
            get { return _partamount; }
            set { _partamount = value; this.RaisePropertyChanged("PartAmount"); }
        }

        /// <summary>
        /// 备注
        /// </summary>
        private string _remark;

        /// <summary>
        /// Free text stored as given, with no length limit in this class.
        /// </summary>
        public string Remark
        {
            get { return _remark; }
            set { _remark = value; this.RaisePropertyChanged("Remark"); }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        private bool isEnableState = true;

        /// <summary>
        /// Starts true; apart from ItemVisible, it is the only field here given a non-default
        /// initial value.
        /// </summary>
        public bool IsEnableState
        {
            get { return isEnableState; }
            set { isEnableState = value; this.RaisePropertyChanged("IsEnableState"); }
        }

        /// <summary>
        /// 是否可用
        /// </summary>
        private int canUseState;

        /// <summary>
        /// An int starting at 0 that is independent of IsEnableState; setting either one leaves the
        /// other unchanged.
        /// </summary>
        public int CanUseState
        {
            get { return canUseState; }
            set { canUseState = value; this.RaisePropertyChanged("CanUseState"); }
        }

        /// <summary>
        /// 配件唯一号
        /// </summary>
        public long PartDetailId { get; set; }

        /// <summary>
        /// 替换件标记
        /// </summary>
        private Visibility repartFlg;

        /// <summary>
        /// With no initializer the field starts as Visibility.Visible, the enum's default value,
        /// unlike ItemVisible, which starts Collapsed.
        /// </summary>
        public Visibility RepartFlg
        {
            get { return repartFlg; }
            set { repartFlg = value; this.RaisePropertyChanged("RepartFlg"); }
        }

        /// <summary>
        /// 附加属性1
        /// </summary>
        private string exattr1;

        /// <summary>
        /// Exattr1 to Exattr20 share identical logic, each storing a string and notifying under its
        /// own name; none is checked against the others.
        /// </summary>
        public string Exattr1
        {
            get { return exattr1; }
            set { exattr1 = value; this.RaisePropertyChanged("Exattr1"); }
        }

        /// <summary>
        /// 附加属性2
        /// </summary>
        private string exattr2;

        public string Exattr2
        {
            get { return exattr2; }
            set { exattr2 = value; this.RaisePropertyChanged("Exattr2"); }
        }

        /// <summary>
        /// 附加属性3
        /// </summary>
        private string exattr3;

        public string Exattr3
        {
            get { return exattr3; }
            set { exattr3 = value; this.RaisePropertyChanged("Exattr3"); }
        }

        /// <summary>
        /// 附加属性4
        /// </summary>
        private string exattr4;

        public string Exattr4
        {
            get { return exattr4; }
            set { exattr4 = value; this.RaisePropertyChanged("Exattr4"); }
        }

        /// <summary>
        /// 附加属性5
        /// </summary>
        private string exattr5;

        public string Exattr5
        {
            get { return exattr5; }
            set { exattr5 = value; this.RaisePropertyChanged("Exattr5"); }
        }

        /// <summary>
        /// 附加属性6
        /// </summary>
        private string exattr6;

        public string Exattr6
        {
            get { return exattr6; }
            set { exattr6 = value; this.RaisePropertyChanged("Exattr6"); }
        }

        /// <summary>
        /// 附加属性7
        /// </summary>
        private string exattr7;

        public string Exattr7
        {
            get { return exattr7; }
            set { exattr7 = value; this.RaisePropertyChanged("Exattr7"); }
        }

        /// <summary>
        /// 附加属性8
        /// </summary>
        private string exattr8;

        public string Exattr8
        {
            get { return exattr8; }
            set { exattr8 = value; this.RaisePropertyChanged("Exattr8"); }
        }

        /// <summary>
        /// 附加属性9
        /// </summary>
        private string exattr9;

        public string Exattr9
        {
            get { return exattr9; }
            set { exattr9 = value; this.RaisePropertyChanged("Exattr9"); }
        }

        /// <summary>
        /// 附加属性10
        /// </summary>
        private string exattr10;

        public string Exattr10
        {
            get { return exattr10; }
            set { exattr10 = value; this.RaisePropertyChanged("Exattr10"); }
        }

        /// <summary>
        /// 附加属性11
        /// </summary>
        private string exattr11;

        public string Exattr11
        {
            get { return exattr11; }
            set { exattr11 = value; this.RaisePropertyChanged("Exattr11"); }
        }

        /// <summary>
        /// 附加属性12
        /// </summary>
        private string exattr12;

        public string Exattr12
        {
            get { return exattr12; }
            set { exattr12 = value; this.RaisePropertyChanged("Exattr12"); }
        }

        /// <summary>
        /// 附加属性13
        /// </summary>
        private string exattr13;

        public string Exattr13
        {
            get { return exattr13; }
            set { exattr13 = value; this.RaisePropertyChanged("Exattr13"); }
        }

        /// <summary>
        /// 附加属性14
        /// </summary>
        private string exattr14;

        public string Exattr14
        {
            get { return exattr14; }
            set { exattr14 = value; this.RaisePropertyChanged("Exattr14"); }
        }

        /// <summary>
        /// 附加属性15
        /// </summary>
        private string exattr15;

        public string Exattr15
        {
            get { return exattr15; }
            set { exattr15 = value; this.RaisePropertyChanged("Exattr15"); }
        }

        /// <summary>
        /// 附加属性16
        /// </summary>
        private string exattr16;

        public string Exattr16
        {
            get { return exattr16; }
            set { exattr16 = value; this.RaisePropertyChanged("Exattr16"); }
        }

        /// <summary>
        /// 附加属性17
        /// </summary>
        private string exattr17;

        public string Exattr17
        {
            get { return exattr17; }
            set { exattr17 = value; this.RaisePropertyChanged("Exattr17"); }
        }

        /// <summary>
        /// 附加属性18
        /// </summary>
        private string exattr18;

        public string Exattr18
        {
            get { return exattr18; }
            set { exattr18 = value; this.RaisePropertyChanged("Exattr18"); }
        }

        /// <summary>
        /// 附加属性19
        /// </summary>
        private string exattr19;

        public string Exattr19
        {
            get { return exattr19; }
            set { exattr19 = value; this.RaisePropertyChanged("Exattr19"); }
        }

        /// <summary>
        /// 附加属性20
        /// </summary>
        private string exattr20;

        /// <summary>
        /// The last of the twenty extra slots; adding another needs a new field, a new property and
        /// a matching notification name.
        /// </summary>
        public string Exattr20
        {
            get { return exattr20; }
            set { exattr20 = value; this.RaisePropertyChanged("Exattr20"); }
        }

        /// <summary>
        /// 记事
        /// </summary>
        private string modelrelation;

        public string ModelRelation
        {
            get { return modelrelation; }
            set { modelrelation = value; this.RaisePropertyChanged("ModelRelation"); }
        }

        /// <summary>
        /// 发动机型号
        /// </summary>
        private string partEngine;

        /// <summary>
        /// PartEngine, PartTransmission, PartOther and PartNation are independent strings; none is
        /// derived from or updates another.
        /// </summary>
        public string PartEngine
        {
            get { return partEngine; }
            set { partEngine = value; this.RaisePropertyChanged("PartEngine"); }
        }

        /// <summary>
        /// 变速箱(副厂商)型号
        /// </summary>
        private string partTransmission;

        public string PartTransmission
        {
            get { return partTransmission; }
            set { partTransmission = value; this.RaisePropertyChanged("PartTransmission"); }
        }

        /// <summary>
        /// 其他参考型号
        /// </summary>
        private string partOther;

        public string PartOther
        {
            get { return partOther; }
            set { partOther = value; this.RaisePropertyChanged("PartOther"); }
        }

        /// <summary>
        /// 替代国产型号
        /// </summary>
        private string partNation;

        public string PartNation
        {
            get { return partNation; }
            set { partNation = value; this.RaisePropertyChanged("PartNation"); }
        }

        /// <summary>
        /// 进货成本
        /// </summary>
        private decimal purchasePrice;

        /// <summary>
        /// decimal defaults to 0, so an unset price reads as 0 rather than as missing.
        /// </summary>
        public decimal PurchasePrice
        {
            get { return purchasePrice; }
            set { purchasePrice = value; this.RaisePropertyChanged("PurchasePrice"); }
        }

        /// <summary>
        /// 参考售价
        /// </summary>
        private decimal salePrice;

        /// <summary>
        /// Kept apart from PurchasePrice; no margin or comparison is worked out in this class.
        /// </summary>
        public decimal SalePrice
        {
            get { return salePrice; }
            set { salePrice = value; this.RaisePropertyChanged("SalePrice"); }
        }

        /// <summary>
        /// Backing store for PartFlg, a string that stays null until set.
        /// </summary>
        private string partFlg;

        public string PartFlg
        {
            get { return partFlg; }
            set { partFlg = value; this.RaisePropertyChanged("PartFlg"); }
        }

        /// <summary>
        /// 生效年
        /// </summary>
        public int StartCarYear { get; set; }

        /// <summary>
        /// 失效年
        /// </summary>
        public int EndCarYear { get; set; }

        /// <summary>
        /// VIN识别配件VIN规则Id
        /// </summary>
        public int VinFlg { get; set; }

        /// <summary>
        /// 配件类型：0配件1替换件
        /// </summary>
        public int flag { get; set; }

        /// <summary>
        /// LockFlg, Part_Photo, DesFlg and jump_flag are auto-properties with no notification, so a
        /// bound view keeps the old value after they change.
        /// </summary>
        public string LockFlg { get; set; }

        public string Part_Photo { get; set; }

        /// <summary>
        /// Adding or removing items raises the collection's own events, but assigning a new list
        /// here raises no PropertyChanged, so bound views keep the old list.
        /// </summary>
        public ObservableCollection<AssociateModel> AssociateList { get; set; }

        public string DesFlg { get; set; }

        /// <summary>
        /// Starts Collapsed, whereas RepartFlg starts Visible.
        /// </summary>
        private Visibility itemVisible = Visibility.Collapsed;
        public Visibility ItemVisible
        {
            get { return itemVisible; }
            set { itemVisible = value; RaisePropertyChanged("ItemVisible"); }
        }
        public string jump_flag { get; set; }

        /// <summary>
        /// Starts false; its setter does not touch JumpList, so checking it changes nothing else in
        /// this object.
        /// </summary>
        private bool jumpIsChecked = false;
        public bool JumpIsChecked
        {
            get { return jumpIsChecked; }
            set { jumpIsChecked = value; RaisePropertyChanged("JumpIsChecked"); }
        }
        /// <summary>
        /// Created in the constructor like AssociateList; replacing it through this setter notifies
        /// no binding.
        /// </summary>
        public ObservableCollection<HorJumpModel> JumpList { get; set; }

        /// <summary>
        /// 获取配件关联信息
        /// </summary>
        /// <param name="manufacturerId"></param>
        public void GetAssociateList(string manufacturerId)
        {
        }
    }
}
