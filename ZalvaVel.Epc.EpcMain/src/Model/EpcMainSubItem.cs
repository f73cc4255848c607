using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EpcMainSubItem
    /// </summary>
    public class EpcMainSubItem:NotificationObject
    {
        /// <summary>
        /// FilterCode
        /// </summary>
        public string FilterCode { get; set; }
        /// <summary>
        /// SubTitle
        /// </summary>
        public string SubTitle { get; set; }
        /// <summary>
        /// IsGrade
        /// </summary>
        public int IsGrade { get; set; }
        /// <summary>
        /// IsSelected
        /// </summary>
        public bool IsSelected { get; set; }
    }
}
