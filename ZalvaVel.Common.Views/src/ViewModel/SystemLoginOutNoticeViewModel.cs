/*
 * View model for a logged-out notice. LoginOutTime holds the hour and minute at which the instance
 * was created, and the re-login command invokes the action passed to the constructor, doing
 * nothing when that action is null.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class SystemLoginOutNoticeViewModel : NotificationObject
    {
        /// <summary>
        /// Captured once, when the object is created, as 24-hour HH:mm.
        /// </summary>
        private string _LoginOutTime = DateTime.Now.ToString("HH:mm");

        public SystemLoginOutNoticeViewModel(Action reLoginAction)
        {
            ReLoginCmd = new DelegateCommand(ReLogin);
            ReLoginAction = reLoginAction;
        }
        public ICommand ReLoginCmd { get; set; }

        public Action ReLoginAction { get; set; }

        public string LoginOutTime
        {
            get { return _LoginOutTime; }
            set
            {
                if (_LoginOutTime == value)
                    return;
                _LoginOutTime = value;

                RaisePropertyChanged("LoginOutTime");
            }
        }
        public void ReLogin()
        {
            if (ReLoginAction != null) ReLoginAction();
        }
    }
}
