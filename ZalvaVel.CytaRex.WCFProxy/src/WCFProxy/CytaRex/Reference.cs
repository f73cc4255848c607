namespace ZalvaVel.WCFProxy.CytaRex {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorFactureBrandExtend", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorFactureBrandExtend : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string brand_aliaseField;
        
        private string brand_nameField;
        
        private string brand_numberField;
        
        private string brand_pinyinField;
        
        private string fac_numberField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_aliase {
            get {
                return this.brand_aliaseField;
            }
            set {
                this.brand_aliaseField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_name {
            get {
                return this.brand_nameField;
            }
            set {
                this.brand_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_number {
            get {
                return this.brand_numberField;
            }
            set {
                this.brand_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_pinyin {
            get {
                return this.brand_pinyinField;
            }
            set {
                this.brand_pinyinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fac_number {
            get {
                return this.fac_numberField;
            }
            set {
                this.fac_numberField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorCustomeFilterModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorCustomeFilterModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CusCodeField;
        
        private string CusNameField;
        
        private string Series_NumbersField;
        
        private string page_numberField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusCode {
            get {
                return this.CusCodeField;
            }
            set {
                this.CusCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusName {
            get {
                return this.CusNameField;
            }
            set {
                this.CusNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Series_Numbers {
            get {
                return this.Series_NumbersField;
            }
            set {
                this.Series_NumbersField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorSeriesOrderModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorSeriesOrderModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CanClickField;
        
        private string FilterCodeField;
        
        private string FilterNameField;
        
        private int FilterSeqField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CanClick {
            get {
                return this.CanClickField;
            }
            set {
                this.CanClickField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterCode {
            get {
                return this.FilterCodeField;
            }
            set {
                this.FilterCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FilterName {
            get {
                return this.FilterNameField;
            }
            set {
                this.FilterNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int FilterSeq {
            get {
                return this.FilterSeqField;
            }
            set {
                this.FilterSeqField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorSelSeriesModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorSelSeriesModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string model_beginyearField;
        
        private string model_endyearField;
        
        private string series_aliaseField;
        
        private string series_numberField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string model_endyear {
            get {
                return this.model_endyearField;
            }
            set {
                this.model_endyearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string series_aliase {
            get {
                return this.series_aliaseField;
            }
            set {
                this.series_aliaseField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorImageGroupModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorImageGroupModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string PrListField;
        
        private string brand_nameField;
        
        private string brand_numberField;
        
        private string fac_numberField;
        
        private int flagField;
        
        private string group_cnField;
        
        private string grpidField;
        
        private string image_abbrField;
        
        private string image_beginyearField;
        
        private string image_descriptionField;
        
        private string image_dispcodeField;
        
        private string image_endyearField;
        
        private string image_engineField;
        
        private string image_grpgradenumberField;
        
        private string image_idField;
        
        private string image_memoField;
        
        private string image_nameField;
        
        private string image_nationField;
        
        private string image_numberField;
        
        private string image_otherField;
        
        private string image_remarkField;
        
        private int image_sizeField;
        
        private string image_transmissionField;
        
        private string lockflagField;
        
        private string main_numberField;
        
        private string model_relationField;
        
        private int modelyear1Field;
        
        private int modelyear2Field;
        
        private string oimage_nameField;
        
        private string page_XField;
        
        private string page_YField;
        
        private string page_flagField;
        
        private string page_nameField;
        
        private string page_numberField;
        
        private string part_name_cnField;
        
        private string part_numberField;
        
        private string pots_numberField;
        
        private string series_nameField;
        
        private string series_numberField;
        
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
        public string PrList {
            get {
                return this.PrListField;
            }
            set {
                this.PrListField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_name {
            get {
                return this.brand_nameField;
            }
            set {
                this.brand_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_number {
            get {
                return this.brand_numberField;
            }
            set {
                this.brand_numberField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fac_number {
            get {
                return this.fac_numberField;
            }
            set {
                this.fac_numberField = value;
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
        public string group_cn {
            get {
                return this.group_cnField;
            }
            set {
                this.group_cnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string grpid {
            get {
                return this.grpidField;
            }
            set {
                this.grpidField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_abbr {
            get {
                return this.image_abbrField;
            }
            set {
                this.image_abbrField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_beginyear {
            get {
                return this.image_beginyearField;
            }
            set {
                this.image_beginyearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_description {
            get {
                return this.image_descriptionField;
            }
            set {
                this.image_descriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_dispcode {
            get {
                return this.image_dispcodeField;
            }
            set {
                this.image_dispcodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_endyear {
            get {
                return this.image_endyearField;
            }
            set {
                this.image_endyearField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_engine {
            get {
                return this.image_engineField;
            }
            set {
                this.image_engineField = value;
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
        public string image_id {
            get {
                return this.image_idField;
            }
            set {
                this.image_idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_memo {
            get {
                return this.image_memoField;
            }
            set {
                this.image_memoField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_name {
            get {
                return this.image_nameField;
            }
            set {
                this.image_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_nation {
            get {
                return this.image_nationField;
            }
            set {
                this.image_nationField = value;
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
        public string image_other {
            get {
                return this.image_otherField;
            }
            set {
                this.image_otherField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_remark {
            get {
                return this.image_remarkField;
            }
            set {
                this.image_remarkField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int image_size {
            get {
                return this.image_sizeField;
            }
            set {
                this.image_sizeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_transmission {
            get {
                return this.image_transmissionField;
            }
            set {
                this.image_transmissionField = value;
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
        public string main_number {
            get {
                return this.main_numberField;
            }
            set {
                this.main_numberField = value;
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
        public string oimage_name {
            get {
                return this.oimage_nameField;
            }
            set {
                this.oimage_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_X {
            get {
                return this.page_XField;
            }
            set {
                this.page_XField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_Y {
            get {
                return this.page_YField;
            }
            set {
                this.page_YField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_flag {
            get {
                return this.page_flagField;
            }
            set {
                this.page_flagField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_name {
            get {
                return this.page_nameField;
            }
            set {
                this.page_nameField = value;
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
        public string part_name_cn {
            get {
                return this.part_name_cnField;
            }
            set {
                this.part_name_cnField = value;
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
        public string pots_number {
            get {
                return this.pots_numberField;
            }
            set {
                this.pots_numberField = value;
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
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorVinCodeContent", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorVinCodeContent : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string KeyCodeField;
        
        private int KeyGroupField;
        
        private int KeyIdField;
        
        private string KeyNameField;
        
        private string KeyValueField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyCode {
            get {
                return this.KeyCodeField;
            }
            set {
                this.KeyCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyGroup {
            get {
                return this.KeyGroupField;
            }
            set {
                this.KeyGroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int KeyId {
            get {
                return this.KeyIdField;
            }
            set {
                this.KeyIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyName {
            get {
                return this.KeyNameField;
            }
            set {
                this.KeyNameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string KeyValue {
            get {
                return this.KeyValueField;
            }
            set {
                this.KeyValueField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorTecPartModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorTecPartModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BRA_BRANDField;
        
        private string art_kindField;
        
        private string art_nameField;
        
        private string imagegroupField;
        
        private string manufacture_idField;
        
        private string partgroupField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BRA_BRAND {
            get {
                return this.BRA_BRANDField;
            }
            set {
                this.BRA_BRANDField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string art_kind {
            get {
                return this.art_kindField;
            }
            set {
                this.art_kindField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string art_name {
            get {
                return this.art_nameField;
            }
            set {
                this.art_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string imagegroup {
            get {
                return this.imagegroupField;
            }
            set {
                this.imagegroupField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string manufacture_id {
            get {
                return this.manufacture_idField;
            }
            set {
                this.manufacture_idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partgroup {
            get {
                return this.partgroupField;
            }
            set {
                this.partgroupField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorCarBrandPartModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Mode" +
        "l")]
    public class HorCarBrandPartModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string brand_nameField;
        
        private string group_cnField;
        
        private string partcodeField;
        
        private string series_nameField;
        
        private string series_yearField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_name {
            get {
                return this.brand_nameField;
            }
            set {
                this.brand_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string group_cn {
            get {
                return this.group_cnField;
            }
            set {
                this.group_cnField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partcode {
            get {
                return this.partcodeField;
            }
            set {
                this.partcodeField = value;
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
        public string series_year {
            get {
                return this.series_yearField;
            }
            set {
                this.series_yearField = value;
            }
        }
    }
}
