namespace ZalvaVel.Epc.Models.Models {
    using System.Runtime.Serialization;


    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="HorExattrModel", Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.CytaRexServer.Model")]
    public class HorExattrModel : object, System.Runtime.Serialization.IExtensibleDataObject {
        
        private System.Runtime.Serialization.ExtensionDataObject extensionDataField;
        
        private string ExattrDescField;
        
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData {
            get {
                return this.extensionDataField;
            }
            set {
                this.extensionDataField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExattrDesc {
            get {
                return this.ExattrDescField;
            }
            set {
                this.ExattrDescField = value;
            }
        }
    }
}
