/*
 * Holds a list of VinSelSeriesModel candidates and the one the user picks. SeriesList starts
 * empty, and SelSeries notifies on each assignment, null included.
 */
using ZalvaVel.Epc.EpcMain.Model;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public class SelSeriesViewModel : NotificationObject
    {
        public SelSeriesViewModel()
        {
            this.SeriesList = new ObservableCollection<VinSelSeriesModel>();
        }

        VinSelSeriesModel selSeries;
        public VinSelSeriesModel SelSeries
        {
            get { return selSeries; }
            set
            {
                selSeries = value;
                RaisePropertyChanged("SelSeries");
            }
        }

        public ObservableCollection<VinSelSeriesModel> SeriesList { get; set; }
    }
}
