/*
 * Backs one selectable brand entry. IsChecked notifies the view, and FilterBrandClick publishes
 * the entry's Code through the DALDARAOriReplaceBrandFilterEvent singleton so listeners can filter
 * by that brand.
 */
using ZalvaVel.Epc.EpcMain.Event;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.Model
{
    public class OriReplaceBrandModel : NotificationObject
    {
        public OriReplaceBrandModel()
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
            // Only Code is sent, as it stands, null included. Name and IsChecked are not passed
            // along and are not changed by the click.
            DALDARAOriReplaceBrandFilterEvent.Instance.Publish(this.Code);
        }
    }
}
