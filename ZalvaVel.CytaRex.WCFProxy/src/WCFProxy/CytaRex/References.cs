namespace ZalvaVel.WCFProxy.CytaRex {
    using System.Runtime.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorPartBaseInfoModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorPartBaseInfoModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string epc_authorizationField;
        
        private string fac_nameField;
        
        private string fac_numberField;
        
        private string fac_typeField;
        
        private string imagegroupField;
        
        private string part_brandpriceField;
        
        private string part_memoField;
        
        private string part_nameField;
        
        private string part_numberField;
        
        private decimal part_purpriceField;
        
        private string part_salpriceField;
        
        private string part_specField;
        
        private string partgroup_idField;
        
        private string partgroup_nameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string epc_authorization {
            get {
                return this.epc_authorizationField;
            }
            set {
                this.epc_authorizationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string fac_name {
            get {
                return this.fac_nameField;
            }
            set {
                this.fac_nameField = value;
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
        public string fac_type {
            get {
                return this.fac_typeField;
            }
            set {
                this.fac_typeField = value;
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
        public string part_brandprice {
            get {
                return this.part_brandpriceField;
            }
            set {
                this.part_brandpriceField = value;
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
        public string part_name {
            get {
                return this.part_nameField;
            }
            set {
                this.part_nameField = value;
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
        public decimal part_purprice {
            get {
                return this.part_purpriceField;
            }
            set {
                this.part_purpriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_salprice {
            get {
                return this.part_salpriceField;
            }
            set {
                this.part_salpriceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_spec {
            get {
                return this.part_specField;
            }
            set {
                this.part_specField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partgroup_id {
            get {
                return this.partgroup_idField;
            }
            set {
                this.partgroup_idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partgroup_name {
            get {
                return this.partgroup_nameField;
            }
            set {
                this.partgroup_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorRealImageModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorRealImageModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string fac_numberField;
        
        private string image_nameField;
        
        private int image_sizeField;
        
        private string part_purprice_1Field;
        
        private string part_purprice_2Field;
        
        private string part_remain_1Field;
        
        private string part_remain_2Field;
        
        private string part_remain_3Field;
        
        private string part_remain_4Field;
        
        private string part_remain_5Field;
        
        private string part_salprice_1Field;
        
        private string part_salprice_2Field;
        
        private string part_specField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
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
        public string image_name {
            get {
                return this.image_nameField;
            }
            set {
                this.image_nameField = value;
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
        public string part_purprice_1 {
            get {
                return this.part_purprice_1Field;
            }
            set {
                this.part_purprice_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_purprice_2 {
            get {
                return this.part_purprice_2Field;
            }
            set {
                this.part_purprice_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_remain_1 {
            get {
                return this.part_remain_1Field;
            }
            set {
                this.part_remain_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_remain_2 {
            get {
                return this.part_remain_2Field;
            }
            set {
                this.part_remain_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_remain_3 {
            get {
                return this.part_remain_3Field;
            }
            set {
                this.part_remain_3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_remain_4 {
            get {
                return this.part_remain_4Field;
            }
            set {
                this.part_remain_4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_remain_5 {
            get {
                return this.part_remain_5Field;
            }
            set {
                this.part_remain_5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_salprice_1 {
            get {
                return this.part_salprice_1Field;
            }
            set {
                this.part_salprice_1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_salprice_2 {
            get {
                return this.part_salprice_2Field;
            }
            set {
                this.part_salprice_2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string part_spec {
            get {
                return this.part_specField;
            }
            set {
                this.part_specField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorAdvertModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorAdvertModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string AdSmallUriField;
        
        private string AdUriField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdSmallUri {
            get {
                return this.AdSmallUriField;
            }
            set {
                this.AdSmallUriField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AdUri {
            get {
                return this.AdUriField;
            }
            set {
                this.AdUriField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorPartGroupFilterExtend", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorPartGroupFilterExtend : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string partgroup_idField;
        
        private string partgroup_nameField;
        
        private string partgroup_pinyinField;
        
        private string subsys_nameField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partgroup_id {
            get {
                return this.partgroup_idField;
            }
            set {
                this.partgroup_idField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partgroup_name {
            get {
                return this.partgroup_nameField;
            }
            set {
                this.partgroup_nameField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string partgroup_pinyin {
            get {
                return this.partgroup_pinyinField;
            }
            set {
                this.partgroup_pinyinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string subsys_name {
            get {
                return this.subsys_nameField;
            }
            set {
                this.subsys_nameField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorBrandSeriesModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorBrandSeriesModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string brand_nameField;
        
        private string brand_numberField;
        
        private string fac_numberField;
        
        private string group_cnField;
        
        private string grpidField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorSearchBrandModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorSearchBrandModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string BrandPinYinField;
        
        private string LevelField;
        
        private string PicturePathField;
        
        private string QuickSearchCharField;
        
        private string StatusField;
        
        private string bra_brand_cnField;
        
        private string brand_numberField;
        
        private string fac_numberField;
        
        private string manufacture_idField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string BrandPinYin {
            get {
                return this.BrandPinYinField;
            }
            set {
                this.BrandPinYinField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Level {
            get {
                return this.LevelField;
            }
            set {
                this.LevelField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PicturePath {
            get {
                return this.PicturePathField;
            }
            set {
                this.PicturePathField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string QuickSearchChar {
            get {
                return this.QuickSearchCharField;
            }
            set {
                this.QuickSearchCharField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string bra_brand_cn {
            get {
                return this.bra_brand_cnField;
            }
            set {
                this.bra_brand_cnField = value;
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
        public string manufacture_id {
            get {
                return this.manufacture_idField;
            }
            set {
                this.manufacture_idField = value;
            }
        }
    }
}
