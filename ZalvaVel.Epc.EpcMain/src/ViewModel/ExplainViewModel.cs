/*
 * Loads the explanation rows for one part detail into ExplainList. The detail is identified by the
 * manufacturer id, detail id, factory number and VIN passed to the constructor. Each of the four
 * memo columns is shown when any row has text in it. LoadExplainList queries on a background task
 * and adds each mapped NameExplainModel through the UI dispatcher. The memo visibilities start
 * Collapsed and are only ever set to Visible, and the list is never cleared, so a second call
 * appends the rows again.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.WCFProxy.SelviRio;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 说明ViewModel
    /// </summary>
    public class ExplainViewModel : NotificationObject
    {
        /// <summary>
        /// The constructor only stores the lookup keys; nothing is queried until LoadExplainList is
        /// called.
        /// </summary>
        public ExplainViewModel(string manuId, long detailId, string facNum, string vinCode)
        {
            ExplainList = new ObservableCollection<NameExplainModel>();
            DetailId = detailId;
            ManufactuerId = manuId;
            FacNum = facNum;
            VinCode = vinCode;
        }

        /// <summary>
        /// Vin号
        /// </summary>
        public string VinCode { get; set; }

        /// <summary>
        /// 明细id
        /// </summary>
        public long DetailId { get; set; }

        /// <summary>
        /// 车型ID
        /// </summary>
        public string ManufactuerId { get; set; }

        /// <summary>
        /// 厂家代码
        /// </summary>
        public string FacNum { get; set; }

        /// <summary>
        /// 配件说明数据
        /// </summary>
        public ObservableCollection<NameExplainModel> ExplainList { get; set; }

        /// <summary>
        /// The memo columns start hidden, so a column with no text in any row is never shown.
        /// </summary>
        Visibility memo0Visible = Visibility.Collapsed;
        public Visibility Memo0Visible
        {
            get { return memo0Visible; }
            set { memo0Visible = value; RaisePropertyChanged("Memo0Visible"); }
        }

        Visibility memo1Visible = Visibility.Collapsed;
        public Visibility Memo1Visible
        {
            get { return memo1Visible; }
            set { memo1Visible = value; RaisePropertyChanged("Memo1Visible"); }
        }

        Visibility memo2Visible = Visibility.Collapsed;
        public Visibility Memo2Visible
        {
            get { return memo2Visible; }
            set { memo2Visible = value; RaisePropertyChanged("Memo2Visible"); }
        }

        Visibility memo3Visible = Visibility.Collapsed;
        public Visibility Memo3Visible
        {
            get { return memo3Visible; }
            set { memo3Visible = value; RaisePropertyChanged("Memo3Visible"); }
        }

        /// <summary>
        /// 加载配件说明数据
        /// </summary>
        public void LoadExplainList()
        {
            Task.Factory.StartNew(() =>
            {
                // When the query returns null, the list and every visibility stay unchanged.
                var result = DataLoader.GetDALDARANameExplainList(ManufactuerId, DetailId, FacNum, VinCode);
                if (result != null)
                {
                    foreach (var item in result)
                    {
                        // Each row's visibility updates and its insertion happen in one dispatcher
                        // call, so a column becomes visible together with the first row that fills
                        // it.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            // For example, if only the second row has memo2 text, Memo2Visible
                            // turns Visible when that row is added, and a later blank row does not
                            // hide it again.
                            if (!string.IsNullOrWhiteSpace(item.memo0)) Memo0Visible = Visibility.Visible;
                            if (!string.IsNullOrWhiteSpace(item.memo1)) Memo1Visible = Visibility.Visible;
                            if (!string.IsNullOrWhiteSpace(item.memo2)) Memo2Visible = Visibility.Visible;
                            if (!string.IsNullOrWhiteSpace(item.memo3)) Memo3Visible = Visibility.Visible;

                            ExplainList.Add(new NameExplainModel()
                            {
                                Code = item.code,
                                Name = item.name,
                                Memo0 = item.memo0,
                                Memo1 = item.memo1,
                                Memo2 = item.memo2,
                                Memo3 = item.memo3
                            });
                        }));
                    }
                }
            });
        }
    }
}
