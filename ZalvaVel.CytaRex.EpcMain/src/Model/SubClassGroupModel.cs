/*
 * Subsystem grouping with its part groups: SubClassGroupModel owns an initially empty PartGpList
 * of PartClassGpModel, which carries the same ids and name as PartCusModel but no check state or
 * command.
 */
namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class SubClassGroupModel
    {
        public SubClassGroupModel()
        {
            PartGpList = new System.Collections.ObjectModel.ObservableCollection<PartClassGpModel>();
        }

        public string SubSysId { set; get; }

        public string SubSysName { set; get; }

        public System.Collections.ObjectModel.ObservableCollection<PartClassGpModel> PartGpList { set; get; }
    }

    public class PartClassGpModel
    {
        public string SysSubId { get; set; }
        public string PartGpId { get; set; }
        public string PartGpName { get; set; }
    }
}
