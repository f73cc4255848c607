/*
 * Checkable part id used as an entry of PartQueryBrandModel.PartList. IsChked raises
 * PropertyChanged on each assignment, so a bound checkbox and code stay in sync.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 品牌查询，单个部品
    /// </summary>
    public class PartSingleModel : NotificationObject
    {
        private bool isChked;

        public string PartId { get; set; }

        public bool IsChked
        {
            get { return isChked; }
            set
            {
                isChked = value;
                this.RaisePropertyChanged("IsChked");
            }
        }
    }
}
