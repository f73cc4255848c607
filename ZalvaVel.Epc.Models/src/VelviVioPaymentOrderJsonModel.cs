/*
 * Payment order reply holding the QR code URL, the merchant number, the order number and the order
 * time.
 */
namespace ZalvaVel.Epc.Models
{
    public class VelviVioPaymentOrderJsonModel
    {
        public string  code_url { get; set; }

        public string mer_no { get; set; }

        public string order_no { get; set; }

        public string order_time { get; set; }
    }
}
