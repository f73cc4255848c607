/*
 * Holds the user name and password entered for binding, plus a message shown to the user. Validate
 * checks the user name first, then the password, and writes the first failure into
 * BindingDoningText through SetBindingDoningText.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class ThirdBindingViewModel:NotificationObject
    {
        private string _UserName;
        private string _Password;
        private string _BindingDoningText;

        public ThirdBindingViewModel()
        {
        }

        public string UserName { get {
                return _UserName;
            }
            set {
                if (_UserName == value)
                    return;
                _UserName = value;

                RaisePropertyChanged("UserName");
            }
        }

        public string Password
        {
            get
            {
                return _Password;
            }
            set
            {
                if (_Password == value)
                    return;
                _Password = value;

                RaisePropertyChanged("Password");
            }
        }
        public string BindingDoningText
        {
            get
            {
                return _BindingDoningText;
            }
            set
            {
                if (_BindingDoningText == value)
                    return;
                _BindingDoningText = value;

                RaisePropertyChanged("BindingDoningText");
            }
        }

        /// <summary>
        /// Whitespace-only values count as empty. On failure the message says the user name, or the
        /// password, cannot be empty. A passing check returns true without touching any earlier
        /// message.
        /// </summary>
        public bool Validate()
        {
            if (string.IsNullOrWhiteSpace(UserName))
            {
                SetBindingDoningText("用户名不能为空");
                return false;
            }
            if (string.IsNullOrWhiteSpace(Password))
            {
                SetBindingDoningText("密码不能为空");
                return false;
            }

            return true;
        }
        public void SetBindingDoningText(string txt)
        {
            BindingDoningText = txt;
        }
    }
}
