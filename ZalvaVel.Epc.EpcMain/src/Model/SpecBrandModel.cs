/*
 * Backs one selectable brand entry. IsChecked notifies the view, and FilterBrandClick publishes
 * Code through the DALDARASpecBrandFilterEvent singleton.
 */
using ZalvaVel.Epc.EpcMain.Event;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.Model
{
    public class SpecBrandModel : NotificationObject
    {
        public SpecBrandModel()
        {
            this.FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }

        bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                RaisePropertyChanged("IsChecked");
            }
        }

        public string Code { get; set; }

        public string Name { get; set; }

        public ICommand FilterBrandClick { get; set; }

        public void GetFilterBrand()
        {
            // Sends Code alone. The click itself does not change IsChecked.
            DALDARASpecBrandFilterEvent.Instance.Publish(this.Code);
        }
    }
}
