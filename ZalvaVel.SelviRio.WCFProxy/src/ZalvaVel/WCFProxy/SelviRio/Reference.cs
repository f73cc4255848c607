namespace ZalvaVel.WCFProxy.SelviRio {
    using System.Runtime.Serialization;

    /// <summary>
    /// DALDARAFactureBrandExtend
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DALDARAFactureBrandExtend", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.SelviRioServer.Model")]
    public class DALDARAFactureBrandExtend : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string brand_aliaseField;
        
        private string brand_nameField;
        
        private string brand_numberField;
        
        private string brand_pinyinField;
        
        private string fac_numberField;
        
        /// <summary>
        /// ExtensionData
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// brand_aliase
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_aliase {
            get {
                return this.brand_aliaseField;
            }
            set {
                this.brand_aliaseField = value;
            }
        }
        
        /// <summary>
        /// brand_name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_name {
            get {
                return this.brand_nameField;
            }
            set {
                this.brand_nameField = value;
            }
        }
        
        /// <summary>
        /// brand_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_number {
            get {
                return this.brand_numberField;
            }
            set {
                this.brand_numberField = value;
            }
        }
        
        /// <summary>
        /// brand_pinyin
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_pinyin {
            get {
                return this.brand_pinyinField;
            }
            set {
                this.brand_pinyinField = value;
            }
        }
        
        /// <summary>
        /// fac_number
        /// </summary>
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

    /// <summary>
    /// DALDARACustomeFilterModel
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DALDARACustomeFilterModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.SelviRioServer.Model")]
    public class DALDARACustomeFilterModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string CusCodeField;
        
        private string CusImageField;
        
        private string CusNameField;
        
        private string Series_NumbersField;
        
        private string page_numberField;
        
        /// <summary>
        /// ExtensionData
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// CusCode
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusCode {
            get {
                return this.CusCodeField;
            }
            set {
                this.CusCodeField = value;
            }
        }
        
        /// <summary>
        /// CusImage
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusImage {
            get {
                return this.CusImageField;
            }
            set {
                this.CusImageField = value;
            }
        }
        
        /// <summary>
        /// CusName
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusName {
            get {
                return this.CusNameField;
            }
            set {
                this.CusNameField = value;
            }
        }
        
        /// <summary>
        /// Series_Numbers
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Series_Numbers {
            get {
                return this.Series_NumbersField;
            }
            set {
                this.Series_NumbersField = value;
            }
        }
        
        /// <summary>
        /// page_number
        /// </summary>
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
        public string image_path {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusCode2 {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusName2 {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusCode3 {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusName3 {
            get;
            set;
        }
    }

    /// <summary>
    /// DALDARASelSeriesModel
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DALDARASelSeriesModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.SelviRioServer.Model")]
    public class DALDARASelSeriesModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string model_beginyearField;
        
        private string model_endyearField;
        
        private string series_aliaseField;
        
        private string series_numberField;
        
        /// <summary>
        /// ExtensionData
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// model_beginyear
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_beginyear {
            get {
                return this.model_beginyearField;
            }
            set {
                this.model_beginyearField = value;
            }
        }
        
        /// <summary>
        /// model_endyear
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_endyear {
            get {
                return this.model_endyearField;
            }
            set {
                this.model_endyearField = value;
            }
        }
        
        /// <summary>
        /// series_aliase
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string series_aliase {
            get {
                return this.series_aliaseField;
            }
            set {
                this.series_aliaseField = value;
            }
        }
        
        /// <summary>
        /// series_number
        /// </summary>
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

    /// <summary>
    /// DALDARAImageGroupModel
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DALDARAImageGroupModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.SelviRioServer.Model")]
    public class DALDARAImageGroupModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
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
        
        /// <summary>
        /// ExtensionData
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        /// <summary>
        /// PrList
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PrList {
            get {
                return this.PrListField;
            }
            set {
                this.PrListField = value;
            }
        }
        
        /// <summary>
        /// brand_name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_name {
            get {
                return this.brand_nameField;
            }
            set {
                this.brand_nameField = value;
            }
        }
        
        /// <summary>
        /// brand_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand_number {
            get {
                return this.brand_numberField;
            }
            set {
                this.brand_numberField = value;
            }
        }
        
        /// <summary>
        /// fac_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fac_number {
            get {
                return this.fac_numberField;
            }
            set {
                this.fac_numberField = value;
            }
        }
        
        /// <summary>
        /// flag
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }
        
        /// <summary>
        /// group_cn
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string group_cn {
            get {
                return this.group_cnField;
            }
            set {
                this.group_cnField = value;
            }
        }
        
        /// <summary>
        /// grpid
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string grpid {
            get {
                return this.grpidField;
            }
            set {
                this.grpidField = value;
            }
        }
        
        /// <summary>
        /// image_abbr
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_abbr {
            get {
                return this.image_abbrField;
            }
            set {
                this.image_abbrField = value;
            }
        }
        
        /// <summary>
        /// image_beginyear
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_beginyear {
            get {
                return this.image_beginyearField;
            }
            set {
                this.image_beginyearField = value;
            }
        }
        
        /// <summary>
        /// image_description
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_description {
            get {
                return this.image_descriptionField;
            }
            set {
                this.image_descriptionField = value;
            }
        }
        
        /// <summary>
        /// image_dispcode
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_dispcode {
            get {
                return this.image_dispcodeField;
            }
            set {
                this.image_dispcodeField = value;
            }
        }
        
        /// <summary>
        /// image_endyear
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_endyear {
            get {
                return this.image_endyearField;
            }
            set {
                this.image_endyearField = value;
            }
        }
        
        /// <summary>
        /// image_engine
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_engine {
            get {
                return this.image_engineField;
            }
            set {
                this.image_engineField = value;
            }
        }
        
        /// <summary>
        /// image_grpgradenumber
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_grpgradenumber {
            get {
                return this.image_grpgradenumberField;
            }
            set {
                this.image_grpgradenumberField = value;
            }
        }
        
        /// <summary>
        /// image_id
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_id {
            get {
                return this.image_idField;
            }
            set {
                this.image_idField = value;
            }
        }
        
        /// <summary>
        /// image_memo
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_memo {
            get {
                return this.image_memoField;
            }
            set {
                this.image_memoField = value;
            }
        }
        
        /// <summary>
        /// image_name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_name {
            get {
                return this.image_nameField;
            }
            set {
                this.image_nameField = value;
            }
        }
        
        /// <summary>
        /// image_nation
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_nation {
            get {
                return this.image_nationField;
            }
            set {
                this.image_nationField = value;
            }
        }
        
        /// <summary>
        /// image_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_number {
            get {
                return this.image_numberField;
            }
            set {
                this.image_numberField = value;
            }
        }
        
        /// <summary>
        /// image_other
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_other {
            get {
                return this.image_otherField;
            }
            set {
                this.image_otherField = value;
            }
        }
        
        /// <summary>
        /// image_remark
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_remark {
            get {
                return this.image_remarkField;
            }
            set {
                this.image_remarkField = value;
            }
        }
        
        /// <summary>
        /// image_size
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int image_size {
            get {
                return this.image_sizeField;
            }
            set {
                this.image_sizeField = value;
            }
        }
        
        /// <summary>
        /// image_transmission
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string image_transmission {
            get {
                return this.image_transmissionField;
            }
            set {
                this.image_transmissionField = value;
            }
        }
        
        /// <summary>
        /// lockflag
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string lockflag {
            get {
                return this.lockflagField;
            }
            set {
                this.lockflagField = value;
            }
        }
        
        /// <summary>
        /// main_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string main_number {
            get {
                return this.main_numberField;
            }
            set {
                this.main_numberField = value;
            }
        }
        
        /// <summary>
        /// model_relation
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string model_relation {
            get {
                return this.model_relationField;
            }
            set {
                this.model_relationField = value;
            }
        }
        
        /// <summary>
        /// modelyear1
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int modelyear1 {
            get {
                return this.modelyear1Field;
            }
            set {
                this.modelyear1Field = value;
            }
        }
        
        /// <summary>
        /// modelyear2
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int modelyear2 {
            get {
                return this.modelyear2Field;
            }
            set {
                this.modelyear2Field = value;
            }
        }
        
        /// <summary>
        /// oimage_name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string oimage_name {
            get {
                return this.oimage_nameField;
            }
            set {
                this.oimage_nameField = value;
            }
        }
        
        /// <summary>
        /// page_X
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_X {
            get {
                return this.page_XField;
            }
            set {
                this.page_XField = value;
            }
        }
        
        /// <summary>
        /// page_Y
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_Y {
            get {
                return this.page_YField;
            }
            set {
                this.page_YField = value;
            }
        }
        
        /// <summary>
        /// page_flag
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_flag {
            get {
                return this.page_flagField;
            }
            set {
                this.page_flagField = value;
            }
        }
        
        /// <summary>
        /// page_name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_name {
            get {
                return this.page_nameField;
            }
            set {
                this.page_nameField = value;
            }
        }
        
        /// <summary>
        /// page_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string page_number {
            get {
                return this.page_numberField;
            }
            set {
                this.page_numberField = value;
            }
        }
        
        /// <summary>
        /// part_name_cn
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_name_cn {
            get {
                return this.part_name_cnField;
            }
            set {
                this.part_name_cnField = value;
            }
        }
        
        /// <summary>
        /// part_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_number {
            get {
                return this.part_numberField;
            }
            set {
                this.part_numberField = value;
            }
        }
        
        /// <summary>
        /// pots_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string pots_number {
            get {
                return this.pots_numberField;
            }
            set {
                this.pots_numberField = value;
            }
        }
        
        /// <summary>
        /// series_name
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string series_name {
            get {
                return this.series_nameField;
            }
            set {
                this.series_nameField = value;
            }
        }
        
        /// <summary>
        /// series_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string series_number {
            get {
                return this.series_numberField;
            }
            set {
                this.series_numberField = value;
            }
        }
        
        /// <summary>
        /// sub_number
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sub_number {
            get {
                return this.sub_numberField;
            }
            set {
                this.sub_numberField = value;
            }
        }
        
        /// <summary>
        /// vinFlg
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int vinFlg {
            get {
                return this.vinFlgField;
            }
            set {
                this.vinFlgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string multi_flag {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_description {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descflag {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string descmodel {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long detailid {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string reflag {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusCode2 {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CusCode3 {
            get;
            set;
        }
    }
}
