/*
 * Loads the name explanations for one detail item and shows which of four memo columns carry data.
 * The constructor stores the manufacturer, detail id, FacNum and VIN that LoadExplainList passes
 * to the data loader on a background task. Each returned row is copied into ExplainList on the UI
 * dispatcher. A memo column's visibility turns Visible as soon as any row has non-blank text in
 * that column.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models.Models;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    /// <summary>
    /// 横向说明
    /// </summary>
    public  class HorExplainViewModel: NotificationObject
    {
        public HorExplainViewModel(string manuId,long detailId,string facNum,string vinCode)
        {
            ExplainList = new ObservableCollection<NameExplainModel>();
            DetailId = detailId;
            ManufactuerId = manuId;
            FacNum = facNum;
            VinCode = vinCode;
        }
        public string VinCode { get; set; }
        public string FacNum { get; set; }
        public long DetailId { get; set; }
        public string ManufactuerId { get; set; }
        public ObservableCollection<NameExplainModel> ExplainList { get; set; }
        /// <summary>
        /// The memo visibilities start Collapsed and are only ever switched to Visible, so a column
        /// that one row shows stays shown.
        /// </summary>
        private System.Windows.Visibility memo0Visible = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility Memo0Visible
        {
            get { return memo0Visible; }
            set { memo0Visible = value; this.RaisePropertyChanged("Memo0Visible"); }
        }

        private System.Windows.Visibility memo1Visible = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility Memo1Visible
        {
            get { return memo1Visible; }
            set { memo1Visible = value; this.RaisePropertyChanged("Memo1Visible"); }
        }

        private System.Windows.Visibility memo2Visible = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility Memo2Visible
        {
            get { return memo2Visible; }
            set { memo2Visible = value; this.RaisePropertyChanged("Memo2Visible"); }
        }

        private System.Windows.Visibility memo3Visible = System.Windows.Visibility.Collapsed;
        public System.Windows.Visibility Memo3Visible
        {
            get { return memo3Visible; }
            set { memo3Visible = value; this.RaisePropertyChanged("Memo3Visible"); }
        }

        public void LoadExplainList()
        {
            Task.Factory.StartNew(() =>
            {
                // A null result leaves the list and the columns untouched. The list is never
                // cleared, so calling this again appends the rows a second time.
                HorNameExplainModel[] lst =  DataLoader.GetHorNameExplainList(ManufactuerId, DetailId, FacNum, VinCode);
                if (lst != null)
                {
                    foreach (HorNameExplainModel model in lst)
                    {
                        // Each row is marshalled with a synchronous Invoke because ExplainList and
                        // the visibility properties feed the view. The background task waits for
                        // each row before moving to the next.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new System.Action(() =>
                        {
                            if (!string.IsNullOrWhiteSpace(model.memo0))
                                Memo0Visible = System.Windows.Visibility.Visible;
                            if (!string.IsNullOrWhiteSpace(model.memo1))
                                Memo1Visible = System.Windows.Visibility.Visible;
                            if (!string.IsNullOrWhiteSpace(model.memo2))
                                Memo2Visible = System.Windows.Visibility.Visible;
                            if (!string.IsNullOrWhiteSpace(model.memo3))
                                Memo3Visible = System.Windows.Visibility.Visible;
                            ExplainList.Add(new NameExplainModel()
                            {
                                Code = model.code,
                                Name = model.name,
                                Memo0 = model.memo0,
                                Memo1 = model.memo1,
                                Memo2 = model.memo2,
                                Memo3 = model.memo3
                            });
                        }));
                    }
                }
            });
        }
    }
}
