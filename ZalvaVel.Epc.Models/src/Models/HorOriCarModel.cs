/*
 * Data contract carrying eight string members, each marked DataMember without Name or Order. Each
 * property's own name is its wire name, and members serialize in alphabetical order, which the
 * field list already follows. Values pass straight through the setters without trimming or checks.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 来源车型
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.SelviRioServer.Model")]
    public class HorOriCarModel
    {
        /// <summary>
        /// The serializer works through the properties, because the attributes sit on them rather
        /// than on these backing fields.
        /// </summary>
        private string brand_nameField;
        private string brand_numberField;
        private string group_cnField;
        private string grpidField;
        private string part_numberField;
        private string series_nameField;
        private string series_numberField;
        private string series_yearField;
        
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
        /// brand_number and brand_name are separate strings with nothing keeping them consistent,
        /// so a caller setting one must set the other.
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
        /// grpid and group_cn are also independent. Either stays null after deserialization if the
        /// incoming data omits it, since no member is marked IsRequired.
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
        
        /// <summary>
        /// series_year stays a string, so any text is kept as sent and never parsed here.
        /// </summary>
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
