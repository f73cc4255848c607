namespace ZalvaVel.Epc.Models.Models {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorStructImageModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorStructImageModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string fac_numberField;

        private string flagField;

        private string image_abbrField;

        private string image_descriptionField;

        private string image_dispcodeField;

        private string image_idField;

        private string image_nameField;

        private string image_numberField;

        private string main_numberField;

        private string page_numberField;

        private string series_numberField;

        private string sub_numberField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        /// <summary>
        /// 主组编号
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
        /// 扩展谓词
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string flag {
            get {
                return this.flagField;
            }
            set {
                this.flagField = value;
            }
        }

        /// <summary>
        /// 图解缩略图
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
        /// 图解描述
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
        /// 显示图号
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
        /// 图解唯一ID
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
        /// 图片名称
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
        /// 配图图号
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
        /// 主图号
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
        /// 页码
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
        /// 系列号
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
        /// 子图号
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
    }
}
