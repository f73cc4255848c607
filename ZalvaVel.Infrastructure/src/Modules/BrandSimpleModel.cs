/*
 * Lightweight brand record for lists and pickers, whose ToString returns the brand name.
 */
namespace ZalvaVel.Infrastructure.Modules
{
    public class BrandSimpleModel
    {
        public string BrandId { get; set; }
        private string _BrandName;
        public string BrandName
        {
            get { return _BrandName; }
            // Assigning BrandName also overwrites DisplayItemText, so any custom display text must
            // be set after the name.
            set { 
                _BrandName = value;
                DisplayItemText = value;
            }
        }
        private string _DisplayItemText;
        public string DisplayItemText
        {
            get { return _DisplayItemText; }
            set { _DisplayItemText = value; }
        }
        public string PinYin { get; set; }
        public string BrandPartId { get; set; }

        public string BrandType { get; set; }

        /// <summary>
        /// Controls that render the object without a template show BrandName.
        /// </summary>
        public override string ToString()
        {
            return BrandName;
        }
    }
}
