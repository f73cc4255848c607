/*
 * Plain holder pairing an operator's code with its display name.
 */
namespace ZalvaVel.SelfSale.Models
{
    public class OperatorModel
    {
        public string OperatorCode { get; set; }
        public string OperatorName { get; set; }
    }
}
