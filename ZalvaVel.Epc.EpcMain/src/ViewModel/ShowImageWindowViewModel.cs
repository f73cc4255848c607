/*
 * Holds the single image shown in a standalone image window. Assigning DisplayImage always raises
 * PropertyChanged, so the bound view redraws.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Media;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public class ShowImageWindowViewModel : NotificationObject
    {
        ImageSource _displayimage;
        public ImageSource DisplayImage
        {
            get { return _displayimage; }
            set { _displayimage = value; this.RaisePropertyChanged("DisplayImage"); }
        }
    }
}
