/*
 * Stores the third-party login type, a window title derived from it, and an authorization code
 * bound to the view.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class ThirdLoginViewModel : NotificationObject
    {
        private string _Title;
        private string _AuthorCode;

        public ThirdLoginViewModel(int type)
        {
            // Type 1 gives the WeChat login title (微信登录) and type 2 the QQ login title. Any other
            // value leaves Title null, while LoginType still stores the number.
            if (type == 1)
            {
                Title = "微信登录";
            }
            else if (type == 2)
            {
                Title = "QQ登录";
            }
            LoginType = type;
        }

        public int LoginType { get; set; }
        public string Title
        {
            get { return _Title; }
            set
            {
                if (_Title == value)
                    return;
                _Title = value;

                RaisePropertyChanged("Title");
            }
        }

        public string AuthorCode
        {
            get { return _AuthorCode; }
            set
            {
                if (_AuthorCode == value)
                    return;
                _AuthorCode = value;

                RaisePropertyChanged("AuthorCode");
            }
        }
    }
}
