/*
 * Wraps one ImageSource for binding. Each assignment raises PropertyChanged, so a bound image
 * refreshes even when the same source is reassigned.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Media;

namespace ZalvaVel.Epc.EpcMain.Model
{
    public class LogicalImageModel : NotificationObject
    {
        private ImageSource _displayimage;

        public ImageSource DisplayImage
        {
            get { return _displayimage; }
            set
            {
                _displayimage = value;
                RaisePropertyChanged("DisplayImage");

            }
        }
    }
}
