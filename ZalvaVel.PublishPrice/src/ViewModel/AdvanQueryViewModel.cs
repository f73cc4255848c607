/*
 * Holds the filter values for an advanced query (OE code, part code, name, spec, brand, status,
 * user and a time range), and every setter raises a property change so bound controls refresh. The
 * status and user option lists start empty and are filled by LoadStatus and LoadUserList, which
 * fetch on a worker task and add each item through the UI dispatcher, because bound collections
 * may only be changed on the UI thread. Picking a status enables or disables the time fields and
 * can clear both dates, so StartTime and EndTime depend on SelectedStatus.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.PublishPrice.Common;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;

namespace ZalvaVel.PublishPrice.ViewModel
{
    /// <summary>
    /// 高级查询视图模型
    /// </summary>
    public class AdvanQueryViewModel : NotificationObject
    {
        /// <summary>
        /// Both collections are created once here and never replaced. The load methods only Add to
        /// them, so they must exist before either load runs.
        /// </summary>
        public AdvanQueryViewModel()
        {
            this.Status = new ObservableCollection<EpcDictModel>();
            this.UserList = new ObservableCollection<UserSimpleModel>();
        }

        /// <summary>
        /// OECode
        /// </summary>
        private string queryOeCode;
        public string QueryOeCode
        {
            get
            {
                return this.queryOeCode;
            }
            set
            {
                this.queryOeCode = value;
                this.RaisePropertyChanged("QueryOeCode");
            }
        }

        /// <summary>
        /// 配件编码
        /// </summary>
        private string queryPartId;
        public string QueryPartId
        {
            get
            {
                return this.queryPartId;
            }
            set
            {
                this.queryPartId = value;
                this.RaisePropertyChanged("QueryPartId");
            }
        }

        /// <summary>
        /// 配件名称
        /// </summary>
        private string queryPartName;
        public string QueryPartName
        {
            get
            {
                return this.queryPartName;
            }
            set
            {
                this.queryPartName = value;
                this.RaisePropertyChanged("QueryPartName");
            }
        }

        /// <summary>
        /// 配件规格
        /// </summary>
        private string queryPartSpec;
        public string QueryPartSpec
        {
            get
            {
                return this.queryPartSpec;
            }
            set
            {
                this.queryPartSpec = value;
                this.RaisePropertyChanged("QueryPartSpec");
            }
        }

        /// <summary>
        /// 品牌
        /// </summary>
        private string queryBrand;
        public string QueryBrand
        {
            get
            {
                return this.queryBrand;
            }
            set
            {
                this.queryBrand = value;
                this.RaisePropertyChanged("QueryBrand");
            }
        }

        /// <summary>
        /// 状态集合
        /// </summary>
        public ObservableCollection<EpcDictModel> Status
        {
            get;
            set;
        }

        /// <summary>
        /// 所选状态
        /// </summary>
        private EpcDictModel selectedStatus;
        public EpcDictModel SelectedStatus
        {
            get
            {
                return this.selectedStatus;
            }
            set
            {
                this.selectedStatus = value;
                // A status counts as set only when it is non-null and its DictCode is not null,
                // empty or whitespace. Any other choice, including null, takes the else branch,
                // which turns the time inputs off and clears StartTime and EndTime.
                if(this.selectedStatus != null && !string.IsNullOrWhiteSpace(this.selectedStatus.DictCode))
                {
                    this.TimeCanUser = true;
                }else
                {
                    this.TimeCanUser = false;
                    this.StartTime = null;
                    this.EndTime = null;
                }
                // The TimeCanUser, StartTime and EndTime notifications are raised before this one,
                // so handlers of SelectedStatus already see the updated time state.
                this.RaisePropertyChanged("SelectedStatus");
            }
        }

        /// <summary>
        /// 用户集合
        /// </summary>
        public ObservableCollection<UserSimpleModel> UserList
        {
            get;
            set;
        }

        /// <summary>
        /// 所选用户
        /// </summary>
        private UserSimpleModel selectedUser;
        public UserSimpleModel SelectedUser {
            get
            {
                return this.selectedUser;
            }
            set {
                this.selectedUser = value;
                this.RaisePropertyChanged("SelectedUser");
            }
        }

        /// <summary>
        /// 开始时间
        /// </summary>
        private DateTime? startTime;
        public DateTime? StartTime
        {
            get
            {
                return this.startTime;
            }
            set
            {
                this.startTime = value;
                this.RaisePropertyChanged("StartTime");
            }
        }

        /// <summary>
        /// 结束时间
        /// </summary>
        private DateTime? endTime;
        public DateTime? EndTime
        {
            get
            {
                return this.endTime;
            }
            set
            {
                this.endTime = value;
                this.RaisePropertyChanged("EndTime");
            }
        }

        /// <summary>
        /// 时间是否可用
        /// </summary>
        private bool timeCanUser;
        public bool TimeCanUser
        {
            get
            {
                return this.timeCanUser;
            }
            set
            {
                this.timeCanUser = value;
                this.RaisePropertyChanged("TimeCanUser");
            }
        }

        /// <summary>
        /// 加载状态
        /// </summary>
        public void LoadStatus(){
            // The fetch runs off the UI thread. If it returns null or an empty array, nothing is
            // added, not even the leading blank entry. Each call appends, because nothing clears
            // Status first.
            Task.Factory.StartNew(() =>
            {
                var dicList = DataLoader.GetStatusList();
                if(dicList != null && dicList.Length > 0)
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // An empty EpcDictModel goes in ahead of the fetched entries, so it is
                        // always the first item whenever any statuses were loaded.
                        this.Status.Add(new EpcDictModel());
                    }));
                    foreach (var dict in dicList)
                    {
                        // The copy gives each queued action its own element to add.
                        var item = dict;
                        // Dispatcher.Invoke is synchronous, so the worker waits for each add and
                        // the items keep the order of dicList. For example, three statuses give
                        // four UI calls: the blank entry plus one per status.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            this.Status.Add(item);
                        }));
                    }
                }
                
            });
        }

        /// <summary>
        /// 加载用户列表
        /// </summary>
        public void LoadUserList()
        {
            // Follows the same pattern as LoadStatus, but no blank entry is inserted. A null or
            // empty result leaves UserList unchanged.
            Task.Factory.StartNew(()=>
            {
                var userList = DataLoader.GetAllUesr();
                if(userList!= null && userList.Count > 0)
                {
                    foreach(var user in userList)
                    {
                        var item = user;
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            this.UserList.Add(item);
                        }));
                    }
                }
            });
        }
    }
}
