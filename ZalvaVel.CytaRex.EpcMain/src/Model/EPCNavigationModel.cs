/*
 * Navigation data for the EPC header. EPCNavigationModel describes one filter step, and
 * EPCNavEventModel wraps it for publishing. EPCSequenceModel is a plain ordered step with a
 * clickable flag.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class EPCNavigationModel:NotificationObject
    {
        public string FilterCode { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Series_Numbers { get; set; }

        /// <summary>
        /// Only ArrowVisible raises change notification, so changes to the string properties are
        /// not pushed to bindings.
        /// </summary>
        private System.Windows.Visibility arrowVisible;
        public System.Windows.Visibility ArrowVisible
        {
            get { return arrowVisible; }
            set {
                arrowVisible = value;
                RaisePropertyChanged("ArrowVisible");
            }
        }
    }

    public class EPCNavEventModel
    {
        /// <summary>
        /// 头部筛选器有变化则
        /// </summary>
        public EPCNavigationModel EPCNavModel{ get; set; }
        /// <summary>
        /// 头部筛选器1，车系子系统筛选器2
        /// </summary>
        public int TopFlg { get; set; }
    }

    public class EPCSequenceModel
    {
        public int Seq { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public bool CanClick { get; set; }
    }
}
