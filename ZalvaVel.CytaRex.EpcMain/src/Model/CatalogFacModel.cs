/*
 * Manufacturer tile for a catalog list that publishes a CatalogFacEvent when checked and shows a
 * flag when it has no manufacturer number.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class CatalogFacModel:NotificationObject
    {
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;

                // A blank FacNum blocks the event even though the item still becomes checked; Code
                // is sent as BrandNum.
                if (isChecked && !string.IsNullOrWhiteSpace(FacNum))
                {
                    Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<Microsoft.Practices.Prism.Events.IEventAggregator>().GetEvent<ZalvaVel.CytaRex.EpcMain.Event.CatalogFacEvent>().Publish(
                     new FacLableEventModel(){BrandNum = this.Code, FacNum = this.FacNum, FacName = this.Name, FacLogo = this.LogoPath ,LblName = this.LblName}                    
                     );
                }
                               
                // Notification follows the publish, so subscribers run before bindings see the new
                // state.
                this.RaisePropertyChanged("IsChecked");
            }
        }

        private string code;
        public string Code
        {
            get { return code; }
            set { code = value; }
        }
        public string LblName { get; set; }
        public string Name { get; set; }        
        public string LogoPath { get; set; }
        private string facNum;

        public string FacNum
        {
            get { return facNum; }
            set 
            { 
                facNum = value;
                // FacNum drives FlgVisible: null, empty or whitespace gives Visible and anything
                // else gives Collapsed; FacNum itself raises no change notification, only
                // FlgVisible does.
                if (string.IsNullOrWhiteSpace(facNum))
                {
                    FlgVisible = Visibility.Visible;
                }
                else
                {
                    FlgVisible = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Visibility.Visible is the enum's zero value, so the flag shows until FacNum is first
        /// assigned.
        /// </summary>
        private Visibility flgVisible;
        /// <summary>
        /// 网车标志是否显示
        /// </summary>
        public Visibility FlgVisible
        {
            get { return flgVisible; }
            set {
                flgVisible = value;
                RaisePropertyChanged("FlgVisible");

            }
        }

    }


}
