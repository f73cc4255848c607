/*
 * Data contract with four string members, each a DataMember with no Name or Order. The wire names
 * are therefore the property names and the serialization order is alphabetical, so renaming a
 * property changes the contract.
 */
namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 品牌价格
    /// </summary>
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://schemas.datacontract.org/2004/07/ZalvaVel.Service.SelviRioServer.Model")]
    public class HorBrandPriceSvModel
    {
        /// <summary>
        /// Each field backs exactly one property with no checks.
        /// </summary>
        private string brandField;
        private string part_memoField;
        private string purchase_priceField;
        private string sale_priceField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string brand {
            get {
                return this.brandField;
            }
            set {
                this.brandField = value;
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
        /// Both prices are strings, so an empty or non-numeric value passes through unchanged and
        /// any numeric conversion falls to the caller.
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
