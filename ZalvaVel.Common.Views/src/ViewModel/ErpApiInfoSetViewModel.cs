/*
 * Holds the ERP API key and secret that the settings view edits, and binds, updates or unbinds
 * them through the WCF data loader. GetThirdAccessInfo loads the stored pair and picks one of two
 * button states. In the bound state, Bind is off, Update and Unbind are on, and the key is
 * read-only. In the unbound state, only Bind is on and the key is editable. The three command
 * handlers validate the input and call the server. On success they move between those two states
 * through SetButtonStatus and write the result to MsgInfo. TxtKey and TxtSecret must be set by the
 * view first, because validation and the handlers focus them directly.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// 接口信息设置视图模型
    /// </summary>
    public class ErpApiInfoSetViewModel : NotificationObject
    {
        /// <summary>
        /// 接口KEY
        /// </summary>
        private string _ApiKey;

        /// <summary>
        /// 接口密钥
        /// </summary>
        private string _ApiSecret;

        /// <summary>
        /// 状态信息
        /// </summary>
        private string _MsgInfo;

        /// <summary>
        /// 绑定按钮是否可用
        /// </summary>
        private bool _BindingIsEnabled;

        /// <summary>
        /// 解绑按钮是否可用
        /// </summary>
        private bool _UnBindingIsEnabled;

        /// <summary>
        /// 更新按钮是否可用
        /// </summary>
        private bool _UpdateIsEnabled;

        /// <summary>
        ///ApiKey只读
        /// </summary>
        private bool _ApiKeyIsReadOnly;
        /// <summary>
        /// Each command runs its handler unconditionally; whether a button can be used comes only
        /// from the *IsEnabled properties, not from command CanExecute.
        /// </summary>
        public ErpApiInfoSetViewModel()
        {
            BindingCmd = new DelegateCommand(Binding);
            UpdateCmd = new DelegateCommand(Update);
            UnBindingCmd = new DelegateCommand(UnBinding);
        }

        /// <summary>
        /// 接口KEY
        /// </summary>
        public string ApiKey
        {
            get { return _ApiKey; }
            set
            {
                // Equal values return early, so setting the same text again raises no
                // PropertyChanged; the other setters below follow the same rule.
                if (_ApiKey == value)
                {
                    return;
                }
                _ApiKey = value;
                RaisePropertyChanged("ApiKey");
            }
        }

        /// <summary>
        /// 接口密钥
        /// </summary>
        public string ApiSecret
        {
            get { return _ApiSecret; }
            set
            {
                if (_ApiSecret == value)
                {
                    return;
                }
                _ApiSecret = value;
                RaisePropertyChanged("ApiSecret");
            }
        }

        /// <summary>
        /// 状态信息
        /// </summary>
        public string MsgInfo
        {
            get { return _MsgInfo; }
            set
            {
                if (_MsgInfo == value)
                {
                    return;
                }
                _MsgInfo = value;
                RaisePropertyChanged("MsgInfo");
            }
        }

        /// <summary>
        /// 绑定按钮是否可用
        /// </summary>
        public bool BindingIsEnabled
        {
            get { return _BindingIsEnabled; }
            set
            {
                if (_BindingIsEnabled == value)
                {
                    return;
                }
                _BindingIsEnabled = value;
                RaisePropertyChanged("BindingIsEnabled");
            }
        }

        /// <summary>
        /// 解绑按钮是否可用
        /// </summary>
        public bool UnBindingIsEnabled
        {
            get { return _UnBindingIsEnabled; }
            set
            {
                if (_UnBindingIsEnabled == value)
                {
                    return;
                }
                _UnBindingIsEnabled = value;
                RaisePropertyChanged("UnBindingIsEnabled");
            }
        }

        /// <summary>
        /// 更新按钮是否可用
        /// </summary>
        public bool UpdateIsEnabled
        {
            get { return _UpdateIsEnabled; }
            set
            {
                if (_UpdateIsEnabled == value)
                {
                    return;
                }
                _UpdateIsEnabled = value;
                RaisePropertyChanged("UpdateIsEnabled");
            }
        }

        /// <summary>
        /// ApiKey只读
        /// </summary>
        public bool ApiKeyIsReadOnly
        {
            get { return _ApiKeyIsReadOnly; }
            set
            {
                if (_ApiKeyIsReadOnly == value)
                {
                    return;
                }
                _ApiKeyIsReadOnly = value;
                RaisePropertyChanged("ApiKeyIsReadOnly");
            }
        }

        /// <summary>
        /// ApiSecret原始值
        /// </summary>
        public string OldApiSecret { get; set; }

        /// <summary>
        /// Api输入框
        /// </summary>
        public TextBox TxtKey { get; set; }

        /// <summary>
        /// Secret输入框
        /// </summary>
        public TextBox TxtSecret { get; set; }


        /// <summary>
        /// 绑定Api命令
        /// </summary>
        public ICommand BindingCmd { get; set; }

        /// <summary>
        /// 更新Api命令
        /// </summary>
        public ICommand UpdateCmd { get; set; }

        /// <summary>
        /// 解绑Api命令
        /// </summary>
        public ICommand UnBindingCmd { get; set; }

        /// <summary>
        /// 获取第三方接口
        /// </summary>
        public void GetThirdAccessInfo()
        {
            // Loads on a pool thread so the view is not blocked while the server is queried; the
            // method returns before the values arrive.
            Task.Factory.StartNew(() =>
            {
                // The `as` cast gives null for any result that is not a JObject, so a missing or
                // differently shaped answer is treated as "not bound".
                dynamic reApiInfo = BaseWcfDataLoader.Instance.GetThirdAccessInfo() as Newtonsoft.Json.Linq.JObject;

                if (reApiInfo != null)
                {
                    ApiKey = reApiInfo.ApiKey;
                    // OldApiSecret is set only here, from the loaded value; Update later refuses
                    // to send a secret equal to it.
                    ApiSecret = OldApiSecret = reApiInfo.ApiSecret;
                    SetButtonStatus(false, true, true);                    
                }
                else
                {
                    // Focus is a UI operation, so it is pushed to the application dispatcher from
                    // this background task.
                    Application.Current.Dispatcher.Invoke(new Action(() =>
                    {
                        TxtKey.Focus();
                    }));
                    SetButtonStatus(true, false, false);
                }
            });
        }

        /// <summary>
        /// 验证
        /// </summary>
        private bool Validate()
        {
            // The key is checked before the secret, so when both are blank only the key message
            // appears and the key box gets focus.
            if (string.IsNullOrWhiteSpace(ApiKey))
            {
                MsgInfo = "ApiKey不能为空";
                TxtKey.Focus();
                return false;
            }
            if (string.IsNullOrWhiteSpace(ApiSecret))
            {
                MsgInfo = "ApiSecret不能为空";
                TxtSecret.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 绑定Api
        /// </summary>
        public void Binding()
        {
            if (!Validate())
            {
                return;
            }
            // Binding and updating share one server call that sends the current key and secret.
            if (BindingThirdAccessInfo())
            {
                MsgInfo = "绑定成功";
                // After a successful bind the view switches to the bound state, which also locks
                // the key.
                SetButtonStatus(false, true, true);
                TxtSecret.Focus();
            }
            else
            {
                MsgInfo = "绑定失败";
            }
        }


        /// <summary>
        /// 更新Api
        /// </summary>
        public void Update()
        {
            // Update is offered only in the bound state, so only the secret is expected to change.
            if (!Validate())
            {
                return;
            }
            //ApiSecret原始值
            if (OldApiSecret == ApiSecret)
            {
                // Example: if the secret loaded as "abc" is still "abc", this message is shown and
                // no server call is made.
                MsgInfo = "ApiSecret未改动";
                TxtSecret.Focus();
                return;
            }
            if (BindingThirdAccessInfo())
            {
                MsgInfo = "更新成功";
                TxtSecret.Focus();
            }
            else
            {
                MsgInfo = "更新失败";
            }
        }

        /// <summary>
        /// 绑定
        /// </summary>       
        private bool BindingThirdAccessInfo()
        {
            // Returns the loader's boolean result; the callers turn it into the success or failure
            // message.
            return BaseWcfDataLoader.Instance.BindingThirdAccessInfo(ApiKey, ApiSecret);
        }

        /// <summary>
        /// 解绑Api
        /// </summary>
        public void UnBinding()
        {
            // Unbinding still requires both fields to be filled in, because they are sent to
            // identify the binding.
            if (!Validate())
            {
                return;
            }
            // The user must confirm first; any result other than Cancel continues to the server
            // call.
            if (MessageBox.Show("解绑会清空对接的配件数据,请谨慎操作\n是否确定解绑?", "解绑提示", MessageBoxButton.OKCancel, MessageBoxImage.Asterisk) == MessageBoxResult.Cancel)
            {
                return;
            }
            if (BaseWcfDataLoader.Instance.UnBindingThirdAccessInfo(ApiKey, ApiSecret))
            {
                MsgInfo = "解绑成功";
                // Clearing both fields and returning to the unbound state makes the key editable
                // again for a new binding.
                ApiKey = ApiSecret = string.Empty;
                SetButtonStatus(true, false, false);
                TxtKey.Focus();
            }
            else
            {
                MsgInfo = "解绑失败";
            }
        }

        /// <summary>
        /// 设置按钮状态
        /// </summary>
        /// <param name="bindingStatus">绑定</param>
        /// <param name="updateStatus">更新</param>
        /// <param name="unbindingStatus">解绑</param>
        private void SetButtonStatus(bool bindingStatus, bool updateStatus, bool unbindingStatus)
        {
            // The key is read-only exactly when binding is disabled; for example (false, true,
            // true) gives the bound layout with a locked key.
            BindingIsEnabled = bindingStatus;
            UpdateIsEnabled = updateStatus;
            UnBindingIsEnabled = unbindingStatus;
            ApiKeyIsReadOnly = !bindingStatus;
        }
    }
}
