/*
 * Part-group selection data. PartGroupModel groups PartCusModel items under one subsystem. Each
 * PartCusModel exposes a command that acts only while the item is checked. It opens the part-group
 * mask and then publishes a CytaRexPartGpEventModel with the subsystem id, group id and group
 * name.
 */
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using System.Windows.Input;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class PartGroupModel : NotificationObject
    {
        /// <summary>
        /// PartCusList starts empty so items can be added at once.
        /// </summary>
        public PartGroupModel()
        {
            this.PartCusList = new System.Collections.ObjectModel.ObservableCollection<PartCusModel>();
        }
        public string SubSysId { get; set; }
        public string SubSysName { get; set; }       
        public string SubSysImage { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<PartCusModel> PartCusList { get; set; }

        private string showFlg;
        public string ShowFlg
        {
            get { return showFlg; }
            set { showFlg = value;
            RaisePropertyChanged("ShowFlg");
            }
        }
    }

    public class PartCusModel : NotificationObject
    {

        public PartCusModel()
        {
            // The command has no can-execute delegate; the check state is tested inside
            // PartGpCheckd instead.
            PartGpCheckdCmd = new DelegateCommand(PartGpCheckd);
        }

        public ICommand PartGpCheckdCmd { get; set; }

        public string ShowFlg
        {
            get { return showFlg; }
            set { showFlg = value;
            RaisePropertyChanged("ShowFlg");
            }
        }

        private string showFlg;
        public string SysSubId { get; set; }
        public string PartGpId { get; set; }
        public string PartGpName { get; set; }
        public string PartGpImage { get; set; }
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            // Setting IsChecked only notifies; the publish happens only when the command runs.
            set { isChecked = value;
            RaisePropertyChanged("IsChecked");
            }
        }


        public void PartGpCheckd()
        {
            // An unchecked item does nothing, so IsChecked must already hold true when the command
            // executes; the mask is opened before the publish, and nothing here closes it.
            if (IsChecked)
            {
                ZalvaVel.Epc.Events.MaskVisible.OpenMask(ZalvaVel.Epc.Events.MaskCmdType.PartGroup);
                Event.PartGpSelEvent.Instance.Publish(
                    new CytaRexPartGpEventModel
                    {
                        SysSubId = this.SysSubId,
                        PartGroupId = this.PartGpId,
                        PartGroupName = this.PartGpName
                    }
                );
            }
        }
    }

    public class CytaRexPartGpEventModel
    {
        public string SysSubId { get; set; }

        public string PartGroupId { get; set; }

        public string PartGroupName { get; set; }
    }
}
