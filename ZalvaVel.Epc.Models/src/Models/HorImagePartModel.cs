namespace ZalvaVel.Epc.Models.Models {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorImagePartModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorImagePartModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string Exattr1Field;
        
        private string Exattr10Field;
        
        private string Exattr11Field;
        
        private string Exattr12Field;
        
        private string Exattr13Field;
        
        private string Exattr14Field;
        
        private string Exattr15Field;
        
        private string Exattr16Field;
        
        private string Exattr17Field;
        
        private string Exattr18Field;
        
        private string Exattr19Field;
        
        private string Exattr2Field;
        
        private string Exattr20Field;
        
        private string Exattr3Field;
        
        private string Exattr4Field;
        
        private string Exattr5Field;
        
        private string Exattr6Field;
        
        private string Exattr7Field;
        
        private string Exattr8Field;
        
        private string Exattr9Field;
        
        private string PrListField;
        
        private string descflagField;
        
        private string detailidField;
        
        private int flagField;
        
        private string image_grpgradenumberField;
        
        private string image_numberField;
        
        private string lockflagField;
        
        private string main_nameField;
        
        private string main_numberField;
        
        private string model_beginyearField;
        
        private string model_bodyField;
        
        private string model_displacementField;
        
        private string model_endyearField;
        
        private string model_engineField;
        
        private string model_exattr1Field;
        
        private string model_relationField;
        
        private string model_transmissionField;
        
        private int modelyear1Field;
        
        private int modelyear2Field;
        
        private string page_numberField;
        
        private string part_engineField;
        
        private string part_flagField;
        
        private string part_grpgradeField;
        
        private string part_grpnumberField;
        
        private string part_memoField;
        
        private string part_name_cnField;
        
        private string part_nationField;
        
        private string part_numberField;
        
        private string part_otherField;
        
        private string part_photoField;
        
        private decimal part_purpriceField;
        
        private string part_qtyField;
        
        private string part_remarkField;
        
        private decimal part_salpriceField;
        
        private string part_transmissionField;
        
        private double pots_X1Field;
        
        private double pots_X2Field;
        
        private double pots_Y1Field;
        
        private double pots_Y2Field;
        
        private string pots_numberField;
        
        private string reflgField;
        
        private string series_nameField;
        
        private string series_numberField;
        
        private string sub_nameField;
        
        private string sub_numberField;
        
        private int vinFlgField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr1 {
            get {
                return this.Exattr1Field;
            }
            set {
                this.Exattr1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr10 {
            get {
                return this.Exattr10Field;
            }
            set {
                this.Exattr10Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr11 {
            get {
                return this.Exattr11Field;
            }
            set {
                this.Exattr11Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr12 {
            get {
                return this.Exattr12Field;
            }
            set {
                this.Exattr12Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr13 {
            get {
                return this.Exattr13Field;
            }
            set {
                this.Exattr13Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr14 {
            get {
                return this.Exattr14Field;
            }
            set {
                this.Exattr14Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr15 {
            get {
                return this.Exattr15Field;
            }
            set {
                this.Exattr15Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr16 {
            get {
                return this.Exattr16Field;
            }
            set {
                this.Exattr16Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr17 {
            get {
                return this.Exattr17Field;
            }
            set {
                this.Exattr17Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr18 {
            get {
                return this.Exattr18Field;
            }
            set {
                this.Exattr18Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr19 {
            get {
                return this.Exattr19Field;
            }
            set {
                this.Exattr19Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr2 {
            get {
                return this.Exattr2Field;
            }
            set {
                this.Exattr2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr20 {
            get {
                return this.Exattr20Field;
            }
            set {
                this.Exattr20Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr3 {
            get {
                return this.Exattr3Field;
            }
            set {
                this.Exattr3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr4 {
            get {
                return this.Exattr4Field;
            }
            set {
                this.Exattr4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr5 {
            get {
                return this.Exattr5Field;
            }
            set {
                this.Exattr5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr6 {
            get {
                return this.Exattr6Field;
            }
            set {
                this.Exattr6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr7 {
            get {
                return this.Exattr7Field;
            }
            set {
                this.Exattr7Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr8 {
            get {
                return this.Exattr8Field;
            }
            set {
                this.Exattr8Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Exattr9 {
            get {
                return this.Exattr9Field;
            }
            set {
                this.Exattr9Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrList {
            get {
                return this.PrListField;
            }
            set {
                this.PrListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descflag {
            get {
                return this.descflagField;
            }
            set {
                this.descflagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string detailid {
            get {
                return this.detailidField;
            }
            set {
                this.detailidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_grpgradenumber {
            get {
                return this.image_grpgradenumberField;
            }
            set {
                this.image_grpgradenumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_number {
            get {
                return this.image_numberField;
            }
            set {
                this.image_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string lockflag {
            get {
                return this.lockflagField;
            }
            set {
                this.lockflagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string main_name {
            get {
                return this.main_nameField;
            }
            set {
                this.main_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string main_number {
            get {
                return this.main_numberField;
            }
            set {
                this.main_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_beginyear {
            get {
                return this.model_beginyearField;
            }
            set {
                this.model_beginyearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_body {
            get {
                return this.model_bodyField;
            }
            set {
                this.model_bodyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_displacement {
            get {
                return this.model_displacementField;
            }
            set {
                this.model_displacementField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_endyear {
            get {
                return this.model_endyearField;
            }
            set {
                this.model_endyearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_engine {
            get {
                return this.model_engineField;
            }
            set {
                this.model_engineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_exattr1 {
            get {
                return this.model_exattr1Field;
            }
            set {
                this.model_exattr1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_relation {
            get {
                return this.model_relationField;
            }
            set {
                this.model_relationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_transmission {
            get {
                return this.model_transmissionField;
            }
            set {
                this.model_transmissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int modelyear1 {
            get {
                return this.modelyear1Field;
            }
            set {
                this.modelyear1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int modelyear2 {
            get {
                return this.modelyear2Field;
            }
            set {
                this.modelyear2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_number {
            get {
                return this.page_numberField;
            }
            set {
                this.page_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_engine {
            get {
                return this.part_engineField;
            }
            set {
                this.part_engineField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_flag {
            get {
                return this.part_flagField;
            }
            set {
                this.part_flagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_grpgrade {
            get {
                return this.part_grpgradeField;
            }
            set {
                this.part_grpgradeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_grpnumber {
            get {
                return this.part_grpnumberField;
            }
            set {
                this.part_grpnumberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_memo {
            get {
                return this.part_memoField;
            }
            set {
                this.part_memoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_name_cn {
            get {
                return this.part_name_cnField;
            }
            set {
                this.part_name_cnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_nation {
            get {
                return this.part_nationField;
            }
            set {
                this.part_nationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_number {
            get {
                return this.part_numberField;
            }
            set {
                this.part_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_other {
            get {
                return this.part_otherField;
            }
            set {
                this.part_otherField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_photo {
            get {
                return this.part_photoField;
            }
            set {
                this.part_photoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal part_purprice {
            get {
                return this.part_purpriceField;
            }
            set {
                this.part_purpriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_qty {
            get {
                return this.part_qtyField;
            }
            set {
                this.part_qtyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_remark {
            get {
                return this.part_remarkField;
            }
            set {
                this.part_remarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public decimal part_salprice {
            get {
                return this.part_salpriceField;
            }
            set {
                this.part_salpriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_transmission {
            get {
                return this.part_transmissionField;
            }
            set {
                this.part_transmissionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double pots_X1 {
            get {
                return this.pots_X1Field;
            }
            set {
                this.pots_X1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double pots_X2 {
            get {
                return this.pots_X2Field;
            }
            set {
                this.pots_X2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double pots_Y1 {
            get {
                return this.pots_Y1Field;
            }
            set {
                this.pots_Y1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public double pots_Y2 {
            get {
                return this.pots_Y2Field;
            }
            set {
                this.pots_Y2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pots_number {
            get {
                return this.pots_numberField;
            }
            set {
                this.pots_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reflg {
            get {
                return this.reflgField;
            }
            set {
                this.reflgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string series_name {
            get {
                return this.series_nameField;
            }
            set {
                this.series_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string series_number {
            get {
                return this.series_numberField;
            }
            set {
                this.series_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sub_name {
            get {
                return this.sub_nameField;
            }
            set {
                this.sub_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sub_number {
            get {
                return this.sub_numberField;
            }
            set {
                this.sub_numberField = value;
            }
        }

        [System.Runtime.Serialization.DataMemberAttribute()]
        public int vinFlg {
            get {
                return this.vinFlgField;
            }
            set {
                this.vinFlgField = value;
            }
        }

        /// <summary>
        /// 直连零件号
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string jump_flag
        {
            get;
            set;
        }

    }
}
