/*
 * Data contract with four string DataMember members using default names. The wire shape mirrors
 * the property names in alphabetical order: facbrand, part_memo, purchase_price, sale_price.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 替换件
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.SelviRioServer.Model")]
    public class HorReplacePartSvModel
    {
        /// <summary>
        /// These fields only back the properties. Setters store values unchanged, including null or
        /// empty text.
        /// </summary>
        private string facbrandField;
        private string part_memoField;
        private string purchase_priceField;
        private string sale_priceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string facbrand {
            get {
                return this.facbrandField;
            }
            set {
                this.facbrandField = value;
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
        
        /// <summary>
        /// purchase_price and sale_price are strings, so comparing or summing them requires the
        /// caller to parse first and decide how to treat blanks.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string purchase_price {
            get {
                return this.purchase_priceField;
            }
            set {
                this.purchase_priceField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string sale_price {
            get {
                return this.sale_priceField;
            }
            set {
                this.sale_priceField = value;
            }
        }
    }
}
