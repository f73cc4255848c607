/*
 * A bindable row describing one data-grid column of a module that can be marked for copying. It
 * builds on Prism's NotificationObject. Each setter stores its value and raises PropertyChanged
 * with its own name, without checking for an unchanged value. Id is the exception: it is a plain
 * auto-property and never notifies. Setting IsSelected also drives IsCopy to 1 or 0, so a bound
 * check box and the integer flag stay in step. IsOldCopy is kept separately and is not touched by
 * either.
 */
using System;
using System.Xml.Serialization;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.Modules
{
    public class CopyColumnsModel : NotificationObject
    {
        #region 实体字段
        
        private bool _IsSelected;
        public bool IsSelected
        {
            get { return _IsSelected; }
            // The mapping runs one way only. Setting true makes IsCopy 1 and setting false makes
            // it 0, and IsCopy's notification is raised before IsSelected's. Writing IsCopy
            // directly leaves IsSelected alone, so IsCopy 1 with IsSelected false is possible.
            set { 
                _IsSelected = value;
                if (_IsSelected)
                {
                    IsCopy = 1;
                }
                else
                {
                    IsCopy = 0;
                }
                RaisePropertyChanged("IsSelected");
            }
        }

        private int _No;
        public int No
        {
            get { return _No; }
            set { _No = value;
            RaisePropertyChanged("No");}
        }

        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }

        private string _ModulesCode;
        public string ModulesCode
        {
            get { return _ModulesCode; }
            set { _ModulesCode = value;
            RaisePropertyChanged("ModulesCode");}
        }

        private string _DataGridName;
        public string DataGridName
        {
            get { return _DataGridName; }
            set { _DataGridName = value;
            RaisePropertyChanged("DataGridName");}
        }

        private string _ColumnsTitle;
        public string ColumnsTitle
        {
            get { return _ColumnsTitle; }
            set { _ColumnsTitle = value;
            RaisePropertyChanged("ColumnsTitle");}
        }

        private int _IsCopy;
        /// <summary>
        /// Holds 1 or 0 when set through IsSelected. A direct assignment accepts any int, for
        /// example 5, and raises the notification without any range check.
        /// </summary>
        public int IsCopy
        {
            get { return _IsCopy; }
            set { 
                _IsCopy = value;
                RaisePropertyChanged("IsCopy");
            }
        }

        private int _IsOldCopy;
        public int IsOldCopy
        {
            get { return _IsOldCopy; }
            set { 
                _IsOldCopy = value;
                RaisePropertyChanged("IsOldCopy");
            }
        }

        private string _CreateUser;
        public string CreateUser
        {
            get { return _CreateUser; }
            set { 
                _CreateUser = value;
                RaisePropertyChanged("CreateUser");
            }
        }

        private DateTime _CreateTime;
        public DateTime CreateTime
        {
            get { return _CreateTime; }
            set { 
                _CreateTime = value;
                RaisePropertyChanged("CreateTime");
            }
        }

        private string _UpdateUser;
        public string UpdateUser
        {
            get { return _UpdateUser; }
            set { 
                _UpdateUser = value;
                RaisePropertyChanged("UpdateUser");
            }
        }

        private DateTime _DateTime;
        public DateTime DateTime
        {
            get { return _DateTime; }
            set { 
                _DateTime = value;
                RaisePropertyChanged("DateTime");
            }
        }


        #endregion
    }
}
