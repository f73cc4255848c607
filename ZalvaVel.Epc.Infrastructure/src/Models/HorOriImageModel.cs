/*
 * Describes one image entry whose DisplayImage raises a change notice. The identifying strings,
 * from ImageAbbr to Pots, are plain auto-properties that stay null until set and do not notify.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Media;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class HorOriImageModel : NotificationObject
    {
        /// <summary>
        /// Typed as ImageSource, so any WPF image source can be assigned, not only a BitmapImage.
        /// </summary>
        private ImageSource _displayimage;

        public ImageSource DisplayImage
        {
            get
            {
                return _displayimage;
            }
            set
            {
                _displayimage = value;
                // The name passed must match the property name exactly, or the binding will not
                // refresh.
                this.RaisePropertyChanged("DisplayImage");
            }
        }

        /// <summary>
        /// A plain integer that defaults to 0.
        /// </summary>
        public int No { get; set; }
        public string ImageAbbr { get; set; }
        public string ManufactuerId { get; set; }
        public string ImageName { get; set; }
        public string ImageId { get; set; }
        public string DispCode { get; set; }
        public string ImageNum { get; set; }
        public string ImageDesc { get; set; }
        public string PageNum { get; set; }

        public string SeriesNum { get; set; }

        public string PartId { get; set; }
        public string MainId { get; set; }
        public string SubId { get; set; }
        public string Flag { get; set; }

        public string Pots { get; set; }

    }
}
