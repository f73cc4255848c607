/*
 * Holds the year rows offered in the picker and the chosen row. GetSeriesNO fills
 * ChoiceCatalogList and, on confirm, reads SelChoiceCatalog, where null means nothing was picked.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.CytaRex.EpcMain.Model;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    /// <summary>
    /// 选择年款 (VIN解析出多个车型时)
    /// </summary>
    public class ChoiceCatalogViewModel : NotificationObject
    {
        public ChoiceCatalogViewModel()
        {
            ChoiceCatalogList = new ObservableCollection<ChoiceCatalogModel>();
        }

        public ObservableCollection<ChoiceCatalogModel> ChoiceCatalogList { get; set; }

        private ChoiceCatalogModel selChoiceCatalog;
        public ChoiceCatalogModel SelChoiceCatalog
        {
            get { return selChoiceCatalog; }
            set
            {
                selChoiceCatalog = value;
                RaisePropertyChanged("SelChoiceCatalog");
            }
        }
    }
}
