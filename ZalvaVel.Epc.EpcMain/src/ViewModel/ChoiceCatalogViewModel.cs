/*
 * Backs the year/catalog selection popup with one observable list, created empty for the bindings
 * to fill.
 */
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.EpcMain.Model;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 选择年款(目录)弹窗
    /// </summary>
    public class ChoiceCatalogViewModel : NotificationObject
    {
        public ChoiceCatalogViewModel()
        {
            ChoiceCatalogList = new ObservableCollection<ChoiceCatalogModel>();
        }

        public ObservableCollection<ChoiceCatalogModel> ChoiceCatalogList { get; set; }
    }
}
