namespace ZalvaVel.PurchaseSaleList.Models
{
    using Microsoft.Practices.Prism.Commands;
    using Microsoft.Practices.Prism.ViewModel;
    using System;
    using System.Windows.Input;

    /// <summary>
    /// Common part of a cart line: the row check box and its number. CheckCmd is bound to the row's
    /// check box, so the registered callback hears the user's clicks only, not IsChecked values set
    /// by code (select all sets them row by row).
    /// </summary>
    public class PreviewPartBaseModel : NotificationObject
    {
        private Action<bool> _CheckAction;

        public PreviewPartBaseModel()
        {
            CheckCmd = new DelegateCommand(() => _CheckAction?.Invoke(IsChecked));
        }

        private bool _IsChecked;
        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                _IsChecked = value;
                this.RaisePropertyChanged(() => this.IsChecked);
            }
        }

        public ICommand CheckCmd { get; set; }

        private int _No;
        public int No
        {
            get { return _No; }
            set
            {
                _No = value;
                this.RaisePropertyChanged(() => this.No);
            }
        }

        /// <summary>
        /// The list's handler for a row being ticked or unticked.
        /// </summary>
        public void Register(Action<bool> checkAction)
        {
            _CheckAction = checkAction;
        }
    }
}
