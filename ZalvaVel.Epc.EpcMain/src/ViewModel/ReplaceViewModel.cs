/*
 * Loads the replacement parts for one part in the background, and separately builds a level tree
 * from a flat list of ReplaceModel nodes. LoadReplace runs on a Task. It shows the loading
 * indicator, clears ReplaceList, then adds each fetched item through the UI dispatcher. Whatever
 * happens, it then marks the query finished and hides the indicator. GetReplaceList is independent
 * of that load and works recursively.
 */
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public class ReplaceViewModel : NotificationObject
    {
        public ReplaceViewModel(string epcCode, string partId)
        {
            this.EpcCode = epcCode;
            this.PartId = partId;
            this.ReplaceList = new List<LandRoverPartReplaceModel>();
        }

        public string EpcCode { get; set; }

        public string PartId { get; set; }

        /// <summary>
        /// Set only after a load ends, whether it succeeded or failed. It raises no notification,
        /// so a bound view does not learn of the change.
        /// </summary>
        public bool IsQueryFinished { get; set; }

        Visibility isDispalyLoading = Visibility.Collapsed;
        public Visibility IsDispalyLoading
        {
            get { return isDispalyLoading; }
            set
            {
                // The equality check stops repeated show or hide calls from raising extra
                // notifications.
                if (isDispalyLoading == value)
                {
                    return;
                }
                isDispalyLoading = value;
                RaisePropertyChanged("IsDispalyLoading");
            }
        }

        /// <summary>
        /// A plain List, not an ObservableCollection, so the adds made during LoadReplace do not by
        /// themselves notify bound views.
        /// </summary>
        public List<LandRoverPartReplaceModel> ReplaceList { get; set; }

        public void LoadReplace()
        {
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Set from the worker thread, so PropertyChanged is raised on that thread, not
                    // on the UI thread.
                    IsDispalyLoading = Visibility.Visible;
                    #region 清除路虎替代信息

                    // The clear and each add go through the UI dispatcher. Clearing first makes a
                    // reload replace the old rows instead of appending to them.
                    CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                    {
                        this.ReplaceList.Clear();
                    }));

                    #endregion

                    #region 填充路虎替代信息

                    var lrReplaceList = DataLoader.GetLandRoverPartReplaceList(this.EpcCode,
                        this.PartId);
                    // A null or empty result leaves the list empty after the clear.
                    if (lrReplaceList != null && lrReplaceList.Count > 0)
                    {
                        foreach (var item in lrReplaceList)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() =>
                            {
                                this.ReplaceList.Add(item);
                            }));
                        }
                    }
                    #endregion
                }
                catch
                {

                }
                finally
                {
                    // Runs in finally, so the indicator is hidden and the flag set even when the
                    // fetch throws.
                    this.IsQueryFinished = true;
                    IsDispalyLoading = Visibility.Collapsed;
                }
            });
        }

        /// <summary>
        /// 递归查询替代件
        /// </summary>
        /// <param name="level"></param>
        /// <param name="nodes"></param>
        /// <returns></returns>
        public List<ReplaceModel> GetReplaceList(int level, List<ReplaceModel> nodes)
        {
            // Groups nodes by level alone, not by parent. Example: nodes A1, B1, C2, D3 give roots
            // A1 and B1, and each root gets the same C2 object, which holds D3. A gap in levels,
            // such as 1 then 3, leaves the roots with empty child lists, because level 2 matches
            // nothing and the recursion stops there.
            var list = nodes.Where(x => x.Level == level).ToList();
            var rightlist = nodes.Where(x => x.Level > level).ToList();
            foreach (var item in list)
            {
                item.ReplaceNodes = GetReplaceList(item.Level + 1, rightlist);
            }
            return list;
        }
    }
}
